/// <summary>
/// The game's Haxe main class (root package, so it stands in the global namespace like the
/// other root classes). The Android start calls dispose, Main and initMobile in that order.
/// </summary>
public class PFApp : global::haxe.lang.HxObject
{
	public PFApp(global::haxe.lang.EmptyObject empty)
	{
	}

	public static global::lorvinor.TalleNoGame game;

	/// <summary>
	/// The content packages the game loads by name: each is one folder of the app's content
	/// with its binary package, read from the platform's file system.
	/// </summary>
	public static global::Array<object> PACKAGES = new global::Array<object>(new object[]{"Static", "Login", "Common", "Ftue"});

	public static void Main()
	{
		global::PFApp.main();
	}

	/// <summary>
	/// Sets up the logging the game's classes reach through LogManager before any of them is
	/// created.
	/// </summary>
	public static void main()
	{
		if (global::xlog.LogManager._instance == null)
		{
			global::xlog.LogManager._instance = new global::xlog.LogManager();
		}
	}

	/// <summary>
	/// Drops what a previous game in the same process left behind: the game and the content
	/// resolver bound to it.
	/// </summary>
	public static void dispose()
	{
		global::sydenor.common.resources.ContentManagerResolver.dispose();
		global::PFApp.game = null;
	}

	/// <summary>
	/// Builds the game for a mobile platform: the bootstrapper gets the platform services the
	/// start created, and the content resolver is bound to the new game. The game's
	/// OnInitialize then runs the bootstrapper and starts the RootController.
	/// </summary>
	public static global::lorvinor.TalleNoGame initMobile(global::Evtero.Platform.IPlatform platform, global::VelvaDex.Haxe.Facebook.IFacebook facebook, global::VelvaDex.Haxe.Payments.PaymentService paymentService, global::VelvaDex.Haxe.Analytics.IAnalyticsService analyticsTracker)
	{
		global::VelvaDex.Haxe.Cache.FileCacheManager fileCacheManager = new global::VelvaDex.Haxe.Cache.FileCacheManager(new global::VelvaDex.Haxe.Storage.FileSystemStorage(global::Android.App.Application.Context.FilesDir.AbsolutePath).OpenDirectory("FileCache"));
		// The billing connection opens here, before any purchase or restore can be asked for.
		paymentService.Initialize();
		global::lorvinor.bootstrap.PFBootstrapper bootstrapper = new global::lorvinor.bootstrap.PFBootstrapper(facebook, paymentService, analyticsTracker, fileCacheManager);
		global::lorvinor.TalleNoGame newGame = new global::lorvinor.TalleNoGame(platform, bootstrapper);
		global::sydenor.common.resources.ContentManagerResolver.init(newGame, global::PFApp.packageConfig(), new global::lorvinor.storage.CsFileCacheManager(fileCacheManager));
		global::PFApp.game = newGame;
		return newGame;
	}

	/// <summary>
	/// Each package's folders, as the app package holds them under the resolution and language
	/// folders ("1136x640/en/Login.bip"): the resolver drops those two segments, so a folder's
	/// content manager goes by its own name ("Login"). Static also holds the debug console's
	/// font folder, which the bootstrapper asks for as "DebugFont".
	/// </summary>
	public static object packageConfig()
	{
		string root = global::haxe.lang.Runtime.concat(new global::sydenor.common.resources.ContentManagerResolver(global::haxe.lang.EmptyObject.EMPTY).getResolutionFolderName(), "/en/");
		global::haxe.lang.DynamicObject config = new global::haxe.lang.DynamicObject(new int[]{}, new object[]{}, new int[]{}, new double[]{});
		int i = 0;
		while (i < global::PFApp.PACKAGES.length)
		{
			string id = global::haxe.lang.Runtime.toString(global::PFApp.PACKAGES[i]);
			i++;
			global::Array<object> folders = new global::Array<object>(new object[]{global::PFApp.folder(global::haxe.lang.Runtime.concat(root, id))});
			if (id == "Static")
			{
				folders.push(global::PFApp.folder(global::haxe.lang.Runtime.concat(root, "DebugFont")));
			}
			global::haxe.lang.Runtime.setField(config, id, global::haxe.lang.FieldLookup.hash(id), folders);
		}
		return config;
	}

	public static object folder(string path)
	{
		return new global::haxe.lang.DynamicObject(new int[]{993117583, 1246881189, 1631653989}, new object[]{true, path, new global::Array<object>(new object[]{})}, new int[]{}, new double[]{});
	}
}
