/*
 * Sends the lobby, bonus-claim, prize-pool and leagues-info requests, and turns the server replies
 * into emissions on public signals that other code subscribes to. Each public request method wraps
 * its arguments in a request DTO and has the injected LobbyRequestFactory turn it into a
 * PFRequestMessage. It then passes the message to the inherited processRequest along with a
 * success callback and an error callback, each wrapped as a closure naming a method of this class.
 * Success callbacks decode the reply through inherited helpers and emit on the matching data or
 * error signal. Claim-bonus and leagues-info errors are first tested for authentication failure,
 * which records analytics and raises a reconnect popup event instead of emitting. A static
 * constructor records the constructor's dependencies for injection, and the __hx_ members let
 * fields and methods be read, set and called by name and number at run time.
 */
using System;
using haxe.lang;
using lorvinor.servercommunication;
using lorvinor.data.constants;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.events;
using lorvinor.controllers.analytics;
using lorvinor.servercommunication.commerrors;
using rtdti.data;
using momo.signals;


namespace lorvinor {

    namespace servercommunication {
        /// <summary>
        /// Builds on RepeatableServerCommunicator, whose processRequest, handleDTOResponse,
        /// handleErrorResponse, handleRawResponse, buildErrorData, addNamedListeners,
        /// baseRepeatRequest, _analyticsTracker and _eventDispatcher are all used below but not
        /// defined in this class.
        /// </summary>
        public class LobbyServerCommunicator : RepeatableServerCommunicator, haxe.lang.IHxObject, hxautofac.IInjectable {
            /// <summary>
            /// Runs once, before the class is first used. It fills a TypeInfo with the five
            /// constructor dependencies in parameter order, the implemented interface list twice,
            /// and empty variable, function and property lists, and then stores it in the static
            /// typeInfo field.
            /// </summary>
            static LobbyServerCommunicator() {
                {
                    TypeInfo _g = new TypeInfo(typeof(lorvinor.servercommunication.LobbyServerCommunicator));
                    // One dynamic entry per constructor parameter, in the same order the
                    // five-argument constructor takes them. Each entry carries the dependency's
                    // short name, and its type slot starts out null until the next five lines fill
                    // it.
                    global::Array<object> _g1 = new global::Array<object>(new object[]{((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "RequestManager", null, null}, new int[]{1257939113}, new double[]{0.0})) ), ((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "EventDispatcher", null, null}, new int[]{1257939113}, new double[]{1.0})) ), ((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IAnalyticsTracker", null, null}, new int[]{1257939113}, new double[]{2.0})) ), ((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IPlatformDataProvider", null, null}, new int[]{1257939113}, new double[]{3.0})) ), ((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "LobbyRequestFactory", null, null}, new int[]{1257939113}, new double[]{4.0})) )});
                    // Resolves each dependency's class from its full name and stores it under
                    // "type". The index used here must match the entry order above, so reordering
                    // constructor parameters means changing this list, the entry list and both
                    // factory methods together.
                    global::haxe.lang.Runtime.setField(_g1[0], "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.servercommunication.RequestManager")) ));
                    global::haxe.lang.Runtime.setField(_g1[1], "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.events.EventDispatcher")) ));
                    global::haxe.lang.Runtime.setField(_g1[2], "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.controllers.analytics.IAnalyticsTracker")) ));
                    global::haxe.lang.Runtime.setField(_g1[3], "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.data.providers.IPlatformDataProvider")) ));
                    global::haxe.lang.Runtime.setField(_g1[4], "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.servercommunication.LobbyRequestFactory")) ));
                    // Interface names are kept as strings and turned into class objects by the
                    // loop below. The same one-name list is built and resolved a second time at
                    // the next block, once for the implementation list and once for the
                    // owned-implementation list.
                    global::Array<object> _g2 = new global::Array<object>(new object[]{((object) ("hxautofac.IInjectable") )});
                    global::Array<object> _g3 = new global::Array<object>(new object[]{});
                    {
                        int _g5 = 0;
                        global::Array<object> _g4 = _g2;
                        // Walks the name list front to back and pushes one resolved class per
                        // name, so the resulting list keeps the order of the names.
                        while ((_g5 < _g4.length)) {
                            string i = global::haxe.lang.Runtime.toString(_g4[_g5]);
                            _g5 = (_g5 + 1);
                            _g3.push(global::Type.resolveClass(i));
                        }
                    }
                    global::Array<object> _g6 = new global::Array<object>(new object[]{((object) ("hxautofac.IInjectable") )});
                    global::Array<object> _g7 = new global::Array<object>(new object[]{});
                    {
                        int _g9 = 0;
                        global::Array<object> _g8 = _g6;
                        while ((_g9 < _g8.length)) {
                            string i1 = global::haxe.lang.Runtime.toString(_g8[_g9]);
                            _g9 = (_g9 + 1);
                            _g7.push(global::Type.resolveClass(i1));
                        }
                    }
                    // Variable, function and property metadata are registered as empty lists; only
                    // constructor arguments and interfaces are described.
                    global::Array<object> _g10 = new global::Array<object>(new object[]{});
                    global::Array<object> _g11 = new global::Array<object>(new object[]{});
                    global::Array<object> _g12 = new global::Array<object>(new object[]{});
                    {
                        // Every setter runs on the local TypeInfo first, and the static typeInfo
                        // field is assigned only after the last one.
                        _g.__set_constructor_args(_g1);
                        _g.__set_implementation(_g3);
                        _g.__set_owned_implementation(_g7);
                        _g.__set_var_infos(_g10);
                        _g.__set_func_infos(_g11);
                        _g.__set_prop_infos(_g12);
                        lorvinor.servercommunication.LobbyServerCommunicator.typeInfo = _g;
                    }
                }
            }
            
            
            /// <summary>
            /// Empty constructor, reached through __hx_createEmpty. It assigns none of this class's
            /// fields, so all eight signals and _requestFactory stay null until set through
            /// __hx_setField or directly.
            /// </summary>
            public LobbyServerCommunicator(haxe.lang.EmptyObject empty)
                : base(haxe.lang.EmptyObject.EMPTY) {
            }
            
            
            /// <summary>
            /// Main constructor, reached through __instantiate__ and __hx_create with the
            /// dependencies in this order. The first four go to the base class, and only the
            /// factory is kept here.
            /// </summary>
            public LobbyServerCommunicator(global::lorvinor.servercommunication.RequestManager requestManager, global::lorvinor.events.EventDispatcher eventDispatcher, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, global::lorvinor.data.providers.IPlatformDataProvider platformData, global::lorvinor.servercommunication.LobbyRequestFactory requestFactory)
                : base(requestManager, eventDispatcher, analyticsTracker, platformData) {
                // All eight signals are created before any request can be sent, so every callback
                // below has a non-null signal to emit on when the object is built this way.
                this.onGetLeaguesInfoError = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
                this.onGetLeaguesInfoData = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
                this.onGetPrizePoolError = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
                // The prize-pool data signal carries a double, unlike the other seven, which carry
                // objects. Its success callback uses handleRawResponse rather than DTO decoding.
                this.onGetPrizePoolData = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
                this.onClaimBonusError = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
                this.onClaimBonusData = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
                this.onGetLobbyError = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
                this.onGetLobbyData = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
                this._requestFactory = requestFactory;
                // Also registers the lobby success and error callbacks under the API_GET_LOBBY
                // name, in addition to passing the same callbacks with each getLobby request. This
                // is the only request type registered here.
                this.addNamedListeners(global::lorvinor.data.constants.PFWebConstants.API_GET_LOBBY, new global::haxe.lang.Closure(this, "onGetLobbySuccessCb", 353605475), new global::haxe.lang.Closure(this, "onGetLobbyErrorCb", 473075304));
            }
            
            
            /// <summary>
            /// Creates an instance through the empty constructor, so the result has no
            /// dependencies, factory or signals.
            /// </summary>
            public static new object __hx_createEmpty() {
                return new global::lorvinor.servercommunication.LobbyServerCommunicator(((global::haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
            }
            
            
            /// <summary>
            /// Builds an instance from a positional array. Elements 0 to 4 must be the dependencies
            /// in constructor order, and each is cast, so an element of the wrong type throws
            /// InvalidCastException.
            /// </summary>
            public static new object __hx_create(global::Array arr) {
                return new global::lorvinor.servercommunication.LobbyServerCommunicator(((global::lorvinor.servercommunication.RequestManager) (arr[0]) ), ((global::lorvinor.events.EventDispatcher) (arr[1]) ), ((global::lorvinor.controllers.analytics.IAnalyticsTracker) (arr[2]) ), ((global::lorvinor.data.providers.IPlatformDataProvider) (arr[3]) ), ((global::lorvinor.servercommunication.LobbyRequestFactory) (arr[4]) ));
            }
            
            
            /// <summary>
            /// Same positional contract as __hx_create. Indexes 0 to 4 must line up with the
            /// dependency order declared in the static constructor.
            /// </summary>
            public static new object __instantiate__(global::Array constructorArgs) {
                return new global::lorvinor.servercommunication.LobbyServerCommunicator(((global::lorvinor.servercommunication.RequestManager) (constructorArgs[0]) ), ((global::lorvinor.events.EventDispatcher) (constructorArgs[1]) ), ((global::lorvinor.controllers.analytics.IAnalyticsTracker) (constructorArgs[2]) ), ((global::lorvinor.data.providers.IPlatformDataProvider) (constructorArgs[3]) ), ((global::lorvinor.servercommunication.LobbyRequestFactory) (constructorArgs[4]) ));
            }
                
            /// <summary>
            /// Overrides the base hook, so that repeats of any request sent by this class go
            /// through baseRepeatRequest together with the LobbyRequestFactory this instance was
            /// built with.
            /// </summary>
            public override  void repeatRequest(global::lorvinor.servercommunication.PFRequestMessage request) {
                this.baseRepeatRequest(request, this._requestFactory);
            }
            
            
            /// <summary>
            /// Wraps userId, version and mverId in a GetLobbyRequestDTO, has the factory build the
            /// message, and sends it. The reply is handled by onGetLobbySuccessCb or
            /// onGetLobbyErrorCb, which emit on onGetLobbyData or onGetLobbyError.
            /// </summary>
            public virtual  void getLobby(double userId, string version, string mverId) {
                global::lorvinor.data.dto.GetLobbyRequestDTO reqDTO = new global::lorvinor.data.dto.GetLobbyRequestDTO(userId, version, mverId);
                global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createGetLobbyRequest(((lorvinor.data.dto.GetLobbyRequestDTO) (reqDTO) ));
                // Each closure pairs a method name with a number. The same numbers are matched in
                // __hx_getField and __hx_invokeField, so renaming a callback means keeping its
                // name and number paired in every place.
                this.processRequest(request, new global::haxe.lang.Closure(this, "onGetLobbySuccessCb", 353605475), new global::haxe.lang.Closure(this, "onGetLobbyErrorCb", 473075304));
            }
            
            
            /// <summary>
            /// Same flow for a bonus claim for userId. Errors go through
            /// handleMultisessionErrorResponse, so an authentication failure raises the reconnect
            /// popup rather than emitting on onClaimBonusError.
            /// </summary>
            public virtual  void claimBonus(double userId) {
                global::lorvinor.data.dto.ClaimBonusRequestDTO reqDTO = new global::lorvinor.data.dto.ClaimBonusRequestDTO(userId);
                global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createClaimBonusRequest(((lorvinor.data.dto.ClaimBonusRequestDTO) (reqDTO) ));
                this.processRequest(request, new global::haxe.lang.Closure(this, "onClaimBonusSuccessCb", 2050363232), new global::haxe.lang.Closure(this, "onClaimBonusErrorCb", 709238053));
            }
            
            
            /// <summary>
            /// Requests the prize pool for one league number, sub-league id and league end time. A
            /// successful reply is emitted as a double on onGetPrizePoolData.
            /// </summary>
            public virtual  void getPrizePool(int leagueNumber, double subLeagueId, string leagueEndTime) {
                global::lorvinor.data.dto.GetPrizePoolRequestDTO reqDTO = new global::lorvinor.data.dto.GetPrizePoolRequestDTO(leagueNumber, subLeagueId, leagueEndTime);
                global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createGetPrizePoolRequest(((lorvinor.data.dto.GetPrizePoolRequestDTO) (reqDTO) ));
                this.processRequest(request, new global::haxe.lang.Closure(this, "onGetPrizePoolSuccessCb", 1794828139), new global::haxe.lang.Closure(this, "onGetPrizePoolErrorCb", 447237232));
            }
            
            
            /// <summary>
            /// Requests leagues info for userId. As with claimBonus, the error path tests for an
            /// authentication failure before emitting.
            /// </summary>
            public virtual  void getLeaguesInfo(double userId) {
                global::lorvinor.data.dto.GetLeaguesInfoRequestDTO reqDTO = new global::lorvinor.data.dto.GetLeaguesInfoRequestDTO(userId);
                global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createGetLeaguesInfoRequest(((lorvinor.data.dto.GetLeaguesInfoRequestDTO) (reqDTO) ));
                this.processRequest(request, new global::haxe.lang.Closure(this, "onGetLeaguesInfoSuccessCb", 1114279623), new global::haxe.lang.Closure(this, "onGetLeaguesInfoErrorCb", 1730946252));
            }
            
            
            /// <summary>
            /// Has handleDTOResponse decode the reply as a LobbyDTO and emit it on onGetLobbyData.
            /// The helper is also given onGetLobbyError.
            /// </summary>
            public virtual  void onGetLobbySuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
                this.handleDTOResponse(response, typeof(global::lorvinor.data.dto.LobbyDTO), this.onGetLobbyData, this.onGetLobbyError);
            }
            
            
            /// <summary>
            /// No authentication test is made here, unlike the claim-bonus and leagues-info error
            /// callbacks. Every lobby error goes to handleErrorResponse with onGetLobbyError.
            /// </summary>
            public virtual  void onGetLobbyErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
                this.handleErrorResponse(response, this.onGetLobbyError);
            }
            
            
            /// <summary>
            /// Decodes the reply as a ClaimBonusResponseDTO and emits it on onClaimBonusData, with
            /// onClaimBonusError also handed to the helper.
            /// </summary>
            public virtual  void onClaimBonusSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
                this.handleDTOResponse(response, typeof(global::lorvinor.data.dto.ClaimBonusResponseDTO), this.onClaimBonusData, this.onClaimBonusError);
            }
            
            
            public virtual  void onClaimBonusErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
                this.handleMultisessionErrorResponse(response, this.onClaimBonusError);
            }
            
            
            /// <summary>
            /// Uses handleRawResponse with the double-typed data signal instead of decoding a DTO,
            /// and passes null in place of an error signal.
            /// </summary>
            public virtual  void onGetPrizePoolSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
                this.handleRawResponse(response, this.onGetPrizePoolData, null);
            }
            
            
            public virtual  void onGetPrizePoolErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
            }
            
            
            public virtual  void onGetLeaguesInfoSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
                // Decodes the reply as a GetLeaguesInfoResponseDTO for onGetLeaguesInfoData, with
                // onGetLeaguesInfoError also handed to the helper.
                this.handleDTOResponse(response, typeof(global::lorvinor.data.dto.GetLeaguesInfoResponseDTO), this.onGetLeaguesInfoData, this.onGetLeaguesInfoError);
            }
            
            
            public virtual  void onGetLeaguesInfoErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
                this.handleMultisessionErrorResponse(response, this.onGetLeaguesInfoError);
            }
            
            
            /// <summary>
            /// Splits errors two ways. When NetworkErrorHelper.isAuthError holds (HTTP 401, or HTTP
            /// 400 with no error data or data code 401), the multisession popup path runs and
            /// onError is not emitted; otherwise onError receives the error. Example: a 400 reply
            /// with code 401 goes to dispatchMultisessionErrorEvent, while a 400 with code 7 is
            /// emitted on onError.
            /// </summary>
            public virtual  void handleMultisessionErrorResponse(global::lorvinor.servercommunication.PFResponseMessage response, global::momo.signals.SignalBase1 onError) {
                global::lorvinor.servercommunication.commerrors.PFCommError errorData = this.buildErrorData(response);
                if (global::lorvinor.servercommunication.NetworkErrorHelper.isAuthError(errorData)) {
                    this.dispatchMultisessionErrorEvent(errorData);
                }
                else {
                    // Passes the response rather than errorData, so emitErrorDataFromResponse
                    // builds a new PFCommError from it.
                    this.emitErrorDataFromResponse(response, onError);
                }
            }
            
            
            /// <summary>
            /// A null onError is allowed and emits nothing. Otherwise emit is called by name at run
            /// time, with a one-element argument array holding a PFCommError freshly built from the
            /// response.
            /// </summary>
            public virtual  void emitErrorDataFromResponse(global::lorvinor.servercommunication.PFResponseMessage response, global::momo.signals.SignalBase1 onError) {
                if (onError != null) {
                    global::haxe.lang.Runtime.callField(((object) (onError) ), "emit", 1125490259, ((global::Array) (new global::Array<object>(new object[]{((object) (this.buildErrorData(response)) )})) ));
                }
            }
            
            
            /// <summary>
            /// Acts only when getReconnectPopupDataFromError returns popup data; for a null result
            /// nothing is tracked or dispatched. The two analytics events are recorded before the
            /// event carrying the popup data is dispatched.
            /// </summary>
            public virtual  void dispatchMultisessionErrorEvent(global::lorvinor.servercommunication.commerrors.PFCommError errorData) {
                global::lorvinor.presenters.SystemPopupData data = global::lorvinor.servercommunication.NetworkErrorHelper.getReconnectPopupDataFromError(errorData);
                if (data != null) {
                    global::haxe.ds.StringMap<object> _g = default(global::haxe.ds.StringMap<object>);
                    global::haxe.ds.StringMap<object> _g1 = new global::haxe.ds.StringMap<object>();
                    // The tags do not depend on errorData: the error is always tagged Multisession
                    // with a Refresh popup, whichever popup text was chosen.
                    _g1.@set("ErrorType", ((object) ("Multisession") ));
                    _g1.@set("PopupType", ((object) ("Refresh") ));
                    _g = _g1;
                    // Passes no tag map for the second event, and passes an empty Null<int> with
                    // no value as the third argument to both calls.
                    this._analyticsTracker.trackEvent("Error", _g, default(global::haxe.lang.Null<int>));
                    this._analyticsTracker.trackEvent("Error_Multisession", default(global::haxe.ds.StringMap<object>), default(global::haxe.lang.Null<int>));
                    // Listeners receive the SystemPopupData under this event name. The name is a
                    // string literal, so it must match the name listeners register exactly,
                    // spelling included.
                    this._eventDispatcher.dispatchEvent("SERVER_RECCONECT_ERROR_OCCURED", data);
                }
            }
            
            
            /// <summary>
            /// Assigns a field by its number. Each known number sets one field of this class,
            /// casting value to the field's type, and returns value unchanged; any other number is
            /// passed to the base class.
            /// </summary>
            public override  object __hx_setField(string field, int hash, object value, bool handleProperties) {
                switch (hash) {
                    case 1994869161:
                    {
                        this.onGetLobbyData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) ))) );
                        return value;
                    }
                    
                    
                    case 840623977:
                    {
                        this.onGetLobbyError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) ))) );
                        return value;
                    }
                    
                    
                    case 1800533665:
                    {
                        // The prize-pool data signal is cast to a double signal, matching its
                        // declaration, while the other signals are cast to object signals.
                        this.onGetPrizePoolData = ((momo.signals.SignalBase1<double>) (momo.signals.SignalBase1<object>.__hx_cast<double>(((momo.signals.SignalBase1) (value) ))) );
                        return value;
                    }
                    
                    
                    case 453481329:
                    {
                        this.onGetPrizePoolError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) ))) );
                        return value;
                    }
                    
                    
                    case 544330444:
                    {
                        this.onClaimBonusData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) ))) );
                        return value;
                    }
                    
                    
                    case 1640520934:
                    {
                        this.onClaimBonusError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) ))) );
                        return value;
                    }
                    
                    
                    case 339446981:
                    {
                        this.onGetLeaguesInfoData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) ))) );
                        return value;
                    }
                    
                    
                    case 1048665293:
                    {
                        this.onGetLeaguesInfoError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) ))) );
                        return value;
                    }
                    
                    
                    case 1786758618:
                    {
                        this._requestFactory = ((global::lorvinor.servercommunication.LobbyRequestFactory) (value) );
                        return value;
                    }
                    
                    
                    default:
                    {
                        // Fields not declared in this class, including the inherited ones, are
                        // handled by the base class.
                        return base.__hx_setField(field, hash, value, handleProperties);
                    }
                    
                }
                
            }
            
            
            /// <summary>
            /// Reads a member by its number. Method numbers return a new Closure bound to this
            /// instance on every call, field numbers return the field's current value, and any
            /// other number goes to the base class.
            /// </summary>
            public override  object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
                switch (hash) {
                    case 851613161:
                    {
                        return new global::haxe.lang.Closure(this, "dispatchMultisessionErrorEvent", 851613161);
                    }
                    
                    
                    case 2124704234:
                    {
                        return new global::haxe.lang.Closure(this, "emitErrorDataFromResponse", 2124704234);
                    }
                    
                    
                    case 145665380:
                    {
                        return new global::haxe.lang.Closure(this, "handleMultisessionErrorResponse", 145665380);
                    }
                    
                    
                    case 1730946252:
                    {
                        return new global::haxe.lang.Closure(this, "onGetLeaguesInfoErrorCb", 1730946252);
                    }
                    
                    
                    case 1114279623:
                    {
                        return new global::haxe.lang.Closure(this, "onGetLeaguesInfoSuccessCb", 1114279623);
                    }
                    
                    
                    case 447237232:
                    {
                        return new global::haxe.lang.Closure(this, "onGetPrizePoolErrorCb", 447237232);
                    }
                    
                    
                    case 1794828139:
                    {
                        return new global::haxe.lang.Closure(this, "onGetPrizePoolSuccessCb", 1794828139);
                    }
                    
                    
                    case 709238053:
                    {
                        return new global::haxe.lang.Closure(this, "onClaimBonusErrorCb", 709238053);
                    }
                    
                    
                    case 2050363232:
                    {
                        return new global::haxe.lang.Closure(this, "onClaimBonusSuccessCb", 2050363232);
                    }
                    
                    
                    case 473075304:
                    {
                        return new global::haxe.lang.Closure(this, "onGetLobbyErrorCb", 473075304);
                    }
                    
                    
                    case 353605475:
                    {
                        return new global::haxe.lang.Closure(this, "onGetLobbySuccessCb", 353605475);
                    }
                    
                    
                    case 2124243836:
                    {
                        return new global::haxe.lang.Closure(this, "getLeaguesInfo", 2124243836);
                    }
                    
                    
                    case 66149656:
                    {
                        return new global::haxe.lang.Closure(this, "getPrizePool", 66149656);
                    }
                    
                    
                    case 1947911555:
                    {
                        return new global::haxe.lang.Closure(this, "claimBonus", 1947911555);
                    }
                    
                    
                    case 1489442720:
                    {
                        return new global::haxe.lang.Closure(this, "getLobby", 1489442720);
                    }
                    
                    
                    case 689496372:
                    {
                        return new global::haxe.lang.Closure(this, "repeatRequest", 689496372);
                    }
                    
                    
                    // Field reads follow from here; these return the stored reference itself, not
                    // a copy or a closure.
                    case 1786758618:
                    {
                        return this._requestFactory;
                    }
                    
                    
                    case 339446981:
                    {
                        return this.onGetLeaguesInfoData;
                    }
                    
                    
                    case 840623977:
                    {
                        return this.onGetLobbyError;
                    }
                    
                    
                    case 1800533665:
                    {
                        return this.onGetPrizePoolData;
                    }
                    
                    
                    case 453481329:
                    {
                        return this.onGetPrizePoolError;
                    }
                    
                    
                    case 544330444:
                    {
                        return this.onClaimBonusData;
                    }
                    
                    
                    case 1640520934:
                    {
                        return this.onClaimBonusError;
                    }
                    
                    
                    case 1048665293:
                    {
                        return this.onGetLeaguesInfoError;
                    }
                    
                    
                    case 1994869161:
                    {
                        return this.onGetLobbyData;
                    }
                    
                    
                    default:
                    {
                        return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                    }
                    
                }
                
            }
            
            
            public override  object __hx_invokeField(string field, int hash, global::Array dynargs) {
                switch (hash) {
                    case 2124243836:
                    {
                        this.getLeaguesInfo(global::haxe.lang.Runtime.toDouble(((object) (dynargs[0]) )));
                        break;
                    }
                    
                    
                    case 66149656:
                    {
                        this.getPrizePool(((int) (global::haxe.lang.Runtime.toInt(((object) (dynargs[0]) ))) ), global::haxe.lang.Runtime.toDouble(((object) (dynargs[1]) )), global::haxe.lang.Runtime.toString(((object) (dynargs[2]) )));
                        break;
                    }
                    
                    
                    case 1730946252:
                    {
                        this.onGetLeaguesInfoErrorCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 1114279623:
                    {
                        this.onGetLeaguesInfoSuccessCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 447237232:
                    {
                        this.onGetPrizePoolErrorCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 709238053:
                    {
                        this.onClaimBonusErrorCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 2050363232:
                    {
                        this.onClaimBonusSuccessCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 473075304:
                    {
                        this.onGetLobbyErrorCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 1794828139:
                    {
                        this.onGetPrizePoolSuccessCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 353605475:
                    {
                        this.onGetLobbySuccessCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 1947911555:
                    {
                        this.claimBonus(global::haxe.lang.Runtime.toDouble(((object) (dynargs[0]) )));
                        break;
                    }
                    
                    
                    // repeatRequest is not called directly here. It is handed to
                    // Runtime.slowCallField with the field name and the original arguments, and
                    // that result is returned.
                    case 689496372:
                    {
                        return global::haxe.lang.Runtime.slowCallField(this, field, dynargs);
                    }
                    
                    
                    case 851613161:
                    {
                        this.dispatchMultisessionErrorEvent(((global::lorvinor.servercommunication.commerrors.PFCommError) (dynargs[0]) ));
                        break;
                    }
                    
                    
                    case 2124704234:
                    {
                        this.emitErrorDataFromResponse(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ), ((global::momo.signals.SignalBase1) (dynargs[1]) ));
                        break;
                    }
                    
                    
                    case 145665380:
                    {
                        this.handleMultisessionErrorResponse(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ), ((global::momo.signals.SignalBase1) (dynargs[1]) ));
                        break;
                    }
                    
                    
                    case 1489442720:
                    {
                        this.getLobby(global::haxe.lang.Runtime.toDouble(((object) (dynargs[0]) )), global::haxe.lang.Runtime.toString(((object) (dynargs[1]) )), global::haxe.lang.Runtime.toString(((object) (dynargs[2]) )));
                        break;
                    }
                    
                    
                    default:
                    {
                        // Numbers not matched above, such as inherited methods, go to the base
                        // class.
                        return base.__hx_invokeField(field, hash, dynargs);
                    }
                    
                }
                
                // Every void-method case above breaks to here, so the dynamic caller gets null.
                return default(object);
            }
            
            
            /// <summary>
            /// Adds the names of this class's nine instance fields before the base class adds its
            /// own, so the subclass names come first in baseArr.
            /// </summary>
            public override  void __hx_getFields(global::Array<object> baseArr) {
                baseArr.push("_requestFactory");
                baseArr.push("onGetLeaguesInfoError");
                baseArr.push("onGetLeaguesInfoData");
                baseArr.push("onGetPrizePoolError");
                baseArr.push("onGetPrizePoolData");
                baseArr.push("onClaimBonusError");
                baseArr.push("onClaimBonusData");
                baseArr.push("onGetLobbyError");
                baseArr.push("onGetLobbyData");
                {
                    base.__hx_getFields(baseArr);
                }
                
            }
            
            
            /// <summary>
            /// Emits the decoded LobbyDTO from onGetLobbySuccessCb. It is public so that other code
            /// can subscribe to it.
            /// </summary>
            public global::momo.signals.SignalBase1<object> onGetLobbyData;
            
            /// <summary>
            /// Emits lobby request errors, both from onGetLobbyErrorCb and through
            /// handleDTOResponse.
            /// </summary>
            public global::momo.signals.SignalBase1<object> onGetLobbyError;
            
            /// <summary>
            /// Emits the prize-pool value as a double from onGetPrizePoolSuccessCb.
            /// </summary>
            public global::momo.signals.SignalBase1<double> onGetPrizePoolData;
            
            /// <summary>
            /// Created with the other signals and settable dynamically; no method of this class
            /// emits on it directly.
            /// </summary>
            public global::momo.signals.SignalBase1<object> onGetPrizePoolError;
            
            /// <summary>
            /// Emits the decoded ClaimBonusResponseDTO.
            /// </summary>
            public global::momo.signals.SignalBase1<object> onClaimBonusData;
            
            /// <summary>
            /// Emits claim-bonus errors that are not authentication failures.
            /// </summary>
            public global::momo.signals.SignalBase1<object> onClaimBonusError;
            
            /// <summary>
            /// Emits the decoded GetLeaguesInfoResponseDTO.
            /// </summary>
            public global::momo.signals.SignalBase1<object> onGetLeaguesInfoData;
            
            /// <summary>
            /// Emits leagues-info errors that are not authentication failures.
            /// </summary>
            public global::momo.signals.SignalBase1<object> onGetLeaguesInfoError;
            
            /// <summary>
            /// Factory given at construction. getLobby, claimBonus, getPrizePool and getLeaguesInfo
            /// build their messages with it, and repeatRequest passes it on.
            /// </summary>
            public global::lorvinor.servercommunication.LobbyRequestFactory _requestFactory;
            
            /// <summary>
            /// Set once by the static constructor. The new modifier hides the base class's
            /// typeInfo, so each class keeps its own metadata.
            /// </summary>
            public static new rtdti.data.TypeInfo typeInfo;
            
        }
    }
}
