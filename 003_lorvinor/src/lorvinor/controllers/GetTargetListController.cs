/*
 * Fetches the target competitor list and asks again while the user's league points in the reply
 * still equal the points the caller supplied. Callers set the version, current points and isFtue
 * flag before starting. onStart subscribes the two reply handlers, resets the request counter and
 * sends the first request. A reply with different points completes with that list. Otherwise the
 * request is resent with the reply's version until three requests have been made, and then the
 * controller completes with null, as it also does on any error.
 */
using haxe.lang;
using System;
using sydenor.common.controllers.infra;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.logic;
using lorvinor.servercommunication;
using lorvinor.servercommunication.commerrors;

namespace lorvinor.controllers
{
	public class GetTargetListController : ControllerWithResultBase1<TargetCompetitorsDTO>
	{
		public GameTableServerCommunicator _serverCommunicator;
		public UserDataProvider _userDataProvider;
		/// <summary>
		/// Counts the requests sent in the current run. sendRequest increments it and onStart
		/// resets it to 0.
		/// </summary>
		public int _requestCounter;
		/// <summary>
		/// Sent with each request. It starts at 0, can be set through setVersion, and is replaced
		/// by the reply's version on each retry.
		/// </summary>
		public double _version;
		/// <summary>
		/// Compared with the points from each reply using exact double equality. It stays 0 unless
		/// setCurrentUserPoints is called.
		/// </summary>
		public double _userPoints;
		public bool _isFtue;
		
		public GetTargetListController(GameTableServerCommunicator serverCommunicator, UserDataProvider userDataProvider)
		{
			unchecked 
			{
				this._isFtue = false;
				this._userPoints = ((double) (0) );
				this._version = ((double) (0) );
				this._requestCounter = 0;
				this._serverCommunicator = serverCommunicator;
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
				//noop
			}
		}
		
		
		public virtual void setVersion(double version)
		{
			unchecked 
			{
				this._version = version;
			}
		}
		
		
		public virtual void setCurrentUserPoints(double leaguePts)
		{
			unchecked 
			{
				this._userPoints = leaguePts;
			}
		}
		
		
		public virtual void setIsFtue(bool isFtue)
		{
			unchecked 
			{
				this._isFtue = isFtue;
			}
		}
		
		
		public override void onStart()
		{
			unchecked 
			{
				GetTargetListController_onStart_534__Fun rethrowFun;
				if (( GetTargetListController_onStart_534__Fun.__hx_current != null ))
				{
					rethrowFun = GetTargetListController_onStart_534__Fun.__hx_current;
				}
				else
				{
					rethrowFun = new GetTargetListController_onStart_534__Fun();
					GetTargetListController_onStart_534__Fun.__hx_current = rethrowFun;
				}
				
				haxe.lang.Function errorHandler = new GetTargetListController_onStart_365__Fun(rethrowFun);
				try
				{
					{
						addListener(this._serverCommunicator.onGetTargetListData, new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
						addListener(this._serverCommunicator.onGetTargetListError, new haxe.lang.Closure(this, "onResponseError", 757186792));
						// Reset before the first send, so a restarted controller again gets its
						// full three requests.
						this._requestCounter = 0;
						this.sendRequest();
					}
					
				}
				catch (global::System.Exception __temp_catchallException1227)
				{
					// An exception from subscribing or sending is recorded, unwrapped if it is a
					// HaxeException, and passed to errorHandler.
					haxe.lang.Exceptions.exception = __temp_catchallException1227;
					object __temp_catchall1227 = __temp_catchallException1227;
					if (( __temp_catchall1227 is haxe.lang.HaxeException ))
					{
						__temp_catchall1227 = ((haxe.lang.HaxeException) (__temp_catchallException1227) ).obj;
					}
					
					object e1 = __temp_catchall1227;
					object err = e1;
					errorHandler.__hx_invoke1_o(0.0, err);
				}
				
				
			}
		}
		
		
		public override void onStop()
		{
			unchecked 
			{
				this._serverCommunicator.onGetTargetListData.remove(new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
				this._serverCommunicator.onGetTargetListError.remove(new haxe.lang.Closure(this, "onResponseError", 757186792));
			}
		}
		
		
		private static void addListener(momo.signals.SignalBase1<object> signal, haxe.lang.Function listener)
		{
			unchecked 
			{
				// First listener goes to _singleSlot, the second moves both into _slots, and later
				// ones are appended. There is no duplicate check.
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
		
		
		public virtual void sendRequest()
		{
			unchecked 
			{
				this._requestCounter++;
				this._serverCommunicator.getTargetList(this._userDataProvider.userId, this._version, this._isFtue);
			}
		}
		
		
		public virtual void onResponseSuccess(TargetCompetitorsDTO targetList)
		{
			unchecked 
			{
				// The user's league points are looked up in the reply's competitor list by user
				// id.
				double leaguePts = lorvinor.logic.LeagueHelper.getUserPoints(targetList.competitors, this._userDataProvider.userId);
				// Example with equal points every time: the first request sets the counter to 1
				// and is resent (2), then resent again (3). On the third equal reply 3 < 3 fails,
				// so the run completes with null.
				if (( leaguePts != this._userPoints ))
				{
					this.complete(targetList);
				}
				else if ((this._requestCounter < 3))
				{
					// The next request carries the version from this reply rather than the
					// caller's value.
					this._version = targetList.version;
					this.sendRequest();
				}
				else
				{
					this.complete(((TargetCompetitorsDTO) (default(TargetCompetitorsDTO)) ));
				}
				
				
			}
		}
		
		
		public virtual void onResponseError(PFCommError error)
		{
			unchecked 
			{
				// Errors are not retried: any error ends the run with a null list, the same result
				// as running out of retries.
				this.complete(((TargetCompetitorsDTO) (default(TargetCompetitorsDTO)) ));
			}
		}
	}
}
