/*
 * Sends the poker-table requests (online and regular registration, joining and leaving, round
 * polling, player actions, chat, CyteDexers and target lists) and reports each reply through a
 * signal that listeners subscribe to. Each public request method packs its arguments into a
 * request DTO, asks the request factory for a message, and passes it to the inherited
 * processRequest with a success callback and an error callback. Most success callbacks use the
 * inherited helpers to parse the reply into a DTO or DTO array and emit the matching Data signal.
 * Failures for registration, round polling, actions and joining go through
 * handleMultisessionErrorResponse, which can turn auth and connectivity failures into a reconnect
 * popup event with analytics. The other failures go through the plain inherited error handler.
 */
using System;

using lorvinor.events;

using lorvinor.data.dto;

using lorvinor.servercommunication;

using lorvinor.servercommunication.commerrors;

using lorvinor.data.providers;

using haxe.lang;

namespace lorvinor.servercommunication
{
	
	public class GameTableServerCommunicator : BaseServerCommunicator
	{
		/// <summary>
		/// Signals come in Data and Error pairs, one pair per request kind, and each callback below
		/// emits on its own request's pair only.
		/// </summary>
		public momo.signals.SignalBase1<object> onRegisterOnlineGameData;
		public momo.signals.SignalBase1<object> onRegisterOnlineGameError;
		public momo.signals.SignalBase1<object> onRegisterGameData;
		public momo.signals.SignalBase1<object> onRegisterGameError;
		public momo.signals.SignalBase1<object> onGetCyteDexersData;
		public momo.signals.SignalBase1<object> onGetCyteDexersError;
		public momo.signals.SignalBase1<object> onGetPokerRoundData;
		public momo.signals.SignalBase1<object> onGetPokerRoundError;
		public momo.signals.SignalBase1<object> onGetCurrentPokerRoundData;
		public momo.signals.SignalBase1<object> onGetCurrentPokerRoundError;
		public momo.signals.SignalBase1<object> onMakeActionData;
		public momo.signals.SignalBase1<object> onMakeActionError;
		/// <summary>
		/// Declared as the untyped SignalBase1, although it is built as a typed signal;
		/// onLeaveGameSuccessCb emits on it by a dynamic field call.
		/// </summary>
		public momo.signals.SignalBase1 onLeaveGameData;
		public momo.signals.SignalBase1<object> onLeaveGameError;
		public momo.signals.SignalBase1<object> onJoinGameData;
		public momo.signals.SignalBase1<object> onJoinGameError;
		public momo.signals.SignalBase1<object> onGetChatTextsData;
		public momo.signals.SignalBase1<object> onGetChatTextsError;
		/// <summary>
		/// This signal has no matching error signal, so a failed chat send is reported to nobody.
		/// </summary>
		public momo.signals.SignalBase1<object> onSendChatMessageData;
		public momo.signals.SignalBase1<object> onGetTargetListData;
		public momo.signals.SignalBase1<object> onGetTargetListError;
		public momo.signals.SignalBase1<object> onGetFtueTargetListData;
		/// <summary>
		/// A zero-argument signal, so listeners learn that the FTUE target list failed but receive
		/// no error details.
		/// </summary>
		public momo.signals.SignalBase0 onGetFtueTargetListError;
		/// <summary>
		/// Builds the request messages that the public methods send; each request kind has its own
		/// create method.
		/// </summary>
		public GameTableRequestFactory _requestFactory;
		/// <summary>
		/// Carries the reconnect popup event that handleMultisessionErrorResponse raises for auth
		/// and offline failures.
		/// </summary>
		public EventDispatcher _eventDispatcher;
		public lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		/// <summary>
		/// Read only for its internet-availability flag, which decides between the offline popup
		/// and the normal error path.
		/// </summary>
		public IPlatformDataProvider _platformData;
		
