/*
 * Runs one goal campaign. On init it reads a persisted completion flag. If the campaign is still
 * open, it settles the campaign type and goal: a stored value wins over the session provider's,
 * and the provider's value is saved when nothing is stored. It then subscribes at most one
 * progress handler, chosen by type. Each handler compares progress with _compaignGoal and, once
 * the goal is reached, calls goalCompleted, which persists COMPAIGN_COMPLETED so later init calls
 * skip setup. The friend and hand handlers keep running totals in storage, so their progress
 * survives restarts. init must run before any handler fires, because the handlers read the goal it
 * sets.
 */
using System;
using haxe.lang;

namespace lorvinor.controllers
{
	public class GoalsCompaignController : haxe.lang.HxObject
	{
		/// <summary>
		/// Leaves every dependency null and _compaignGoal at zero; __hx_createEmpty uses it to
		/// build an instance with no arguments.
		/// </summary>
		public GoalsCompaignController(haxe.lang.EmptyObject empty)
		{
		}

		/// <summary>
		/// Field assignment lives in the static helper, so this constructor and any reflective
		/// construction share one path.
		/// </summary>
		public GoalsCompaignController(lorvinor.events.EventDispatcher eventDispatcher, lorvinor.storage.IStorage storage, lorvinor.data.providers.SessionDataProvider sessionDataProvider, lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker)
		{
			lorvinor.controllers.GoalsCompaignController.__hx_ctor_pf_controllers_GoalsCompaignController(this, eventDispatcher, storage, sessionDataProvider, analyticsTracker);
		}

		public static void __hx_ctor_pf_controllers_GoalsCompaignController(lorvinor.controllers.GoalsCompaignController instance, lorvinor.events.EventDispatcher eventDispatcher, lorvinor.storage.IStorage storage, lorvinor.data.providers.SessionDataProvider sessionDataProvider, lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker)
		{
			instance._eventDispatcher = eventDispatcher;
			instance._storage = storage;
			instance._sessionDataProvider = sessionDataProvider;
			instance._analyticsTracker = analyticsTracker;
		}

		public static object __hx_createEmpty()
		{
			return new lorvinor.controllers.GoalsCompaignController(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// The array is positional: dispatcher, storage, session provider, analytics tracker, in
		/// that order; an element of the wrong type makes its cast throw.
		/// </summary>
		public static object __hx_create(Array arr)
		{
			return new lorvinor.controllers.GoalsCompaignController(((lorvinor.events.EventDispatcher) (arr[0]) ), ((lorvinor.storage.IStorage) (arr[1]) ), ((lorvinor.data.providers.SessionDataProvider) (arr[2]) ), ((lorvinor.controllers.analytics.IAnalyticsTracker) (arr[3]) ));
		}

		public lorvinor.events.EventDispatcher _eventDispatcher;

		public lorvinor.storage.IStorage _storage;

		public lorvinor.data.providers.SessionDataProvider _sessionDataProvider;

		/// <summary>
		/// Goal threshold, zero until init sets it; depending on the type it is compared with a
		/// friend total, a hand total, FTUE progress or a level.
		/// </summary>
		public int _compaignGoal;

		public lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;

		public virtual void init()
		{
			// A true stored flag skips all subscription, so a finished campaign never listens
			// again.
			bool compaignCompleted = global::haxe.lang.Runtime.toBool(this._storage.get("COMPAIGN_COMPLETED", default(global::haxe.lang.Null<bool>)));
			if (!(compaignCompleted))
			{
				// The provider's type is only the fallback; -1 is neither persisted below nor
				// matched by the switch, so it leaves the controller idle.
				int compaignType = this._sessionDataProvider.getCompaignType();
				// The stored value is turned into a string, which is why the check below rejects
				// the literal "null" as well as null and "".
				string s = global::haxe.lang.Runtime.toString(this._storage.get("COMPAIGN_TYPE", default(global::haxe.lang.Null<bool>)));
				// Any non-empty stored value overrides the provider: stored "3" with provider type
				// 1 gives type 3 and the FTUE listener.
				if ((!(object.Equals(((object) (s) ), ((object) ((string) (null)) ))) && !(object.Equals(((object) (s) ), ((object) (((string) ("null")) )) ))) && !(object.Equals(((object) (s) ), ((object) (((string) ("")) )) )))
				{
					try
					{
						// If parsing throws, compaignType keeps the provider's value and the catch
						// below only logs.
						compaignType = global::Std.parseInt(((string) (s) )).@value;
					}
					catch (Exception exception)
					{
						haxe.lang.Exceptions.exception = exception;
						// At this point compaignType still holds the provider's value, so that is
						// what the message reports, not the bad stored text.
						string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("Wrong stored compaign type ", global::haxe.lang.Runtime.toString(compaignType)));
						lorvinor.log.PFLog.LOGS.push(message);
						// LOGS is capped at 150 entries: after each push the oldest entry is
						// dropped once the length passes 150.
						if (( lorvinor.log.PFLog.LOGS.length > 150 ))
						{
							lorvinor.log.PFLog.LOGS.shift();
						}

						// The same message also goes to the debug logger at level 2, with the
						// method, class and file name attached.
						momo.debug.Debug._logger.__log(global::Std.@string(message), 2, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"init", "pf.controllers.GoalsCompaignController", "GoalsCompaignController.hx"}, new int[]{1981972957}, new double[]{((double) (43) )}));
					}
				}
				else if (( compaignType != -1 ))
				{
					// The provider's type is pinned on first use: with provider 2 and empty
					// storage, "2" is saved, and later sessions keep type 2 even if the provider
					// changes.
					this._storage.save("COMPAIGN_TYPE", global::haxe.lang.Runtime.toString(compaignType), default(global::haxe.lang.Null<bool>));
				}

