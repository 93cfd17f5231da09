/*
 * Sends store and purchase-verification requests through the base communicator and reports their
 * outcome on four signals. getProducts and verifyPurchase each build a request DTO, have
 * StoreRequestFactory turn it into a PFRequestMessage, and call processRequest with a success
 * closure and an error closure bound to this object. Successful responses go to the inherited
 * handleDTOResponse with the DTO type to decode into. Store errors are first checked for an
 * authentication error, which leads to analytics and a reconnect event instead of the error
 * signal. Purchase errors go straight to the inherited handleErrorResponse.
 */
#pragma warning disable 109
using haxe.lang;
namespace lorvinor.servercommunication{
	public class PaymentServerCommunicator : global::lorvinor.servercommunication.BaseServerCommunicator {
		public    PaymentServerCommunicator(global::lorvinor.servercommunication.RequestManager requestManager, global::lorvinor.events.EventDispatcher eventDispatcher, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, global::lorvinor.servercommunication.StoreRequestFactory requestFactory) : base(requestManager) {
			unchecked {
				#line 17 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				// The signals are created in the constructor, so subscribers can attach as soon as
				// the object exists.
				this.onGetStoreData = momo.signals._Signal1.Signal1_Impl_._new<object>();
				#line 18 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				this.onGetStoreError = momo.signals._Signal1.Signal1_Impl_._new<object>();
				#line 19 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				this.onVerifyPurchaseData = momo.signals._Signal1.Signal1_Impl_._new<object>();
				#line 20 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				this.onVerifyPurchaseError = momo.signals._Signal1.Signal1_Impl_._new<object>();
				#line 87 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				this._requestFactory = requestFactory;
				#line 88 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				this._eventDispatcher = eventDispatcher;
				#line 89 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				this._analyticsTracker = analyticsTracker;
			}
		}
		
		public  momo.signals.SignalBase1<object> onGetStoreData;
		
		public  momo.signals.SignalBase1<object> onGetStoreError;
		
		public  momo.signals.SignalBase1<object> onVerifyPurchaseData;
		
		public  momo.signals.SignalBase1<object> onVerifyPurchaseError;
		
		public  global::lorvinor.servercommunication.StoreRequestFactory _requestFactory;
		
		public  global::lorvinor.events.EventDispatcher _eventDispatcher;
		