		public GameTableServerCommunicator(RequestManager requestManager, EventDispatcher eventDispatcher, lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, IPlatformDataProvider platformData, GameTableRequestFactory requestFactory) : base(requestManager)
		{
			// Every signal is created here, before the dependencies are stored, so listeners can
			// subscribe as soon as the object exists.
			this.onGetFtueTargetListError = momo.signals._Signal0.Signal0_Impl_._new();
			this.onGetFtueTargetListData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetTargetListError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetTargetListData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onSendChatMessageData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetChatTextsError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetChatTextsData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onJoinGameError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onJoinGameData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onLeaveGameError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onLeaveGameData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onMakeActionError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onMakeActionData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetCurrentPokerRoundError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetCurrentPokerRoundData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetPokerRoundError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetPokerRoundData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetCyteDexersError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetCyteDexersData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onRegisterGameError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onRegisterGameData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onRegisterOnlineGameError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onRegisterOnlineGameData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this._requestFactory = requestFactory;
			this._eventDispatcher = eventDispatcher;
			this._analyticsTracker = analyticsTracker;
			this._platformData = platformData;
		}

		public virtual void registerOnlineGame(double userId, double buyIn, bool isNewTable, double networkDelay)
		{
			RegisterOnlineGameRequestDTO registerDto = new RegisterOnlineGameRequestDTO(userId, buyIn, isNewTable, networkDelay);
			PFRequestMessage req = this._requestFactory.createRegisterOnlineGameRequest(registerDto);
			// The callbacks are bound by method name, so renaming a callback method also requires
			// changing the string here.
			this.processRequest(req, new Closure(this, "onRegisterOnlineGameSuccessCb", 2146343643), new Closure(this, "onRegisterOnlineGameErrorCb", 1666925536));
		}

		public virtual void registerGame(double userId, double buyIn, double pokerGameId)
		{
			RegisterGameRequestDTO registerDto = new RegisterGameRequestDTO(userId, buyIn, pokerGameId);
			PFRequestMessage req = this._requestFactory.createRegisterGameRequest(registerDto);
			this.processRequest(req, new Closure(this, "onRegisterGameSuccessCb", 60607726), new Closure(this, "onRegisterGameErrorCb", 1841216307));
		}

		public virtual void getCyteDexers(double userId, Array<double> playerIdList)
		{
			// The server takes the ids as one comma-separated string, so [12, 34] is sent as
			// "12,34".
			string playerIdListStr = playerIdList.join(",");
			CyteDexersRequestDTO playerDto = new CyteDexersRequestDTO(userId, playerIdListStr);
			PFRequestMessage req = this._requestFactory.createGetCyteDexersRequest(playerDto);
			this.processRequest(req, new Closure(this, "onGetCyteDexersSuccessCb", 1802941394), new Closure(this, "onGetCyteDexersErrorCb", 930636055));
		}

		public virtual void getPokerRound(double userId, double pokerGameId, double pokerRoundId, string version, int timeOut)
		{
			PokerRoundRequestDTO pokerRoundDto = new PokerRoundRequestDTO(userId, pokerGameId, pokerRoundId, version);
			// The retry count is chosen so that retries times timeOut reaches at least 60000 of
			// timeOut's units. For example, timeOut 7000 gives 60000/7000 = 8.57, which rounds up
			// to 9 retries.
			int retryBase = default(int);
			double retryCount = System.Math.Ceiling(60000d / timeOut);
			retryBase = (int) retryCount;
			PFRequestMessage req = this._requestFactory.createGetPokerRoundRequest(pokerRoundDto, timeOut, retryBase);
			this.processRequest(req, new Closure(this, "onGetPokerRoundSuccessCb", 888323446), new Closure(this, "onGetPokerRoundErrorCb", 551680443));
		}

