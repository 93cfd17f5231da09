/*
 * Tests HTTP requests, proxy strings, the file cache, key-value storage and log sending, using
 * temp folders and a LocalServer. The tests replace global singletons: the logger, the log
 * manager, network settings and the logs URL. Fields capture them when xUnit builds the class for
 * a test, and Dispose puts them back after it. LoggerLock guards the steps that install a
 * FileLogger, since that reinitializes the shared log manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using VelvaDex.Haxe;
using VelvaDex.Haxe.Cache;
using VelvaDex.Haxe.Logs;
using VelvaDex.Haxe.Networking;
using VelvaDex.Haxe.Serializers;
using VelvaDex.Haxe.Settings;
using VelvaDex.Haxe.Storage;
using Xunit;

namespace Tests.Services004
{
	[Collection("Android host")]
	public class ServicesTests : IDisposable
	{
		// What the tests replace, put back after each.
		readonly BaseLogger _logger = BaseLogger.Instance;
		readonly XLog.LogManager _logs = XLog.LogManager.Default;
		readonly NetworkSettings _networkSettings = NetworkSettings.Instance;
		readonly string _logsUrl = Environment.GetEnvironmentVariable("VELVADEX_LOGS_URL");

		public void Dispose()
		{
			typeof(BaseLogger).GetProperty("Instance").SetValue(null, _logger);
			typeof(XLog.LogManager).GetProperty("Default").SetValue(null, _logs);
			typeof(NetworkSettings).GetProperty("Instance").SetValue(null, _networkSettings);
			Environment.SetEnvironmentVariable("VELVADEX_LOGS_URL", _logsUrl);
		}

		/// <summary>
		/// Network settings with no proxy; constructing one makes it the global Instance.
		/// </summary>
		class NoProxySettings : NetworkSettings
		{
			public NoProxySettings() { Instance = this; }
			public override bool IsProxyEnabled => false;
			public override IWebProxy GetProxy() => null;
			public override void UpdateProxyFromRemoteServer(Action callback) { }
		}

		class FileLogger : BaseLogger
		{
			/// <summary>
			/// Logs at Debug and above to a file in folder, named by GetLogName, and makes this the
			/// global logger.
			/// </summary>
			public FileLogger(string folder)
			{
				var config = new XLog.LogConfig();
				config.AddTarget(XLog.LogLevel.Debug, new XLog.FileTarget(folder, GetLogName()));
				XLog.LogManager.Init(config);
				internalLogger = XLog.LogManager.Default.GetLogger("test");
				Instance = this;
			}
		}

		static readonly object LoggerLock = new object();

		static string TempFolder()
		{
			// A Guid in the name keeps folders apart between tests and between runs.
			var path = Path.Combine(Path.GetTempPath(), "velvadex-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		static Task<(bool ok, object result)> Request(string method, string url, string body)
		{
			// Installs NoProxySettings so the client connects straight to the local server.
			new NoProxySettings();
			var done = new TaskCompletionSource<(bool, object)>();
			var client = new HaxeHttpClient(method, "text/plain; charset=utf-8", new KeyValuePair<string, string>[0], body, url, 5000);
			// Either event completes the task. An error becomes "message|body", with an empty body
			// when data is null, as in "no url|".
			client.Success += bytes => done.TrySetResult((true, bytes));
			client.Error += (message, data) => done.TrySetResult((false, message + "|" + Encoding.UTF8.GetString((byte[])data ?? new byte[0])));
			client.Send();
			return done.Task;
		}

		[Fact]
		public async Task HttpRequestReturnsBodyAndTurnsFailingStatusIntoError()
		{
			using (var server = new LocalServer(200, "pong"))
			{
				var (ok, result) = await Request("POST", server.Url, "ping");
				Assert.True(ok);
				Assert.Equal("pong", Encoding.UTF8.GetString((byte[])result));
				Assert.Equal("ping", server.LastBody);
			}
			using (var server = new LocalServer(500, "broken"))
			{
				var (ok, result) = await Request("GET", server.Url, null);
				Assert.False(ok);
				// A 500 reply is an error carrying the message and the server's body.
				Assert.Equal("Http exception with code: 500.|broken", result);
			}
		}

		[Fact]
		public async Task HttpRequestWithoutUrlFails()
		{
			var (ok, result) = await Request("GET", "", null);
			Assert.False(ok);
			Assert.Equal("no url|", result);
		}

		[Fact]
		public void ProxySettingsFromString()
		{
			var settings = ProxySettings.FromString("proxy.local:8080");
			Assert.True(settings.IsEnabled);
			Assert.Equal("proxy.local", settings.Address);
			Assert.Equal(8080, settings.Port);
			// An empty string gives disabled settings, while a missing or non-numeric port throws.
			Assert.False(ProxySettings.FromString("").IsEnabled);
			Assert.Throws<ArgumentException>(() => ProxySettings.FromString("proxy.local"));
			Assert.Throws<ArgumentException>(() => ProxySettings.FromString("proxy.local:port"));
		}

		[Fact]
		public void FileCacheAddsGetsAndDeletes()
		{
			lock (LoggerLock)
			{
				// A new logger in its own folder is installed before the cache is used.
				new FileLogger(TempFolder());
				var cache = new FileCacheManager(new FileSystemDirectory(Path.Combine(TempFolder(), "cache")));
				cache.Add("avatar_1", new byte[] { 1, 2, 3 });
				cache.Add("avatar_2", new MemoryStream(new byte[] { 4 }));
				Assert.Equal(new byte[] { 1, 2, 3 }, cache.Get("avatar_1"));
				Assert.True(cache.Delete("avatar_1"));
				Assert.Null(cache.Get("avatar_1"));
				// Deleting a key that is already gone returns false.
				Assert.False(cache.Delete("avatar_1"));
				// DeleteAll with "avatar" also removes avatar_2.
				Assert.True(cache.DeleteAll("avatar"));
				Assert.Null(cache.Get("avatar_2"));
			}
		}

		[Fact]
		public void KeyValueStoragePutsGetsRemovesAndClears()
		{
			var folder = new FileSystemDirectory(Path.Combine(TempFolder(), "settings"));
			var storage = new FilePerKeyValueStorage(folder, new JsonObjectSerializer());
			storage.Put("name", "guest");
			storage.Put("level", 3);
			// A second storage on the same folder reads the values back, so Put has written them
			// to files.
			var reread = new FilePerKeyValueStorage(folder, new JsonObjectSerializer());
			Assert.Equal("guest", reread.Get("name", ""));
			Assert.Equal(3, reread.Get("level", 0));
			reread.Remove("name");
			Assert.False(new FilePerKeyValueStorage(folder, new JsonObjectSerializer()).IsSet<string>("name"));
			reread.Clear();
			Assert.Empty(reread.GetAllKeys());
			// After Clear, the default 7 is returned for level.
			Assert.Equal(7, reread.Get("level", 7));
		}

		[Fact]
		public async Task LogsAreWrittenReadBackAndSent()
		{
			using (var server = new LocalServer(200, "received"))
			{
				FileLogger logger;
				lock (LoggerLock)
				{
					// The logs URL is set only while the FileLogger is built and is then restored,
					// so the logger must take it at construction.
					Environment.SetEnvironmentVariable("VELVADEX_LOGS_URL", server.Url + "logs/collect");
					logger = new FileLogger(TempFolder());
					Environment.SetEnvironmentVariable("VELVADEX_LOGS_URL", _logsUrl);
					logger.Info("table joined");
					logger.Error(new InvalidOperationException("lost connection"));
					var text = Encoding.UTF8.GetString(BaseLogger.GetFlatLogData());
					Assert.Contains("table joined", text);
					Assert.Contains("lost connection", text);
				}
				var sent = new TaskCompletionSource<string>();
				logger.SendSuccess += reply => sent.TrySetResult(reply);
				logger.SendFailed += message => sent.TrySetResult("failed: " + message);
				logger.Send();
				Assert.Equal("received", await sent.Task);
				Assert.Contains("table joined", server.LastBody);
				// The upload holds the log text and a part named logs with the log file name.
				Assert.Contains("name=logs; filename=velvadex_PCL_logs_0", server.LastBody);
			}
		}
	}
}
