// Shared by the stand-ins in stubs/: starts one of Debian's programs (ffmpeg, ffprobe, dcmtk's
// network tools) and hands its failure on to the caller as an exception.
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Stubs
{
    internal static class ExternalProgram
    {
        /// <summary>Starts the program with its output redirected; its error text is collected in errors.</summary>
        internal static Process Start(string program, StringBuilder errors, params string[] arguments)
        {
            var process = new Process
            {
                StartInfo = new ProcessStartInfo(program, string.Join(" ", arguments.Select(Quote)))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                }
            };
            process.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
            process.Start();
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>Runs the program to its end and returns what it printed; a non-zero exit throws.</summary>
        internal static string Run(string program, params string[] arguments)
        {
            var errors = new StringBuilder();
            using (var process = Start(program, errors, arguments))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException($"{program} failed (exit code {process.ExitCode}): {errors.ToString().Trim()}");
                return output;
            }
        }

        // Mono splits the argument string as a POSIX shell does inside double quotes.
        private static string Quote(string argument) => "\"" + argument.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
}
