/*
 * Tracks one queued action choice (an id and an amount) and decides, whenever a new set of offered
 * actions arrives, whether that queued choice can be turned into an automatic action.
 * setAvailableUserActions stores the offer, may remap a queued id 1 onto 2 or 3, and then either
 * clears the queue or runs processPendingAction. setPendingAction queues a choice and runs the
 * same check at once only when the last offer did not change the round status.
 * processPendingAction passes the offered Actions to checkForAutoAction, which writes its choice
 * into autoActionId and autoActionAmount. A separate group of fields records whatever
 * setFakeAction is given, and the __hx_ methods expose fields and methods to dynamic access by
 * field-name hash.
 */
namespace lorvinor.logic {
	public class PokerActionsHelper : haxe.lang.HxObject {
		/// <summary>
		/// Skips __hx_ctor_pf_logic_PokerActionsHelper, so the fields keep their CLR defaults
		/// (zero, false, null); these happen to match the values the full constructor assigns.
		/// </summary>
		public PokerActionsHelper(haxe.lang.EmptyObject empty) {
		}
		public PokerActionsHelper() {
			unchecked {
				#line 15 "lorvinor/logic/PokerActionsHelper.hx"
				global::lorvinor.logic.PokerActionsHelper.__hx_ctor_pf_logic_PokerActionsHelper(this);
			}
		}
		
		/// <summary>
		/// Zeroes the queued, auto and last-made fields and clears both flags; _optionalActions is
		/// left null, so setAvailableUserActions must run before processPendingAction is used with
		/// a positive queued id.
		/// </summary>
		public static void __hx_ctor_pf_logic_PokerActionsHelper(global::lorvinor.logic.PokerActionsHelper __temp_me351) {
			unchecked {
				#line 16 "lorvinor/logic/PokerActionsHelper.hx"
				__temp_me351.lastMadeActionAmount = 0.0;
				#line 15 "lorvinor/logic/PokerActionsHelper.hx"
				__temp_me351.lastMadeActionId = 0;
				#line 14 "lorvinor/logic/PokerActionsHelper.hx"
				__temp_me351.fakeActionPlayed = false;
				#line 13 "lorvinor/logic/PokerActionsHelper.hx"
				__temp_me351.autoActionAmount = 0.0;
				#line 12 "lorvinor/logic/PokerActionsHelper.hx"
				__temp_me351.autoActionId = 0;
				#line 11 "lorvinor/logic/PokerActionsHelper.hx"
				__temp_me351.pendingActionAmount = 0.0;
				#line 10 "lorvinor/logic/PokerActionsHelper.hx"
				__temp_me351.pendingActionId = 0;
				#line 9 "lorvinor/logic/PokerActionsHelper.hx"
				__temp_me351._isAutoActionPossible = false;
			}
		}
		
