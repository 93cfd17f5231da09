/*
 * Requests one player's profile from the server and finishes with a GetPlayerProfileResult,
 * showing a spinner meanwhile. The spinner comes from the factory at construction, is added to the
 * view in onStart and is removed in onStop. onStart subscribes both handlers to the profile
 * signals and sends the request with the user's id and playerId. playerId must therefore be set
 * beforehand; it is 0 until then. Either handler logs and calls complete, and safeCancel completes
 * with null.
 */
using System;
using System.Runtime.CompilerServices;
using core.ui;
using haxe.lang;
using haxe.root;
using momo.debug;
using momo.signals;
using momo.system.controllers;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.log;
using lorvinor.presenters;
using lorvinor.servercommunication;
using lorvinor.servercommunication.commerrors;
using sydenor.common.controllers.infra;

namespace lorvinor.controllers
{
	public class GetPlayerProfileController : ControllerWithResultBase1<GetPlayerProfileResult>, ICancelable
	{
		public double playerId;

		public PlayerServerCommunicator _serverCommunicator;

		public UserDataProvider _userDataProvider;

		public SpinnerOverlay _spinnerOverlay;

		public GetPlayerProfileController(PlayerServerCommunicator serverCommunicator, UserDataProvider userDataProvider, SpinnerOverlayFactory spinnerOverlayFactory) : base()
		{
			this._serverCommunicator = serverCommunicator;
			this._spinnerOverlay = spinnerOverlayFactory.get_spinner();
			this._userDataProvider = userDataProvider;
		}

		public override void onInitialize()
		{
		}

		public override void onDispose()
		{
		}

		public override void onStart()
		{
			Function defaultHandler = default(GetPlayerProfileController_onStart_534__Fun);
			if (GetPlayerProfileController_onStart_534__Fun.__hx_current != default(GetPlayerProfileController_onStart_534__Fun))
			{
				defaultHandler = GetPlayerProfileController_onStart_534__Fun.__hx_current;
			}
			else
			{
				defaultHandler = (GetPlayerProfileController_onStart_534__Fun.__hx_current = new GetPlayerProfileController_onStart_534__Fun());
			}
			Function tryCatch = new GetPlayerProfileController_onStart_365__Fun(defaultHandler);
			try
			{
				// The cast requires the view context to be an IViewContext of ContainerNode; any
				// other type throws InvalidCastException, which reaches tryCatch like any other
				// failure here.
				this._spinnerOverlay.addTo(((IViewContext<global::Evtero.Scene.V3.ContainerNode>)this._viewContext).get_view());
				Function handler = new Closure(this, "handleGetPlayerProfileResponse", 73077179);
				SignalBase1<object> dataSignal = this._serverCommunicator.onGetPlayerProfileData;
				Function func = handler;
				// Same hand-written slot adding as in the lobby controller: the first handler
				// becomes the single slot, a second moves it into a list, and later ones are
				// appended.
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
				Function handler2 = new Closure(this, "handleGetPlayerProfileError", 1196851278);
				SignalBase1<object> errorSignal = this._serverCommunicator.onGetPlayerProfileError;
				Function func2 = handler2;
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
				this._serverCommunicator.getPlayerProfile(this._userDataProvider.userId, this.playerId);
			}
			catch (System.Exception exception)
			{
				Exceptions.exception = exception;
				object e = exception;
				if (e is HaxeException)
				{
					e = ((HaxeException)exception).obj;
				}
				tryCatch.__hx_invoke1_o(0.0, e);
			}
		}

		public override void onStop()
		{
			this._spinnerOverlay.removeFrom(((IViewContext<global::Evtero.Scene.V3.ContainerNode>)this._viewContext).get_view());
			this._serverCommunicator.onGetPlayerProfileData.remove(new Closure(this, "handleGetPlayerProfileResponse", 73077179));
			this._serverCommunicator.onGetPlayerProfileError.remove(new Closure(this, "handleGetPlayerProfileError", 1196851278));
		}

		public virtual void handleGetPlayerProfileResponse(PlayerProfileDTO data)
		{
			string entry = Runtime.concat(Runtime.concat(Runtime.concat("[", "TalleNo"), "] "), "GET PLAYER PROFILE: SUCCESS");
			PFLog.LOGS.push(entry);
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			Debug._logger.__log(Std.@string(entry), 8, new DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetPlayerProfileResponse", "pf.controllers.GetPlayerProfileController", "GetPlayerProfileController.hx"}, new int[]{1981972957}, new double[]{64.0}));
			// The success result carries the profile and leaves error at its default.
			GetPlayerProfileResult result = new GetPlayerProfileResult(this, data, GetPlayerProfileResultType.Success, default(PFCommError));
			this.complete(result);
		}

		public virtual void handleGetPlayerProfileError(PFCommError error)
		{
			// Logs the error through its own toString, then completes with an Error result and no
			// profile data.
			string text = Runtime.concat("GET PLAYER PROFILE ERROR: ", error.toString());
			string entry = Runtime.concat(Runtime.concat(Runtime.concat("[", "TalleNo"), "] "), text);
			PFLog.LOGS.push(entry);
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			Debug._logger.__log(Std.@string(entry), 4, new DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetPlayerProfileError", "pf.controllers.GetPlayerProfileController", "GetPlayerProfileController.hx"}, new int[]{1981972957}, new double[]{70.0}));
			GetPlayerProfileResult result = new GetPlayerProfileResult(this, default(PlayerProfileDTO), GetPlayerProfileResultType.Error, error);
			this.complete(result);
		}

		public virtual double set_playerId(double value)
		{
			return this.playerId = value;
		}

		/// <summary>
		/// Cancelling completes with null rather than a GetPlayerProfileResult, so code reading the
		/// result must handle null.
		/// </summary>
		public virtual void safeCancel()
		{
			this.complete(null);
		}
	}
}