				// Types outside 1–4 register no handler, but the goal is still resolved and logged
				// below.
				switch (( compaignType ))
				{
					case 1:
					{
						this._eventDispatcher.addListener("FRIENDS_INVITE_OCCURED", new global::haxe.lang.Closure(this, "onFriendsInvite", 1343550303));
						break;
					}
				
					case 2:
					{
						this._eventDispatcher.addListener("NEW_HAND_OCCURED", new global::haxe.lang.Closure(this, "onNewHand", 1283428496));
						break;
					}
				
					case 3:
					{
						this._eventDispatcher.addListener("FTUE_PROGRESS_CHANGED", new global::haxe.lang.Closure(this, "onFtueProgress", 1008832682));
						break;
					}
				
					case 4:
					{
						this._eventDispatcher.addListener("NEW_LEVEL_OCCURED", new global::haxe.lang.Closure(this, "onNewLevel", 1935945027));
						break;
					}
				
				}

				// The goal follows the same precedence as the type: the stored value wins, and the
				// provider's value is saved only when it is not -1.
				this._compaignGoal = this._sessionDataProvider.getCompaignGoal();
				string s1 = global::haxe.lang.Runtime.toString(this._storage.get("COMPAIGN_GOAL", default(global::haxe.lang.Null<bool>)));
				if ((!(object.Equals(((object) (s1) ), ((object) ((string) (null)) ))) && !(object.Equals(((object) (s1) ), ((object) (((string) ("null")) )) ))) && !(object.Equals(((object) (s1) ), ((object) (((string) ("")) )) )))
				{
					try
					{
						this._compaignGoal = global::Std.parseInt(((string) (s1) )).@value;
					}
					catch (Exception exception1)
					{
						haxe.lang.Exceptions.exception = exception1;
						// Unlike the type branch, this message carries the raw stored string that
						// failed to parse.
						string message1 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("Wrong stored compaign goal ", s1));
						lorvinor.log.PFLog.LOGS.push(message1);
						if (( lorvinor.log.PFLog.LOGS.length > 150 ))
						{
							lorvinor.log.PFLog.LOGS.shift();
						}

						momo.debug.Debug._logger.__log(global::Std.@string(message1), 2, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"init", "pf.controllers.GoalsCompaignController", "GoalsCompaignController.hx"}, new int[]{1981972957}, new double[]{((double) (60) )}));
					}

				}
				else if (( this._compaignGoal != -1 ))
				{
					this._storage.save("COMPAIGN_GOAL", global::haxe.lang.Runtime.toString(this._compaignGoal), default(global::haxe.lang.Null<bool>));
				}

				// The resolved pair is written only to LOGS, not to the debug logger.
				string message2 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("GoalCompaignController type = ", global::haxe.lang.Runtime.toString(compaignType)), "; goal = "), global::haxe.lang.Runtime.toString(this._compaignGoal)));
				lorvinor.log.PFLog.LOGS.push(message2);
				if (( lorvinor.log.PFLog.LOGS.length > 150 ))
				{
					lorvinor.log.PFLog.LOGS.shift();
				}
			}
			else
			{
				// Reached only when COMPAIGN_COMPLETED was already true; no handler is added.
				string message3 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "Goal completed");
				lorvinor.log.PFLog.LOGS.push(message3);
				if (( lorvinor.log.PFLog.LOGS.length > 150 ))
				{
					lorvinor.log.PFLog.LOGS.shift();
				}
			}
		}

		/// <summary>
		/// Adds the reported invite count to the stored total GOAL_FRIENDS. Stored 3 plus 2 invited
		/// with a goal of 5 gives 5 ≥ 5, which completes with the event "invite5".
		/// </summary>
		public virtual void onFriendsInvite(int invitedFriendsCount)
		{
			string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("GoalCompaignController onFriendsInvite ", global::haxe.lang.Runtime.toString(invitedFriendsCount)), "}"));
			lorvinor.log.PFLog.LOGS.push(message);
			if (( lorvinor.log.PFLog.LOGS.length > 150 ))
			{
				lorvinor.log.PFLog.LOGS.shift();
			}

			// Starts at 0 when no usable total is stored, so the first event counts from zero.
			int friendsCount = default(int);
			string s = global::haxe.lang.Runtime.toString(this._storage.get("GOAL_FRIENDS", default(global::haxe.lang.Null<bool>)));
			if ((!(object.Equals(((object) (s) ), ((object) ((string) (null)) ))) && !(object.Equals(((object) (s) ), ((object) (((string) ("null")) )) ))) && !(object.Equals(((object) (s) ), ((object) (((string) ("")) )) )))
			{
				friendsCount = global::Std.parseInt(((string) (s) )).@value;
			}

			friendsCount = friendsCount + invitedFriendsCount;
			// If _compaignGoal is 0 (init not run, or a zero goal), the first event always
			// completes.
			if (( friendsCount >= this._compaignGoal ))
			{
				this.goalCompleted(global::haxe.lang.Runtime.concat("invite", global::haxe.lang.Runtime.toString(this._compaignGoal)));
				this._eventDispatcher.removeListener("FRIENDS_INVITE_OCCURED", new global::haxe.lang.Closure(this, "onFriendsInvite", 1343550303));
			}

			// The total is saved after the check, so it is kept even on completion, overshoot
			// included.
			this._storage.save("GOAL_FRIENDS", global::haxe.lang.Runtime.toString(friendsCount), default(global::haxe.lang.Null<bool>));
		}

		/// <summary>
		/// eventData is ignored; each event adds exactly one to the GOAL_HAND total.
		/// </summary>
		public virtual void onNewHand(object eventData)
		{
			string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "GoalCompaignController new hand");
			lorvinor.log.PFLog.LOGS.push(message);
			if (( lorvinor.log.PFLog.LOGS.length > 150 ))
			{
				lorvinor.log.PFLog.LOGS.shift();
			}

			int friendsCount = default(int);
			string s = global::haxe.lang.Runtime.toString(this._storage.get("GOAL_HAND", default(global::haxe.lang.Null<bool>)));
			if ((!(object.Equals(((object) (s) ), ((object) ((string) (null)) ))) && !(object.Equals(((object) (s) ), ((object) (((string) ("null")) )) ))) && !(object.Equals(((object) (s) ), ((object) (((string) ("")) )) )))
			{
				friendsCount = global::Std.parseInt(((string) (s) )).@value;
			}

			friendsCount = friendsCount + 1;
			if (( friendsCount >= this._compaignGoal ))
			{
				// With a goal of 10 the tenth hand reports "play10hands".
				this.goalCompleted(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("play", global::haxe.lang.Runtime.toString(this._compaignGoal)), "hands"));
				this._eventDispatcher.removeListener("NEW_HAND_OCCURED", new global::haxe.lang.Closure(this, "onNewHand", 1283428496));
			}

			this._storage.save("GOAL_HAND", global::haxe.lang.Runtime.toString(friendsCount), default(global::haxe.lang.Null<bool>));
		}

		/// <summary>
		/// No stored counter: the incoming progress is compared directly. With a goal of 3,
		/// progress 2.5 does nothing and 3.0 reports "finishedftuestep3".
		/// </summary>
		public virtual void onFtueProgress(double ftueProgress)
		{
			string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("GoalCompaignController ftue progress ", global::haxe.lang.Runtime.toString(ftueProgress)));
			lorvinor.log.PFLog.LOGS.push(message);
			if (( lorvinor.log.PFLog.LOGS.length > 150 ))
			{
				lorvinor.log.PFLog.LOGS.shift();
			}

			if (( ftueProgress >= this._compaignGoal ))
			{
				this.goalCompleted(global::haxe.lang.Runtime.concat("finishedftuestep", global::haxe.lang.Runtime.toString(this._compaignGoal)));
				this._eventDispatcher.removeListener("FTUE_PROGRESS_CHANGED", new global::haxe.lang.Closure(this, "onFtueProgress", 1008832682));
			}

		}

		/// <summary>
		/// Compares the new level itself with the goal; with goal 5, reaching level 5 or higher
		/// reports "level5reached".
		/// </summary>
		public virtual void onNewLevel(int newLevel)
		{
			string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("GoalCompaignController onNewLevel ", global::haxe.lang.Runtime.toString(newLevel)));
			lorvinor.log.PFLog.LOGS.push(message);
			if (( lorvinor.log.PFLog.LOGS.length > 150 ))
			{
				lorvinor.log.PFLog.LOGS.shift();
			}

			if (( newLevel >= this._compaignGoal ))
			{
				this.goalCompleted(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("level", global::haxe.lang.Runtime.toString(this._compaignGoal)), "reached"));
				this._eventDispatcher.removeListener("NEW_LEVEL_OCCURED", new global::haxe.lang.Closure(this, "onNewLevel", 1935945027));
			}

		}

		/// <summary>
		/// Persists the completion flag before tracking, so the next init takes the completed
		/// branch. It removes no listener itself; each caller does that after calling it.
		/// </summary>
		public virtual void goalCompleted(string goalEvent)
		{
			string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("GoalCompaignController goalCompleted ", goalEvent));
			lorvinor.log.PFLog.LOGS.push(message);
			if (( lorvinor.log.PFLog.LOGS.length > 150 ))
			{
				lorvinor.log.PFLog.LOGS.shift();
			}

			this._storage.save("COMPAIGN_COMPLETED", true, default(global::haxe.lang.Null<bool>));
			this._analyticsTracker.trackKeyPerformanceEvent(goalEvent, default(global::haxe.lang.Null<int>));
		}

		/// <summary>
		/// Numeric reflective set; only _compaignGoal is handled here, and the int cast truncates,
		/// so 4.9 becomes 4.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 1203573936:
				{
					this._compaignGoal = ((int) (value) );
					return value;
				}
			
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
			
			}
		}

		/// <summary>
		/// Sets a field by its hash; the five data fields are handled and unknown hashes go to the
		/// base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 937962609:
				{
					this._analyticsTracker = ((lorvinor.controllers.analytics.IAnalyticsTracker) (value) );
					return value;
				}
			
				case 1203573936:
				{
					this._compaignGoal = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
			
				case 673472754:
				{
					this._sessionDataProvider = ((lorvinor.data.providers.SessionDataProvider) (value) );
					return value;
				}
			
				case 2120300732:
				{
					this._storage = ((lorvinor.storage.IStorage) (value) );
					return value;
				}
			
				case 1756806370:
				{
					this._eventDispatcher = ((lorvinor.events.EventDispatcher) (value) );
					return value;
				}
			
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			
			}
		}

		/// <summary>
		/// Methods come back as closures bound to this instance, data fields as their current
		/// values.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1999617528:
				{
					return new global::haxe.lang.Closure(this, "goalCompleted", 1999617528);
				}
			
				case 1935945027:
				{
					return new global::haxe.lang.Closure(this, "onNewLevel", 1935945027);
				}
			
				case 1008832682:
				{
					return new global::haxe.lang.Closure(this, "onFtueProgress", 1008832682);
				}
			
				case 1283428496:
				{
					return new global::haxe.lang.Closure(this, "onNewHand", 1283428496);
				}
			
				case 1343550303:
				{
					return new global::haxe.lang.Closure(this, "onFriendsInvite", 1343550303);
				}
			
				case 1169898256:
				{
					return new global::haxe.lang.Closure(this, "init", 1169898256);
				}
			
				case 937962609:
				{
					return this._analyticsTracker;
				}
			
				case 1203573936:
				{
					return this._compaignGoal;
				}
			
				case 673472754:
				{
					return this._sessionDataProvider;
				}
			
				case 2120300732:
				{
					return this._storage;
				}
			
				case 1756806370:
				{
					return this._eventDispatcher;
				}
			
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			
			}
		}

		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 1203573936:
				{
					return ((double) (this._compaignGoal) );
				}
			
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
			
			}
		}

		/// <summary>
		/// Converts the first dynamic argument to each method's parameter type; every handled
		/// method is void, so null is returned.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, Array dynargs)
		{
			switch (hash)
			{
				case 1999617528:
				{
					this.goalCompleted(global::haxe.lang.Runtime.toString(dynargs[0]));
					break;
				}
			
				case 1935945027:
				{
					this.onNewLevel(global::haxe.lang.Runtime.toInt(dynargs[0]));
					break;
				}
			
				case 1008832682:
				{
					this.onFtueProgress(global::haxe.lang.Runtime.toDouble(dynargs[0]));
					break;
				}
			
				case 1283428496:
				{
					this.onNewHand(dynargs[0]);
					break;
				}
			
				case 1343550303:
				{
					this.onFriendsInvite(global::haxe.lang.Runtime.toInt(dynargs[0]));
					break;
				}
			
				case 1169898256:
				{
					this.init();
					break;
				}
			
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
			
			}

			return null;
		}

		/// <summary>
		/// Lists the five data fields before the base class adds its own; methods are not listed.
		/// </summary>
		public override void __hx_getFields(Array<object> baseArr)
		{
			baseArr.push("_analyticsTracker");
			baseArr.push("_compaignGoal");
			baseArr.push("_sessionDataProvider");
			baseArr.push("_storage");
			baseArr.push("_eventDispatcher");
			base.__hx_getFields(baseArr);
		}

	}
}
