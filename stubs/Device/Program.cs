// The device's start program: boots the app on the stand-in phone and reads the device protocol's
// commands from standard input, one a line. Each answer goes to standard output and ends with a
// line holding only "."; the app's own console output goes to standard error.
using System;
using System.IO;
using System.Text;

namespace AroundStation.DeviceApp
{
	public static class Program
	{
		public static int Main (string[] args)
		{
			var answers = new StreamWriter (Console.OpenStandardOutput (), new UTF8Encoding (false)) { AutoFlush = true, NewLine = "\n" };
			Console.SetOut (Console.Error);
			// An exception that nothing catches ends the app's process, as on a phone: the answer says so first.
			AppDomain.CurrentDomain.UnhandledException += (sender, e) => {
				var error = e.ExceptionObject as Exception;
				answers.WriteLine ("crash: " + (error == null ? "" : error.GetType ().FullName + ": " + error.Message));
				answers.WriteLine (".");
			};

			var terminal = new Terminal (null);
			// The app may end its own process (Environment.Exit): the answer under way says so.
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => {
				if (!terminal.HasQuit) {
					answers.WriteLine ("exit: the app ended its process");
					answers.WriteLine (".");
				}
			};
			// Start arguments key=value become string extras of the launcher's intent (as a notification's tap gives them).
			var extras = new System.Collections.Generic.Dictionary<string, string> ();
			foreach (var arg in args) {
				int eq = arg.IndexOf ('=');
				if (eq > 0)
					extras [arg.Substring (0, eq)] = arg.Substring (eq + 1);
			}
			Write (answers, terminal.Start (extras));
			string line;
			while (!terminal.HasQuit && (line = Console.In.ReadLine ()) != null)
				Write (answers, terminal.Run (line));
			terminal.Quit ();
			return 0;
		}

		static void Write (TextWriter answers, System.Collections.Generic.IList<string> lines)
		{
			foreach (var l in lines)
				answers.WriteLine (l);
			answers.WriteLine (".");
		}
	}
}
