using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using System.Threading;
using Android.OS;
using OpenTK.Platform.Android;
using Xunit;

namespace Tests.Game
{
	// The game opens the app package and drives the UI looper: it runs alone.
	[CollectionDefinition("Android game", DisableParallelization = true)]
	public class AndroidGameCollection { }

	[Collection("Android game")]
	public class PFAppTests
	{
		static readonly StringWriter Requests = new StringWriter();
		static GameServer.Server _server;

		// The game reads its server's address once: every test in this process gets the server stand-in on this machine.
		[ModuleInitializer]
		internal static void PointTheGameAtTheServerStandIn()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Environment.SetEnvironmentVariable("VELVADEX_SERVER_URL", "http://127.0.0.1:" + port + "/GameServices.svc");
			Environment.SetEnvironmentVariable("VELVADEX_GRAPH_URL", "http://127.0.0.1:" + port + "/graph/");
			JsonObject answers = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Answers.json"))).AsObject();
			_server = new GameServer.Server(port, answers, Requests);
			_server.Start();
		}

		// MainActivity's CreateGame hands the platform and its services to PFApp.initMobile; the game it returns
		// loads its essentials, runs the bootstrapper and starts its RootController on the game's root node.
		static VelvaDex.Android.MainActivity Start(out AndroidGameView view)
		{
			Looper.PrepareMainLooper();
			VelvaDex.Android.MainActivity activity = new VelvaDex.Android.MainActivity();
			activity.Intent = new Android.Content.Intent(Android.Content.Intent.ActionMain);
			activity.PerformCreate(null);
			activity.PerformResume();
			view = (AndroidGameView)((Android.Views.ViewGroup)activity.ContentView).GetChildAt(1);
			RunFrames(view, () => activity.Game is lorvinor.TalleNoGame game && game._rootController != null);
			return activity;
		}

		static void RunFrames(AndroidGameView view, Func<bool> done)
		{
			for (int i = 0; i < 500 && !done(); i++)
			{
				Looper.MainLooper.RunPending();
				view.RunFrame(1.0 / 60);
				Thread.Sleep(10);
			}
		}

		static void End(VelvaDex.Android.MainActivity activity)
		{
			activity.PerformPause();
			activity.PerformStop();
			activity.PerformDestroy();
		}

		[Fact]
		public void InitMobileReturnsTheGameThatStartsItsRootController()
		{
			VelvaDex.Android.MainActivity activity = Start(out AndroidGameView view);

			Assert.Same(PFApp.game, activity.Game);
			Assert.Equal(3, PFApp.game._rootController.get_state()); // started
			Assert.Same(PFApp.game.get_rootComponentManager(), PFApp.game._rootController._canvas);
			End(activity);
		}

		// The root controller's login step as it runs once the start has its content: a new player signs in as guest,
		// the Authenticate request reaches the server stand-in and its answer signs the player in.
		[Fact]
		public void GuestLoginIsAnsweredByTheServer()
		{
			VelvaDex.Android.MainActivity activity = Start(out AndroidGameView view);
			lorvinor.controllers.RootController root = PFApp.game._rootController;
			lorvinor.controllers.LoginController login = PFApp.game._controllerFactory.createEx<lorvinor.controllers.LoginController>(typeof(lorvinor.controllers.LoginController), null)
				.withContext(root.get_viewContext()).withCanvas(root._rootScene).build();
			root.addController(login);
			RunFrames(view, () => login.get_result().get_isCompleted());

			Assert.Contains("POST /GameServices.svc/Authenticate", Requests.ToString());
			Assert.True(login.get_result().get_result().value.success);
			Assert.Equal(1001, root._userDataProvider.userId);
			End(activity);
		}
	}
}
