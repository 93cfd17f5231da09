/*
 * Uploads buffered log data to a collector as one multipart form POST and reads recent entries out
 * of XLog's configured targets. SendLastLogs takes the buffers from BaseLogger, adds a fixed
 * description part, attaches each buffer as a file part and returns the reply text. LogExtensions
 * reads LogConfig's TargetConfigs and Target fields by reflection to find targets that implement
 * ILogStorage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using XLog;

namespace VelvaDex.Haxe.Logs
{
	internal class LogSender
	{
		private readonly string url;
		private readonly TimeSpan timeout;

		public LogSender()
		{
			// VELVADEX_LOGS_URL points the collector elsewhere (a test server on this machine).
			this.url = Environment.GetEnvironmentVariable("VELVADEX_LOGS_URL") ?? "http://logs-collector.example/logs/collect";
			// Covers the whole upload: after a minute HttpClient cancels the request and PostAsync
			// throws.
			this.timeout = TimeSpan.FromSeconds(60);
		}

		public async Task<string> SendLastLogs()
		{
			return await SendLogs(BaseLogger.GetLogData(), GetLogDescription());
		}

		private string GetLogDescription()
		{
			return "Velvadex Haxe Description.";
		}

		private async Task<string> SendLogs(IList<byte[]> logs, string description)
		{
			var messageContent = new MultipartFormDataContent();
			var descContent = new StringContent(description);
			// Clearing the content type sends the part with only its form-data disposition, as a
			// plain form field.
			descContent.Headers.ContentType = null;
			var path = "description";
			messageContent.Add(descContent, path);

			var contentIndex = 0;
			foreach (var log in logs)
			{
				var logContent = new StreamContent(new MemoryStream(log));
				logContent.Headers.ContentType = null;
				// Each buffer is a "logs" file part with its own index-based name, e.g. three
				// buffers become velvadex_PCL_logs_0, _1 and _2.
				var fileName = new ContentDispositionHeaderValue("form-data")
				{
					Name = "logs",
					FileName = string.Format("velvadex_PCL_logs_{0}", contentIndex++)
				};
				logContent.Headers.ContentDisposition = fileName;
				messageContent.Add(logContent);
			}


			using (var client = new HttpClient {Timeout = timeout})
			{
				var serverMessage = string.Empty;
				var response = await client.PostAsync(url, messageContent);

				if (response.IsSuccessStatusCode)
					serverMessage = "Logs sent successfully.";

				// A response body, even an empty one, replaces the success text, so the caller
				// gets the server's own reply whenever content exists.
				if (response.Content != null)
					serverMessage = await response.Content.ReadAsStringAsync();

				return serverMessage;
			}
		}
	}

	internal static class LogExtensions
	{
		/// <summary>
		/// Asks each storage target for its last count entries and decodes every entry as UTF-8.
		/// Results from several targets are joined in target order.
		/// </summary>
		public static IEnumerable<string> GetLogs(this LogConfig config, int count)
		{
			var targets = GetLogStorages(config);

			var logs = targets.SelectMany(t => t.GetLastLogs(count)).ToArray();
			return logs.Select(log => System.Text.Encoding.UTF8.GetString(log, 0, log.Length));
		}

		public static IEnumerable<ILogStorage> GetLogStorages(this LogConfig @this)
		{
			try
			{
				// Walks TargetConfigs, then each entry's Target field, and keeps only targets that
				// implement ILogStorage; any other target is silently dropped.
				var targetConfigs = (IEnumerable<object>)typeof(LogConfig).GetTypeInfo().GetDeclaredField("TargetConfigs").GetValue(@this);
				var targets = targetConfigs.Select(x => x.GetType().GetTypeInfo().GetDeclaredField("Target").GetValue(x));
				return targets.OfType<ILogStorage>();
			}
			catch
			{
				//It seems that library has changed. Here is defensive code to prevent app from crashing.
				return Enumerable.Empty<ILogStorage>();
			}
		}
	}
}
