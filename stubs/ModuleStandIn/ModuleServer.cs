/*
 * Stand-in (see Program.cs): answers the scan for every module, and serves each module's web API on
 * port 80 of its loopback address. Every POST must carry the CSRF form field equal to the CSRF
 * cookie; all but the first-account status, first-account and log-in requests need the session that
 * the log-in gives. Answers are computed from what each module was sent and holds.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torrelio.Net.Hicp;

namespace ModuleStandIn
{
	public sealed class ModuleServer : IDisposable
	{
		private const string CsrfName = "csrf_token";
		private const string SessionName = "session";
		private static readonly IPAddress LoopbackBroadcast = IPAddress.Parse("127.255.255.255");

		private readonly IList<StandInModule> modules;
		private readonly HttpListener listener = new HttpListener();
		private UdpClient scanSocket;
		private UdpClient replySocket;

		public ModuleServer(IEnumerable<StandInModule> modules)
		{
			this.modules = modules.ToList();
			foreach (var module in this.modules)
			{
				module.Certificates.UnionWith(module.Assignments.Values);
			}
		}

		public void Start()
		{
			scanSocket = new UdpClient();
			scanSocket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			scanSocket.Client.Bind(new IPEndPoint(LoopbackBroadcast, HicpWireFormat.Port));
			replySocket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
			Task.Run(AnswerScans);

			foreach (var module in modules.Where(item => !item.IpAddress.Equals(IPAddress.Any)))
			{
				listener.Prefixes.Add("http://" + module.IpAddress + ":80/");
			}
			if (listener.Prefixes.Count > 0)
			{
				listener.Start();
				Task.Run(ServeRequests);
			}
		}

		public void Dispose()
		{
			scanSocket?.Close();
			replySocket?.Close();
			if (listener.IsListening)
			{
				listener.Stop();
			}
			listener.Close();
		}

		private async Task AnswerScans()
		{
			while (true)
			{
				UdpReceiveResult request;
				try
				{
					request = await scanSocket.ReceiveAsync();
				}
				catch (ObjectDisposedException)
				{
					return;
				}

				if (Encoding.UTF8.GetString(request.Buffer) != HicpWireFormat.ScanRequest)
				{
					continue;
				}

				foreach (var module in modules)
				{
					var reply = Encoding.UTF8.GetBytes(HicpWireFormat.FormatReply(module.IpAddress, module.MacId, module.Description));
					await replySocket.SendAsync(reply, reply.Length, request.RemoteEndPoint);
				}
			}
		}

		private async Task ServeRequests()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception exc) when (exc is ObjectDisposedException || exc is HttpListenerException || exc is InvalidOperationException)
				{
					return;
				}

				_ = Task.Run(() => Serve(context));
			}
		}

		private void Serve(HttpListenerContext context)
		{
			var response = context.Response;
			try
			{
				var module = modules.First(item => item.IpAddress.Equals(context.Request.LocalEndPoint.Address));
				lock (module)
				{
					Answer(module, context.Request, response);
				}
			}
			catch (Exception exc)
			{
				response.StatusCode = (int)HttpStatusCode.InternalServerError;
				Console.Error.WriteLine(exc);
			}
			finally
			{
				response.Close();
			}
		}

		private static void Answer(StandInModule module, HttpListenerRequest request, HttpListenerResponse response)
		{
			var path = request.Url.AbsolutePath;
			if (request.HttpMethod == "GET")
			{
				if (path == "/")
				{
					Write(response, "<html><body><h1>" + WebUtility.HtmlEncode(module.Description) + "</h1><p>" + module.IpAddress + "</p></body></html>", "text/html");
				}
				else if (path == "/api/open/security/status/protocolinfo.json" && module.Protocols != null)
				{
					Write(response, new JObject(module.Protocols.Select(item => new JProperty(item.Key, new JObject(
						new JProperty("max_certs", item.Value),
						new JProperty("configured_certs", module.Assignments.ContainsKey(item.Key) ? 1 : 0))))));
				}
				else
				{
					response.StatusCode = (int)HttpStatusCode.NotFound;
				}
				return;
			}

			NameValueCollection form;
			using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
			{
				form = HttpUtility.ParseQueryString(reader.ReadToEnd());
			}
			var csrfCookie = request.Cookies[CsrfName];
			if (csrfCookie == null || form[CsrfName] != csrfCookie.Value)
			{
				response.StatusCode = (int)HttpStatusCode.Forbidden;
				return;
			}

			switch (path)
			{
				case "/api/security/firstaccount/status":
					Write(response, new JObject(new JProperty("account", new JObject(new JProperty("configured", module.HasAccount)))));
					return;
				case "/api/security/firstaccount":
					if (module.HasAccount)
					{
						WriteResult(response, 1, "The module already has an account.");
					}
					else if (string.IsNullOrEmpty(form["username"]) || string.IsNullOrEmpty(form["password"]))
					{
						WriteResult(response, 2, "A username and a password are needed.");
					}
					else
					{
						module.Username = form["username"];
						module.Password = form["password"];
						WriteResult(response, 0, null);
					}
					return;
				case "/api/security/sessions/login":
					if (!module.HasAccount || form["username"] != module.Username || form["password"] != module.Password)
					{
						response.StatusCode = (int)HttpStatusCode.Unauthorized;
						return;
					}
					var session = Guid.NewGuid().ToString("N");
					module.Sessions.Add(session);
					response.SetCookie(new Cookie(SessionName, session, "/"));
					return;
			}

			var sessionCookie = request.Cookies[SessionName];
			if (sessionCookie == null || !module.Sessions.Contains(sessionCookie.Value))
			{
				response.StatusCode = (int)HttpStatusCode.Unauthorized;
				return;
			}

			switch (path)
			{
				case "/api/security/sessions/logout":
					module.Sessions.Remove(sessionCookie.Value);
					return;
				case "/api/certificates/install":
					var thumbprint = GetThumbprint(form["certificate"]);
					if (thumbprint == null)
					{
						WriteResult(response, 3, "The certificate does not parse.");
					}
					else if (!KeyParses(form["key"]))
					{
						WriteResult(response, 4, "The key does not parse.");
					}
					else
					{
						module.Certificates.Add(thumbprint);
						WriteResult(response, 0, null);
					}
					return;
				case "/api/certificates/assignments":
					Write(response, new JObject(module.Certificates.Select(certificate => new JProperty(certificate, new JObject(
						new JProperty("protocols", new JObject((module.Protocols ?? new Dictionary<string, int>()).Keys.Select(protocol =>
							new JProperty(protocol, module.Assignments.TryGetValue(protocol, out var assigned) && assigned == certificate)))))))));
					return;
				case "/api/certificates/assign":
					var assignments = form.AllKeys.Where(key => key != CsrfName)
						.SelectMany(key => form.GetValues(key).Select(protocol => (Thumbprint: key, Protocol: protocol))).ToList();
					var faulty = assignments.FirstOrDefault(item => !module.Certificates.Contains(item.Thumbprint) || module.Protocols == null || !module.Protocols.ContainsKey(item.Protocol));
					if (faulty.Thumbprint != null)
					{
						WriteResult(response, 5, "The certificate " + faulty.Thumbprint + " can't serve " + faulty.Protocol + ".");
						return;
					}
					module.Assignments = assignments.GroupBy(item => item.Protocol).ToDictionary(item => item.Key, item => item.Last().Thumbprint);
					WriteResult(response, 0, null);
					return;
				default:
					response.StatusCode = (int)HttpStatusCode.NotFound;
					return;
			}
		}

		private static string GetThumbprint(string pem)
		{
			const string begin = "-----BEGIN CERTIFICATE-----", end = "-----END CERTIFICATE-----";
			try
			{
				var start = pem.IndexOf(begin, StringComparison.Ordinal) + begin.Length;
				var body = pem.Substring(start, pem.IndexOf(end, start, StringComparison.Ordinal) - start);
				return new X509Certificate2(Convert.FromBase64String(body)).Thumbprint;
			}
			catch (Exception exc) when (exc is ArgumentException || exc is FormatException || exc is CryptographicException || exc is NullReferenceException)
			{
				return null;
			}
		}

		private static bool KeyParses(string pem)
		{
			if (string.IsNullOrEmpty(pem))
			{
				return false;
			}

			using (var openssl = Process.Start(new ProcessStartInfo("openssl", "pkey -noout")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardError = true
			}))
			{
				openssl.StandardInput.Write(pem);
				openssl.StandardInput.Close();
				openssl.StandardError.ReadToEnd();
				openssl.WaitForExit();
				return openssl.ExitCode == 0;
			}
		}

		private static void WriteResult(HttpListenerResponse response, int result, string errorDescription)
		{
			var answer = new JObject(new JProperty("Result", result));
			if (errorDescription != null)
			{
				answer.Add("ErrorDesc", errorDescription);
			}
			Write(response, answer);
		}

		private static void Write(HttpListenerResponse response, JToken json)
		{
			Write(response, json.ToString(Formatting.None), "application/json");
		}

		private static void Write(HttpListenerResponse response, string content, string contentType)
		{
			var bytes = Encoding.UTF8.GetBytes(content);
			response.ContentType = contentType;
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
		}
	}
}
