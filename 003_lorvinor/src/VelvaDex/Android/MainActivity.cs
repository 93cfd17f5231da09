namespace VelvaDex.Android {
	[global::Android.App.ActivityAttribute(@Theme = "@style/Theme.Splash", @Label = "VelvaDex", @MainLauncher = true, @ScreenOrientation = global::Android.Content.PM.ScreenOrientation.SensorLandscape, @LaunchMode = global::Android.Content.PM.LaunchMode.SingleTask, @ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation|global::Android.Content.PM.ConfigChanges.ScreenSize)]
	[global::Android.App.IntentFilterAttribute(new string[]{ "android.intent.action.VIEW"}, DataScheme = "velvadex", DataHost = "*", Categories = new string[]{ "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE"})]
	[global::Android.App.IntentFilterAttribute(new string[]{ "android.intent.action.VIEW"}, DataScheme = "amp-your-analytics-app-key", @Categories = new string[]{ "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE"})]
	public class MainActivity : global::Evtero.Platform.Android.AndroidActivity, global::VelvaDex.Haxe.Facebook.IActivityLifecycle<global::Android.App.Result, global::Android.Content.Intent>, global::VelvaDex.Haxe.Analytics.INewIntentEventProvider<global::Android.Content.Intent> {
		
		
		/// <summary>
		/// Native blank screen exit warning message
		/// </summary>
		private const string NativeExitWarningMessage = "Are you sure you want to exit the application?";

		/// <summary>
		/// Native blank screen exit warning title
		/// </summary>
		private const string NativeExitWarningTitle = "Exit VelvaDex?";

		/// <summary>
		/// Native blank screen exit warning positive button
		/// </summary>
		private const string NativeExitWarningYes = "YES";

		/// <summary>
		/// Native blank screen exit warning negative button
		/// </summary>
		private const string NativeExitWarningNo = "NO";

		private global::VelvaDex.Haxe.AppsFlyer.AppsFlyerService _appsFlyerService;
		private global::VelvaDex.Haxe.Analytics.AnalyticsTracker _analyticsTracker;

		public override global::Evtero.Platform.Android.AndroidPlatformOptions CreatePlatformOptions ()
		{
			return new global::Evtero.Platform.Android.AndroidPlatformOptions{Stencil = ((int)(0))};
		}
		
		// Opened on first access and then cached; the private "GCMPreferences" file backs the
		// foreground flag below.
		private global::Android.Content.ISharedPreferences _globalPreferences;
		private global::Android.Content.ISharedPreferences GlobalPreferences
		{
			get
			{
				if((object) (this._globalPreferences) == null)
				{
					this._globalPreferences = ((global::Android.Content.Context)(this)).GetSharedPreferences("GCMPreferences", global::Android.Content.FileCreationMode.Private);
				}
				return this._globalPreferences;
			}
		}
		// Stored under the "showNotifications" key and read as false if it was never written. It
		// is set true by OnCreate and OnResume and false by OnPause and OnStop. Apply updates the
		// in-memory preferences at once and writes to disk in the background.
		private bool IsAppForeground
		{
			get
			{
				return this.GlobalPreferences.GetBoolean("showNotifications", false);
			}
			set
			{
				this.GlobalPreferences.Edit().PutBoolean("showNotifications", value).Apply();
			}
		}
		public override global::Evtero.Game CreateGame(global::Evtero.Platform.IPlatform platform)
		{
			global::Evtero.Platform.Android.Platform platform1 = (global::Evtero.Platform.Android.Platform)(object)platform;
			platform1.AndroidView.Fullscreen = true;
			PFApp.dispose();
			global::VelvaDex.Haxe.AppRestartLogic.AppRestartLogic.Initialize(this);
			global::VelvaDex.Haxe.Logs.Logger.Initialize();
			global::VelvaDex.Haxe.Networking.AndroidNetworkSettings.Initialize(this);
			// The check is appended to any callback already set. A multicast delegate with a
			// return value yields the last delegate's result, so CertificateValidationCallBack
			// decides whether a server certificate is accepted.
			global::System.Net.ServicePointManager.ServerCertificateValidationCallback = (global::System.Net.Security.RemoteCertificateValidationCallback)global::System.Delegate.Combine(global::System.Net.ServicePointManager.ServerCertificateValidationCallback, new global::System.Net.Security.RemoteCertificateValidationCallback(CertificateValidationCallBack));
			// TaskUtils is bound to the game thread environment before PFApp.Main runs; Facebook
			// below is given the same environment's task scheduler.
			global::evtero.ext.TaskUtils.initialize(platform.GameThreadEnvironment);
			PFApp.Main();
			global::VelvaDex.Haxe.Facebook.Facebook facebook = new global::VelvaDex.Haxe.Facebook.Facebook(this, this, new global::VelvaDex.Haxe.Facebook.FacebookSettings("YOUR_FACEBOOK_APP_ID", "velvadex", new global::System.TimeSpan(0, 0, 0, 30), 20), platform.GameThreadEnvironment.TaskScheduler);
			this._appsFlyerService = new global::VelvaDex.Haxe.AppsFlyer.AppsFlyerService(this);
			this._appsFlyerService.Initialize();
			// The tracker takes Facebook and the already initialized AppsFlyer service, so both
			// must be created first.
			this._analyticsTracker = new global::VelvaDex.Haxe.Analytics.AnalyticsTracker(this, this, facebook, this._appsFlyerService);
			this.SubscribeFacebookToAnalytics(facebook, this._analyticsTracker);
			global::VelvaDex.Haxe.Payments.AndroidPaymentService androidPaymentService = new global::VelvaDex.Haxe.Payments.AndroidPaymentService(new global::VelvaDex.Haxe.Payments.BillingServiceFacade(this, this));
			global::lorvinor.TalleNoGame game = PFApp.initMobile(platform, facebook, androidPaymentService, this._analyticsTracker);
			// A "Login" event with no parameters and a value of 0 is tracked each time a game is
			// created.
			this._analyticsTracker.TrackUserInteractionEvent("Login", null, ((long)(0)));
			global::wrappers.Timer.initialize(game);
			// The splash image stays until the game reports it is fully loaded; HideDefaultSplash
			// moves the removal onto the UI thread.
			game.onGameFullyLoaded = this.HideDefaultSplash;
			return game;
		}
		
		
		
		// Accepts a certificate only when SslPolicyErrors is None; any name mismatch, chain error
		// or missing-certificate flag rejects it.
		private static bool CertificateValidationCallBack(object sender, global::System.Security.Cryptography.X509Certificates.X509Certificate certificate, global::System.Security.Cryptography.X509Certificates.X509Chain chain, global::System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			bool ___final_validation;
			if(sslPolicyErrors == global::System.Net.Security.SslPolicyErrors.None)
			{
				___final_validation = true;
				return ___final_validation;
			}
			else
			{
				___final_validation = false;
				return ___final_validation;
			}
		}
		
		
		// The handlers capture analytics and stay attached for as long as the facebook instance
		// raises its events. Granted permissions are joined with commas, so ["email",
		// "public_profile"] becomes "email,public_profile".
		private void SubscribeFacebookToAnalytics(global::VelvaDex.Haxe.Facebook.IFacebook facebook, global::VelvaDex.Haxe.Analytics.IAnalyticsService analytics)
		{
			facebook.LoginReached += delegate() {
				analytics.TrackUserInteractionEvent("LoginScreen_Reached", null, ((long)(0)));
			};
			facebook.LoginCompleted += delegate(global::System.Collections.Generic.IEnumerable<string> grantedPermissions) {
				analytics.TrackUserInteractionEvent("LoginScreen_Completed", new global::System.Collections.Generic.Dictionary<string, string> { {"PermissionsGiven", string.Join(",", grantedPermissions)} }, ((long)(0)));
			};
		}
		
		
		
		
		
		// Each event starts with an empty handler, so raising it with no subscribers does not
		// throw.
		public event System.Action<int, global::Android.App.Result, global::Android.Content.Intent> Resulted = delegate(int req, global::Android.App.Result res, global::Android.Content.Intent data) {
			
		};
		
		protected override void OnActivityResult(int requestCode, global::Android.App.Result resultCode, global::Android.Content.Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			// Subscribers hear the result only after the base activity has handled it.
			this.Resulted(requestCode, resultCode, data);
		}
		
		
		
		public event System.Action Paused = delegate() {
			
		};
		
		protected override void OnPause()
		{
			base.OnPause();
			// The flag is cleared and pending logs are flushed before Paused subscribers run.
			this.IsAppForeground = false;
			global::VelvaDex.Haxe.Logs.BaseLogger.Flush();
			this.Paused();
		}
		
		
		public event System.Action Resumed = delegate() {
			
		};
		
		protected override void OnResume()
		{
			base.OnResume();
			this.IsAppForeground = true;
			this.Resumed();
		}

		public event System.Action<global::Android.Content.Intent> NewIntent = delegate(global::Android.Content.Intent intent) {
			
		};
		// With SingleTask launch mode, a link opened while this activity exists arrives here
		// instead of in OnCreate.
		protected override void OnNewIntent(global::Android.Content.Intent intent)
		{
			base.OnNewIntent(intent);
			// The deep link is stored before NewIntent is raised, so handlers already see the new
			// value.
			this.CheckForDeepLink(intent);
			this.NewIntent(intent);
		}
		
		protected override void OnStop()
		{
			base.OnStop();
			this.IsAppForeground = false;
		}
		protected override void OnDestroy()
		{
			base.OnDestroy();
			global::VelvaDex.Haxe.Logs.BaseLogger.Flush();
		}
		
		protected override void OnCreate(global::Android.OS.Bundle bundle)
		{
			base.OnCreate(bundle);
			// Order: foreground flag, splash, crash tracking with the app version, push setup,
			// then any deep link in the launching intent.
			this.IsAppForeground = true;
			this.ShowDefaultSplash();
			global::VelvaDex.Haxe.Analytics.CrashTracker.Initialize(this, "YOUR_CRASH_TRACKER_API_KEY", ((string)(global::lorvinor.appversion.AppVersion.APP_VERSION)));
			this.SetupPushNotifications();
			this.CheckForDeepLink(this.Intent);
		}
		
		private void CheckForDeepLink(global::Android.Content.Intent intent)
		{
			// Intents without a data URI leave the stored deep link untouched.
			if(!(object.ReferenceEquals(intent.DataString, null)))
			{
				global::System.Text.RegularExpressions.Match match = global::System.Text.RegularExpressions.Regex.Match(((string)(intent.DataString)), "(velvadex:\u002f\u002f)(.*)");
				if((match.Success))
				{
					global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.DeepLink = match.Groups[((int)(2))].Value;
				}
			}
		}
		
		private void SetupPushNotifications()
		{
			global::VelvaDex.Haxe.PushNotifications.PushNotificationLogic.Instance().SetupPushNotifications();
		}
		
		#region Splash Layout
		private global::Android.Widget.LinearLayout _layout;
		private global::Android.Widget.ImageView _splashView;
		
		private void ShowDefaultSplash()
		{
			// The splash image is added to the layout ahead of the game view; both live in the one
			// LinearLayout set as content.
			this._splashView = new global::Android.Widget.ImageView(this);
			this._splashView.SetImageResource(((int)(2130837563)));
			this._layout = new global::Android.Widget.LinearLayout(this);
			this.SetContentView(this._layout);
			((global::Android.Views.ViewGroup)(this._layout)).AddView(this._splashView);
			((global::Android.Views.ViewGroup)(this._layout)).AddView(((object)(this.Platform.GameView)) as global::Android.Views.View);
		}
		
		private void HideDefaultSplash()
		{
			// View changes must happen on the UI thread, and the caller's thread is not fixed
			// here. Only the splash image is removed; the game view stays.
			this.RunOnUiThread(delegate() {
				((global::Android.Views.ViewGroup)(this._layout)).RemoveView(this._splashView);
			});
		}
		#endregion
		
		
		// Asks before leaving: YES runs the default back handling, NO has no listener and just
		// closes the dialog, and the dialog can also be cancelled.
		public override void OnBackPressed()
		{
			try
			{
				bool _promptForExit = false;
				if(!(_promptForExit))
				{
					global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(this);
					alert.SetMessage(NativeExitWarningMessage);
					alert.SetTitle(NativeExitWarningTitle);
					alert.SetPositiveButton(NativeExitWarningYes, delegate(object s, global::Android.Content.DialogClickEventArgs e) {
						base.OnBackPressed();
					});
					alert.SetNegativeButton(NativeExitWarningNo, ((global::Android.Content.IDialogInterfaceOnClickListener)(null)));
					alert.SetCancelable(true);
					alert.Create().Show();
				}
			}
			catch(global::System.Exception)
			{
				// If building or showing the dialog throws, the default back handling runs at
				// once.
				base.OnBackPressed();
			}
		}
		

	}
	
}
