/*
 * Serves canned HTTP responses on loopback for the service tests. A single background loop accepts
 * each request and stores its body in LastBody. It then replies with the fixed status and body,
 * and keeps going until the listener is closed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Tests.Services004
{
	/// <summary>
	/// A listener on 127.0.0.1 that answers every request with one status and body and keeps the last request body.
	/// </summary>
	sealed class LocalServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		public readonly string Url;
		public string LastBody;

		public LocalServer(int status, string body)
		{
			// Binding to port 0 makes the system pick a free port, and the probe is stopped so
			// HttpListener can take that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Url);
			listener.Start();
			Task.Run(async () =>
			{
				while (listener.IsListening)
				{
					var context = await listener.GetContextAsync();
					// The body is stored before the response is sent, so a caller that already has
					// its reply can read it.
					LastBody = new StreamReader(context.Request.InputStream).ReadToEnd();
					context.Response.StatusCode = status;
					var bytes = Encoding.UTF8.GetBytes(body);
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.Close();
				}
			});
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
