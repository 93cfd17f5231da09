/*
 * Parses a proxy spec of the form address:port, e.g. host:8080 gives Address host, Port 8080 and
 * IsEnabled true. Null or empty input means no proxy rather than an error.
 */
using System;

namespace VelvaDex.Haxe
{
	public class ProxySettings
	{
		public ProxySettings()
		{
		}

		public int Port { get; private set; }
		public string Address { get; private set; }
		public bool IsEnabled { get; private set; }

		public static ProxySettings FromString(string addressWithPort)
		{
			if (string.IsNullOrEmpty(addressWithPort))
			{
				return new ProxySettings
				{
					IsEnabled = false
				};
			}

			var parts = addressWithPort.Split(':');
			if (parts.Length != 2)
				throw new ArgumentException(
					"Address with port should be a string separated with colon. It should containt address in the first part and port number in the second.");

			var address = parts[0];

			int port;

			try
			{
				port = int.Parse(parts[1]);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(
					"The port part of the address (the one after a colon), should be an integer number.", ex);
			}

			return new ProxySettings
			{
				Port = port,
				Address = address,
				IsEnabled = true
			};
		}
	}
}
