using System;
using System.Diagnostics;
using System.IO;

namespace Greplace.Tests
{
	/// <summary>
	/// Starts the built programs from out/ under Mono, and makes the folders the tests search.
	/// </summary>
	public static class Programs
	{
		public static readonly string Out = FindOut();

		static string FindOut()
		{
			for (string dir = AppDomain.CurrentDomain.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
				if (File.Exists(Path.Combine(dir, "out", "Creplace.exe")))
					return Path.Combine(dir, "out");
			throw new FileNotFoundException("out/Creplace.exe");
		}

		public class Result
		{
			public int ExitCode;
			public string Out;
			public string Error;
		}

		/// <summary>Starts the console program with the arguments as one command line; its standard streams are redirected.</summary>
		public static Process Start(string arguments, string workingDirectory = null)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Out, "Creplace.exe") + "\" " + arguments);
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.StandardOutputEncoding = info.StandardErrorEncoding = new System.Text.UTF8Encoding(false);
			info.WorkingDirectory = workingDirectory ?? Out;
			return Process.Start(info);
		}

		/// <summary>Runs the console program with the given standard input to its end.</summary>
		public static Result Creplace(string arguments, string input = "", string workingDirectory = null)
		{
			using (Process process = Start(arguments, workingDirectory))
			{
				process.StandardInput.Write(input);
				process.StandardInput.Close();
				var error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				if (!process.WaitForExit(120000))
					process.Kill();
				return new Result { ExitCode = process.ExitCode, Out = output, Error = error.Result };
			}
		}

		/// <summary>Makes a new folder under the temporary folder holding the given files (relative path, text).</summary>
		public static string MakeFolder(params string[] pathsAndTexts)
		{
			string root = Path.Combine(Path.GetTempPath(), "greplace-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(root);
			for (int i = 0; i + 1 < pathsAndTexts.Length; i += 2)
			{
				string path = Path.Combine(root, pathsAndTexts[i]);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, pathsAndTexts[i + 1]);
			}
			return root;
		}
	}
}
