/*
 * Constructing an instance opens StandardPlugin.html from the assembly's folder in the help viewer
 * and shows any exception's message in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CybeRix.Greplace.StandardPlugin
{
	public class OptionPage
	{
		public OptionPage()
		{
			try
			{
				Help.ShowHelp( Form.ActiveForm, Path.Combine( Path.GetDirectoryName( this.GetType().Assembly.Location ), "StandardPlugin.html" ) );
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.Message );
			}
		}
	}
}