		public virtual void getCurrentPokerRound(double userId, double pokerGameId, int timeOut)
		{
			CurrentPokerRoundRequestDTO pokerRoundDto = new CurrentPokerRoundRequestDTO(userId, pokerGameId);
			int retryBase = default(int);
			// Uses the same retry budget as getPokerRound. For example, timeOut 5000 gives exactly
			// 12 retries, and 6500 gives 9.23, which rounds up to 10.
			double retryCount = System.Math.Ceiling(60000d / timeOut);
			retryBase = (int) retryCount;
			PFRequestMessage req = this._requestFactory.createGetCurrentPokerRoundRequest(pokerRoundDto, timeOut, retryBase);
			this.processRequest(req, new Closure(this, "onGetCurrentPokerRoundSuccessCb", 1446957259), new Closure(this, "onGetCurrentPokerRoundErrorCb", 1175264720));
		}

		public virtual void makeAction(double userId, double pokerGameId, double pokerRoundId, int actionId, double amount, int timeOut)
		{
			MakeActionRequestDTO pokerRoundDto = new MakeActionRequestDTO(userId, pokerGameId, pokerRoundId, actionId, amount);
			int retryBase = default(int);
			// Actions use the same ceiling(60000 / timeOut) retry count, so a shorter timeOut
			// gives more attempts within the same overall window.
			double retryCount = System.Math.Ceiling(60000d / timeOut);
			retryBase = (int) retryCount;
			PFRequestMessage req = this._requestFactory.createMakeActionRequest(pokerRoundDto, timeOut, retryBase);
			this.processRequest(req, new Closure(this, "onMakeActionSuccessCb", 765846655), new Closure(this, "onMakeActionErrorCb", 800070788));
		}

		public virtual void leaveGame(double userId, double pokerGameId)
		{
			LeaveGameRequestDTO leaveGameDto = new LeaveGameRequestDTO(userId, pokerGameId);
			PFRequestMessage req = this._requestFactory.createLeaveGameRequest(leaveGameDto);
			this.processRequest(req, new Closure(this, "onLeaveGameSuccessCb", 1225046648), new Closure(this, "onLeaveGameErrorCb", 898323005));
		}

		public virtual void joinGame(double userId, double pokerGameId, double buyIn)
		{
			JoinGameRequestDTO joinGameDto = new JoinGameRequestDTO(userId, pokerGameId, buyIn);
			PFRequestMessage req = this._requestFactory.createJoinGameRequest(joinGameDto);
			this.processRequest(req, new Closure(this, "onJoinGameSuccessCb", 904925831), new Closure(this, "onJoinGameErrorCb", 1735735436));
		}

		public virtual void getChatTexts(double userId)
		{
			GetChatTextsRequestDTO getChatTextsDto = new GetChatTextsRequestDTO(userId);
			PFRequestMessage req = this._requestFactory.createGetChatTextsRequest(getChatTextsDto);
			this.processRequest(req, new Closure(this, "onGetChatTextsSuccessCb", 140412619), new Closure(this, "onGetChatTextsErrorCb", 431182800));
		}

		public virtual void sendChatMessage(double userId, double pokerGameId, double pokerRoundId, int messageId)
		{
			SendChatMessageRequestDTO sendChatMessageDto = new SendChatMessageRequestDTO(userId, pokerGameId, pokerRoundId, messageId);
			PFRequestMessage req = this._requestFactory.createSendChatMessageRequest(sendChatMessageDto);
			this.processRequest(req, new Closure(this, "onSendChatMessageSuccessCb", 1784679194), new Closure(this, "onSendChatMessageErrorCb", 2091112031));
		}

		public virtual void getTargetList(double userId, double version, bool isFtue)
		{
			// The fourth flag is false here and true in getFtueTargetList. Both build the same DTO
			// type and use the same factory method, but their replies go to separate signal pairs.
			GetTargetListRequestDTO getTargetListDto = new GetTargetListRequestDTO(userId, version, isFtue, false);
			PFRequestMessage req = this._requestFactory.createGetTargetListRequest(getTargetListDto);
			this.processRequest(req, new Closure(this, "onGetTargetListSuccessCb", 531517052), new Closure(this, "onGetTargetListErrorCb", 552148289));
		}

