using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CybeRix.Greplace;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>Window tests share the display and the configuration files beside the program: they run one at a time.</summary>
	[CollectionDefinition("Window", DisableParallelization = true)]
	public class WindowCollection { }

	/// <summary>
	/// Each window test is a scenario, a static method taking a Window, run in a process of its own: this test
	/// assembly started from out/ with the window program's command line. There it starts the window program
	/// through its own Main, as the program starts, and reaches the main window's controls by their field names.
	/// </summary>
	public sealed class Window : IDisposable
	{
		/// <summary>Runs the scenario of the calling test class in its own process and fails with its output.</summary>
		public static void Run(Type type, string scenario, string arguments = "")
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Programs.Out, "Greplace.Tests.exe") + "\" " + arguments);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.EnvironmentVariables["GREPLACE_SCENARIO"] = type.FullName + "." + scenario;
			using (Process process = Process.Start(info))
			{
				var error = process.StandardError.ReadToEndAsync();
				var output = process.StandardOutput.ReadToEndAsync();
				if (!process.WaitForExit(180000))
					process.Kill();
				process.WaitForExit();
				Assert.True(process.ExitCode == 0, output.Result + error.Result);
			}
		}

		/// <summary>
		/// Runs the scenarios in sequence from no saved configuration, so each sees what the one before saved,
		/// and removes what they saved.
		/// </summary>
		public static void RunFresh(Type type, string arguments, params string[] scenarios)
		{
			DeleteConfiguration();
			try
			{
				foreach (string scenario in scenarios)
					Run(type, scenario, arguments);
			}
			finally
			{
				DeleteConfiguration();
			}
		}

		static void DeleteConfiguration()
		{
			foreach (string file in Directory.GetFiles(Programs.Out, "Greplace.*.config"))
				if (!file.EndsWith(".exe.config"))
					File.Delete(file);
		}

		static Exception error;
		static volatile bool idle;
		static readonly ManualResetEvent ended = new ManualResetEvent(false);

		/// <summary>
		/// The window program runs on the main thread, as when it is started, and the scenario beside it; a window that
		/// a failed scenario leaves open does not keep the process alive.
		/// </summary>
		[STAThread]
		static int Main()
		{
			string name = Environment.GetEnvironmentVariable("GREPLACE_SCENARIO");
			int dot = name.LastIndexOf('.');
			MethodInfo scenario = typeof(Window).Assembly.GetType(name.Substring(0, dot))
				.GetMethod(name.Substring(dot + 1), BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
			int result = 1;
			Thread runner = new Thread(() =>
			{
				try
				{
					using (Window window = new Window())
						scenario.Invoke(null, new object[] { window });
					result = 0;
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
				if (!ended.WaitOne(0))
					Environment.Exit(result);
			});
			runner.Start();
			// Mono shows the window before Load has run, and until then a call from another thread can run on
			// that thread; the message loop's first idle time comes after Load, when the window is ready.
			System.Windows.Forms.Application.Idle += (sender, e) => idle = GreplaceApplication.MainForm != null;
			try { typeof(GreplaceApplication).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }); }
			catch (Exception e) { error = e; }
			ended.Set();
			runner.Join();
			return result;
		}

		public readonly GreplaceMainForm Form;

		Window()
		{
			for (int i = 0; i < 600 && !ended.WaitOne(0); i++)
			{
				GreplaceMainForm form = GreplaceApplication.MainForm;
				if (form != null && idle && form.Visible)
				{
					Form = form;
					return;
				}
				Thread.Sleep(100);
			}
			throw new Exception("The main window did not open.", error);
		}

		/// <summary>A field of the main window, or of a field of it: "settingPanel.comboBox_root".</summary>
		public T Get<T>(string path)
		{
			object owner = Form;
			foreach (string name in path.Split('.'))
			{
				FieldInfo field = null;
				for (Type type = owner.GetType(); field == null && type != null; type = type.BaseType)
					field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				owner = field.GetValue(owner);
			}
			return (T)owner;
		}

		/// <summary>Runs on the window's thread.</summary>
		public T Do<T>(Func<T> action)
		{
			return (T)Form.Invoke(action);
		}

		public void Do(Action action)
		{
			Form.Invoke(action);
		}

		/// <summary>Clicks a menu item of the main window, as a person picks it.</summary>
		public void Click(string menuItem)
		{
			Do(() => Get<MenuItem>(menuItem).PerformClick());
		}

		/// <summary>Waits until the condition, checked on the window's thread, holds.</summary>
		public void WaitFor(Func<bool> condition, int seconds = 60)
		{
			for (int i = 0; i < seconds * 10; i++)
			{
				if (Do(condition)) return;
				Thread.Sleep(100);
			}
			throw new TimeoutException();
		}

		/// <summary>
		/// Closes the window, unless the scenario restarted it and closed the new one; the program then saves its
		/// configuration and Main returns.
		/// </summary>
		public void Dispose()
		{
			if (!ended.WaitOne(0) && !Form.IsDisposed)
				Form.BeginInvoke(new Action(Form.Close));
			ended.WaitOne(60000);
			if (error != null)
				throw new Exception("The window program failed.", error);
		}
	}
}
