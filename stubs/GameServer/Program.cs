// Stands in for the game's server (the GameServices.svc that PFWebConstants names): a plain HTTP listener on
// 127.0.0.1 that answers each API method the game's request factories send with the JSON its DTO parsers read.
// It is no poker server: the answers are fixed in Answers.json, filled in from what the request carries.
// It also answers the Graph API calls FacebookApi makes (me/permissions, me/invitable_friends), in the form its
// parsers read: point them at it with VELVADEX_GRAPH_URL=http://127.0.0.1:PORT/graph/.
//
// Start: GameServer [port]   (or VELVADEX_SERVER_PORT; default 8642). Point the game at it with
// VELVADEX_SERVER_URL=http://127.0.0.1:PORT/GameServices.svc (and VELVADEX_ASSETS_URL=http://127.0.0.1:PORT/mobile_assets/).
// Each request is logged to stdout as "METHOD /path".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string portText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("VELVADEX_SERVER_PORT") ?? "8642";
			string answersPath = Path.Combine(AppContext.BaseDirectory, "Answers.json");
			Server server = new Server(int.Parse(portText), JsonNode.Parse(File.ReadAllText(answersPath)).AsObject(), Console.Out);
			server.Start();
			Console.WriteLine("GameServer listening on http://127.0.0.1:" + portText + "/");
			Console.Out.Flush();
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}

	public class Server
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly JsonObject answers;
		private readonly TextWriter log;

		public Server(int port, JsonObject answers, TextWriter log)
		{
			this.answers = answers;
			this.log = log;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		public void Start()
		{
			listener.Start();
			new Thread(Loop) { IsBackground = true }.Start();
		}

		public void Stop() => listener.Close();

		private void Loop()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		private void Answer(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			lock (log)
			{
				log.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath);
				log.Flush();
			}
			// The API method is the last part of the path: ".../GameServices.svc/GetLobby".
			string apiMethod = request.Url.Segments[request.Url.Segments.Length - 1].Trim('/');
			HttpListenerResponse response = context.Response;
			byte[] body;
			if (answers[apiMethod] is JsonNode answer)
			{
				// A text answer (a settings file) goes as it is, the others as JSON.
				JsonNode filled = Fill(answer.DeepClone(), RequestFields(request));
				bool text = filled is JsonValue value && value.TryGetValue(out string _);
				body = Encoding.UTF8.GetBytes(text ? filled.GetValue<string>() : filled.ToJsonString());
				response.ContentType = text ? "text/plain; charset=UTF-8" : "application/json; charset=UTF-8";
			}
			else
			{
				// Assets and unknown methods: not found, as the real server answers them.
				response.StatusCode = 404;
				body = Array.Empty<byte>();
			}
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}

		// GET requests carry their fields in the query, POST requests as a JSON body (the Graph API's as a form).
		private static JsonObject RequestFields(HttpListenerRequest request)
		{
			JsonObject fields = new JsonObject();
			foreach (string key in request.QueryString.AllKeys)
			{
				if (key != null) fields[key] = request.QueryString[key];
			}
			if (request.HasEntityBody)
			{
				using StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8);
				string text = reader.ReadToEnd();
				NameValueCollection form = HttpUtility.ParseQueryString(request.ContentType == "application/x-www-form-urlencoded" ? text : "");
				foreach (string key in form.AllKeys) if (key != null) fields[key] = form[key];
				try
				{
					if (JsonNode.Parse(text) is JsonObject json)
					{
						foreach (KeyValuePair<string, JsonNode> pair in json) fields[pair.Key] = pair.Value?.DeepClone();
					}
				}
				catch (System.Text.Json.JsonException) { }
			}
			return fields;
		}

		// A string "${name}" or "${name|other:default}" takes the request's first field of those names (a number stays a
		// number, NaN and Infinity stay text), or else the default; "${in:seconds}" is the date that many seconds from now;
		// "@name" is the answer of that name (a part several answers share).
		private JsonNode Fill(JsonNode node, JsonObject fields)
		{
			switch (node)
			{
				case JsonObject obj:
					foreach (string key in new List<string>(DictionaryKeys(obj))) obj[key] = Fill(obj[key]?.DeepClone(), fields);
					return obj;
				case JsonArray array:
					for (int i = 0; i < array.Count; i++) array[i] = Fill(array[i]?.DeepClone(), fields);
					return array;
				case JsonValue value when value.TryGetValue(out string text) && text.StartsWith("@") && answers[text] != null:
					return Fill(answers[text].DeepClone(), fields);
				case JsonValue value when value.TryGetValue(out string text) && text.Contains("${"):
					return Placeholders(text, fields);
				default:
					return node;
			}
		}

		private static JsonNode Placeholders(string text, JsonObject fields)
		{
			bool whole = text.StartsWith("${") && text.IndexOf('}') == text.Length - 1;
			string filled = Regex.Replace(text, @"\$\{([\w|]+)(?::([^}]*))?\}", match =>
			{
				string name = match.Groups[1].Value, fallback = match.Groups[2].Value;
				if (name == "in") return DateTime.Now.AddSeconds(double.Parse(fallback, CultureInfo.InvariantCulture)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
				foreach (string field in name.Split('|'))
				{
					string found = fields[field]?.ToString();
					if (!string.IsNullOrEmpty(found) && found != "0")
						return found;
				}
				return fallback;
			});
			return whole && !text.StartsWith("${in:") && double.TryParse(filled, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) && double.IsFinite(number)
				? JsonValue.Create(number) : JsonValue.Create(filled);
		}

		private static IEnumerable<string> DictionaryKeys(JsonObject obj)
		{
			foreach (KeyValuePair<string, JsonNode> pair in obj) yield return pair.Key;
		}
	}
}
