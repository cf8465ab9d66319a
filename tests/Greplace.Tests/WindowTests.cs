using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>The window program's main window (issue 5), run under Xvfb.</summary>
	public class WindowTests
	{
		[Fact]
		public void MainWindowOpensWithEveryPanel()
		{
			Window.Run(typeof(WindowTests), nameof(Opens));
		}

		static void Opens(Window window)
		{
			Assert.True(window.Do(() => window.Form.Menu.MenuItems.Count) >= 4);
			Assert.True(window.Do(() => window.Get<Control>("directoryTreePanel").Visible));
			Assert.True(window.Do(() => window.Get<Control>("settingPanel").Visible));
			Assert.True(window.Do(() => window.Get<Control>("grepResultListPanel").Visible));
		}
	}
}