		public  global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		
		public virtual   void getProducts(double userId, int platform, int screen) {
			unchecked {
				#line 29 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				global::lorvinor.data.dto.GetStoreRequestDTO getStoreDTO = new global::lorvinor.data.dto.GetStoreRequestDTO(((double) (userId) ), ((int) (platform) ), ((int) (screen) ));
				#line 30 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				global::lorvinor.servercommunication.PFRequestMessage requestMessage = this._requestFactory.createGetStoreRequest(getStoreDTO);
				#line 31 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				// Each Closure names its callback by string, so renaming onGetStoreSuccessCb or
				// onGetStoreErrorCb means changing these name strings as well.
				this.processRequest(requestMessage, new global::haxe.lang.Closure(this, "onGetStoreSuccessCb", 593574456), new global::haxe.lang.Closure(this, "onGetStoreErrorCb", 1739874813));
			}
		}
		
		
		public virtual   void onGetStoreSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			unchecked {
				#line 43 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				// The error signal is passed along with the data signal, so the success callback
				// also has onGetStoreError at hand.
				this.handleDTOResponse(response, typeof(global::lorvinor.data.dto.StoreDTO), this.onGetStoreData, this.onGetStoreError);
			}
		}
		
		
		public virtual   void onGetStoreErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			unchecked {
				#line 47 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				// Store errors take the multisession path, unlike purchase errors, which never
				// reach the reconnect event from this class.
				this.handleMultisessionErrorResponse(response, this.onGetStoreError);
			}
		}
		
		
		public virtual   void verifyPurchase(double userId, string data, int platform, int screen, string signature, haxe.lang.Null<bool> restore) {
			unchecked {
				#line 56 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				// A null restore becomes false, so verifyPurchase(id, data, p, s, sig, null) sends
				// restore = false in the DTO.
				bool restore1 = ( (!restore.hasValue) ? (false) : (restore.@value) );
				#line 57 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				global::lorvinor.data.dto.VerifyPurchaseRequestDTO verifyPurchaseDTO = new global::lorvinor.data.dto.VerifyPurchaseRequestDTO(((double) (userId) ), ((string) (data) ), ((int) (platform) ), ((int) (screen) ), ((string) (signature) ), ((bool) (restore1) ));
				#line 58 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				global::lorvinor.servercommunication.PFRequestMessage requestMessage = this._requestFactory.createVerifyPurchaseRequest(verifyPurchaseDTO);
				#line 59 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				this.processRequest(requestMessage, new global::haxe.lang.Closure(this, "onVerifyPurchaseCb", 541066456), new global::haxe.lang.Closure(this, "onVerifyPurchaseErrorCb", 1753983918));
			}
		}
		
		
		public virtual   void onVerifyPurchaseCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			unchecked {
				#line 71 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				this.handleDTOResponse(response, typeof(global::lorvinor.data.dto.VerifyPurchaseResponseDTO), this.onVerifyPurchaseData, this.onVerifyPurchaseError);
			}
		}
		
		
		public virtual   void onVerifyPurchaseErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			unchecked {
				#line 78 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				// Purchase errors skip the authentication check and the reconnect popup and go
				// straight to the inherited handler.
				this.handleErrorResponse(response, this.onVerifyPurchaseError);
			}
		}
		
		
		/// <summary>
		/// Builds error data once for the check. If NetworkErrorHelper.isAuthError reports an
		/// authentication error, only the reconnect path runs and onError is not emitted. Otherwise
		/// emitErrorDataFromResponse builds the error data again from the same response.
		/// </summary>
		public virtual   void handleMultisessionErrorResponse(global::lorvinor.servercommunication.PFResponseMessage response, momo.signals.SignalBase1 onError) {
			unchecked {
				#line 100 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				global::lorvinor.servercommunication.commerrors.PFCommError errorData = this.buildErrorData(response);
				#line 101 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				if (global::lorvinor.servercommunication.NetworkErrorHelper.isAuthError(errorData)) {
					#line 103 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					this.dispatchMultisessionErrorEvent(errorData);
				}
				else {
					#line 107 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					this.emitErrorDataFromResponse(response, onError);
				}
			}
		}
		
		
		public virtual   void emitErrorDataFromResponse(global::lorvinor.servercommunication.PFResponseMessage response, momo.signals.SignalBase1 onError) {
			unchecked {
				#line 113 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				// With a null signal nothing is emitted and buildErrorData is not called.
				if (onError != null) {
					#line 113 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					Array<object> this1 = new Array<object>(new object[]{this.buildErrorData(response)});
					#line 113 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					// emit is looked up by name on the signal and called with the error data as
					// its single argument.
					global::haxe.lang.Runtime.callField(onError, "emit", 1125490259, ((global::Array) (this1) ));
				}
			}
		}
		
		
		public virtual   void dispatchMultisessionErrorEvent(global::lorvinor.servercommunication.commerrors.PFCommError errorData) {
			unchecked {
				#line 118 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				global::lorvinor.presenters.SystemPopupData popupData = global::lorvinor.servercommunication.NetworkErrorHelper.getReconnectPopupDataFromError(errorData);
				#line 119 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
				// When NetworkErrorHelper returns no popup data, nothing is tracked or dispatched,
				// and no error signal fires for this response.
				if (popupData != default(global::lorvinor.presenters.SystemPopupData)) {
					#line 121 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					haxe.ds.StringMap<object> dict = default(global::haxe.ds.StringMap<object>);
					#line 121 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					global::haxe.ds.StringMap<object> _g = new global::haxe.ds.StringMap<object>();
					#line 121 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					_g.@set("ErrorType", "Multisession");
					#line 121 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					_g.@set("PopupType", "Refresh");
					#line 121 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					dict = _g;
					#line 124 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					// Two analytics events are sent before the reconnect event: a generic "Error"
					// carrying ErrorType and PopupType, then a bare "Error_Multisession".
					this._analyticsTracker.trackEvent("Error", dict, default(haxe.lang.Null<int>));
					#line 125 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					this._analyticsTracker.trackEvent("Error_Multisession", default(haxe.ds.StringMap<object>), default(haxe.lang.Null<int>));
					#line 128 "src/lorvinor/servercommunication/PaymentServerCommunicator.hx"
					// Listeners must register this exact event string to receive it, with
					// popupData as the payload.
					this._eventDispatcher.dispatchEvent("SERVER_RECCONECT_ERROR_OCCURED", popupData);
				}
			}
		}
		
	}
}
