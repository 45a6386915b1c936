using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Tests
{
	// Runs the built Player in a process of its own, as a user does: the scripts keep static state.
	static class PlayerRun
	{
		// Through the splash to the viewer on an 800×600 screen.
		public const string ToViewer = "wait 7\nclick 400 300\nwait 1\n";

		public static string Run(string script)
		{
			return Run(script, out _);
		}

		public static string Run(string script, out int exitCode)
		{
			var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			using (Process player = Process.Start(start))
			{
				player.StandardError.ReadToEndAsync();
				player.StandardInput.Write(script);
				player.StandardInput.Close();
				string output = player.StandardOutput.ReadToEnd();
				player.WaitForExit();
				exitCode = player.ExitCode;
				return output;
			}
		}

		// The lines of the output that start with one of the words, in order: one an object for each show.
		public static string[] Lines(string output, params string[] words)
		{
			return output.Split('\n').Where(line => words.Any(word => line.StartsWith(word + " "))).ToArray();
		}
	}
}
