/*
 * Sends player requests to the server and turns each reply into a signal for subscribers. Each
 * request method builds a request DTO, has _requestFactory turn it into a PFRequestMessage, and
 * hands that to the base class's processRequest with a success callback and an error callback
 * bound by method name. Success callbacks either parse the body into a DTO type through
 * handleDTOResponse or, for status-only calls, check for HTTP 200 and emit a signal with no
 * payload. Error callbacks emit null, emit error data built from the response, or, for the profile
 * and reward calls, turn an auth error into a reconnect event with analytics.
 */
namespace lorvinor.servercommunication {
	public class PlayerServerCommunicator : BaseServerCommunicator {
		/// <summary>
		/// Signals come in Data/Error pairs, one pair per operation; the SignalBase0 Data signals
		/// carry nothing, and each Error signal gets whatever its error callback emits.
		/// </summary>
		public momo.signals.SignalBase1<object> onGetPlayerProfileData;
		public momo.signals.SignalBase1<object> onGetPlayerProfileError;
		public momo.signals.SignalBase1<object> onCollectRewardData;
		public momo.signals.SignalBase1<object> onCollectRewarError;
		public momo.signals.SignalBase1<object> onGetInvitationMethodsData;
		public momo.signals.SignalBase1<object> onGetInvitationMethodsError;
		public momo.signals.SignalBase0 onPostReportInvitationData;
		public momo.signals.SignalBase1<object> onPostReportInvitationError;
		public momo.signals.SignalBase0 onPostUpdatePopupConsumptionData;
		public momo.signals.SignalBase1<object> onPostUpdatePopupConsumptionError;
		public momo.signals.SignalBase1<object> onGetPlayerSettingsData;
		public momo.signals.SignalBase1<object> onGetPlayerSettingsError;
		public momo.signals.SignalBase1<object> onSaveFtueProgressData;
		public momo.signals.SignalBase1<object> onSaveFtueProgressError;
		public momo.signals.SignalBase1<object> onSaveFtueBetData;
		public momo.signals.SignalBase1<object> onSaveFtueBetError;
		public momo.signals.SignalBase1<object> onPostClaimSpecialActionData;
		public momo.signals.SignalBase1<object> onPostClaimSpecialActionError;
		public momo.signals.SignalBase0 onPostUpdateProfileActionData;
		public momo.signals.SignalBase1<object> onPostUpdateProfileActionError;
		public momo.signals.SignalBase1<object> onGetDivisionCompetitorsData;
		public momo.signals.SignalBase1<object> onGetDivisionCompetitorsError;
		/// <summary>
		/// Every request method here builds its PFRequestMessage through this factory.
		/// </summary>
		public PlayerRequestFactory _requestFactory;
		/// <summary>
		/// _eventDispatcher and _analyticsTracker are read only in dispatchMultisessionErrorEvent.
		/// </summary>
		public lorvinor.events.EventDispatcher _eventDispatcher;
		public lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		/// <summary>
		/// Creates every signal up front, so subscribers can attach before any request goes out;
		/// the request manager goes to the base class.
		/// </summary>
		public PlayerServerCommunicator(RequestManager requestManager, lorvinor.events.EventDispatcher eventDispatcher, lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, PlayerRequestFactory requestFactory) : base(requestManager) {
			onGetDivisionCompetitorsError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			onGetDivisionCompetitorsData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			onPostUpdateProfileActionError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onPostUpdateProfileActionData = momo.signals._Signal0.Signal0_Impl_._new();
			this.onPostClaimSpecialActionError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onPostClaimSpecialActionData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onSaveFtueBetError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onSaveFtueBetData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onSaveFtueProgressError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onSaveFtueProgressData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetPlayerSettingsError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetPlayerSettingsData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onPostUpdatePopupConsumptionError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onPostUpdatePopupConsumptionData = momo.signals._Signal0.Signal0_Impl_._new();
			this.onPostReportInvitationError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onPostReportInvitationData = momo.signals._Signal0.Signal0_Impl_._new();
			this.onGetInvitationMethodsError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetInvitationMethodsData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onCollectRewarError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onCollectRewardData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetPlayerProfileError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetPlayerProfileData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this._requestFactory = requestFactory;
			this._eventDispatcher = eventDispatcher;
			this._analyticsTracker = analyticsTracker;
		}
		public virtual void getPlayerProfile(double userId, double playerId) {
			lorvinor.data.dto.GetPlayerProfileRequestDTO dto = new lorvinor.data.dto.GetPlayerProfileRequestDTO(userId, playerId);
			PFRequestMessage request = this._requestFactory.createGetPlayerProfileRequest(dto);
			// Each Closure pairs a callback's method name with a number, so renaming a callback
			// means changing the string here as well.
			this.processRequest(request, new haxe.lang.Closure(this, "onGetPlayerProfileSuccessCb", 2096161905), new haxe.lang.Closure(this, "onGetPlayerProfileErrorCb", 1077337078));
		}
		public virtual void onGetPlayerProfileSuccessCb(PFResponseMessage response) {
			this.handleDTOResponse(response, typeof(lorvinor.data.dto.PlayerProfileDTO), this.onGetPlayerProfileData, this.onGetPlayerProfileError);
		}
		/// <summary>
		/// Uses the multisession path: an auth error raises the reconnect event instead of emitting
		/// on onGetPlayerProfileError.
		/// </summary>
		public virtual void onGetPlayerProfileErrorCb(PFResponseMessage response) {
			this.handleMultisessionErrorResponse(response, this.onGetPlayerProfileError);
		}
		public virtual void claimReward(double userId, string rewardId) {
			lorvinor.data.dto.PostClaimRewardRequestDTO dto = new lorvinor.data.dto.PostClaimRewardRequestDTO(userId, rewardId);
			PFRequestMessage request = this._requestFactory.createPostClaimReward(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onPostClaimRewardSuccessCb", 1572945014), new haxe.lang.Closure(this, "onPostClaimRewardErrorCb", 12761275));
		}
		public virtual void onPostClaimRewardSuccessCb(PFResponseMessage response) {
			this.handleDTOResponse(response, typeof(lorvinor.data.dto.ClaimRewardResultDTO), this.onCollectRewardData, this.onCollectRewarError);
		}
		/// <summary>
		/// Same auth-error routing as the profile call, reporting on onCollectRewarError otherwise.
		/// </summary>
		public virtual void onPostClaimRewardErrorCb(PFResponseMessage response) {
			this.handleMultisessionErrorResponse(response, this.onCollectRewarError);
		}
		public virtual void getInvitationMethods(double userId) {
			// The last two DTO arguments, false and "flow;0", are fixed for every call.
			lorvinor.data.dto.InvitationMethodsRequestDTO dto = new lorvinor.data.dto.InvitationMethodsRequestDTO(userId, false, "flow;0");
			PFRequestMessage request = this._requestFactory.createGetInvitationMethods(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onGetInvitationMethodsSuccessCb", 1588367424), new haxe.lang.Closure(this, "onGetInvitationMethodsErrorCb", 1818273285));
		}
		public virtual void onGetInvitationMethodsSuccessCb(PFResponseMessage response) {
			this.handleDTOResponse(response, typeof(lorvinor.data.dto.InvitationListDTO), this.onGetInvitationMethodsData, this.onGetInvitationMethodsError);
		}
		public virtual void onGetInvitationMethodsErrorCb(PFResponseMessage response) {
			// Plain error handling, with no auth-error check, unlike the profile and reward calls.
			this.handleErrorResponse(response, this.onGetInvitationMethodsError);
		}
		public virtual void postReportInvitation(double userId, string result, string commType, global::Array<object> facebookIds, double screen, double version, double urlId, int platform, bool useBonus) {
			lorvinor.data.dto.ReportInviteFriendsRequestDTO dto = new lorvinor.data.dto.ReportInviteFriendsRequestDTO(userId, result, commType, facebookIds, screen, version, urlId, platform, useBonus);
			PFRequestMessage request = this._requestFactory.createPostInviteMethod(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onPostReportInviteSuccessCb", 46480966), new haxe.lang.Closure(this, "onPostReportInvitationErrorCb", 144910011));
		}
		/// <summary>
		/// Only status 200 counts as success; any other code that reaches here, such as 204, is
		/// passed to the error callback, so subscribers see onPostReportInvitationError.
		/// </summary>
		public virtual void onPostReportInviteSuccessCb(PFResponseMessage response) {
			if (response.statusCode == 200) {
				this.onPostReportInvitationData.emit();
			}
			 else {
				this.onPostReportInvitationErrorCb(response);
			}
		}
		/// <summary>
		/// Emits null rather than error details; the response is not read.
		/// </summary>
		public virtual void onPostReportInvitationErrorCb(PFResponseMessage response) {
			this.onPostReportInvitationError.emit(null);
		}
		public virtual void postUpdatePopupConsumption(double userId, double version) {
			// The version goes through VersionConverter.convertVersion before it is stored in the
			// DTO.
			lorvinor.data.dto.UpdatePopupConsumptionRequestDTO dto = new lorvinor.data.dto.UpdatePopupConsumptionRequestDTO(userId, global::lorvinor.data.VersionConverter.convertVersion(version));
			PFRequestMessage request = this._requestFactory.createPostUpdatePopupConsumption(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onPostUpdatePopupConsumptionSuccessCb", 1935552331), new haxe.lang.Closure(this, "onUpdatePopupConsumptionErrorCb", 663324752));
		}
		public virtual void onPostUpdatePopupConsumptionSuccessCb(PFResponseMessage response) {
			// Same rule as the invitation report: anything but 200 ends on
			// onPostUpdatePopupConsumptionError with null.
			if (response.statusCode == 200) {
				this.onPostUpdatePopupConsumptionData.emit();
			}
			 else {
				this.onUpdatePopupConsumptionErrorCb(response);
			}
		}
		public virtual void onUpdatePopupConsumptionErrorCb(PFResponseMessage response) {
			this.onPostUpdatePopupConsumptionError.emit(null);
		}
		public virtual void getPlayerSettings(double userId) {
			lorvinor.data.dto.GetPlayerSettingsRequestDTO dto = new lorvinor.data.dto.GetPlayerSettingsRequestDTO(userId);
			PFRequestMessage request = this._requestFactory.createGetPlayerSettingsRequest(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onGetPlayerSettingsSuccessCb", 58541895), new haxe.lang.Closure(this, "onGetPlayerSettingsErrorCb", 398966092));
		}
		public virtual void postSaveFtueProgress(double userId, double progress) {
			// Sent as a special-action claim named "UpdateFATUStep" whose parameter string is
			// "FTUEstepParam," followed by the progress as converted by Runtime.toString.
			lorvinor.data.dto.ClaimSpecialActionRequestDTO dto = new lorvinor.data.dto.ClaimSpecialActionRequestDTO(userId, "UpdateFATUStep", "FTUEstepParam," + haxe.lang.Runtime.toString(progress));
			PFRequestMessage request = this._requestFactory.createPostClaimSpecialAction(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onPostSaveFtueProgressSuccessCb", 950703931), new haxe.lang.Closure(this, "onPostSaveFtueProgressErrorCb", 335374400));
		}
		public virtual void onPostSaveFtueProgressSuccessCb(PFResponseMessage response) {
			this.handleDTOResponse(response, typeof(lorvinor.data.dto.ClaimSpecialActionResponseDTO), this.onSaveFtueProgressData, this.onSaveFtueProgressError);
		}
		public virtual void onPostSaveFtueProgressErrorCb(PFResponseMessage response) {
			this.onSaveFtueProgressError.emit(null);
		}
		public virtual void postSaveFtueProgressWithBet(double userId, double progress, double bet) {
			// Same action with ";FTUEbetParam," and the bet appended, giving
			// "FTUEstepParam,P;FTUEbetParam,B" for progress P and bet B; the replies go to the
			// onSaveFtueBet signals instead.
			lorvinor.data.dto.ClaimSpecialActionRequestDTO dto = new lorvinor.data.dto.ClaimSpecialActionRequestDTO(userId, "UpdateFATUStep", "FTUEstepParam," + haxe.lang.Runtime.toString(progress) + ";FTUEbetParam," + haxe.lang.Runtime.toString(bet));
			PFRequestMessage request = this._requestFactory.createPostClaimSpecialAction(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onPostSaveFtueBetSuccessCb", 980292619), new haxe.lang.Closure(this, "onPostSaveFtueBetErrorCb", 1156124944));
		}
		public virtual void onPostSaveFtueBetSuccessCb(PFResponseMessage response) {
			this.handleDTOResponse(response, typeof(lorvinor.data.dto.ClaimSpecialActionResponseDTO), this.onSaveFtueBetData, this.onSaveFtueBetError);
		}
		public virtual void postClaimSpecialAction(double userId, string actionName, string parameters) {
			// Takes any action name and parameter string from the caller; the two FTUE methods use
			// the same factory method and response DTO type but report on their own signals.
			lorvinor.data.dto.ClaimSpecialActionRequestDTO dto = new lorvinor.data.dto.ClaimSpecialActionRequestDTO(userId, actionName, parameters);
			PFRequestMessage request = this._requestFactory.createPostClaimSpecialAction(dto);
			// A failure here runs onPostClaimSpecialActionErrorCb, so it emits on
			// onPostClaimSpecialActionError.
			this.processRequest(request, new haxe.lang.Closure(this, "onPostClaimSpecialActionSuccessCb", 736898608), new haxe.lang.Closure(this, "onPostClaimSpecialActionErrorCb", 2077747189));
		}
		public virtual void onPostClaimSpecialActionErrorCb(PFResponseMessage response) {
			this.onPostClaimSpecialActionError.emit(null);
		}
		public virtual void onPostClaimSpecialActionSuccessCb(PFResponseMessage response) {
			this.handleDTOResponse(response, typeof(lorvinor.data.dto.ClaimSpecialActionResponseDTO), this.onPostClaimSpecialActionData, this.onPostClaimSpecialActionError);
		}
		public virtual void onGetPlayerSettingsSuccessCb(PFResponseMessage response) {
			this.handleDTOResponse(response, typeof(lorvinor.data.dto.PlayerSettingsDTO), this.onGetPlayerSettingsData, this.onGetPlayerSettingsError);
		}
		public virtual void onGetPlayerSettingsErrorCb(PFResponseMessage response) {
			this.handleErrorResponse(response, this.onGetPlayerSettingsError);
		}
		public virtual void setPlayerSetting(double userId, lorvinor.data.dto.PlayerSettingDTO setting) {
			lorvinor.data.dto.SetPlayerSettingRequestDTO dto = new lorvinor.data.dto.SetPlayerSettingRequestDTO(userId, setting);
			PFRequestMessage request = this._requestFactory.createSetPlayerSettingRequest(dto);
			// Both outcomes go to emptyCb, so no signal fires for this call, whether it succeeds
			// or fails.
			this.processRequest(request, new haxe.lang.Closure(this, "emptyCb", 1187508876), new haxe.lang.Closure(this, "emptyCb", 1187508876));
		}
		/// <summary>
		/// Drops the response; setPlayerSetting uses it for both success and error.
		/// </summary>
		public virtual void emptyCb(PFResponseMessage response) {
		}
		public virtual void onPostSaveFtueBetErrorCb(PFResponseMessage response) {
			this.onSaveFtueBetError.emit(null);
		}
		public virtual void postUpdateProfile(double userId, string name, string imageUrl, string coverUrl) {
			lorvinor.data.dto.UpdateProfileRequestDTO dto = new lorvinor.data.dto.UpdateProfileRequestDTO(userId, name, imageUrl, coverUrl);
			PFRequestMessage request = this._requestFactory.createPostUpdateProfile(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onPostUpdateProfileSuccessCb", 1036998017), new haxe.lang.Closure(this, "onPostUpdateProfileErrorCb", 1609296134));
		}
		public virtual void onPostUpdateProfileSuccessCb(PFResponseMessage response) {
			// Anything but status 200 is routed to onPostUpdateProfileErrorCb, which emits null.
			if (response.statusCode == 200) {
				this.onPostUpdateProfileActionData.emit();
			}
			 else {
				this.onPostUpdateProfileErrorCb(response);
			}
		}
		public virtual void onPostUpdateProfileErrorCb(PFResponseMessage response) {
			this.onPostUpdateProfileActionError.emit(null);
		}
		public virtual void getGetDivisionCompetitors(double userId) {
			lorvinor.data.dto.GetDivisionCompetitorsDTO dto = new lorvinor.data.dto.GetDivisionCompetitorsDTO(userId);
			PFRequestMessage request = this._requestFactory.createGetGetDivisionCompetitors(dto);
			this.processRequest(request, new haxe.lang.Closure(this, "onGetDivisionCompetitorsSuccessCb", 894833279), new haxe.lang.Closure(this, "onGetDivisionCompetitorsErrorCb", 2035862148));
		}
		public virtual void onGetDivisionCompetitorsSuccessCb(PFResponseMessage response) {
			// Parses the body as TargetCompetitorsDTO; the matching error callback emits null
			// without reading the response.
			this.handleDTOResponse(response, typeof(lorvinor.data.dto.TargetCompetitorsDTO), this.onGetDivisionCompetitorsData, this.onGetDivisionCompetitorsError);
		}
		public virtual void onGetDivisionCompetitorsErrorCb(PFResponseMessage response) {
			this.onGetDivisionCompetitorsError.emit(null);
		}
		/// <summary>
		/// Builds the error data once to test for an auth error. If it is one, only the reconnect
		/// path runs and onError is not emitted. Otherwise emitErrorDataFromResponse builds the
		/// error data again from the same response and emits that copy.
		/// </summary>
		public virtual void handleMultisessionErrorResponse(PFResponseMessage response, momo.signals.SignalBase1 onError) {
			lorvinor.servercommunication.commerrors.PFCommError errorData = this.buildErrorData(response);
			if (lorvinor.servercommunication.NetworkErrorHelper.isAuthError(errorData)) {
				this.dispatchMultisessionErrorEvent(errorData);
			}
			 else {
				this.emitErrorDataFromResponse(response, onError);
			}
		}
		/// <summary>
		/// onError is typed as the untyped SignalBase1, so emit is reached through
		/// Runtime.callField with the error data as its one argument; a null signal is skipped.
		/// </summary>
		public virtual void emitErrorDataFromResponse(PFResponseMessage response, momo.signals.SignalBase1 onError) {
			if (onError != null) {
				haxe.lang.Runtime.callField(onError, "emit", 1125490259, new global::Array<object>(new object[]{this.buildErrorData(response)}));
			}
		}
		/// <summary>
		/// When the helper gives no popup data, nothing is tracked or dispatched. Otherwise
		/// "Error", with ErrorType and PopupType parameters, and then "Error_Multisession", with
		/// none, are tracked before SERVER_RECCONECT_ERROR_OCCURED carries the popup data to
		/// listeners.
		/// </summary>
		public virtual void dispatchMultisessionErrorEvent(lorvinor.servercommunication.commerrors.PFCommError errorData) {
			lorvinor.presenters.SystemPopupData popupData = lorvinor.servercommunication.NetworkErrorHelper.getReconnectPopupDataFromError(errorData);
			if (popupData != null) {
				haxe.ds.StringMap<object> parameters = null;
				haxe.ds.StringMap<object> newValue = new haxe.ds.StringMap<object>();
				newValue.set("ErrorType", (object)"Multisession");
				newValue.set("PopupType", (object)"Refresh");
				parameters = newValue;
				// default(Null<int>) passes an empty optional third argument to trackEvent.
				this._analyticsTracker.trackEvent("Error", parameters, default(haxe.lang.Null<int>));
				this._analyticsTracker.trackEvent("Error_Multisession", null, default(haxe.lang.Null<int>));
				this._eventDispatcher.dispatchEvent("SERVER_RECCONECT_ERROR_OCCURED", popupData);
			}
		}
	}
}
