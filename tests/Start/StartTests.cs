using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using Xunit;

namespace Tests.Start
{
	// The program started as its users start it: the Android host stand-in runs the activity marked MainLauncher,
	// with the game's server addresses pointed at the server stand-in on this machine.
	public class StartTests
	{
		[Fact]
		public void MainActivityStartsTheGameUpToItsRootController()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			StringWriter requests = new StringWriter();
			JsonObject answers = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Answers.json"))).AsObject();
			GameServer.Server server = new GameServer.Server(port, answers, requests);
			server.Start();
			string address = "http://127.0.0.1:" + port;
			ProcessStartInfo start = new ProcessStartInfo("dotnet", "exec AndroidHost.dll 3")
			{
				WorkingDirectory = AppContext.BaseDirectory,
				RedirectStandardOutput = true,
			};
			start.Environment["VELVADEX_SERVER_URL"] = address + "/GameServices.svc";
			start.Environment["VELVADEX_ASSETS_URL"] = address + "/mobile_assets/";
			start.Environment["VELVADEX_SETTINGS_URL"] = address;
			start.Environment["VELVADEX_LOGS_URL"] = address + "/logs/collect";
			start.Environment["ANDROID_DATA_DIR"] = Directory.CreateTempSubdirectory("velvadex-start").FullName;
			using (Process host = Process.Start(start))
			{
				string output = host.StandardOutput.ReadToEnd();
				host.WaitForExit();
				server.Stop();
				Assert.Contains("AndroidHost: starting VelvaDex.Android.MainActivity", output);
				// Content loaded (none is there), bootstrapper registered, root controller started on the game's root node.
				Assert.Contains("Starting 'RootController'", output);
				Assert.Contains("AndroidHost: OnDestroy", output);
				Assert.Equal(0, host.ExitCode);
			}
		}
	}
}
