/*
 * Keeps one client's view of a card table and refreshes it from each round-info DTO.
 * processRoundInfo drives every update in a fixed order. It first refreshes the shared
 * GameTableState and then derives, in turn, the user's state flag, turn timing, seat changes,
 * relabelled action codes and per-player bets. Player positions live in _playersMap, keyed by the
 * player id's string form and measured relative to the user's seat. Each update moves the previous
 * map by the user's seat shift and compares it with the new map to build the joined, moved and
 * left lists. A ReversibleProgressAnimator on the frame pulse runs the turn countdown and fires
 * timesUp when it ends, while the override members let the haxe runtime read, write and call
 * fields by name hash.
 */
using System;

#pragma warning disable 109

namespace lorvinor.logic {
	/// <summary>
	/// Holds mutable per-table state that callers read through public fields after each
	/// processRoundInfo call. Several methods also rewrite the DTOs they are given, so results
	/// depend on the order in which methods run.
	/// </summary>
	public class GameTableProcessor : global::haxe.lang.HxObject {
		/// <summary>
		/// Builds an instance without running any initialisation, as __hx_createEmpty does.
		/// gameTableState, _playersMap and timesUp stay null until they are set through field
		/// access.
		/// </summary>
		public GameTableProcessor(global::haxe.lang.EmptyObject empty) {
			unchecked {
			}
		}
		
		
		/// <summary>
		/// Forwards to the static constructor body so that the runtime and subclasses can share the
		/// same setup path.
		/// </summary>
		public GameTableProcessor(double userId, int seatCount, global::Evtero.IFramePulse framePulse) {
			unchecked {
				global::lorvinor.logic.GameTableProcessor.__hx_ctor_pf_logic_GameTableProcessor(this, userId, seatCount, framePulse);
			}
		}
		
		
		/// <summary>
		/// Creates the output collections and the timesUp signal, then stores the seat count, user
		/// id and frame pulse. It ends with fullReset, which creates gameTableState and
		/// _playersMap; processRoundInfo dereferences both, so that call cannot be dropped.
		/// </summary>
		public static void __hx_ctor_pf_logic_GameTableProcessor(global::lorvinor.logic.GameTableProcessor instance, double userId, int seatCount, global::Evtero.IFramePulse framePulse) {
			unchecked {
				{
					instance.playersJoinedTable = new global::Array<object>();
					instance.playersChangedTableSeat = new global::Array<object>();
					instance.playersLeftTable = new global::Array<int>();
					instance._playerBetMap = new global::momo.system.FloatMap<double>();
					instance.getMoneyBackPlayerId = 0.0;
					instance.invalidPokerRoundData = false;
					instance.isFtue = false;
					instance.userBetAmount = 0.0;
					instance.userState = default(int);
					// The signal is created only here and never in fullReset, so listeners added
					// once stay attached across resets.
					instance.timesUp = global::momo.signals._Signal0.Signal0_Impl_._new();
				}
				instance._seatCount = seatCount;
				instance._userId = userId;
				instance._framePulse = framePulse;
				// stopTurnCountdown inside fullReset sees a null animator at this point, so the
				// dispose step does nothing on construction.
				instance.fullReset();
			}
		}
		
		
		/// <summary>
		/// Used by the runtime for instances that are later filled field by field; no constructor
		/// logic runs.
		/// </summary>
		public static object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.logic.GameTableProcessor(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		/// <summary>
		/// Argument order is userId, seatCount, framePulse, matching the main constructor; the seat
		/// count is converted to an int through the runtime.
		/// </summary>
		public static object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.logic.GameTableProcessor(global::haxe.lang.Runtime.toDouble(arr[0]), ((int) ((global::haxe.lang.Runtime.toInt(arr[1]))) ), ((global::Evtero.IFramePulse) (arr[2]) ));
			}
		}
		
		
		/// <summary>
		/// Prefixes the message, appends it to the shared PFLog.LOGS buffer and returns the
		/// prefixed text. When the buffer is longer than 150 after the push, exactly one oldest
		/// entry is shifted off, so each call adds at most one net entry.
		/// </summary>
		private static string addLogEntry(string message) {
			unchecked {
				string logEntry = global::haxe.lang.Runtime.concat("[TalleNo] ", message);
				global::lorvinor.log.PFLog.LOGS.push(logEntry);
				if ((global::lorvinor.log.PFLog.LOGS.length > 150)) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				return logEntry;
			}
		}
		
		
		/// <summary>
		/// Records the message in the shared buffer first and then sends the prefixed text to the
		/// debug logger. The logger receives a position object carrying the method name, class,
		/// file name and the given line number.
		/// </summary>
		private static void logWithLevel(string message, int level, string methodName, double lineNumber) {
			unchecked {
				string logEntry = global::lorvinor.logic.GameTableProcessor.addLogEntry(message);
				global::momo.debug.Debug._logger.__log(global::Std.@string(logEntry), level, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{methodName, "pf.logic.GameTableProcessor", "GameTableProcessor.hx"}, new int[]{1981972957}, new double[]{lineNumber}));
			}
		}
		
		
		/// <summary>
		/// Seat count used to wrap local positions; repositionPlayers keeps results in
		/// 1.._seatCount, and findVolatilePlayerPosition and convertSeatToLocalPosition add or
		/// subtract it once.
		/// </summary>
		public int _seatCount;
		
		public double _userId;
		
		/// <summary>
		/// Player id (string form) to local table position. processPlayers replaces it each update,
		/// and getPlayerPosition reads it.
		/// </summary>
		public global::momo.system.FloatMap<int> _playersMap;
		
		/// <summary>
		/// Player id (string form) to that player's last bet in the round status processBets
		/// targets. It is rebuilt on every processBets call, so it is empty unless the round status
		/// just changed.
		/// </summary>
		public global::momo.system.FloatMap<double> _playerBetMap;
		
		public global::Evtero.IFramePulse _framePulse;
		
		public global::momo.ext.ReversibleProgressAnimator _turnTimeAnimator;
		
		/// <summary>
		/// Start index into the action sequence for unplayedPlayerActions. It is set only through
		/// saveActionIndex and returns to 0 on either reset.
		/// </summary>
		public int _actionIndex;
		
		/// <summary>
		/// Cleared when the round status changes and on resets; nothing in this class assigns it
		/// another value.
		/// </summary>
		public double currentTurnPlayerId;
		
		/// <summary>
		/// Milliseconds. processTimings sets it, and during a running animator the
		/// onTimeValueChanged callback overwrites it on each tick.
		/// </summary>
		public double timeLeft;
		
		public global::momo.signals.SignalBase0 timesUp;
		
		public global::lorvinor.models.GameTableState gameTableState;
		
		/// <summary>
		/// One of 0, 1, 2, 4, 8 or 16 as chosen by getUserStateFlag, or 0 after fullReset.
		/// </summary>
		public int userState;
		
		public double userBetAmount;
		
		/// <summary>
		/// Copied from each valid DTO. While it is true, a countdown reaching its end does not emit
		/// timesUp through onTimeProgressAnimFinished.
		/// </summary>
		public bool isFtue;
		
		public bool isUsersTurn;
		
		public bool waitingForUserAction;
		
		public bool invalidPokerRoundData;
		
		/// <summary>
		/// True when the incoming RoundStatus differs from the stored status before
		/// gameTableState.update overwrites it. processBets and the pot recalculation both depend
		/// on it.
		/// </summary>
		public bool roundStatusChanged;
		
		/// <summary>
		/// True only when the incoming status is 4 and the stored status before the update was not
		/// 3.
		/// </summary>
		public bool fastEndOfTheRound;
		
		/// <summary>
		/// Id of the single player holding the strictly highest bet after processBets, or 0 when
		/// there is none.
		/// </summary>
		public double getMoneyBackPlayerId;
		
		/// <summary>
		/// Holds local positions rather than ids: each entry is where a player who disappeared
		/// since the last update used to sit, after repositioning.
		/// </summary>
		public global::Array<int> playersLeftTable;
		
		/// <summary>
		/// Player DTOs whose position differs from their previous one; each gets prevTablePosition
		/// filled before it is added.
		/// </summary>
		public global::Array<object> playersChangedTableSeat;
		
		/// <summary>
		/// Player DTOs whose id was not in the previous players map.
		/// </summary>
		public global::Array<object> playersJoinedTable;
		
		/// <summary>
		/// Returns false and only updates gameTableState when Actions is null. Otherwise it runs
		/// the processing steps in order and may write a recomputed Pot back into the DTO. On the
		/// invalid path the user state, bets, players and timing keep their values from the
		/// previous call.
		/// </summary>
		public virtual bool processRoundInfo(global::lorvinor.data.dto.PokerRoundInfoDTO pokerRoundInfo) {
			unchecked {
				if (!(pokerRoundInfo.Actions == default(global::Array<object>))) {
					this.invalidPokerRoundData = false;
					this.isFtue = pokerRoundInfo.isFtue;
					// Compared before gameTableState.update so that it sees the old status; the
					// order of these two lines matters.
					this.roundStatusChanged = !((pokerRoundInfo.RoundStatus == this.gameTableState.roundStatus));
					// Example: stored status 2 and incoming 4 gives true; stored 3 and incoming 4
					// gives false; any other incoming status gives false.
					if ((pokerRoundInfo.RoundStatus == 4)) {
						this.fastEndOfTheRound = !((this.gameTableState.roundStatus == 3));
					}
					else {
						this.fastEndOfTheRound = false;
					}
					// Captured before the update because update may replace potAmount with the
					// incoming value.
					double oldPotValue = this.gameTableState.potAmount;
					// Runs before the steps below, which read userSeat, userSeatDiff and
					// roundStatus from the updated state.
					this.gameTableState.update(pokerRoundInfo);
					this.userState = this.getUserStateFlag(pokerRoundInfo);
					this.processTimings(pokerRoundInfo);
					// processPlayers removes spectators from pokerRoundInfo.Players in place.
					// Every later loop over Players in this method therefore sees the filtered
					// list.
					this.processPlayers(pokerRoundInfo.Players, pokerRoundInfo.Actions);
					this.processActions(pokerRoundInfo.Actions, pokerRoundInfo.OptionalActions);
					// Must follow the roundStatusChanged assignment, since processBets builds bets
					// only when the status changed.
					this.processBets(pokerRoundInfo);
					// A zero Pot on a status change is rebuilt as the old pot plus the bets
					// processBets just collected. Example: old pot 100 with bets 20, 20 and 10
					// gives 150.
					if ((this.roundStatusChanged && (pokerRoundInfo.Pot == 0.0))) {
						pokerRoundInfo.Pot = (oldPotValue + this.calculateRoundPotValue());
						// Fallback when both the old pot and the collected bets sum to zero: the
						// pot becomes the sum of TotalWin over the remaining players.
						if ((pokerRoundInfo.Pot == 0.0)) {
							{
								int index = 0;
								global::Array<object> players = pokerRoundInfo.Players;
								while ((index < players.length)) {
									global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[index]) );
									index++;
									pokerRoundInfo.Pot += player.TotalWin;
								}
								
							}
							
						}
						
						global::lorvinor.logic.GameTableProcessor.addLogEntry(global::haxe.lang.Runtime.concat("CALCULATED POT = ", global::haxe.lang.Runtime.toString(((object) (pokerRoundInfo.Pot) ))));
					}
					
					// The turn owner is cleared whenever the status changes, whether or not the
					// pot was recalculated.
					if (this.roundStatusChanged) {
						this.currentTurnPlayerId = 0.0;
					}
					
					// getCurrentUserInfo logs a warning when the user is absent; the bet amount
					// then falls back to 0.
					global::lorvinor.data.dto.PlayerInTableDTO currUser = this.getCurrentUserInfo(pokerRoundInfo.Players);
					if ((currUser != default(global::lorvinor.data.dto.PlayerInTableDTO))) {
						this.userBetAmount = currUser.CurrentBet;
					}
					else {
						this.userBetAmount = 0.0;
					}
					
				}
				else {
					global::lorvinor.logic.GameTableProcessor.logWithLevel("INVALID POKER ROUND DATA: Actions = null", 4, "processRoundInfo", 106.0);
					// The flag set here is what the method returns negated below, and the next
					// valid call clears it.
					this.invalidPokerRoundData = true;
					this.gameTableState.update(pokerRoundInfo);
				}
				
				return !(this.invalidPokerRoundData);
			}
		}
		
		
		/// <summary>
		/// Sums every value in _playerBetMap, giving 0 when the map is empty. The result only
		/// reflects the current DTO after processBets has run in the same update.
		/// </summary>
		public virtual double calculateRoundPotValue() {
			unchecked {
				double potValue = ((double) (0) );
				{
					object betIterator = this._playerBetMap.iterator();
					while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(betIterator, "hasNext", 407283053, default(global::Array)))) {
						double bet = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.callField(betIterator, "next", 1224901875, default(global::Array)));
						potValue = (potValue + bet);
					}
					
				}
				
				return potValue;
			}
		}
		
		
		/// <summary>
		/// Picks the first matching case in a fixed priority order. Being an observer (userSeat -1)
		/// wins even when cards are held. Example: no cards, PlayerStatus 2 and registration open
		/// gives 1. Cards with PlayerStatus 3 gives 4, cards otherwise give 16, and the leftover
		/// case gives 8.
		/// </summary>
		public virtual int getUserStateFlag(global::lorvinor.data.dto.PokerRoundInfoDTO pokerRoundInfo) {
			unchecked {
				int userState = default(int);
				global::lorvinor.data.dto.PlayerInTableDTO userPlayerInfo = this.getCurrentUserInfo(pokerRoundInfo.Players);
				// -1 stands in when the user is missing from Players, so the waiting check, which
				// needs status 0, cannot match.
				int userPlayerInfoStatus = -1;
				bool userHasCards = ((bool) (false) );
				if ((userPlayerInfo != default(global::lorvinor.data.dto.PlayerInTableDTO))) {
					userPlayerInfoStatus = userPlayerInfo.Status;
					userHasCards = userPlayerInfo.HasCards;
				}
				
				bool isUserObserver = ((bool) (((this.gameTableState.userSeat == -1))) );
				bool isUserInActiveTournament = ((bool) (((((pokerRoundInfo.PlayerStatus == 3)) && userHasCards))) );
				// Requires no cards, so a user with cards never lands in state 1.
				bool isUserOutOfTournament = ((bool) (((((pokerRoundInfo.PlayerStatus != 1)) && !(pokerRoundInfo.RegistrationClose)) && !(userHasCards))) );
				// Reached only when the out-of-tournament case failed. Example: PlayerStatus 1, no
				// cards and player Status 0 gives 2.
				bool isUserWaitingTournamentStart = ((bool) ((!(userHasCards) && ((userPlayerInfoStatus == 0)))) );
				if (isUserObserver) {
					userState = 0;
				}
				else if (isUserOutOfTournament) {
					userState = 1;
				}
				else if (isUserWaitingTournamentStart) {
					userState = 2;
				}
				else if (isUserInActiveTournament) {
					userState = 4;
				}
				else if (userHasCards) {
					userState = 16;
				}
				else {
					userState = 8;
				}
				
				return userState;
			}
		}
		
		
		/// <summary>
		/// Rebuilds the bet map from the latest action per player in one round status and picks the
		/// money-back player. The map and the refund id are both cleared on every call, so they
		/// stay empty and 0 unless the status changed and actions exist.
		/// </summary>
		public virtual void processBets(global::lorvinor.data.dto.PokerRoundInfoDTO pokerRoundInfo) {
			unchecked {
				this._playerBetMap = new global::momo.system.FloatMap<double>();
				this.getMoneyBackPlayerId = 0.0;
				global::Array<object> actionSeq = pokerRoundInfo.Actions;
				if ((((this.roundStatusChanged && !((actionSeq == default(global::Array<object>)))) && ((actionSeq.length > 0))))) {
					// Scans from the newest action backwards, so the first entry kept for a player
					// is their latest action in the target status.
					int i = (actionSeq.length - 1);
					int roundStatus = ((int) (0) );
					// The target status is the last action's status when the incoming status is 4,
					// otherwise the incoming status minus one. Example: incoming 3 collects
					// actions with status 2.
					if ((pokerRoundInfo.RoundStatus == 4)) {
						roundStatus = ((global::lorvinor.data.dto.PokerActionDTO) (actionSeq[i]) ).RoundStatus;
					}
					else {
						roundStatus = (pokerRoundInfo.RoundStatus - 1);
					}
					
					global::haxe.ds.StringMap<object> dupBets = new global::haxe.ds.StringMap<object>();
					global::Array<double> bets = new global::Array<double>();
					while ((i >= 0)) {
						global::lorvinor.data.dto.PokerActionDTO action = ((global::lorvinor.data.dto.PokerActionDTO) (actionSeq[i--]) );
						global::lorvinor.logic.GameTableProcessor.logWithLevel(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("ACTION_ID: ", global::haxe.lang.Runtime.toString(((object) (action.Action) ))), ", AMOUNT: "), global::haxe.lang.Runtime.toString(((object) (action.Amount) ))), ", PlayerID: "), global::haxe.lang.Runtime.toString(((object) (action.CyteDexerId) ))), ", PlayerName: "), action.PlayerName), ", Status: "), global::haxe.lang.Runtime.toString(((object) (action.RoundStatus) ))), 8, "processBets", 171.0);
						// Actions with a newer status than the target are skipped. The first older
						// one ends the scan, because earlier actions can only be older.
						if ((action.RoundStatus == roundStatus)) {
							// Action code 8 is never recorded, so an earlier non-8 action by the
							// same player can still become their entry.
							if ((!(this._playerBetMap._map.exists(global::Std.@string(((object) (action.CyteDexerId) )))) && ((action.Action != 8)))) {
								double bet = ((double) (action.Amount) );
								double playerId = ((double) (action.CyteDexerId) );
								{
									this._playerBetMap._map.set(global::Std.@string(((object) (playerId) )), bet);
								}
								
								// dupBets groups player ids by bet amount (as a string), while
								// bets keeps each distinct amount only once.
								if (dupBets.exists(global::Std.@string(((object) (bet) )))) {
									((global::Array<double>) (global::Array<object>.__hx_cast<double>(((global::Array) (dupBets.get(global::Std.@string(((object) (bet) ))).value) ))) ).push(playerId);
								}
								else {
									dupBets.set(global::Std.@string(((object) (bet) )), ((object) (new global::Array<double>(new double[]{playerId})) ));
									bets.push(bet);
								}
								
							}
							
						}
						else if ((action.RoundStatus < roundStatus)) {
							break;
						}
						
					}
					
					// A single comparator instance is created lazily and cached in the static
					// __hx_current, then reused on later calls.
					global::lorvinor.logic.GameTableProcessor_processBets_193__Fun compareBets = default(global::lorvinor.logic.GameTableProcessor_processBets_193__Fun);
					if ((global::lorvinor.logic.GameTableProcessor_processBets_193__Fun.__hx_current != default(global::lorvinor.logic.GameTableProcessor_processBets_193__Fun))) {
						compareBets = global::lorvinor.logic.GameTableProcessor_processBets_193__Fun.__hx_current;
					}
					else {
						compareBets = new global::lorvinor.logic.GameTableProcessor_processBets_193__Fun();
						global::lorvinor.logic.GameTableProcessor_processBets_193__Fun.__hx_current = compareBets;
					}
					
					// Sorts the distinct amounts in descending order, so index 0 is the highest
					// and index 1 the second highest.
					bets.sort(compareBets);
					double maxBetValue = ((double) (bets[0]) );
					if ((maxBetValue > 0)) {
						global::Array<double> maxBetPlayers = ((global::Array<double>) (global::Array<object>.__hx_cast<double>(((global::Array) (dupBets.get(global::Std.@string(((object) (maxBetValue) ))).value) ))) );
						// Only a sole holder of the top bet is marked. Example: A 100, B 40, C 40
						// marks A and lowers A's entry to 40. A alone at 100 drops A to 0, and two
						// players at 100 change nothing.
						if (((maxBetPlayers != default(global::Array<double>)) && ((maxBetPlayers.length == 1)))) {
							this.getMoneyBackPlayerId = maxBetPlayers[0];
							if ((bets.length > 1)) {
								{
									this._playerBetMap._map.set(global::Std.@string(((object) (this.getMoneyBackPlayerId) )), bets[1]);
								}
								
								((global::Array<double>) (global::Array<object>.__hx_cast<double>(((global::Array) (dupBets.get(global::Std.@string(((object) (bets[1]) ))).value) ))) ).push(this.getMoneyBackPlayerId);
							}
							else {
								{
									this._playerBetMap._map.set(global::Std.@string(((object) (this.getMoneyBackPlayerId) )), ((double) (0.0) ));
								}
								
							}
							
						}
						
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Sets isUsersTurn by comparing CurrentPlayerTurn with the user id and always clears
		/// waitingForUserAction. On the user's turn it starts a countdown without a finish
		/// callback, so this early run never emits timesUp; only startTurnCountdown attaches the
		/// finish handler.
		/// </summary>
		public virtual void processTimings(global::lorvinor.data.dto.PokerRoundInfoDTO pokerRoundInfo) {
			unchecked {
				this.isUsersTurn = ((bool) ((pokerRoundInfo.CurrentPlayerTurn == this._userId)) );
				this.waitingForUserAction = ((bool) (false) );
				if (this.isUsersTurn) {
					// TimeLeft arrives as a string and is parsed to seconds; negative results are
					// logged and clamped to 0, then converted to milliseconds.
					double timeLeftSec = global::lorvinor.utils.DateUtils.secondsFromTimeString(pokerRoundInfo.TimeLeft);
					if ((timeLeftSec < 0)) {
						global::lorvinor.logic.GameTableProcessor.logWithLevel("NEGATIVE TURN TIME!", 4, "processTimings", 222.0);
						timeLeftSec = ((double) (0.0) );
					}
					
					this.timeLeft = (timeLeftSec * 1000);
					if ((this.timeLeft > 0)) {
						global::lorvinor.logic.GameTableProcessor.addLogEntry(global::haxe.lang.Runtime.concat("USERS TURN: PRECOUNTDOWN STARTS...", global::haxe.lang.Runtime.toString(((object) (this.timeLeft) ))));
						// Any earlier animator is disposed first, so at most one animator writes
						// timeLeft at a time.
						this.disposeTurnTimeAnimator();
						this._turnTimeAnimator = new global::momo.ext.ReversibleProgressAnimator(this._framePulse, this.timeLeft, new global::haxe.lang.Closure(this, "onTimeValueChanged", 993180783), default(global::haxe.lang.Function), default(global::haxe.lang.Function));
						this._turnTimeAnimator.animate(((double) (0) ), this.timeLeft);
					}
					
					// Only logs a warning and does not change timeLeft. Example: with TurnDuration
					// 15 the threshold is 12.
					if ((this.timeLeft < (0.8 * pokerRoundInfo.TurnDuration))) {
						global::lorvinor.logic.GameTableProcessor.logWithLevel(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("TOO SMALL TURN TIME! (", global::haxe.lang.Runtime.toString(((object) (this.timeLeft) ))), ")"), 4, "processTimings", 235.0);
					}
					
				}
				else {
					// When it is not the user's turn, timeLeft is TurnDuration times 1000 and no
					// animator is touched.
					this.timeLeft = (pokerRoundInfo.TurnDuration * 1000);
				}
				
			}
		}
		
		
		/// <summary>
		/// Called by the animator on each value change; this is how timeLeft counts down while an
		/// animator runs.
		/// </summary>
		public virtual void onTimeValueChanged(double time) {
			unchecked {
				this.timeLeft = time;
			}
		}
		
		
		/// <summary>
		/// Finish callback attached only by startTurnCountdown; it is skipped while isFtue is true.
		/// </summary>
		public virtual void onTimeProgressAnimFinished() {
			unchecked {
				if (!(this.isFtue)) {
					this.processTurnTimeEnd();
				}
				
			}
		}
		
		
		/// <summary>
		/// Clears both turn flags before emitting, so timesUp listeners see the turn as over.
		/// </summary>
		public virtual void processTurnTimeEnd() {
			unchecked {
				this.isUsersTurn = ((bool) (false) );
				this.waitingForUserAction = ((bool) (false) );
				this.timesUp.emit();
			}
		}
		
		
		/// <summary>
		/// Stops and disposes any running animator, including the early one from processTimings,
		/// and reuses the timeLeft that animator left behind. With timeLeft 0 or less it ends the
		/// turn at once and emits timesUp synchronously, and this direct path does not check
		/// isFtue.
		/// </summary>
		public virtual void startTurnCountdown() {
			unchecked {
				global::lorvinor.logic.GameTableProcessor.addLogEntry(global::haxe.lang.Runtime.concat("TURN TIME COUNTDOWN STARTS...", global::haxe.lang.Runtime.toString(((object) (this.timeLeft) ))));
				this.stopTurnCountdown();
				if ((this.timeLeft > 0)) {
					this.waitingForUserAction = ((bool) (true) );
					// Unlike the early animator, this one gets onTimeProgressAnimFinished as its
					// finish callback and sets waitingForUserAction.
					this._turnTimeAnimator = new global::momo.ext.ReversibleProgressAnimator(this._framePulse, this.timeLeft, new global::haxe.lang.Closure(this, "onTimeValueChanged", 993180783), default(global::haxe.lang.Function), new global::haxe.lang.Closure(this, "onTimeProgressAnimFinished", 2013417692));
					this._turnTimeAnimator.animate(((double) (0) ), this.timeLeft);
				}
				else {
					this.processTurnTimeEnd();
				}
				
			}
		}
		
		
		/// <summary>
		/// Clears the waiting flag and then disposes the animator; it can be called repeatedly.
		/// </summary>
		public virtual void stopTurnCountdown() {
			unchecked {
				this.waitingForUserAction = ((bool) (false) );
				this.disposeTurnTimeAnimator();
			}
		}
		
		
		/// <summary>
		/// Null-checked and nulls the field after Dispose, so a second call does nothing.
		/// </summary>
		public virtual void disposeTurnTimeAnimator() {
			unchecked {
				if ((this._turnTimeAnimator != default(global::momo.ext.ReversibleProgressAnimator))) {
					this._turnTimeAnimator.Dispose();
					this._turnTimeAnimator = default(global::momo.ext.ReversibleProgressAnimator);
				}
				
			}
		}
		
		
		/// <summary>
		/// Rebuilds _playersMap and the joined, moved and left lists from the incoming players. It
		/// mutates both the players array, where spectators are removed, and the player DTOs, whose
		/// positions are filled in. The previous map is read both as it was and after being moved
		/// to the user's new seat.
		/// </summary>
		public virtual void processPlayers(global::Array<object> players, global::Array<object> actionSeq) {
			unchecked {
				this.playersLeftTable = new global::Array<int>();
				this.playersChangedTableSeat = new global::Array<object>();
				this.playersJoinedTable = new global::Array<object>();
				// The old map is kept because the join and move checks below compare against it
				// before any repositioning.
				global::momo.system.FloatMap<int> playersMap = this._playersMap;
				this._playersMap = new global::momo.system.FloatMap<int>();
				// Must run before the new positions are recorded; it produces the
				// moved-to-new-seat copy used for volatile positions and the left list.
				global::momo.system.FloatMap<int> newPlayersMap = this.repositionPlayers(playersMap);
				this.removeSpectators(players, actionSeq);
				this.findVolatilePlayers(players, actionSeq, newPlayersMap);
				{
					int index = 0;
					while ((index < players.length)) {
						global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[index]) );
						index++;
						// A negative position means none has been assigned yet; players placed by
						// findVolatilePlayers keep the position they were given.
						if ((player.tablePosition < 0)) {
							player.tablePosition = this.convertSeatToLocalPosition(player.Seat);
						}
						
						this._playersMap._map.set(global::Std.@string(((object) (player.CyteDexerId) )), player.tablePosition);
						// Membership and the moved check use the un-repositioned previous map,
						// while the left list below uses the repositioned one.
						if (!(playersMap._map.exists(global::Std.@string(((object) (player.CyteDexerId) ))))) {
							this.playersJoinedTable.push(player);
						}
						else if (!(global::haxe.lang.Runtime.eq(playersMap._map.get(global::Std.@string(((object) (player.CyteDexerId) ))).toDynamic(), ((object) (player.tablePosition) )))) {
							player.prevTablePosition = playersMap._map.get(global::Std.@string(((object) (player.CyteDexerId) ))).value;
							this.playersChangedTableSeat.push(player);
						}
						
					}
					
				}
				
				{
					// Any id present before but absent now counts as having left, and its
					// repositioned position is what gets recorded.
					object playerIdIterator = newPlayersMap.keys();
					while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(playerIdIterator, "hasNext", 407283053, default(global::Array)))) {
						double playerId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.callField(playerIdIterator, "next", 1224901875, default(global::Array)));
						if (!(this._playersMap._map.exists(global::Std.@string(((object) (playerId) ))))) {
							int playerPosition = newPlayersMap._map.get(global::Std.@string(((object) (playerId) ))).value;
							this.playersLeftTable.push(playerPosition);
						}
						
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns the same map object when userSeatDiff is 0. Otherwise it builds a new map that
		/// shifts each stored position by the user's seat change and wraps it once into
		/// 1.._seatCount. Example: seatCount 6, diff 2, userSeat 3 and position 1 give -1, which
		/// wraps to 5.
		/// </summary>
		public virtual global::momo.system.FloatMap<int> repositionPlayers(global::momo.system.FloatMap<int> playersMap) {
			unchecked {
				global::momo.system.FloatMap<int> newPlayersMap = playersMap;
				if ((this.gameTableState.userSeatDiff != 0)) {
					newPlayersMap = new global::momo.system.FloatMap<int>();
					{
						object playerIdIterator = playersMap.keys();
						while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(playerIdIterator, "hasNext", 407283053, default(global::Array)))) {
							double playerId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.callField(playerIdIterator, "next", 1224901875, default(global::Array)));
							int currPosition = playersMap._map.get(global::Std.@string(((object) (playerId) ))).value;
							int newPosition = ((int) (((currPosition - this.gameTableState.userSeatDiff)) ) );
							// For an unseated user the negative userSeat is added on top of the
							// shift.
							if ((this.gameTableState.userSeat < 0)) {
								newPosition += this.gameTableState.userSeat;
							}
							else if (((this.gameTableState.userSeat - this.gameTableState.userSeatDiff) == -1)) {
								newPosition = this.convertSeatToLocalPosition(currPosition);
							}
							
							// The wrap is applied once, so 0 becomes _seatCount rather than 0.
							if ((newPosition <= 0)) {
								newPosition += this._seatCount;
							}
							else if ((newPosition > this._seatCount)) {
								newPosition -= this._seatCount;
							}
							
							{
								newPlayersMap._map.set(global::Std.@string(((object) (playerId) )), newPosition);
							}
							
						}
						
					}
					
				}
				
				return newPlayersMap;
			}
		}
		
		
		/// <summary>
		/// Removes, in place, players with a negative Seat whose actions from _actionIndex onward
		/// are either none or a single code 8.
		/// </summary>
		public virtual void removeSpectators(global::Array<object> players, global::Array<object> actionSeq) {
			unchecked {
				int i = 0;
				while ((i < players.length)) {
					global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[i++]) );
					if ((player.Seat < 0)) {
						global::Array<int> playerActions = this.unplayedPlayerActions(player.CyteDexerId, actionSeq);
						if (((playerActions.length == 0) || (((playerActions.length == 1) && ((playerActions[0] == 8)))))) {
							players.remove(player);
							// Steps back because remove shifts the following players down one
							// slot; without this the next player would be skipped.
							i--;
						}
						
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Collects this player's action codes in sequence order, starting at _actionIndex. The
		/// result is empty when _actionIndex is at or past the end.
		/// </summary>
		public virtual global::Array<int> unplayedPlayerActions(double playerId, global::Array<object> actionSeq) {
			unchecked {
				global::Array<int> actions = new global::Array<int>(new int[]{});
				{
					int index = this._actionIndex;
					while ((index < actionSeq.length)) {
						global::lorvinor.data.dto.PokerActionDTO playerAction = ((global::lorvinor.data.dto.PokerActionDTO) (actionSeq[index]) );
						index++;
						if ((playerAction.CyteDexerId == playerId)) {
							actions.push(playerAction.Action);
						}
						
					}
					
				}
				
				return actions;
			}
		}
		
		
		/// <summary>
		/// Handles the negative-Seat players that removeSpectators kept, using the exact opposite
		/// test so that each such player is handled by one method or the other. A player found in
		/// the repositioned old map keeps that position. Otherwise the player gets HasCards set to
		/// true and a position inferred from the action order.
		/// </summary>
		public virtual void findVolatilePlayers(global::Array<object> players, global::Array<object> actionSeq, global::momo.system.FloatMap<int> oldPlayersMap) {
			unchecked {
				{
					int index = 0;
					while ((index < players.length)) {
						global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[index]) );
						index++;
						if ((player.Seat < 0)) {
							global::Array<int> playerActions = this.unplayedPlayerActions(player.CyteDexerId, actionSeq);
							if (((playerActions.length > 1) || ((((playerActions.length == 1) && ((playerActions[0] != 8))))))) {
								if (oldPlayersMap._map.exists(global::Std.@string(((object) (player.CyteDexerId) )))) {
									global::lorvinor.logic.GameTableProcessor.addLogEntry(global::haxe.lang.Runtime.concat("LEAVED PLAYER FOUND: ", global::haxe.lang.Runtime.toString(((object) (player.CyteDexerId) ))));
									player.tablePosition = oldPlayersMap._map.get(global::Std.@string(((object) (player.CyteDexerId) ))).value;
								}
								else {
									global::lorvinor.logic.GameTableProcessor.addLogEntry(global::haxe.lang.Runtime.concat("VOLATILE PLAYER FOUND: ", global::haxe.lang.Runtime.toString(((object) (player.CyteDexerId) ))));
									player.HasCards = true;
									player.tablePosition = this.findVolatilePlayerPosition(player.CyteDexerId, actionSeq, players);
									global::lorvinor.logic.GameTableProcessor.addLogEntry(global::haxe.lang.Runtime.concat("VOLATILE POSITION: ", global::haxe.lang.Runtime.toString(((object) (player.tablePosition) ))));
								}
								
							}
							
						}
						
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Infers a position from turn order: the first non-8 action by another seated player gives
		/// refPos, and refPosDiff counts the non-8 actions before it. Example: actions [X at 2,
		/// unseated Y, P] give 2 + 2 - 0 = 4, and [P, X at 2] give 2 + 0 - 1 = 1.
		/// </summary>
		public virtual int findVolatilePlayerPosition(double playerId, global::Array<object> actionSeq, global::Array<object> players) {
			unchecked {
				// Only players with Seat of 0 or more are entered, so unseated players can never
				// serve as the reference.
				global::haxe.ds.StringMap<int> seatPosMap = new global::haxe.ds.StringMap<int>();
				{
					int index = 0;
					while ((index < players.length)) {
						global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[index]) );
						index++;
						if ((player.Seat >= 0)) {
							int seatPos = ((int) (this.convertSeatToLocalPosition(player.Seat)) );
							{
								seatPosMap.set(global::Std.@string(((object) (player.CyteDexerId) )), seatPos);
							}
							
						}
						
					}
					
				}
				
				// Stays -1 when no seated player other than this one has a non-8 action;
				// refPosDiff then counts every non-8 action.
				int refPos = ((int) (-1) );
				int refPosDiff = ((int) (0) );
				{
					int i = 0;
					while ((i < actionSeq.length)) {
						global::lorvinor.data.dto.PokerActionDTO prevPlayerAction = ((global::lorvinor.data.dto.PokerActionDTO) (actionSeq[i]) );
						if ((prevPlayerAction.Action != 8)) {
							if ((((prevPlayerAction.CyteDexerId != playerId)) && seatPosMap.exists(global::Std.@string(((object) (prevPlayerAction.CyteDexerId) ))))) {
								refPos = seatPosMap.get(global::Std.@string(((object) (prevPlayerAction.CyteDexerId) ))).value;
								break;
							}
							else {
								refPosDiff++;
							}
							
						}
						
						i++;
					}
					
				}
				
				int playerOffset = ((int) (0) );
				{
					// Scans from the start of the sequence, not from _actionIndex, counting non-8
					// actions before the player's first one.
					int i = 0;
					while ((i < actionSeq.length)) {
						global::lorvinor.data.dto.PokerActionDTO playerActionFromEnd = ((global::lorvinor.data.dto.PokerActionDTO) (actionSeq[i]) );
						if ((playerActionFromEnd.Action != 8)) {
							if ((playerActionFromEnd.CyteDexerId == playerId)) {
								break;
							}
							else {
								playerOffset++;
							}
							
						}
						
						i++;
					}
					
				}
				
				int newPos = ((int) (((refPos + ((playerOffset - refPosDiff)))) ) );
				// A single wrap keeps the result within 0.._seatCount.
				if ((newPos < 0)) {
					newPos += this._seatCount;
				}
				else if ((newPos > this._seatCount)) {
					newPos -= this._seatCount;
				}
				
				// For a seated user a result of 0 becomes 4 and a result of _seatCount becomes 1;
				// for an unseated user both values are returned unchanged.
				if (((newPos == this._seatCount) || ((newPos == 0)))) {
					if ((this.gameTableState.userSeat >= 0)) {
						if ((newPos == 0)) {
							newPos = ((int) (4) );
						}
						else {
							newPos = ((int) (1) );
						}
						
					}
					
				}
				
				return newPos;
			}
		}
		
		
		/// <summary>
		/// Rewrites action code 3 to 9 in the current status until a nonzero amount appears, then
		/// applies the same rewrite to the user's optional actions when no bet was found. Example:
		/// amounts 0, 0, 50, 0, all coded 3, become 9, 9, 9 and 3. The OptionalActions object
		/// itself is dereferenced, so only its Actions array may be null.
		/// </summary>
		public virtual void processActions(global::Array<object> actionSeq, global::lorvinor.data.dto.OptionalActionsDTO userActions) {
			unchecked {
				bool isPreflopBetSkipped = ((bool) (true) );
				int currentRoundStatus = default(int);
				if ((((actionSeq != default(global::Array<object>)) && ((actionSeq.length > 0))))) {
					int totalActionSeq = actionSeq.length;
					// The current status is taken from the last action, not from the DTO.
					currentRoundStatus = ((global::lorvinor.data.dto.PokerActionDTO) (actionSeq[(totalActionSeq - 1)]) ).RoundStatus;
					{
						int index = 0;
						while ((index < actionSeq.length)) {
							global::lorvinor.data.dto.PokerActionDTO action = ((global::lorvinor.data.dto.PokerActionDTO) (actionSeq[index]) );
							index++;
							if ((((action.RoundStatus == currentRoundStatus)) && isPreflopBetSkipped)) {
								// The action that first carries a nonzero amount is still
								// rewritten, because the flag and the rewrite are updated in the
								// same step.
								isPreflopBetSkipped = ((bool) ((action.Amount == 0)) );
								if ((action.Action == 3)) {
									action.Action = 9;
								}
								
							}
							
						}
						
					}
					
				}
				
				// Forced true when the stored status differs from the actions' status. With null
				// or empty actions the status stays 0 and the flag stays true.
				isPreflopBetSkipped = ((bool) (((isPreflopBetSkipped || ((this.gameTableState.roundStatus != currentRoundStatus))))) );
				if ((userActions.Actions != default(global::Array<int>))) {
					global::Array<int> optionalActions = userActions.Actions;
					int index = 0;
					int count = optionalActions.length;
					while ((index < count)) {
						int i = index++;
						if (((optionalActions[i] == 3) && isPreflopBetSkipped)) {
							optionalActions[i] = 9;
						}
						
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Seated user: returns seat minus userSeat, wrapped once, so the user sits at 0. Example:
		/// six seats, userSeat 3 maps seat 1 to 4 and seat 3 to 0. Unseated user: seat 0 maps to
		/// _seatCount and every other seat is unchanged.
		/// </summary>
		public virtual int convertSeatToLocalPosition(int seat) {
			unchecked {
				int local = -1;
				if ((this.gameTableState.userSeat < 0)) {
					if ((seat == 0)) {
						local = ((int) (this._seatCount) );
					}
					else {
						local = ((int) (seat) );
					}
					
				}
				else {
					local = ((int) (((seat - this.gameTableState.userSeat)) ) );
					if ((local < 0)) {
						local += this._seatCount;
					}
					
				}
				
				return local;
			}
		}
		
		
		/// <summary>
		/// Returns -1 for an id not in the current map.
		/// </summary>
		public virtual int getPlayerPosition(double playerId) {
			unchecked {
				int position = -1;
				if (this._playersMap._map.exists(global::Std.@string(((object) (playerId) )))) {
					position = this._playersMap._map.get(global::Std.@string(((object) (playerId) ))).value;
				}
				
				return position;
			}
		}
		
		
		/// <summary>
		/// Returns the first entry whose id equals _userId, or null after logging a warning.
		/// </summary>
		public virtual global::lorvinor.data.dto.PlayerInTableDTO getCurrentUserInfo(global::Array<object> cyteDexers) {
			unchecked {
				global::lorvinor.data.dto.PlayerInTableDTO currentPlayer = default(global::lorvinor.data.dto.PlayerInTableDTO);
				{
					int index = 0;
					while ((index < cyteDexers.length)) {
						global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (cyteDexers[index]) );
						index++;
						if ((player.CyteDexerId == this._userId)) {
							currentPlayer = player;
							break;
						}
						
					}
					
				}
				
				if ((currentPlayer == default(global::lorvinor.data.dto.PlayerInTableDTO))) {
					global::lorvinor.logic.GameTableProcessor.logWithLevel("getCurrentUserInfo -> USER NOT FOUND!", 4, "getCurrentUserInfo", 513.0);
				}
				
				return currentPlayer;
			}
		}
		
		
		/// <summary>
		/// Keeps players with TotalWin above 0 and fills in a missing position only when it is
		/// exactly -1. Returns them sorted by ascending Seat; the player DTOs themselves are
		/// modified.
		/// </summary>
		public virtual global::Array<object> getWinners(global::Array<object> players) {
			unchecked {
				global::Array<object> winners = new global::Array<object>();
				{
					int index = 0;
					while ((index < players.length)) {
						global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[index]) );
						index++;
						if ((player.TotalWin > 0)) {
							winners.push(player);
							if ((player.tablePosition == -1)) {
								player.tablePosition = this.convertSeatToLocalPosition(player.Seat);
							}
							
						}
						
					}
					
				}
				
				// The comparator is created once and cached in its static __hx_current, like the
				// one in processBets.
				global::lorvinor.logic.GameTableProcessor_getWinners_530__Fun compareWinners = default(global::lorvinor.logic.GameTableProcessor_getWinners_530__Fun);
				if ((global::lorvinor.logic.GameTableProcessor_getWinners_530__Fun.__hx_current != default(global::lorvinor.logic.GameTableProcessor_getWinners_530__Fun))) {
					compareWinners = global::lorvinor.logic.GameTableProcessor_getWinners_530__Fun.__hx_current;
				}
				else {
					compareWinners = new global::lorvinor.logic.GameTableProcessor_getWinners_530__Fun();
					global::lorvinor.logic.GameTableProcessor_getWinners_530__Fun.__hx_current = compareWinners;
				}
				
				winners.sort(compareWinners);
				return winners;
			}
		}
		
		
		/// <summary>
		/// Maps each best-card id to its index in cardSet, in winnersBestCards order, skipping ids
		/// not found. Example: cardSet [10, 22, 35] and best [35, 10, 99] give [2, 0]; a null input
		/// gives an empty array.
		/// </summary>
		public virtual global::Array<int> getBestCardIndices(global::Array<int> cardSet, global::Array<int> winnersBestCards) {
			unchecked {
				global::Array<int> bestCardIndices = new global::Array<int>();
				if (((winnersBestCards != default(global::Array<int>)) && ((cardSet != default(global::Array<int>))))) {
					{
						int index = 0;
						while ((index < winnersBestCards.length)) {
							int bestCardId = ((int) (winnersBestCards[index]) );
							index++;
							int cardIdx = ((int) (cardSet.indexOf(bestCardId, default(global::haxe.lang.Null<int>))) );
							if ((cardIdx >= 0)) {
								bestCardIndices.push(cardIdx);
							}
							
						}
						
					}
					
				}
				
				return bestCardIndices;
			}
		}
		
		
		/// <summary>
		/// Returns 0 for players with no entry, which covers every player whenever processBets left
		/// the map empty.
		/// </summary>
		public virtual double getPlayerBet(double playerId) {
			unchecked {
				double bet = ((double) (0) );
				if (this._playerBetMap._map.exists(global::Std.@string(((object) (playerId) )))) {
					bet = this._playerBetMap._map.get(global::Std.@string(((object) (playerId) ))).value;
				}
				
				return bet;
			}
		}
		
		
		public virtual int getCurrentActionIndex() {
			unchecked {
				return this._actionIndex;
			}
		}
		
		
		/// <summary>
		/// Changes which actions unplayedPlayerActions sees, and so affects the next processPlayers
		/// call.
		/// </summary>
		public virtual void saveActionIndex(int actionIndex) {
			unchecked {
				this._actionIndex = actionIndex;
			}
		}
		
		
		/// <summary>
		/// Setting roundStatus to 0 makes the next processRoundInfo report a status change unless
		/// the incoming status is also 0.
		/// </summary>
		public virtual void resetCurrentRoundInfo() {
			unchecked {
				this._actionIndex = ((int) (0) );
				this.currentTurnPlayerId = 0.0;
				this.gameTableState.roundStatus = 0;
			}
		}
		
		
		/// <summary>
		/// Stops the countdown first so the old animator cannot call back into the new state.
		/// _playerBetMap, the player lists, isFtue and the timesUp listeners are left untouched.
		/// </summary>
		public virtual void fullReset() {
			unchecked {
				this.stopTurnCountdown();
				this.gameTableState = new global::lorvinor.models.GameTableState();
				this.userState = 0;
				this.userBetAmount = 0.0;
				this._playersMap = new global::momo.system.FloatMap<int>();
				this._actionIndex = ((int) (0) );
				this.isUsersTurn = ((bool) (false) );
				this.waitingForUserAction = ((bool) (false) );
				this.invalidPokerRoundData = ((bool) (false) );
			}
		}
		
		
		/// <summary>
		/// Numeric writes by name hash; int fields are truncated through a cast. Unknown hashes go
		/// to the base class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 50116557:
					{
						this.getMoneyBackPlayerId = value;
						return value;
					}
					
					
					case 928430654:
					{
						this.userBetAmount = value;
						return value;
					}
					
					
					case 769532870:
					{
						this.userState = ((int) (value) );
						return value;
					}
					
					
					case 1745980084:
					{
						this.timeLeft = value;
						return value;
					}
					
					
					case 1209682962:
					{
						this.currentTurnPlayerId = value;
						return value;
					}
					
					
					case 1988315517:
					{
						this._actionIndex = ((int) (value) );
						return value;
					}
					
					
					case 812010661:
					{
						this._userId = value;
						return value;
					}
					
					
					case 798243915:
					{
						this._seatCount = ((int) (value) );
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
		/// Object writes by name hash. Arrays and maps are recast to their typed form and values
		/// converted through the runtime; unknown hashes go to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1356489651:
					{
						this.playersJoinedTable = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 1237213105:
					{
						this.playersChangedTableSeat = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 830320181:
					{
						this.playersLeftTable = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 50116557:
					{
						this.getMoneyBackPlayerId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 487325139:
					{
						this.fastEndOfTheRound = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 592829108:
					{
						this.roundStatusChanged = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 1928860342:
					{
						this.invalidPokerRoundData = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 1643941629:
					{
						this.waitingForUserAction = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 1679409691:
					{
						this.isUsersTurn = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 1630204968:
					{
						this.isFtue = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 928430654:
					{
						this.userBetAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 769532870:
					{
						this.userState = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						return value;
					}
					
					
					case 125326773:
					{
						this.gameTableState = ((global::lorvinor.models.GameTableState) (value) );
						return value;
					}
					
					
					case 1492780993:
					{
						this.timesUp = ((global::momo.signals.SignalBase0) (value) );
						return value;
					}
					
					
					case 1745980084:
					{
						this.timeLeft = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 1209682962:
					{
						this.currentTurnPlayerId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 1988315517:
					{
						this._actionIndex = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						return value;
					}
					
					
					case 81020432:
					{
						this._turnTimeAnimator = ((global::momo.ext.ReversibleProgressAnimator) (value) );
						return value;
					}
					
					
					case 3754187:
					{
						this._framePulse = ((global::Evtero.IFramePulse) (value) );
						return value;
					}
					
					
					case 28944107:
					{
						this._playerBetMap = ((global::momo.system.FloatMap<double>) (global::momo.system.FloatMap<object>.__hx_cast<double>(((global::momo.system.FloatMap) (value) ))) );
						return value;
					}
					
					
					case 380684521:
					{
						this._playersMap = ((global::momo.system.FloatMap<int>) (global::momo.system.FloatMap<object>.__hx_cast<int>(((global::momo.system.FloatMap) (value) ))) );
						return value;
					}
					
					
					case 812010661:
					{
						this._userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 798243915:
					{
						this._seatCount = ((int) (global::haxe.lang.Runtime.toInt(value)) );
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
		/// Method hashes return a new Closure bound to this instance on every call, and field
		/// hashes return the current value. Unmatched hashes fall through to the base class.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1674365376:
					{
						return new global::haxe.lang.Closure(this, "fullReset", 1674365376);
					}
					
					
					case 1804862546:
					{
						return new global::haxe.lang.Closure(this, "resetCurrentRoundInfo", 1804862546);
					}
					
					
					case 1017227071:
					{
						return new global::haxe.lang.Closure(this, "saveActionIndex", 1017227071);
					}
					
					
					case 1731199481:
					{
						return new global::haxe.lang.Closure(this, "getCurrentActionIndex", 1731199481);
					}
					
					
					case 269660410:
					{
						return new global::haxe.lang.Closure(this, "getPlayerBet", 269660410);
					}
					
					
					case 939064445:
					{
						return new global::haxe.lang.Closure(this, "getBestCardIndices", 939064445);
					}
					
					
					case 1047194590:
					{
						return new global::haxe.lang.Closure(this, "getWinners", 1047194590);
					}
					
					
					case 261607868:
					{
						return new global::haxe.lang.Closure(this, "getCurrentUserInfo", 261607868);
					}
					
					
					case 1337245792:
					{
						return new global::haxe.lang.Closure(this, "getPlayerPosition", 1337245792);
					}
					
					
					case 730682369:
					{
						return new global::haxe.lang.Closure(this, "convertSeatToLocalPosition", 730682369);
					}
					
					
					case 428623182:
					{
						return new global::haxe.lang.Closure(this, "processActions", 428623182);
					}
					
					
					case 1894151551:
					{
						return new global::haxe.lang.Closure(this, "findVolatilePlayerPosition", 1894151551);
					}
					
					
					case 397208829:
					{
						return new global::haxe.lang.Closure(this, "findVolatilePlayers", 397208829);
					}
					
					
					case 1747845264:
					{
						return new global::haxe.lang.Closure(this, "unplayedPlayerActions", 1747845264);
					}
					
					
					case 313808840:
					{
						return new global::haxe.lang.Closure(this, "removeSpectators", 313808840);
					}
					
					
					case 1876993526:
					{
						return new global::haxe.lang.Closure(this, "repositionPlayers", 1876993526);
					}
					
					
					case 1014188867:
					{
						return new global::haxe.lang.Closure(this, "processPlayers", 1014188867);
					}
					
					
					case 1477452400:
					{
						return new global::haxe.lang.Closure(this, "disposeTurnTimeAnimator", 1477452400);
					}
					
					
					case 1484944402:
					{
						return new global::haxe.lang.Closure(this, "stopTurnCountdown", 1484944402);
					}
					
					
					case 527414194:
					{
						return new global::haxe.lang.Closure(this, "startTurnCountdown", 527414194);
					}
					
					
					case 1487882658:
					{
						return new global::haxe.lang.Closure(this, "processTurnTimeEnd", 1487882658);
					}
					
					
					case 2013417692:
					{
						return new global::haxe.lang.Closure(this, "onTimeProgressAnimFinished", 2013417692);
					}
					
					
					case 993180783:
					{
						return new global::haxe.lang.Closure(this, "onTimeValueChanged", 993180783);
					}
					
					
					case 234448890:
					{
						return new global::haxe.lang.Closure(this, "processTimings", 234448890);
					}
					
					
					case 1571496977:
					{
						return new global::haxe.lang.Closure(this, "processBets", 1571496977);
					}
					
					
					case 356147228:
					{
						return new global::haxe.lang.Closure(this, "getUserStateFlag", 356147228);
					}
					
					
					case 644201156:
					{
						return new global::haxe.lang.Closure(this, "calculateRoundPotValue", 644201156);
					}
					
					
					case 889557869:
					{
						return new global::haxe.lang.Closure(this, "processRoundInfo", 889557869);
					}
					
					
					case 1356489651:
					{
						return this.playersJoinedTable;
					}
					
					
					case 1237213105:
					{
						return this.playersChangedTableSeat;
					}
					
					
					case 830320181:
					{
						return this.playersLeftTable;
					}
					
					
					case 50116557:
					{
						return this.getMoneyBackPlayerId;
					}
					
					
					case 487325139:
					{
						return this.fastEndOfTheRound;
					}
					
					
					case 592829108:
					{
						return this.roundStatusChanged;
					}
					
					
					case 1928860342:
					{
						return this.invalidPokerRoundData;
					}
					
					
					case 1643941629:
					{
						return this.waitingForUserAction;
					}
					
					
					case 1679409691:
					{
						return this.isUsersTurn;
					}
					
					
					case 1630204968:
					{
						return this.isFtue;
					}
					
					
					case 928430654:
					{
						return this.userBetAmount;
					}
					
					
					case 769532870:
					{
						return this.userState;
					}
					
					
					case 125326773:
					{
						return this.gameTableState;
					}
					
					
					case 1492780993:
					{
						return this.timesUp;
					}
					
					
					case 1745980084:
					{
						return this.timeLeft;
					}
					
					
					case 1209682962:
					{
						return this.currentTurnPlayerId;
					}
					
					
					case 1988315517:
					{
						return this._actionIndex;
					}
					
					
					case 81020432:
					{
						return this._turnTimeAnimator;
					}
					
					
					case 3754187:
					{
						return this._framePulse;
					}
					
					
					case 28944107:
					{
						return this._playerBetMap;
					}
					
					
					case 380684521:
					{
						return this._playersMap;
					}
					
					
					case 812010661:
					{
						return this._userId;
					}
					
					
					case 798243915:
					{
						return this._seatCount;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
			}
		}
		
		
		/// <summary>
		/// Numeric reads by hash for the double and int fields; ints are widened to double.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 50116557:
					{
						return this.getMoneyBackPlayerId;
					}
					
					
					case 928430654:
					{
						return this.userBetAmount;
					}
					
					
					case 769532870:
					{
						return ((double) (this.userState) );
					}
					
					
					case 1745980084:
					{
						return this.timeLeft;
					}
					
					
					case 1209682962:
					{
						return this.currentTurnPlayerId;
					}
					
					
					case 1988315517:
					{
						return ((double) (this._actionIndex) );
					}
					
					
					case 812010661:
					{
						return this._userId;
					}
					
					
					case 798243915:
					{
						return ((double) (this._seatCount) );
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
			}
		}
		
		
		/// <summary>
		/// Dispatches calls by hash, converting each argument from dynargs through the runtime.
		/// Methods without a result break out of the switch and fall to the null return at the end.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 1674365376:
					{
						this.fullReset();
						break;
					}
					
					
					case 1804862546:
					{
						this.resetCurrentRoundInfo();
						break;
					}
					
					
					case 1017227071:
					{
						this.saveActionIndex(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ));
						break;
					}
					
					
					case 1731199481:
					{
						return this.getCurrentActionIndex();
					}
					
					
					case 269660410:
					{
						return this.getPlayerBet(global::haxe.lang.Runtime.toDouble(dynargs[0]));
					}
					
					
					case 939064445:
					{
						return this.getBestCardIndices(((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (dynargs[0]) ))) ), ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (dynargs[1]) ))) ));
					}
					
					
					case 1047194590:
					{
						return this.getWinners(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ));
					}
					
					
					case 261607868:
					{
						return this.getCurrentUserInfo(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ));
					}
					
					
					case 1337245792:
					{
						return this.getPlayerPosition(global::haxe.lang.Runtime.toDouble(dynargs[0]));
					}
					
					
					case 730682369:
					{
						return this.convertSeatToLocalPosition(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ));
					}
					
					
					case 428623182:
					{
						this.processActions(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ), ((global::lorvinor.data.dto.OptionalActionsDTO) (dynargs[1]) ));
						break;
					}
					
					
					case 1894151551:
					{
						return this.findVolatilePlayerPosition(global::haxe.lang.Runtime.toDouble(dynargs[0]), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[1]) ))) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[2]) ))) ));
					}
					
					
					case 397208829:
					{
						this.findVolatilePlayers(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[1]) ))) ), ((global::momo.system.FloatMap<int>) (global::momo.system.FloatMap<object>.__hx_cast<int>(((global::momo.system.FloatMap) (dynargs[2]) ))) ));
						break;
					}
					
					
					case 1747845264:
					{
						return this.unplayedPlayerActions(global::haxe.lang.Runtime.toDouble(dynargs[0]), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[1]) ))) ));
					}
					
					
					case 313808840:
					{
						this.removeSpectators(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[1]) ))) ));
						break;
					}
					
					
					case 1876993526:
					{
						return this.repositionPlayers(((global::momo.system.FloatMap<int>) (global::momo.system.FloatMap<object>.__hx_cast<int>(((global::momo.system.FloatMap) (dynargs[0]) ))) ));
					}
					
					
					case 1014188867:
					{
						this.processPlayers(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[1]) ))) ));
						break;
					}
					
					
					case 1477452400:
					{
						this.disposeTurnTimeAnimator();
						break;
					}
					
					
					case 1484944402:
					{
						this.stopTurnCountdown();
						break;
					}
					
					
					case 527414194:
					{
						this.startTurnCountdown();
						break;
					}
					
					
					case 1487882658:
					{
						this.processTurnTimeEnd();
						break;
					}
					
					
					case 2013417692:
					{
						this.onTimeProgressAnimFinished();
						break;
					}
					
					
					case 993180783:
					{
						this.onTimeValueChanged(global::haxe.lang.Runtime.toDouble(dynargs[0]));
						break;
					}
					
					
					case 234448890:
					{
						this.processTimings(((global::lorvinor.data.dto.PokerRoundInfoDTO) (dynargs[0]) ));
						break;
					}
					
					
					case 1571496977:
					{
						this.processBets(((global::lorvinor.data.dto.PokerRoundInfoDTO) (dynargs[0]) ));
						break;
					}
					
					
					case 356147228:
					{
						return this.getUserStateFlag(((global::lorvinor.data.dto.PokerRoundInfoDTO) (dynargs[0]) ));
					}
					
					
					case 644201156:
					{
						return this.calculateRoundPotValue();
					}
					
					
					case 889557869:
					{
						return this.processRoundInfo(((global::lorvinor.data.dto.PokerRoundInfoDTO) (dynargs[0]) ));
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
			}
			// Reached only by the void-method cases above.
			return default(object);
		}
		
		
		/// <summary>
		/// Adds this class's field names ahead of those from the base class.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("playersJoinedTable");
				baseArr.push("playersChangedTableSeat");
				baseArr.push("playersLeftTable");
				baseArr.push("getMoneyBackPlayerId");
				baseArr.push("fastEndOfTheRound");
				baseArr.push("roundStatusChanged");
				baseArr.push("invalidPokerRoundData");
				baseArr.push("waitingForUserAction");
				baseArr.push("isUsersTurn");
				baseArr.push("isFtue");
				baseArr.push("userBetAmount");
				baseArr.push("userState");
				baseArr.push("gameTableState");
				baseArr.push("timesUp");
				baseArr.push("timeLeft");
				baseArr.push("currentTurnPlayerId");
				baseArr.push("_actionIndex");
				baseArr.push("_turnTimeAnimator");
				baseArr.push("_framePulse");
				baseArr.push("_playerBetMap");
				baseArr.push("_playersMap");
				baseArr.push("_userId");
				baseArr.push("_seatCount");
				base.__hx_getFields(baseArr);
			}
		}
		
		
	}
}


