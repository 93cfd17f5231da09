/*
 * Holds, as static strings, the service base addresses, two content-type header values and the
 * names of the remote operations. All of them are assigned once in the static constructor, which
 * runs before the class is first used. The two base addresses can be overridden from the
 * environment. Instances carry no state of their own; the constructors and the two factory
 * functions only let the haxe runtime create an instance.
 */
using System;
using haxe.lang;
namespace lorvinor.data.constants{
	public class PFWebConstants : global::haxe.lang.HxObject
	{
		static PFWebConstants()
		{
			// Both addresses point at the same service file. INTEGRATION_URL uses plain HTTP and
			// SECURE_INTEGRATION_URL uses HTTPS.
			// VELVADEX_SERVER_URL points both at another server (the stand-in on this machine).
			global::lorvinor.data.constants.PFWebConstants.INTEGRATION_URL = global::System.Environment.GetEnvironmentVariable("VELVADEX_SERVER_URL") ?? "http://intserver.gameservice.example/GameServices.svc";
			// The variable is read once for each address when the class initializes, so changing
			// it later in the process leaves both values as they were. If the variable is missing,
			// GetEnvironmentVariable returns null and ?? falls back to the literal address.
			global::lorvinor.data.constants.PFWebConstants.SECURE_INTEGRATION_URL = global::System.Environment.GetEnvironmentVariable("VELVADEX_SERVER_URL") ?? "https://service.gameservice.example/GameServices.svc";
			// These two header values are the form-encoded and JSON (UTF-8) content types a
			// request can declare.
			global::lorvinor.data.constants.PFWebConstants.CONTENT_TYPE_FORM_URL_ENCODED = "application/x-www-form-urlencoded";
			global::lorvinor.data.constants.PFWebConstants.CONTENT_TYPE_JSON_UTF8 = "application/json; charset=UTF-8";
			// Each API_ string below is an operation name. The string value, not the field name,
			// is what names the call.
			global::lorvinor.data.constants.PFWebConstants.API_AUTHENTICATE = "Authenticate";
			global::lorvinor.data.constants.PFWebConstants.API_GET_PLAYER_PROFILE = "GetPlayerProfile";
			global::lorvinor.data.constants.PFWebConstants.API_GET_CURRENT_POKER_ROUND = "GetCurrentPokerRound";
			// Here the value does not follow the field name, so renaming the field has no effect
			// on the operation requested.
			global::lorvinor.data.constants.PFWebConstants.API_GET_POKER_PLAYERS = "GetCyteDexers";
			global::lorvinor.data.constants.PFWebConstants.API_GET_STORE = "GetStore";
			global::lorvinor.data.constants.PFWebConstants.API_GET_PLAYER_SETTINGS = "GetPlayerSettings";
			global::lorvinor.data.constants.PFWebConstants.API_GET_INVITATION_METHODS = "GetInvitationMethods";
			global::lorvinor.data.constants.PFWebConstants.API_GET_DIVISION_COMPETITORS = "GetDivisionCompetitors";
			global::lorvinor.data.constants.PFWebConstants.API_GET_CHAT_TEXTS = "GetChatTexts";
			global::lorvinor.data.constants.PFWebConstants.API_GET_POKER_ROUND = "GetPokerRound";
			global::lorvinor.data.constants.PFWebConstants.API_GET_LOBBY = "GetLobby";
			global::lorvinor.data.constants.PFWebConstants.API_PING = "Ping";
			global::lorvinor.data.constants.PFWebConstants.API_GET_TARGET_LIST = "GetTargetList";
			global::lorvinor.data.constants.PFWebConstants.API_POST_CLIENT_TRACKING_DATA_ON_LAUNCH = "PostClientTrackingDataOnLaunch";
			global::lorvinor.data.constants.PFWebConstants.API_CLAIM_BONUS = "ClaimBonus";
			global::lorvinor.data.constants.PFWebConstants.API_CLAIM_REWARD = "ClaimReward";
			global::lorvinor.data.constants.PFWebConstants.API_CLAIM_SPECIAL_ACTION = "ClaimSpecialAction";
			global::lorvinor.data.constants.PFWebConstants.API_UPDATE_DEVICE_TOKEN = "UpdateDeviceToken";
			global::lorvinor.data.constants.PFWebConstants.API_UPDATE_PROFILE = "UpdateProfile";
			global::lorvinor.data.constants.PFWebConstants.API_REPORT_INVITATION_SENDING = "ReportInvitationSending";
			global::lorvinor.data.constants.PFWebConstants.API_UPDATE_POPUP_CONSUMPTION = "UpdatePopupConsumption";
			global::lorvinor.data.constants.PFWebConstants.API_JOIN_GAME = "JoinGame";
			global::lorvinor.data.constants.PFWebConstants.API_REGISTER_ONLINE_GAME = "RegisterOnlineGame";
			global::lorvinor.data.constants.PFWebConstants.API_REGISTER_GAME = "RegisterGame";
			global::lorvinor.data.constants.PFWebConstants.API_SEND_CHAT_MESSAGE = "SendChatMessage";
			global::lorvinor.data.constants.PFWebConstants.API_LEAVE_GAME = "LeaveGame";
			global::lorvinor.data.constants.PFWebConstants.API_MAKE_ACTION = "MakeAction";
			global::lorvinor.data.constants.PFWebConstants.API_REGISTER_DELAYED_ACTION = "RegisterDelayedAction";
			global::lorvinor.data.constants.PFWebConstants.API_UNREGISTER_DELAYED_ACTION = "UnregisterDelayedAction";
			global::lorvinor.data.constants.PFWebConstants.API_SET_NOTIFICATION_SETTING = "SetNotificationSetting";
			// The operation name for purchase verification.
			global::lorvinor.data.constants.PFWebConstants.API_VERIFY_PURCHASE = "VerifyPurchase";
			global::lorvinor.data.constants.PFWebConstants.API_GET_PRIZE_POOL = "GetPrizePool";
			global::lorvinor.data.constants.PFWebConstants.API_GET_LEAGUES_INFO = "GetLeaguesInfo";
		}
		
		
		/// <summary>
		/// Builds an instance without running any setup; __hx_createEmpty uses this path.
		/// </summary>
		public PFWebConstants(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		/// <summary>
		/// Chains to the empty constructor and then calls the static constructor function, which
		/// has an empty body.
		/// </summary>
		public PFWebConstants() : this(global::haxe.lang.EmptyObject.EMPTY)
		{
			global::lorvinor.data.constants.PFWebConstants.__hx_ctor_pf_data_constants_PFWebConstants(this);
		}
		
		public static void __hx_ctor_pf_data_constants_PFWebConstants(global::lorvinor.data.constants.PFWebConstants __temp_me240)
		{
		}
		
		
		/// <summary>
		/// All fields are public static and not readonly, so any code can reassign them after the
		/// static constructor; readers get whatever value was written last.
		/// </summary>
		public static string INTEGRATION_URL;
		
		public static string SECURE_INTEGRATION_URL;
		
		public static string CONTENT_TYPE_FORM_URL_ENCODED;
		
		public static string CONTENT_TYPE_JSON_UTF8;
		
		public static string API_AUTHENTICATE;
		
		public static string API_GET_PLAYER_PROFILE;
		
		public static string API_GET_CURRENT_POKER_ROUND;
		
		public static string API_GET_POKER_PLAYERS;
		
		public static string API_GET_STORE;
		
		public static string API_GET_PLAYER_SETTINGS;
		
		public static string API_GET_INVITATION_METHODS;
		
		public static string API_GET_DIVISION_COMPETITORS;
		
		public static string API_GET_CHAT_TEXTS;
		
		public static string API_GET_POKER_ROUND;
		
		public static string API_GET_LOBBY;
		
		public static string API_PING;
		
		public static string API_GET_TARGET_LIST;
		
		public static string API_POST_CLIENT_TRACKING_DATA_ON_LAUNCH;
		
		public static string API_CLAIM_BONUS;
		
		public static string API_CLAIM_REWARD;
		
		public static string API_CLAIM_SPECIAL_ACTION;
		
		public static string API_UPDATE_DEVICE_TOKEN;
		
		public static string API_UPDATE_PROFILE;
		
		public static string API_REPORT_INVITATION_SENDING;
		
		public static string API_UPDATE_POPUP_CONSUMPTION;
		
		public static string API_JOIN_GAME;
		
		public static string API_REGISTER_ONLINE_GAME;
		
		public static string API_REGISTER_GAME;
		
		public static string API_SEND_CHAT_MESSAGE;
		
		public static string API_LEAVE_GAME;
		
		public static string API_MAKE_ACTION;
		
		public static string API_REGISTER_DELAYED_ACTION;
		
		public static string API_UNREGISTER_DELAYED_ACTION;
		
		public static string API_SET_NOTIFICATION_SETTING;
		
		public static string API_VERIFY_PURCHASE;
		
		public static string API_GET_PRIZE_POOL;
		
		public static string API_GET_LEAGUES_INFO;
		
		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.data.constants.PFWebConstants(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		/// <summary>
		/// Ignores arr, since the class takes no constructor arguments.
		/// </summary>
		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.data.constants.PFWebConstants();
		}
		
		
	}
	
	
}
