/*
 * Base for platform proxy configuration, exposed through a single static Instance that subclasses
 * assign. The settings server address comes from an environment variable when one is set.
 * GetProxySettingsFromRemoteServer downloads a proxy file from that server and parses its text as
 * address:port through ProxySettings.FromString.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace VelvaDex.Haxe.Networking
{
	public abstract class NetworkSettings
	{
		// VELVADEX_SETTINGS_URL points the settings server elsewhere (a test server on this machine).
		private static readonly string SettingsUrl = Environment.GetEnvironmentVariable("VELVADEX_SETTINGS_URL") ?? "http://build-agent.example:8080";

		public static NetworkSettings Instance { get; protected set; }

		public abstract bool IsProxyEnabled { get; }
		public abstract IWebProxy GetProxy();
		public abstract void UpdateProxyFromRemoteServer(Action callback);


		protected NetworkSettings()
		{
		}

		protected static async Task<ProxySettings> GetProxySettingsFromRemoteServer(string deviceId)
		{
			using (var client = new HttpClient())
			{
				var url = UrlHelper.Combine(SettingsUrl, "proxy-mob-dev.xml");
				var content =await client.GetStringAsync(url);
				return ProxySettings.FromString(content);
			}
		}
	}
}