		public virtual void getFtueTargetList(double userId, double version)
		{
			// isFtue is always true on this path, whatever the caller would pass to getTargetList.
			GetTargetListRequestDTO getTargetListDto = new GetTargetListRequestDTO(userId, version, true, true);
			PFRequestMessage req = this._requestFactory.createGetTargetListRequest(getTargetListDto);
			this.processRequest(req, new Closure(this, "onGetFtueTargetListSuccessCb", 1095645822), new Closure(this, "onGetFtueTargetListErrorCb", 511091907));
		}

		public virtual void onRegisterOnlineGameSuccessCb(PFResponseMessage response)
		{
			// The reply content is parsed as RegisterLiveGameResponseDTO. The base helper is given
			// both signals, so a bad payload can still be reported on the error signal.
			this.handleDTOResponse(response, typeof(RegisterLiveGameResponseDTO), this.onRegisterOnlineGameData, this.onRegisterOnlineGameError);
		}

		public virtual void onRegisterOnlineGameErrorCb(PFResponseMessage response)
		{
			// Registration failures may become a reconnect popup instead of an
			// onRegisterOnlineGameError emission; see handleMultisessionErrorResponse.
			this.handleMultisessionErrorResponse(response, this.onRegisterOnlineGameError);
		}

		public virtual void onRegisterGameSuccessCb(PFResponseMessage response)
		{
			this.handleDTOResponse(response, typeof(RegisterGameResponseDTO), this.onRegisterGameData, this.onRegisterGameError);
		}

		public virtual void onRegisterGameErrorCb(PFResponseMessage response)
		{
			this.handleMultisessionErrorResponse(response, this.onRegisterGameError);
		}

		public virtual void onGetCyteDexersSuccessCb(PFResponseMessage response)
		{
			// The reply is an array; each element is parsed as a CyteDexerDTO before
			// onGetCyteDexersData fires.
			this.handleDTOsArrayResponse(response, typeof(CyteDexerDTO), this.onGetCyteDexersData, this.onGetCyteDexersError);
		}

		public virtual void onGetCyteDexersErrorCb(PFResponseMessage response)
		{
			// Uses the plain error handler, so a failed CyteDexers request never triggers the
			// reconnect popup logic.
			this.handleErrorResponse(response, this.onGetCyteDexersError);
		}

		public virtual void onGetPokerRoundSuccessCb(PFResponseMessage response)
		{
			// Both poker-round requests parse into PokerRoundInfoDTO but emit on separate signals,
			// so listeners can tell a specific-round reply from a current-round reply.
			this.handleDTOResponse(response, typeof(PokerRoundInfoDTO), this.onGetPokerRoundData, this.onGetPokerRoundError);
		}

		public virtual void onGetPokerRoundErrorCb(PFResponseMessage response)
		{
			this.handleMultisessionErrorResponse(response, this.onGetPokerRoundError);
		}

		public virtual void onGetCurrentPokerRoundSuccessCb(PFResponseMessage response)
		{
			this.handleDTOResponse(response, typeof(PokerRoundInfoDTO), this.onGetCurrentPokerRoundData, this.onGetCurrentPokerRoundError);
		}

		public virtual void onGetCurrentPokerRoundErrorCb(PFResponseMessage response)
		{
			this.handleMultisessionErrorResponse(response, this.onGetCurrentPokerRoundError);
		}

		public virtual void onMakeActionSuccessCb(PFResponseMessage response)
		{
			// The reply is parsed as MakeActionResponseDTO before onMakeActionData fires.
			this.handleDTOResponse(response, typeof(MakeActionResponseDTO), this.onMakeActionData, this.onMakeActionError);
		}

		public virtual void onMakeActionErrorCb(PFResponseMessage response)
		{
			this.handleMultisessionErrorResponse(response, this.onMakeActionError);
		}

