/*
 * Sends launch tracking data to the server and turns the reply into a GetPostTrackingDataResult.
 * onStart subscribes onTrackingSuccess and onTrackingError to the communicator's two
 * launch-tracking signals, then calls postTrackingData. That method reads the tracker, campaign,
 * click and device values from the app data provider and posts them. A success reply stores the
 * returned DTO in the session provider and completes with success true. An error reply logs the
 * failure and completes with success false and the error. onStop detaches both handlers.
 */
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.servercommunication;
using sydenor.common.controllers.infra;
using sm.shared;

namespace lorvinor.controllers
{
	/// <summary>
	/// Sends analytics and tracking for client launch
	/// </summary>
	public class GetPostTrackingDataController : ControllerWithResultBase1<GetPostTrackingDataResult>
	{
		public AppDataProvider _appDataProvider;
		
		public SessionDataProvider _sessionDataProvider;
		
		public ServiceCommunicator _serviceCommunicator;
		
		public GetPostTrackingDataController(UIFactory uiFactory, ServiceCommunicator serviceCommunicator, AppDataProvider appDataProvider, SessionDataProvider sessionDataProvider)
		{
			unchecked 
			{
				this._appDataProvider = appDataProvider;
				this._serviceCommunicator = serviceCommunicator;
				this._sessionDataProvider = sessionDataProvider;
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
				//noop
			}
		}
		
		
		public override void onStart()
		{
			unchecked 
			{
				// One function instance is created lazily, cached in a static field and reused by
				// later starts. A new errorHandler wrapping it is built on every call.
				GetPostTrackingDataController_onStart_534__Fun rethrowFun;
				if (( GetPostTrackingDataController_onStart_534__Fun.__hx_current != null ))
				{
					rethrowFun = GetPostTrackingDataController_onStart_534__Fun.__hx_current;
				}
				else
				{
					rethrowFun = new GetPostTrackingDataController_onStart_534__Fun();
					GetPostTrackingDataController_onStart_534__Fun.__hx_current = rethrowFun;
				}
				
				haxe.lang.Function errorHandler = new GetPostTrackingDataController_onStart_365__Fun(rethrowFun);
				try
				{
					{
						// The listeners are attached before the post, so a reply raised during
						// postClientTrackOnLaunch still finds its handler.
						addListener(this._serviceCommunicator.onPostClientTrackOnLaunchSuccess, new haxe.lang.Closure(this, "onTrackingSuccess", 893947117));
						addListener(this._serviceCommunicator.onPostClientTrackOnLaunchError, new haxe.lang.Closure(this, "onTrackingError", 1324954738));
						this.postTrackingData();
					}
					
				}
				catch (global::System.Exception __temp_catchallException1219)
				{
					// An exception from subscribing or posting ends up here. It is recorded in
					// Exceptions.exception, unwrapped to its payload if it is a HaxeException, and
					// then handed to errorHandler.
					haxe.lang.Exceptions.exception = __temp_catchallException1219;
					object __temp_catchall1219 = __temp_catchallException1219;
					if (( __temp_catchall1219 is haxe.lang.HaxeException ))
					{
						__temp_catchall1219 = ((haxe.lang.HaxeException) (__temp_catchallException1219) ).obj;
					}
					
					object e1 = __temp_catchall1219;
					object err = e1;
					errorHandler.__hx_invoke1_o(0.0, err);
				}
				
				
			}
		}
		
		
		public override void onStop()
		{
			unchecked 
			{
				this._serviceCommunicator.onPostClientTrackOnLaunchSuccess.remove(new haxe.lang.Closure(this, "onTrackingSuccess", 893947117));
				this._serviceCommunicator.onPostClientTrackOnLaunchError.remove(new haxe.lang.Closure(this, "onTrackingError", 1324954738));
			}
		}
		
		
		/// <summary>
		/// Adds a slot directly to the signal's storage. The first listener becomes _singleSlot. A
		/// second one moves that slot into a new _slots array, and because _slots is then non-null
		/// it is pushed after it. Later listeners are simply pushed. There is no duplicate check,
		/// so adding the same listener twice gives two slots.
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
		
		
		/// <summary>
		/// Posts the tracker, campaign, click and device information
		/// upon loading the app.
		/// </summary>
		public virtual void postTrackingData()
		{
			unchecked 
			{
				string trackerDeviceId = this._appDataProvider.getTrackerDeviceId();
				string trackerId = this._appDataProvider.getTrackerId();
				string trackerCampaignId = this._appDataProvider.getTrackerCampaignId();
				string clickId = this._appDataProvider.getClickId();
				string deviceId = this._appDataProvider.getDeviceId();
				string deviceType = this._appDataProvider.getDeviceType();
				string appModification = this._appDataProvider.getAppModification();
				string fbclid = this._appDataProvider.getClickId();
				// The arguments go in the communicator's parameter order, with trackerId before
				// trackerDeviceId. This is not the order in which they were read.
				this._serviceCommunicator.postClientTrackOnLaunch(trackerId, trackerDeviceId, trackerCampaignId, clickId, deviceId, deviceType, appModification, fbclid);
			}
		}
		
		
		/// <summary>
		/// Stores the tracking result returned for this device
		/// and completes the controller with a successful result.
		/// </summary>
		public virtual void onTrackingSuccess(PostClientTrackingResultDTO dto)
		{
			unchecked 
			{
				// The DTO is stored before complete is called, so code that reacts to the result
				// can already read it from the session provider.
				this._sessionDataProvider.setTrackingResult(dto);
				GetPostTrackingDataResult result =  new GetPostTrackingDataResult(this, true, default(lorvinor.servercommunication.commerrors.PFCommError));
				this.complete(result);
			}
		}
		
		
		public virtual void onTrackingError(lorvinor.servercommunication.commerrors.PFCommError error)
		{
			unchecked 
			{
				object e = default(object);
				// The message is built from the fixed tag prefix, the error type and the error
				// data, each converted with Std.string.
				object __temp_e1222 = ( ( "Post tracking info failed: " + global::Std.@string(error.type) ) + " " );
				{
					object __temp_e1223 = global::Std.@string(error.@data);
					e = ("[" + "TalleNo") + "] "+__temp_e1222+__temp_e1223+((((e != null)) ? (( "\nException: " + global::Std.@string(e) )) : ( "" )));
				}
				
				// PFLog.LOGS is kept bounded. When a push makes the length exceed 150, the oldest
				// entry is shifted out, so after the 151st message the length is back to 150.
				lorvinor.log.PFLog.LOGS.push(((object) (e) ));
				if ((lorvinor.log.PFLog.LOGS.length > 150))
				{
					lorvinor.log.PFLog.LOGS.shift();
				}
				
				object s = ((object) (e) );
				// The same text also goes to the debug logger at level 4, with a record holding
				// the method name, the class path and the file name.
				momo.debug.Debug._logger.__log(global::Std.@string(s), 4, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"onTrackingError", @"pf.controllers.GetPostTrackingDataController", @"GetPostTrackingDataController.hx"}, new int[]{1981972957}, new double[]{((double) (78) )}));
				// Failure completes the controller too, with success false and the error attached,
				// so a caller waiting on the result is answered in both cases.
				GetPostTrackingDataResult result =  new GetPostTrackingDataResult(this, false, error);
				this.complete(result);
			}
		}
	}
}
