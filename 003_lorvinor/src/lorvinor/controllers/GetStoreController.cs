/*
 * Fetches the store catalogue for the current user and completes with a GetStoreResult. onStart
 * can first show a spinner overlay on the controller's view. It then subscribes
 * handleGetStoreResponse and handleGetStoreError to the payment communicator's store signals and
 * requests products for the user id. Both handlers log. The success handler completes with the
 * StoreDTO and Success; the error handler completes with null data and Error. onStop hides the
 * spinner, and onDispose removes the two store listeners.
 */
using haxe.lang;
using sydenor.common.controllers.infra;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.presenters;
using lorvinor.servercommunication;

namespace lorvinor.controllers
{
	public class GetStoreController : ControllerWithResultBase1<GetStoreResult>
	{
		/// <summary>
		/// Read in both onStart and onStop. Change it only while the controller is stopped;
		/// otherwise the spinner can be added and never removed, or removed without having been
		/// added.
		/// </summary>
		public bool showSpinnerOverlay;
		public PaymentServerCommunicator _serverCommunicator;
		public UserDataProvider _userDataProvider;
		public SpinnerOverlay _spinnerOverlay;
		
		public GetStoreController(PaymentServerCommunicator serverCommunicator, UserDataProvider userDataProvider, SpinnerOverlayFactory spinnerOverlayFactory)
		{
			unchecked 
			{
				this.showSpinnerOverlay = true;
				this._serverCommunicator = serverCommunicator;
				// A single overlay is taken from the factory here and reused on every start.
				this._spinnerOverlay = spinnerOverlayFactory.get_spinner();
				this._userDataProvider = userDataProvider;
			}
		}
		
		
		public override void onInitialize()
		{
			unchecked 
			{
				//noop
			}
		}
		
		
		public override void onDispose()
		{
			unchecked 
			{
				this._serverCommunicator.onGetStoreData.remove(new haxe.lang.Closure(this, "handleGetStoreResponse", 1365090516));
				this._serverCommunicator.onGetStoreError.remove(new haxe.lang.Closure(this, "handleGetStoreError", 374765461));
			}
		}
		
		
		public override void onStart()
		{
			unchecked 
			{
				GetStoreController_onStart_534__Fun rethrowFun;
				if (( GetStoreController_onStart_534__Fun.__hx_current != null ))
				{
					rethrowFun = GetStoreController_onStart_534__Fun.__hx_current;
				}
				else
				{
					rethrowFun = new GetStoreController_onStart_534__Fun();
					GetStoreController_onStart_534__Fun.__hx_current = rethrowFun;
				}
				
				haxe.lang.Function errorHandler = new GetStoreController_onStart_365__Fun(rethrowFun);
				try
				{
					{
						if (this.showSpinnerOverlay)
						{
							// _viewContext is cast to IViewContext<ContainerNode> to reach its
							// view. If that cast or get_view throws, the catch below receives the
							// exception.
							this._spinnerOverlay.addTo(((core.ui.IViewContext<Evtero.Scene.V3.ContainerNode>) (this._viewContext) ).get_view());
						}
						
						addListener(this._serverCommunicator.onGetStoreData, new haxe.lang.Closure(this, "handleGetStoreResponse", 1365090516));
						addListener(this._serverCommunicator.onGetStoreError, new haxe.lang.Closure(this, "handleGetStoreError", 374765461));
						// The listeners are attached before this request, so a reply delivered
						// during getProducts is still handled.
						this._serverCommunicator.getProducts(this._userDataProvider.userId, 1, 6);
					}
					
				}
				catch (global::System.Exception __temp_catchallException1221)
				{
					// An exception from showing the spinner, subscribing or requesting is stored
					// in Exceptions.exception, unwrapped if it is a HaxeException, and passed to
					// errorHandler.
					haxe.lang.Exceptions.exception = __temp_catchallException1221;
					object __temp_catchall1221 = __temp_catchallException1221;
					if (( __temp_catchall1221 is haxe.lang.HaxeException ))
					{
						__temp_catchall1221 = ((haxe.lang.HaxeException) (__temp_catchallException1221) ).obj;
					}
					
					object e1 = __temp_catchall1221;
					object err = e1;
					errorHandler.__hx_invoke1_o(0.0, err);
				}
				
				
			}
		}
		
		
		public override void onStop()
		{
			unchecked 
			{
				if (this.showSpinnerOverlay)
				{
					// Uses the same flag check and view lookup as onStart, so the overlay is
					// detached from the view it was added to.
					this._spinnerOverlay.removeFrom(((core.ui.IViewContext<Evtero.Scene.V3.ContainerNode>) (this._viewContext) ).get_view());
				}
				
			}
		}
		
		
		/// <summary>
		/// Same slot logic as the tracking controller. The first listener fills _singleSlot, the
		/// second turns it into a _slots array holding both, and later ones are appended. There is
		/// no duplicate check.
		/// </summary>
		private static void addListener(momo.signals.SignalBase1<object> signal, haxe.lang.Function listener)
		{
			unchecked 
			{
				if (( signal._slots == null ))
				{
					if (( signal._singleSlot == null ))
					{
						signal._singleSlot = new momo.signals.SignalSlot<object>(listener, false);
					}
					else
					{
						signal._slots = new Array<object>(new object[]{signal._singleSlot});
						signal._singleSlot = null;
					}
					
				}
				
				if (( signal._slots != null ))
				{
					signal._slots.push(new momo.signals.SignalSlot<object>(listener, false));
				}
				
			}
		}
		
		
		public virtual void handleGetStoreResponse(StoreDTO data)
		{
			unchecked 
			{
				object e = default(object);
				{
					// On success the message is only the fixed tag and a success text.
					e = ("[" + "TalleNo") + "] "+"GET STORE: SUCCESS"+((((e != null)) ? (( "\nException: " + global::Std.@string(e) )) : ( "" )));
				}
				
				// The shared log is capped at 150 entries; the oldest entry is dropped once that
				// is exceeded.
				lorvinor.log.PFLog.LOGS.push(((object) (e) ));
				if ((lorvinor.log.PFLog.LOGS.length > 150))
				{
					lorvinor.log.PFLog.LOGS.shift();
				}
				
				object s = ((object) (e) );
				// Also logged through the debug logger at level 8, with the method name, class
				// path and file name.
				momo.debug.Debug._logger.__log(global::Std.@string(s), 8, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetStoreResponse", @"pf.controllers.GetStoreController", @"GetStoreController.hx"}, new int[]{1981972957}, new double[]{((double) (67) )}));
				GetStoreResult result =  new GetStoreResult(this, data, GetStoreResultType.Success);
				this.complete(result);
			}
		}
		
		
		public virtual void handleGetStoreError(lorvinor.servercommunication.commerrors.PFCommError error)
		{
			unchecked 
			{
				object e = default(object);
				// The error text combines the error type and the error data, both converted with
				// Std.string.
				object __temp_e1225 = ( ( "GET STORE ERROR(" + global::Std.@string(error.type) ) + "): " );
				{
					object __temp_e1226 = global::Std.@string(error.@data);
					e = ("[" + "TalleNo") + "] "+__temp_e1225+__temp_e1226+((((e != null)) ? (( "\nException: " + global::Std.@string(e) )) : ( "" )));
				}
				
				lorvinor.log.PFLog.LOGS.push(((object) (e) ));
				if ((lorvinor.log.PFLog.LOGS.length > 150))
				{
					lorvinor.log.PFLog.LOGS.shift();
				}
				
				object s = ((object) (e) );
				momo.debug.Debug._logger.__log(global::Std.@string(s), 4, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetStoreError", @"pf.controllers.GetStoreController", @"GetStoreController.hx"}, new int[]{1981972957}, new double[]{((double) (73) )}));
				// Error completes with a null StoreDTO, so consumers must check type before they
				// read data.
				GetStoreResult result =  new GetStoreResult(this, ((StoreDTO) (default(StoreDTO)) ), GetStoreResultType.Error);
				this.complete(result);
			}
		}
	}
}