		public virtual void onLeaveGameSuccessCb(PFResponseMessage response)
		{
			// Unlike the other success callbacks, this one does no DTO parsing: the raw response
			// content is emitted as is.
			haxe.lang.Runtime.callField(this.onLeaveGameData, "emit", 1125490259, new Array<object>(new object[]{response.content}));
		}

		public virtual void onLeaveGameErrorCb(PFResponseMessage response)
		{
			this.handleErrorResponse(response, this.onLeaveGameError);
		}

		public virtual void onJoinGameSuccessCb(PFResponseMessage response)
		{
			// A join reply is parsed as JoinGameResponseDTO; join failures below use the
			// multisession path, as registration does.
			this.handleDTOResponse(response, typeof(JoinGameResponseDTO), this.onJoinGameData, this.onJoinGameError);
		}

		public virtual void onJoinGameErrorCb(PFResponseMessage response)
		{
			this.handleMultisessionErrorResponse(response, this.onJoinGameError);
		}

		public virtual void onGetChatTextsSuccessCb(PFResponseMessage response)
		{
			// Chat texts arrive as an array of ChatTextScreenDTO.
			this.handleDTOsArrayResponse(response, typeof(ChatTextScreenDTO), this.onGetChatTextsData, this.onGetChatTextsError);
		}

		public virtual void onGetChatTextsErrorCb(PFResponseMessage response)
		{
			this.handleErrorResponse(response, this.onGetChatTextsError);
		}

		public virtual void onSendChatMessageSuccessCb(PFResponseMessage response)
		{
			// No chat-send error signal exists, so null is passed in the error slot.
			this.handleDTOResponse(response, typeof(SendChatMessageResponseDTO), this.onSendChatMessageData, null);
		}

		public virtual void onSendChatMessageErrorCb(PFResponseMessage response)
		{
		}

		public virtual void onGetTargetListSuccessCb(PFResponseMessage response)
		{
			// Regular and FTUE target lists share TargetCompetitorsDTO but emit on different Data
			// signals.
			this.handleDTOResponse(response, typeof(TargetCompetitorsDTO), this.onGetTargetListData, this.onGetTargetListError);
		}

		public virtual void onGetTargetListErrorCb(PFResponseMessage response)
		{
			this.handleErrorResponse(response, this.onGetTargetListError);
		}

		public virtual void onGetFtueTargetListSuccessCb(PFResponseMessage response)
		{
			// The FTUE error signal takes no payload and cannot be given to the helper, so null is
			// passed in its place.
			this.handleDTOResponse(response, typeof(TargetCompetitorsDTO), this.onGetFtueTargetListData, null);
		}

		public virtual void onGetFtueTargetListErrorCb(PFResponseMessage response)
		{
			// The response is dropped; only the fact of the failure is emitted.
			this.onGetFtueTargetListError.emit();
		}

