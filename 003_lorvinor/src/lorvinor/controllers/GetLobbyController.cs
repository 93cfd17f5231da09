/*
 * Requests lobby data from the server and finishes this controller with a GetLobbyResult. onStart
 * subscribes handleGetLobbyResponse and handleGetLobbyError to the communicator's lobby signals,
 * sets an auth-error listener and calls getLobby. getLobby folds two stored sequence numbers into
 * one value with calcMVer and sends it. Each handler logs and calls complete. An auth error with
 * index 1 runs reloginAndRetry, which starts a ServerAuthController as a child and calls getLobby
 * again once it succeeds. onStop detaches the handlers and clears the listener.
 */
using System;
using System.Runtime.CompilerServices;
using haxe.lang;
using haxe.root;
using hxasync;
using hxasync.tools;
using momo.debug;
using momo.signals;
using momo.system.controllers;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.log;
using lorvinor.presenters;
using lorvinor.servercommunication;
using lorvinor.servercommunication.commerrors;
using lorvinor.storage;
using sydenor.common.controllers.infra;
using sm.shared;

namespace lorvinor.controllers
{
	public class GetLobbyController : ControllerWithResultBase1<GetLobbyResult>
	{
		public LobbyServerCommunicator _serverCommunicator;

		public UserDataProvider _userDataProvider;

		public SessionDataProvider _sessionDataProvider;

		public IStorage _storage;

		public ControllerFactory _controllerFactory;

		public GetLobbyController(LobbyServerCommunicator serverCommunicator, UserDataProvider userDataProvider, SessionDataProvider sessionDataProvider, IStorage storage, SpinnerOverlayFactory spinnerOverlayFactory, ControllerFactory controllerFactory) : base()
		{
			this._serverCommunicator = serverCommunicator;
			this._storage = storage;
			this._userDataProvider = userDataProvider;
			this._sessionDataProvider = sessionDataProvider;
			this._controllerFactory = controllerFactory;
		}

		public override void onInitialize()
		{
		}

		public override void onDispose()
		{
		}

		public override void onStart()
		{
			// The default error handler is built once and cached in the static __hx_current field,
			// so every start after the first reuses it; tryCatch wraps it for this call.
			Function defaultHandler = default(GetLobbyController_onStart_534__Fun);
			if (GetLobbyController_onStart_534__Fun.__hx_current != default(GetLobbyController_onStart_534__Fun))
			{
				defaultHandler = GetLobbyController_onStart_534__Fun.__hx_current;
			}
			else
			{
				defaultHandler = (GetLobbyController_onStart_534__Fun.__hx_current = new GetLobbyController_onStart_534__Fun());
			}
			Function tryCatch = new GetLobbyController_onStart_365__Fun(defaultHandler);
			try
			{
				Function handler = new Closure(this, "handleGetLobbyResponse", 189157897);
				SignalBase1<object> dataSignal = this._serverCommunicator.onGetLobbyData;
				Function func = handler;
				// Slots are added by hand. With no list and no single slot, the handler becomes
				// the single slot and nothing is pushed. With a single slot already there, that
				// slot moves into a new list and the handler is pushed after it. With a list
				// already there, the handler is appended.
				if (dataSignal._slots == null)
				{
					if (dataSignal._singleSlot == null)
					{
						dataSignal._singleSlot = new SignalSlot<object>(func, false);
					}
					else
					{
						dataSignal._slots = new Array<object>(new object[] { dataSignal._singleSlot });
						dataSignal._singleSlot = null;
					}
				}
				Array<object> dataSlots = dataSignal._slots;
				if (dataSlots != null)
				{
					dataSlots.push(new SignalSlot<object>(func, false));
				}
				Function handler2 = new Closure(this, "handleGetLobbyError", 869409600);
				SignalBase1<object> errorSignal = this._serverCommunicator.onGetLobbyError;
				Function func2 = handler2;
				// Same slot-adding steps as above, for the error signal.
				if (errorSignal._slots == null)
				{
					if (errorSignal._singleSlot == null)
					{
						errorSignal._singleSlot = new SignalSlot<object>(func2, false);
					}
					else
					{
						errorSignal._slots = new Array<object>(new object[] { errorSignal._singleSlot });
						errorSignal._singleSlot = null;
					}
				}
				Array<object> errorSlots = errorSignal._slots;
				if (errorSlots != null)
				{
					errorSlots.push(new SignalSlot<object>(func2, false));
				}
				// This is a plain field assignment, not a subscription, so it replaces any
				// listener set earlier; it is set before getLobby sends the request.
				this._serverCommunicator.onAuthErrorOccured = new Closure(this, "onAuthErrorOccuredListener", 1322820286);
				this.getLobby();
			}
			catch (System.Exception exception)
			{
				// An exception from subscribing or requesting is stored in Exceptions.exception. A
				// HaxeException is unwrapped to the value it carries, and the result goes to
				// tryCatch instead of propagating.
				Exceptions.exception = exception;
				object e = exception;
				if (e is HaxeException)
				{
					e = ((HaxeException)exception).obj;
				}
				tryCatch.__hx_invoke1_o(0.0, e);
			}
		}

