/*
 * Serves fixed answers over HTTP on port 80 of a given loopback address, picking each answer by
 * the request's path. The constructor starts the listener and leaves Serve running in the
 * background. Serve handles one request at a time until Dispose stops the listener.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace CertificateGenerator.Tests
{
    /// <summary>A module on loopback that gives the answers the test scripts, by path, whatever it is sent.</summary>
    internal sealed class ScriptedModule : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly IDictionary<string, string> answers;

        public ScriptedModule(string ipAddress, IDictionary<string, string> answers)
        {
            this.answers = answers;
            listener.Prefixes.Add("http://" + ipAddress + ":80/");
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // Stop in Dispose makes the pending wait throw, and returning here is what
                    // ends the loop.
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                // Only the path counts; the method, query and body are ignored.
                if (answers.TryGetValue(context.Request.Url.AbsolutePath, out var answer))
                {
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    // An unknown path gets 404 with an empty body.
                    context.Response.StatusCode = 404;
                }
                // Closing the response sends it to the caller.
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