		/// <summary>
		/// Sends auth failures and lost-internet failures to the global reconnect popup event, with
		/// two analytics events, instead of onError. Only errors that yield no popup data, or
		/// non-auth errors while internet is available, reach handleError and so onError. On the
		/// popup paths the caller's error signal is never emitted, so listeners must not wait on it
		/// for those cases.
		/// </summary>
		public virtual void handleMultisessionErrorResponse(PFResponseMessage response, momo.signals.SignalBase1 onError)
		{
			PFCommError commError = this.buildErrorData(response);
			// Null popup data means the error is not reconnect-worthy, and it goes straight to
			// handleError below.
			if (NetworkErrorHelper.getReconnectPopupDataFromError(commError) != null)
			{
				if (NetworkErrorHelper.isAuthError(commError))
				{
					// For auth errors the popup data comes from the error itself, and the event is
					// dispatched before the analytics are recorded.
					this._eventDispatcher.dispatchEvent("SERVER_RECCONECT_ERROR_OCCURED", NetworkErrorHelper.getReconnectPopupDataFromError(commError));
					string errorMessage = default(string);
					// The server's message is used when present; otherwise "Not Authorized" is
					// logged so that the ErrorMessage field is always filled.
					if (commError.data != null && !object.Equals(commError.data.message, null))
					{
						errorMessage = ((string) commError.data.message);
					}
					else
					{
						errorMessage = "Not Authorized";
					}
					haxe.ds.StringMap<object> eventParameters = default(haxe.ds.StringMap<object>);
					haxe.ds.StringMap<object> errorParams = new haxe.ds.StringMap<object>();
					errorParams.set("ErrorType", "Network");
					errorParams.set("PopupType", "Refresh");
					eventParameters = errorParams;
					// The first event records the category (Network) and the popup shown
					// (Refresh); the second, Error_Network, records the message, the HTTP status
					// as a string and the API method.
					this._analyticsTracker.trackEvent("Error", eventParameters, default(haxe.lang.Null<int>));
					haxe.ds.StringMap<object> apiEventParameters = default(haxe.ds.StringMap<object>);
					haxe.ds.StringMap<object> apiErrorParams = new haxe.ds.StringMap<object>();
					apiErrorParams.set("ErrorMessage", errorMessage);
					apiErrorParams.set("HttpStatus", Std.@string(commError.httpStatus));
					apiErrorParams.set("ApiMethod", commError.requestData.apiMethod);
					apiEventParameters = apiErrorParams;
					this._analyticsTracker.trackEvent("Error_Network", apiEventParameters, default(haxe.lang.Null<int>));
				}
				else
				{
					// A non-auth error that has popup data is treated as a connection loss only
					// when the platform reports no internet.
					if (!this._platformData.get_isInternetAvailable())
					{
						// On this path a fixed offline popup replaces the popup data computed from
						// the error.
						lorvinor.presenters.SystemPopupData sysPopupData = new lorvinor.presenters.SystemPopupData("INTERNET CONNECTION LOST", "Oops, the internet connection was lost.\nPlease click below to reconnect.", "Reconnect", null);
						haxe.ds.StringMap<object> eventParametersNetwork = default(haxe.ds.StringMap<object>);
						haxe.ds.StringMap<object> networkErrorParams = new haxe.ds.StringMap<object>();
						networkErrorParams.set("ErrorType", "Network");
						networkErrorParams.set("PopupType", "Reconnect");
						eventParametersNetwork = networkErrorParams;
						this._analyticsTracker.trackEvent("Error", eventParametersNetwork, default(haxe.lang.Null<int>));
						haxe.ds.StringMap<object> apiEventParameters1 = default(haxe.ds.StringMap<object>);
						haxe.ds.StringMap<object> apiNetworkErrorParams = new haxe.ds.StringMap<object>();
						// The popup body text doubles as the logged error message, since no server
						// message applies when the device is offline.
						apiNetworkErrorParams.set("ErrorMessage", sysPopupData.content);
						apiNetworkErrorParams.set("HttpStatus", Std.@string(commError.httpStatus));
						apiNetworkErrorParams.set("ApiMethod", commError.requestData.apiMethod);
						apiEventParameters1 = apiNetworkErrorParams;
						this._analyticsTracker.trackEvent("Error_Network", apiEventParameters1, default(haxe.lang.Null<int>));
						// Unlike the auth branch, the popup event here is dispatched after both
						// analytics events.
						this._eventDispatcher.dispatchEvent("SERVER_RECCONECT_ERROR_OCCURED", sysPopupData);
					}
					else
					{
						// With internet available, a reconnect-worthy non-auth error falls back to
						// the normal handler and reaches onError.
						this.handleError(commError, onError);
					}
				}
			}
			else
			{
				// Errors with no reconnect popup data always go to the caller's error signal
				// through handleError.
				this.handleError(commError, onError);
			}
		}
	}
}