		public static object __hx_createEmpty() {
			unchecked {
				#line 15 "lorvinor/logic/PokerActionsHelper.hx"
				return new global::lorvinor.logic.PokerActionsHelper(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		/// <summary>
		/// arr is ignored because the parameterless constructor takes no arguments.
		/// </summary>
		public static object __hx_create(global::Array arr) {
			unchecked {
				#line 15 "lorvinor/logic/PokerActionsHelper.hx"
				return new global::lorvinor.logic.PokerActionsHelper();
			}
		}
		
		
		/// <summary>
		/// The latest offer from setAvailableUserActions; processPendingAction reads its Actions,
		/// DelayedActions, CurrentCallAmount and MaximumRaise.
		/// </summary>
		public global::lorvinor.data.dto.OptionalActionsDTO _optionalActions;
		
		/// <summary>
		/// Holds the negation of the last roundStatusChanged flag; setPendingAction evaluates a new
		/// choice immediately only while this is true, and it starts false, so nothing is evaluated
		/// before the first offer.
		/// </summary>
		public bool _isAutoActionPossible;
		
		/// <summary>
		/// 0 means nothing is queued; processPendingAction does nothing for ids of 0 or below.
		/// </summary>
		public int pendingActionId;
		
		public double pendingActionAmount;
		
		/// <summary>
		/// Result of the last checkForAutoAction call: the id to play, or 0 when the queued id
		/// matched nothing offered.
		/// </summary>
		public int autoActionId;
		
		/// <summary>
		/// Stays 0 unless checkForAutoAction picks id 2 (paired with callAmount) or id 5 (paired
		/// with maxRaiseAmount).
		/// </summary>
		public double autoActionAmount;
		
		/// <summary>
		/// Set only by setFakeAction and cleared only by resetFakeAction; no logic in this class
		/// branches on it.
		/// </summary>
		public bool fakeActionPlayed;
		
		public int lastMadeActionId;
		
		public double lastMadeActionAmount;
		
		/// <summary>
		/// optionalActions together with its DelayedActions and Actions is dereferenced without
		/// null checks, so callers must supply all three.
		/// </summary>
		public virtual void setAvailableUserActions(global::lorvinor.data.dto.OptionalActionsDTO optionalActions, bool roundStatusChanged) {
			#line 26 "lorvinor/logic/PokerActionsHelper.hx"
			this._optionalActions = optionalActions;
			#line 28 "lorvinor/logic/PokerActionsHelper.hx"
			// A round-status change blocks setPendingAction from evaluating choices until an offer
			// arrives with roundStatusChanged false.
			this._isAutoActionPossible = ! (roundStatusChanged);
			#line 30 "lorvinor/logic/PokerActionsHelper.hx"
			// A queued 1 that is not itself a delayed action is swapped for delayed 2, failing
			// that delayed 3; if neither is offered it stays 1. Example: DelayedActions [3] turns
			// queued 1 into 3. The swap happens even when the queue is about to be reset below.
			if ((this.pendingActionId == 1)) {
				#line 33 "lorvinor/logic/PokerActionsHelper.hx"
				if ((optionalActions.DelayedActions.indexOf(this.pendingActionId, default(global::haxe.lang.Null<int>)) < 0)) {
					#line 35 "lorvinor/logic/PokerActionsHelper.hx"
					if ((optionalActions.DelayedActions.indexOf(2, default(global::haxe.lang.Null<int>)) >= 0)) {
						#line 36 "lorvinor/logic/PokerActionsHelper.hx"
						this.pendingActionId = 2;
					}
					else {
						#line 37 "lorvinor/logic/PokerActionsHelper.hx"
						if ((optionalActions.DelayedActions.indexOf(3, default(global::haxe.lang.Null<int>)) >= 0)) {
							#line 38 "lorvinor/logic/PokerActionsHelper.hx"
							this.pendingActionId = 3;
						}
					}
				}
			}
			
			#line 43 "lorvinor/logic/PokerActionsHelper.hx"
			// The queue is kept if its id is still a delayed action or if any immediate action is
			// offered, even one that does not match it. Example: queued 6, DelayedActions [] and
			// Actions [1] counts as available, then checkForAutoAction finds no 5 and leaves
			// queued 6 in place.
			bool pendingActionAvailable = ((optionalActions.DelayedActions.indexOf(this.pendingActionId, default(global::haxe.lang.Null<int>)) >= 0) || (optionalActions.Actions.length > 0));;
			
			#line 45 "lorvinor/logic/PokerActionsHelper.hx"
			// A round-status change clears the queue whatever was offered.
			bool shouldResetPendingAction = (! (pendingActionAvailable) || roundStatusChanged);;
			
			#line 46 "lorvinor/logic/PokerActionsHelper.hx"
			if (shouldResetPendingAction) {
				#line 47 "lorvinor/logic/PokerActionsHelper.hx"
				this.resetPendingAction();
			}
			else {
				#line 49 "lorvinor/logic/PokerActionsHelper.hx"
				// The bool result is not used here; the outcome remains readable in autoActionId
				// and autoActionAmount.
				this.processPendingAction();
			}
		}
		
		
		/// <summary>
		/// Replaces any earlier queued choice; while _isAutoActionPossible is false the choice just
		/// waits for the next setAvailableUserActions call.
		/// </summary>
		public virtual void setPendingAction(int actionId, double amount) {
			#line 53 "lorvinor/logic/PokerActionsHelper.hx"
			this.pendingActionId = actionId;
			#line 54 "lorvinor/logic/PokerActionsHelper.hx"
			this.pendingActionAmount = amount;
			#line 56 "lorvinor/logic/PokerActionsHelper.hx"
			if (this._isAutoActionPossible) {
				#line 57 "lorvinor/logic/PokerActionsHelper.hx"
				this.processPendingAction();
			}
		}
		
		
		/// <summary>
		/// Returns true only when checkForAutoAction found a match. With immediate Actions present
		/// it delegates to checkForAutoAction; with none, a queued id that is still a delayed
		/// action keeps waiting and any other id is dropped.
		/// </summary>
		public virtual bool processPendingAction() {
			#line 60 "lorvinor/logic/PokerActionsHelper.hx"
			bool actionActivated = false;
			#line 62 "lorvinor/logic/PokerActionsHelper.hx"
			if (this.pendingActionId > 0) {
				#line 64 "lorvinor/logic/PokerActionsHelper.hx"
				// Computed up front but only consulted when no immediate actions exist.
				bool isDelayed = (this._optionalActions.DelayedActions.indexOf(this.pendingActionId, default(global::haxe.lang.Null<int>)) >= 0);;
				
				#line 66 "lorvinor/logic/PokerActionsHelper.hx"
				// A null or empty Actions list means nothing can be played now, so only the
				// delayed-action test below applies.
				if ((this._optionalActions.Actions != default(global::Array<int>)) && (this._optionalActions.Actions.length > 0)) {
					#line 69 "lorvinor/logic/PokerActionsHelper.hx"
					actionActivated = this.checkForAutoAction(this._optionalActions.Actions, this._optionalActions.CurrentCallAmount, this._optionalActions.MaximumRaise);
				}
				else {
					#line 70 "lorvinor/logic/PokerActionsHelper.hx"
					if (! (isDelayed)) {
						#line 71 "lorvinor/logic/PokerActionsHelper.hx"
						this.resetPendingAction();
					}
				}
			}
			
			#line 75 "lorvinor/logic/PokerActionsHelper.hx"
			return actionActivated;
		}
		
		
		/// <summary>
		/// Picks the first acceptable offered id for the queued id, following a fixed order of
		/// preference per case, and writes it to autoActionId and autoActionAmount. It reads
		/// pendingActionId and pendingActionAmount but never changes the queue.
		/// </summary>
		public virtual bool checkForAutoAction(global::Array<int> availableActions, double callAmount, double maxRaiseAmount) {
			#line 80 "lorvinor/logic/PokerActionsHelper.hx"
			// Both outputs are zeroed first so that a miss leaves no result from an earlier call.
			this.autoActionId = 0;
			#line 81 "lorvinor/logic/PokerActionsHelper.hx"
			this.autoActionAmount = ((double) (0) );
			#line 83 "lorvinor/logic/PokerActionsHelper.hx"
			{
				#line 83 "lorvinor/logic/PokerActionsHelper.hx"
				int _g = this.pendingActionId;
				#line 83 "lorvinor/logic/PokerActionsHelper.hx"
				switch (_g) {
					// Queued 1 prefers 1 and falls back to 4; neither choice carries an amount.
					case 1:
					{
						#line 87 "lorvinor/logic/PokerActionsHelper.hx"
						if ((availableActions.indexOf(1, default(global::haxe.lang.Null<int>)) >= 0)) {
							#line 89 "lorvinor/logic/PokerActionsHelper.hx"
							this.autoActionId = 1;
						}
						else {
							#line 91 "lorvinor/logic/PokerActionsHelper.hx"
							if ((availableActions.indexOf(4, default(global::haxe.lang.Null<int>)) >= 0)) {
								#line 93 "lorvinor/logic/PokerActionsHelper.hx"
								this.autoActionId = 4;
							}
						}
						
						break;
					}
					
					
					// Queued 2 is played as 1 when 1 is offered, with no fallback.
					case 2:
					{
						#line 97 "lorvinor/logic/PokerActionsHelper.hx"
						if ((availableActions.indexOf(1, default(global::haxe.lang.Null<int>)) >= 0)) {
							#line 99 "lorvinor/logic/PokerActionsHelper.hx"
							this.autoActionId = 1;
						}
						
						break;
					}
					
					
					// Queued 3 is played only as 4.
					case 3:
					{
						#line 102 "lorvinor/logic/PokerActionsHelper.hx"
						if ((availableActions.indexOf(4, default(global::haxe.lang.Null<int>)) >= 0)) {
							#line 104 "lorvinor/logic/PokerActionsHelper.hx"
							this.autoActionId = 4;
						}
						
						break;
					}
					
					
					// Queued 4 needs the current call amount to equal exactly the amount stored
					// with it. Example: queued 4 at 50 becomes id 2 at 50 only if callAmount is 50
					// and 2 is offered; callAmount 60 gives no automatic action.
					case 4:
					{
						#line 109 "lorvinor/logic/PokerActionsHelper.hx"
						if ((callAmount == this.pendingActionAmount)) {
							#line 110 "lorvinor/logic/PokerActionsHelper.hx"
							if ((availableActions.indexOf(2, default(global::haxe.lang.Null<int>)) >= 0)) {
								#line 112 "lorvinor/logic/PokerActionsHelper.hx"
								this.autoActionId = 2;
								#line 113 "lorvinor/logic/PokerActionsHelper.hx"
								this.autoActionAmount = ((double) (callAmount) );
							}
						}
						
						break;
					}
					
					
					// Queued 5 takes the first offered of 1, then 2 at callAmount, then 5 at
					// maxRaiseAmount. Example: Actions [2, 5] with callAmount 20 gives id 2 and
					// amount 20.
					case 5:
					{
						#line 119 "lorvinor/logic/PokerActionsHelper.hx"
						if ((availableActions.indexOf(1, default(global::haxe.lang.Null<int>)) >= 0)) {
							#line 121 "lorvinor/logic/PokerActionsHelper.hx"
							this.autoActionId = 1;
						}
						else {
							#line 123 "lorvinor/logic/PokerActionsHelper.hx"
							if ((availableActions.indexOf(2, default(global::haxe.lang.Null<int>)) >= 0)) {
								#line 125 "lorvinor/logic/PokerActionsHelper.hx"
								this.autoActionId = 2;
								#line 126 "lorvinor/logic/PokerActionsHelper.hx"
								this.autoActionAmount = ((double) (callAmount) );
							}
							else {
								#line 127 "lorvinor/logic/PokerActionsHelper.hx"
								if ((availableActions.indexOf(5, default(global::haxe.lang.Null<int>)) >= 0)) {
									#line 129 "lorvinor/logic/PokerActionsHelper.hx"
									this.autoActionId = 5;
									#line 130 "lorvinor/logic/PokerActionsHelper.hx"
									this.autoActionAmount = ((double) (maxRaiseAmount) );
								}
							}
						}
						
						break;
					}
					
					
					// Queued 6 maps only to 5, sized at maxRaiseAmount; pendingActionAmount is
					// ignored.
					case 6:
					{
						#line 134 "lorvinor/logic/PokerActionsHelper.hx"
						if ((availableActions.indexOf(5, default(global::haxe.lang.Null<int>)) >= 0)) {
							#line 136 "lorvinor/logic/PokerActionsHelper.hx"
							this.autoActionId = 5;
							#line 137 "lorvinor/logic/PokerActionsHelper.hx"
							this.autoActionAmount = ((double) (maxRaiseAmount) );
						}
						
						break;
					}
					
					
					// Any other id, such as 0, negatives or values above 6, gives no automatic
					// action.
					default:
					{
						#line 140 "lorvinor/logic/PokerActionsHelper.hx"
						this.autoActionId = 0;
						#line 141 "lorvinor/logic/PokerActionsHelper.hx"
						break;
					}
					
				}
				
			}
			
			#line 145 "lorvinor/logic/PokerActionsHelper.hx"
			return this.autoActionId > 0;
		}
		
		
		/// <summary>
		/// Records an action as already made without touching the queued or auto fields.
		/// </summary>
		public virtual void setFakeAction(int actionId, double actionAmount) {
			#line 148 "lorvinor/logic/PokerActionsHelper.hx"
			this.fakeActionPlayed = true;
			#line 149 "lorvinor/logic/PokerActionsHelper.hx"
			this.lastMadeActionId = actionId;
			#line 150 "lorvinor/logic/PokerActionsHelper.hx"
			this.lastMadeActionAmount = actionAmount;
		}
		
		
		/// <summary>
		/// Called by setAvailableUserActions and processPendingAction when the queued choice can no
		/// longer be played.
		/// </summary>
		public virtual void resetPendingAction() {
			#line 153 "lorvinor/logic/PokerActionsHelper.hx"
			this.pendingActionId = 0;
			#line 154 "lorvinor/logic/PokerActionsHelper.hx"
			this.pendingActionAmount = ((double) (0) );
		}
		
		
		/// <summary>
		/// Clears checkForAutoAction's output; checkForAutoAction also zeroes these fields itself
		/// before it chooses.
		/// </summary>
		public virtual void resetAutoAction() {
			#line 157 "lorvinor/logic/PokerActionsHelper.hx"
			this.autoActionId = 0;
			#line 158 "lorvinor/logic/PokerActionsHelper.hx"
			this.autoActionAmount = ((double) (0) );
		}
		
		
		/// <summary>
		/// Returns the setFakeAction fields to their constructor values.
		/// </summary>
		public virtual void resetFakeAction() {
			#line 161 "lorvinor/logic/PokerActionsHelper.hx"
			this.fakeActionPlayed = false;
			#line 162 "lorvinor/logic/PokerActionsHelper.hx"
			this.lastMadeActionId = 0;
			#line 163 "lorvinor/logic/PokerActionsHelper.hx"
			this.lastMadeActionAmount = ((double) (0) );
		}
		
		
		/// <summary>
		/// Handles numeric dynamic writes by field-name hash for the six int and double fields, and
		/// passes any other name to the base class. The int fields are truncated by the cast, so
		/// 2.9 stores 2.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 106187801:
					{
						this.lastMadeActionAmount = ((double) (value) );
						return value;
					}
					
					
					case 917840284:
					{
						this.lastMadeActionId = ((int) (value) );
						return value;
					}
					
					
					case 1750107197:
					{
						this.autoActionAmount = ((double) (value) );
						return value;
					}
					
					
					case 576812992:
					{
						this.autoActionId = ((int) (value) );
						return value;
					}
					
					
					case 1072429349:
					{
						this.pendingActionAmount = ((double) (value) );
						return value;
					}
					
					
					case 957765800:
					{
						this.pendingActionId = ((int) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Converts boxed values through haxe.lang.Runtime. Unlike the numeric setter, it also
		/// handles fakeActionPlayed, _isAutoActionPossible and _optionalActions.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 106187801:
					{
						this.lastMadeActionAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 917840284:
					{
						this.lastMadeActionId = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						return value;
					}
					
					
					case 2041699038:
					{
						this.fakeActionPlayed = global::haxe.lang.Runtime.toBool(value);
						return value;
					}
					
					
					case 1750107197:
					{
						this.autoActionAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 576812992:
					{
						this.autoActionId = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						return value;
					}
					
					
					case 1072429349:
					{
						this.pendingActionAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 957765800:
					{
						this.pendingActionId = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						return value;
					}
					
					
					case 55649407:
					{
						this._isAutoActionPossible = global::haxe.lang.Runtime.toBool(value);
						return value;
					}
					
					
					case 104526526:
					{
						// Any non-null value that is not an OptionalActionsDTO throws
						// InvalidCastException here.
						this._optionalActions = ((global::lorvinor.data.dto.OptionalActionsDTO) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Method names return a Closure bound to this instance, so the call can be made later
		/// through __hx_invokeField; field names return the boxed field value.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1844711386:
					{
						return new global::haxe.lang.Closure(this, "resetFakeAction", 1844711386);
					}
					
					
					case 1241027380:
					{
						return new global::haxe.lang.Closure(this, "resetAutoAction", 1241027380);
					}
					
					
					case 724136990:
					{
						return new global::haxe.lang.Closure(this, "resetPendingAction", 724136990);
					}
					
					
					case 1199900525:
					{
						return new global::haxe.lang.Closure(this, "setFakeAction", 1199900525);
					}
					
					
					case 1373927174:
					{
						return new global::haxe.lang.Closure(this, "checkForAutoAction", 1373927174);
					}
					
					
					case 2019833726:
					{
						return new global::haxe.lang.Closure(this, "processPendingAction", 2019833726);
					}
					
					
					case 1349991019:
					{
						return new global::haxe.lang.Closure(this, "setPendingAction", 1349991019);
					}
					
					
					case 2115083883:
					{
						return new global::haxe.lang.Closure(this, "setAvailableUserActions", 2115083883);
					}
					
					
					case 106187801:
					{
						return this.lastMadeActionAmount;
					}
					
					
					case 917840284:
					{
						return this.lastMadeActionId;
					}
					
					
					case 2041699038:
					{
						return this.fakeActionPlayed;
					}
					
					
					case 1750107197:
					{
						return this.autoActionAmount;
					}
					
					
					case 576812992:
					{
						return this.autoActionId;
					}
					
					
					case 1072429349:
					{
						return this.pendingActionAmount;
					}
					
					
					case 957765800:
					{
						return this.pendingActionId;
					}
					
					
					case 55649407:
					{
						return this._isAutoActionPossible;
					}
					
					
					case 104526526:
					{
						return this._optionalActions;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// The numeric read path; the int ids are widened to double.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 106187801:
					{
						return this.lastMadeActionAmount;
					}
					
					
					case 917840284:
					{
						return ((double) (this.lastMadeActionId) );
					}
					
					
					case 1750107197:
					{
						return this.autoActionAmount;
					}
					
					
					case 576812992:
					{
						return ((double) (this.autoActionId) );
					}
					
					
					case 1072429349:
					{
						return this.pendingActionAmount;
					}
					
					
					case 957765800:
					{
						return ((double) (this.pendingActionId) );
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Unpacks dynargs by position with Runtime conversions. Calls to void methods break out of
		/// the switch and return null, while checkForAutoAction and processPendingAction return
		/// their bool boxed.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 1844711386:
					{
						this.resetFakeAction();
						break;
					}
					
					
					case 1241027380:
					{
						this.resetAutoAction();
						break;
					}
					
					
					case 724136990:
					{
						this.resetPendingAction();
						break;
					}
					
					
					case 1199900525:
					{
						this.setFakeAction(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(dynargs[1])) ));
						break;
					}
					
					
					case 1373927174:
					{
						// dynargs[0] must be an Array, which is recast to Array<int> before the
						// call.
						return this.checkForAutoAction(((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (dynargs[0]) ))) ), ((double) (global::haxe.lang.Runtime.toDouble(dynargs[1])) ), ((double) (global::haxe.lang.Runtime.toDouble(dynargs[2])) ));
					}
					
					
					case 2019833726:
					{
						return this.processPendingAction();
					}
					
					
					case 1349991019:
					{
						this.setPendingAction(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(dynargs[1])) ));
						break;
					}
					
					
					case 2115083883:
					{
						this.setAvailableUserActions(((global::lorvinor.data.dto.OptionalActionsDTO) (dynargs[0]) ), global::haxe.lang.Runtime.toBool(dynargs[1]));
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
			
			#line 161 "lorvinor/logic/PokerActionsHelper.hx"
			return default(object);
		}
		
		
		/// <summary>
		/// Adds this class's field names to baseArr before the base class adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("lastMadeActionAmount");
				baseArr.push("lastMadeActionId");
				baseArr.push("fakeActionPlayed");
				baseArr.push("autoActionAmount");
				baseArr.push("autoActionId");
				baseArr.push("pendingActionAmount");
				baseArr.push("pendingActionId");
				baseArr.push("_isAutoActionPossible");
				baseArr.push("_optionalActions");
				{
					#line 6 "lorvinor/logic/PokerActionsHelper.hx"
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
	}
}