		public virtual void getLobby()
		{
			// A missing key counts as 0; a stored value is turned into a string and parsed, so a
			// number and a numeric string both work.
			object storageSeqStr = this._storage.@get("lastSeqPopup", default(Null<bool>));
			object storagePublicSeqStr = this._storage.@get("lastPublicSeqPopup", default(Null<bool>));
			double privateSeq = 0.0;
			if (storageSeqStr == null)
			{
				privateSeq = 0.0;
			}
			else
			{
				privateSeq = Std.parseFloat(Std.@string(storageSeqStr));
			}
			double publicSeq = 0.0;
			if (storagePublicSeqStr == null)
			{
				publicSeq = 0.0;
			}
			else
			{
				publicSeq = Std.parseFloat(Std.@string(storagePublicSeqStr));
			}
			// The second argument is always "0"; the third is the combined sequence value turned
			// into a string.
			this._serverCommunicator.getLobby(this._userDataProvider.userId, "0", Std.@string(this.calcMVer(privateSeq, publicSeq)));
		}

		/// <summary>
		/// When private ≥ public, the result is private² + private + public; otherwise it is
		/// public² + private. For example, (3, 2) gives 9 + 3 + 2 = 14, while (2, 3) gives 9 + 2 =
		/// 11, and (0, 0) gives 0. For non-negative integers, each distinct pair yields a distinct
		/// value.
		/// </summary>
		public virtual double calcMVer(double privateSeq, double publicSeq)
		{
			double mVer = 0.0;
			if (privateSeq >= publicSeq)
			{
				mVer = privateSeq * privateSeq + privateSeq + publicSeq;
			}
			else
			{
				mVer = publicSeq * publicSeq + privateSeq;
			}
			string text = Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat(Runtime.concat("Private Seq = ", Runtime.toString(privateSeq)), "; Public Seq = "), Runtime.toString(publicSeq)), "; MVer = "), Runtime.toString(mVer));
			string entry = Runtime.concat(Runtime.concat(Runtime.concat("[", "TalleNo"), "] "), text);
			PFLog.LOGS.push(entry);
			// Pushing and then shifting once past 150 drops the oldest entry, which keeps the
			// buffer at 150 entries as long as it was within that limit before.
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			return mVer;
		}

		public override void onStop()
		{
			// Each removal passes a newly built Closure naming this controller and the same method
			// as in onStart.
			this._serverCommunicator.onGetLobbyData.remove(new Closure(this, "handleGetLobbyResponse", 189157897));
			this._serverCommunicator.onGetLobbyError.remove(new Closure(this, "handleGetLobbyError", 869409600));
			this._serverCommunicator.onAuthErrorOccured = null;
		}

		public virtual void handleGetLobbyResponse(LobbyDTO data)
		{
			string entry = Runtime.concat(Runtime.concat(Runtime.concat("[", "TalleNo"), "] "), "GET LOBBY: SUCCESS");
			PFLog.LOGS.push(entry);
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			Debug._logger.__log(Std.@string(entry), 8, new DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetLobbyResponse", "pf.controllers.GetLobbyController", "GetLobbyController.hx"}, new int[]{1981972957}, new double[]{92.0}));
			// Session data is written before complete, so the league info and player list are
			// already updated when the result is delivered.
			this._sessionDataProvider.leagueInfo = data.divisionInfo;
			this._sessionDataProvider.leaguePlayersList = data.leaguePlayers;
			GetLobbyResult result = new GetLobbyResult(this, data, GetLobbyResultType.Success, default(PFCommError));
			this.complete(result);
		}

		public virtual void handleGetLobbyError(PFCommError error)
		{
			// Logs the error type and data, then completes with an Error result and no lobby data;
			// a failed relogin also ends here.
			string text = Runtime.concat(Runtime.concat(Runtime.concat("GET LOBBY ERROR(", Std.@string(error.type)), "): "), Std.@string(error.data));
			string entry = Runtime.concat(Runtime.concat(Runtime.concat("[", "TalleNo"), "] "), text);
			PFLog.LOGS.push(entry);
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			Debug._logger.__log(Std.@string(entry), 4, new DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetLobbyError", "pf.controllers.GetLobbyController", "GetLobbyController.hx"}, new int[]{1981972957}, new double[]{100.0}));
			GetLobbyResult result = new GetLobbyResult(this, default(LobbyDTO), GetLobbyResultType.Error, error);
			this.complete(result);
		}

		/// <summary>
		/// Returns false after starting a relogin when errorIndex is 1, and true for any other
		/// index without acting on it.
		/// </summary>
		public virtual bool onAuthErrorOccuredListener(int errorIndex, PFRequestMessage request)
		{
			if (errorIndex == 1)
			{
				this.reloginAndRetry();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a ServerAuthController through the factory with this controller's view context
		/// and chains continuations on the build task: catchComplete adds it as a child and waits
		/// for its auth result, then fn runs. Chain failures and synchronous exceptions both reach
		/// the same tryCatch.
		/// </summary>
		public virtual void reloginAndRetry()
		{
			GetLobbyController self = this;
			Function defaultHandler = default(GetLobbyController_reloginAndRetry_534__Fun);
			if (GetLobbyController_reloginAndRetry_534__Fun.__hx_current != default(GetLobbyController_reloginAndRetry_534__Fun))
			{
				defaultHandler = GetLobbyController_reloginAndRetry_534__Fun.__hx_current;
			}
			else
			{
				defaultHandler = (GetLobbyController_reloginAndRetry_534__Fun.__hx_current = new GetLobbyController_reloginAndRetry_534__Fun());
			}
			Function tryCatch = new GetLobbyController_reloginAndRetry_365__Fun(defaultHandler);
			try
			{
				Function fn = new GetLobbyController_reloginAndRetry_39__Fun_0(tryCatch);
				Function catchComplete = new GetLobbyController_reloginAndRetry_33__Fun(self, tryCatch);
				Task<ServerAuthController> task = AsyncCallStack.csWrap<ServerAuthController>(this._controllerFactory.createEx<ServerAuthController>(typeof(ServerAuthController), null).withContext(this.get_viewContext()).buildAsync());
				task.continueWith<object>(catchComplete, null, null).continueWith<object>(fn, null, null);
			}
			catch (System.Exception exception)
			{
				Exceptions.exception = exception;
				object err = exception;
				if (err is HaxeException)
				{
					err = ((HaxeException)exception).obj;
				}
				tryCatch.__hx_invoke1_o(0.0, err);
			}
		}
	}
}
