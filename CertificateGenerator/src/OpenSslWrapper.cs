/*
 * Runs the OpenSSL executable, found at a configured path relative to the application's base
 * directory, with the given arguments and working directory. It returns the captured standard
 * output followed by standard error once the process exits. A nonzero exit code throws
 * OpenSslException carrying that same text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using CertificateGenerator.Properties;

namespace CertificateGenerator
{
    public class OpenSslWrapper
    {
        public static async Task<string> CallOpenSsl(
            string arguments,
            string workingDirectory)
        {
            var process = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.OpenSslPath),
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    Arguments = arguments,
                    WorkingDirectory = workingDirectory
                },
                EnableRaisingEvents = true
            };
            var output = new StringBuilder();
            using (process)
            {
                if (await RunProcessAsync(process, output) != 0)
                {
                    throw new OpenSslException(output.ToString());
                }
            }
            return output.ToString();
        }

        private static Task<int> RunProcessAsync(Process process, StringBuilder builder)
        {
            var tcs = new TaskCompletionSource<int>();
            Task<string> standardOutput = null, standardError = null;

            // Result waits until both streams reach their end, then output and error are appended
            // in that order before the task completes with the exit code.
            process.Exited += (s, ea) =>
            {
                lock (tcs)
                {
                    builder.AppendLine(standardOutput.Result);
                    builder.AppendLine(standardError.Result);
                }
                tcs.SetResult(process.ExitCode);
            };
            
            // The Exited handler takes the same lock, so it cannot read the two read tasks before
            // they are assigned, even if the process exits immediately after Start.
            lock (tcs)
            {
                process.Start();
                // Both pipes are read while the tool runs, so that a full pipe cannot stop it.
                standardOutput = process.StandardOutput.ReadToEndAsync();
                standardError = process.StandardError.ReadToEndAsync();
            }

            return tcs.Task;
        }
    }
}