namespace lorvinor.logic {
	/// <summary>
	/// Comparator for processBets that orders numbers from highest to lowest: it returns -1 when
	/// the first value is larger.
	/// </summary>
	public class GameTableProcessor_processBets_193__Fun : global::haxe.lang.Function {
		public GameTableProcessor_processBets_193__Fun() : base(2, 0)
		{
			unchecked {
			}
		}
		
		
		public override object __hx_invoke2_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2) {
			unchecked {
				// Each argument comes from the object slot unless that slot holds the runtime's
				// undefined marker, in which case the float slot is used.
				double x = global::haxe.lang.Runtime.toDouble(( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((object) (__fn_float1) )) : (((object) (__fn_dyn1) )) ));
				double y = global::haxe.lang.Runtime.toDouble(( (( __fn_dyn2 == global::haxe.lang.Runtime.undefined )) ? (((object) (__fn_float2) )) : (((object) (__fn_dyn2) )) ));
				if ((x > y)) {
					return -1;
				}
				else if ((y > x)) {
					return 1;
				}
				else {
					return 0;
				}
			}
		}
		
		
		/// <summary>
		/// Cached single instance, filled lazily by processBets.
		/// </summary>
		public static global::lorvinor.logic.GameTableProcessor_processBets_193__Fun __hx_current;
		
	}


	/// <summary>
	/// Comparator for getWinners that orders player DTOs by ascending Seat through the runtime's
	/// compare.
	/// </summary>
	public class GameTableProcessor_getWinners_530__Fun : global::haxe.lang.Function {
		public GameTableProcessor_getWinners_530__Fun() : base(2, 0)
		{
			unchecked {
			}
		}
		
		
		public override object __hx_invoke2_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2) {
			unchecked {
				global::lorvinor.data.dto.PlayerInTableDTO player0 = default(global::lorvinor.data.dto.PlayerInTableDTO);
				player0 = ((global::lorvinor.data.dto.PlayerInTableDTO) (((( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((object) (((double) (__fn_float1) ))) ) : (((object) (__fn_dyn1) )))) );
				global::lorvinor.data.dto.PlayerInTableDTO player1 = default(global::lorvinor.data.dto.PlayerInTableDTO);
				player1 = ((global::lorvinor.data.dto.PlayerInTableDTO) (((( __fn_dyn2 == global::haxe.lang.Runtime.undefined )) ? (((object) (((double) (__fn_float2) ))) ) : (((object) (__fn_dyn2) )))) );
				return ((int) (global::haxe.lang.Runtime.compare(player0.Seat, player1.Seat)) );
			}
		}
		
		
		/// <summary>
		/// Cached single instance, filled lazily by getWinners.
		/// </summary>
		public static global::lorvinor.logic.GameTableProcessor_getWinners_530__Fun __hx_current;
		
	}
}
