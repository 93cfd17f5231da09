/*
 * Queues popups received from the server and shows them one at a time through child popup
 * controllers, with a separate track for level-up popups. handlePopups splits incoming entries
 * into private and public queues, sorts both, and calls showNextPopup. showNextPopup takes the
 * head of the private queue before the public one, may persist its sequence and report
 * consumption, and runs procceedPopup to build a named DynamicPopupController and await its
 * result. notifyListeners passes a result to the listeners registered for its
 * ServerPopupResultType. The constructor leaves the queues and listener map null, so onInitialize
 * must run before handlePopups or registerListener; _popupInProgress and paused gate
 * showNextPopup.
 */
using haxe.lang;
using hxasync;
using hxasync.cancellation;
using hxasync.tools;
using momo.signals;
using momo.signals._Signal0;
using lorvinor.controllers;
using lorvinor.controllers.popup;
using lorvinor.data.dto;
using lorvinor.log;
using lorvinor.storage;
using lorvinor.utils;
using sydenor.common.controllers.infra;
using sm.shared;
namespace lorvinor.serverpopup
{
	public class ServerPopupController : ControllerBase
	{
		public SignalBase0 onPopupShow;
		public SignalBase0 onAllPopupsComplete;
		/// <summary>
		/// Sequence of the single merged level-up popup; -1 means none is held, set in the
		/// constructor and again by clearLevelupPopups.
		/// </summary>
		public double _levelupPopupSeq;
		public ControllerFactory _controllerFactory;
		public IStorage _storage;
		public ServerPopupMapping _mapping;
		/// <summary>
		/// Popups for which isPublic() is false; drained ahead of _publicPopups by showNextPopup.
		/// </summary>
		public Array<object> _privatePopups;
		public Array<object> _publicPopups;
		public Array<object> _levelupPopups;
		/// <summary>
		/// Set by procceedLevelUpPopup while a level-up popup is on screen; showNextLevelupPopup
		/// starts nothing while it is non-null.
		/// </summary>
		public LevelUpController _currenLevelUpPopupController;
		/// <summary>
		/// Keyed by ServerPopupResultType; each value is an Array of listener Functions in
		/// registration order.
		/// </summary>
		public global::haxe.ds.EnumValueMap<object, object> _listenersMap;
		/// <summary>
		/// Set by showNextPopup before a popup starts, so a second call returns early instead of
		/// starting another popup at the same time.
		/// </summary>
		public bool _popupInProgress;
		public bool paused;
		public ServerPopupController(ControllerFactory controllerFactory, IStorage storage, ServerPopupMapping mapping) : base()
		{
			this._popupInProgress = false;
			this._levelupPopupSeq = -1;
			this._controllerFactory = controllerFactory;
			this._storage = storage;
			this._mapping = mapping;
			this.onPopupShow = Signal0_Impl_._new();
			this.onAllPopupsComplete = Signal0_Impl_._new();
		}
		/// <summary>
		/// Reads the "rui" parameter, passing "False-0.5" as the fallback argument, lowercases it
		/// and splits it on "-". Part 0 must equal "true", otherwise the result is null. Part 1 is
		/// the price, and "first" maps to -1. For example "True-2.5" gives price 2.5 and
		/// "true-first" gives -1, both with the "ln" parameter as list name. "False-0.5" gives
		/// null.
		/// </summary>
		static public RoomUnlockInfo getUnlockedRoomUnlockInfoInternal(string message)
		{
			Array<object> mesParts = global::haxe.lang.StringExt.split(TextUtils.getParamValue(message, "rui", "False-0.5").ToLowerInvariant(), "-");
			if (string.Equals("true", global::haxe.lang.Runtime.toString(mesParts[0])))
			{
				string listName = TextUtils.getParamValue(message, "ln", null);
				double price = Std.parseFloat(string.Equals("first", global::haxe.lang.Runtime.toString(mesParts[1])) ? "-1" : global::haxe.lang.Runtime.toString(mesParts[1]));
				return new RoomUnlockInfo(price, listName);
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Creates the list for a type on first use. Duplicates are not checked, so a listener
		/// registered twice is stored and called twice.
		/// </summary>
		public virtual void registerListener(ServerPopupResultType type, Function listener)
		{
			if (! this._listenersMap.exists(type))
			{
				this._listenersMap.set(type, new Array<object>());
			}
			Array<object> listeners = (Array<object>)(this._listenersMap.get(type).value);
			listeners.push(listener);
		}
		public virtual void unregisterListener(ServerPopupResultType type, Function listener)
		{
			if (this._listenersMap.exists(type))
			{
				Array<object> listeners = (Array<object>)(this._listenersMap.get(type).value);
				// PFLog.LOGS is kept to at most 150 entries: after each push, the oldest entry is
				// shifted off once the length goes over 150. The same pattern repeats throughout
				// this class.
				PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("UNREGISTERED_SERVER_POPUP_LISTENER|LENGTH_BEFORE " + global::haxe.lang.Runtime.toString(((object)(listeners.length)))));
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
				this.removeListener(listeners, listener);
				PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("UNREGISTERED_SERVER_POPUP_LISTENER|LENGTH_AFTER " + global::haxe.lang.Runtime.toString(((object)(listeners.length)))));
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
			}
		}
		/// <summary>
		/// Removes every entry that Reflect.compareMethods matches, not only the first. After a
		/// splice, index and count step back so the element that moved into slot i is checked too.
		/// Example: [a, b, a] minus a splices at 0 to give [b, a], checks b at 0, then splices a at
		/// 1, leaving [b].
		/// </summary>
		public virtual void removeListener(Array<object> listeners, Function listener)
		{
			{
				int index = 0;
				int count = listeners.length;
				while (index < count)
				{
					int i = index++;
					if (Reflect.compareMethods((Function)(listeners[i]), listener))
					{
						listeners.splice(i, 1);
						index--;
						count--;
					}
				}
			}
		}
		/// <summary>
		/// Builds the queues and the listener map that the constructor does not create.
		/// clearLevelupPopups also resets the level-up sequence to -1.
		/// </summary>
		public override void onInitialize()
		{
			this._privatePopups = new Array<object>();
			this._publicPopups = new Array<object>();
			this._listenersMap = new global::haxe.ds.EnumValueMap<object, object>();
			this.clearLevelupPopups();
		}
		public override void onStart()
		{
		}
		public override void onStop()
		{
		}
		public override void onDispose()
		{
		}
		/// <summary>
		/// Drops queued private and public popups without touching the level-up track or the
		/// in-progress flag.
		/// </summary>
		public virtual void clearPopups()
		{
			this._privatePopups = new Array<object>();
			this._publicPopups = new Array<object>();
		}
		public virtual void clearLevelupPopups()
		{
			PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("clearLevelupPopups; current levelupPopupSeq = " + global::haxe.lang.Runtime.toString(((object)(this._levelupPopupSeq)))));
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			this._levelupPopupSeq = -1;
			this._levelupPopups = new Array<object>();
			// Stops the showing controller before dropping the reference, so a popup still on
			// screen is not left running unowned.
			if (this._currenLevelUpPopupController != null)
			{
				LevelUpController controller = this._currenLevelUpPopupController;
				controller.stopShowing();
			}
			this._currenLevelUpPopupController = null;
		}
		public virtual void handlePopups(Array<object> serverPopups, Null<bool> allPopups)
		{
			// An absent allPopups counts as true. The flag is handed to the filter closure along
			// with this controller.
			bool allpps = ((!((allPopups).hasValue)) ? true : allPopups.value);
			ServerPopupController me = this;
			// With null input nothing is queued, but showNextPopup still runs. It then shows what
			// is already queued or emits onAllPopupsComplete.
			if (serverPopups != null)
			{
				this.logReceivedPopups(serverPopups);
				serverPopups = serverPopups.filter(new ServerPopupController_handlePopups_144__Fun(me, allpps));
				{
					int index = 0;
					while (index < serverPopups.length)
					{
						ServerPopupDTO popup = (ServerPopupDTO)(serverPopups[index++]);
						if (popup.isPublic())
						{
							this._publicPopups.push(popup);
						}
						else
						{
							this._privatePopups.push(popup);
						}
					}
				}
				// Sorting after the push re-sorts the whole queue, so new entries interleave with
				// older ones that are still waiting.
				this._publicPopups.sort(new global::haxe.lang.Closure(this, "publicPopupSort", 894264769));
				this._privatePopups.sort(new global::haxe.lang.Closure(this, "privatePopupSort", 237657639));
			}
			this.showNextPopup();
		}
		public virtual void logReceivedPopups(Array<object> serverPopups)
		{
			{
				int index = 0;
				while (index < serverPopups.length)
				{
					ServerPopupDTO popup = (ServerPopupDTO)(serverPopups[index++]);
					PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Popup Seq = " + global::haxe.lang.Runtime.toString(((object)(popup.Seq)))) + ("; message = " + global::haxe.lang.Runtime.toString(((object)(popup.message)))));
					if (PFLog.LOGS.length > 150)
					{
						PFLog.LOGS.shift();
					}
				}
			}
		}
		/// <summary>
		/// Orders by Seq ascending; for example Seq 5 against Seq 3 returns 1, so 3 is shown first.
		/// </summary>
		public virtual int publicPopupSort(ServerPopupDTO o1, ServerPopupDTO o2)
		{
			if (o1.Seq == o2.Seq)
			{
				return 0;
			}
			else
			{
				if (o1.Seq < o2.Seq)
				{
					return -1;
				}
				else
				{
					return 1;
				}
			}
		}
		/// <summary>
		/// Popups whose extracted type is "13" come first, and each group is then ordered by Seq
		/// ascending. For example, type "13" with Seq 9 sorts ahead of type "5" with Seq 2, while
		/// two type "5" entries with Seq 4 and 2 give 2 first.
		/// </summary>
		public virtual int privatePopupSort(ServerPopupDTO o1, ServerPopupDTO o2)
		{
			string type1 = this.extractType(o1);
			string type2 = this.extractType(o2);
			if (string.Equals("13", type1) && ! string.Equals("13", type2))
			{
				return -1;
			}
			if (! string.Equals("13", type1) && string.Equals("13", type2))
			{
				return 1;
			}
			if (o1.Seq == o2.Seq)
			{
				return 0;
			}
			else
			{
				if (o1.Seq < o2.Seq)
				{
					return -1;
				}
				else
				{
					return 1;
				}
			}
		}
		public virtual void showNextPopup()
		{
			ServerPopupController me = this;
			// onPopupCompleteSync wraps the completion handler. The catch block and the tail of
			// the continuation chain both route failures into it.
			Function onPopupComplete = new ServerPopupController_showNextPopup_534__Fun();
			Function onPopupCompleteSync = new ServerPopupController_showNextPopup_365__Fun(onPopupComplete);
			try
			{
				// When paused, nothing is shown and onAllPopupsComplete is not emitted. Setting
				// paused back to false calls this method again.
				if (! this.get_paused())
				{
					if (this._privatePopups.length > 0 || this._publicPopups.length > 0)
					{
						if (! this._popupInProgress)
						{
							this._popupInProgress = true;
							this.onPopupShow.emit();
							// The head is read, not removed, so the popup stays at index 0 of its
							// queue while it is being processed.
							ServerPopupDTO popup = ((this._privatePopups.length > 0) ? ((ServerPopupDTO)(this._privatePopups[0])) : ((ServerPopupDTO)(this._publicPopups[0])));
							string type = this.extractType(popup);
							bool levelUnlock = string.Equals("13", type);
							// The sequence is saved and consumption is reported before display
							// only for types the mapping marks as save-immediately, and never for
							// type "13". The consumption task returned here is not awaited.
							if (this._mapping.isSaveImmediatly(type) && ! levelUnlock)
							{
								this.savePopup(popup);
								this.updatePopupConsumption(popup.Seq, null);
							}
							// procceedPopup resolves with the popup's result, or with null when
							// the type has no mapping. The first continuation gets the type, the
							// levelUnlock flag, the popup and this controller. The second
							// continuation passes what reaches it to onPopupCompleteSync.
							AsyncCallStack.csWrap<ServerPopupResult>(this.procceedPopup(popup)).continueWith<object>(new ServerPopupController_showNextPopup_33__Fun(type, levelUnlock, popup, me, onPopupCompleteSync), null, null).continueWith<object>(new ServerPopupController_showNextPopup_39__Fun(onPopupCompleteSync), null, null);
						}
						else
						{
							PFLog.LOGS.push((("[" + "TalleNo") + "] ") + "Popup alredy is in progress");
							if (PFLog.LOGS.length > 150)
							{
								PFLog.LOGS.shift();
							}
						}
					}
					else
					{
						if (! this.get_paused())
						{
							this.onAllPopupsComplete.emit();
						}
					}
				}
				else
				{
					if (! this.get_paused())
					{
						this.onAllPopupsComplete.emit();
					}
				}
			}
			catch (global::System.Exception ex)
			{
				Exceptions.exception = ex;
				object e = ((ex is HaxeException) ? ((HaxeException)(ex)).obj : ex);
				onPopupCompleteSync.__hx_invoke1_o(0.0, e);
			}
		}
		/// <summary>
		/// Public popups store their Seq under "lastPublicSeqPopup", and private ones store theirs
		/// under "lastSeqPopup". Storage is keyed only by visibility, so each call overwrites the
		/// previous value.
		/// </summary>
		public virtual void savePopup(ServerPopupDTO serverPopup)
		{
			if (serverPopup.isPublic())
			{
				PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Save last public seq = " + global::haxe.lang.Runtime.toString(((object)(serverPopup.Seq)))));
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
				this._storage.save("lastPublicSeqPopup", ((object)(serverPopup.Seq)), default(Null<bool>));
			}
			else
			{
				double seq = serverPopup.Seq;
				double lastLeagueResultSeq = this.getLastLeagueResultSeq();
				// When the private queue is empty and a later league-result sequence is stored,
				// that value is saved instead. For example, Seq 40 with a stored 55 saves 55. A
				// call from showNextPopup for a private popup cannot take this path, because that
				// popup is still at index 0 of the queue.
				if (this._privatePopups.length == 0 && lastLeagueResultSeq > seq)
				{
					PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Change last private seq = " + global::haxe.lang.Runtime.toString(((object)(seq))) + " to lastLeagueResultSeq = " + global::haxe.lang.Runtime.toString(((object)(lastLeagueResultSeq)))));
					if (PFLog.LOGS.length > 150)
					{
						PFLog.LOGS.shift();
					}
					seq = lastLeagueResultSeq;
				}
				PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Save last private seq  = " + global::haxe.lang.Runtime.toString(((object)(seq)))));
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
				this._storage.save("lastSeqPopup", ((object)(seq)), default(Null<bool>));
			}
		}
		/// <summary>
		/// Completes at once with null when the result type is ERROR. Otherwise it builds an
		/// UpdatePopupConsumptionController with version as its version, adds it as a child, and
		/// completes after that controller's result through the continuation closures. Exceptions
		/// go to onCompleteSync.
		/// </summary>
		public virtual Task<Unit> updatePopupConsumption(double version, ServerPopupResult result)
		{
			ServerPopupController me = this;
			TaskCompletionSource<Unit> task = new TaskCompletionSource<Unit>((CancellationTokenSource)null);
			Function onComplete = new ServerPopupController_updatePopupConsumption_545__Fun(task);
			Function onCompleteSync = new ServerPopupController_updatePopupConsumption_365__Fun(onComplete);
			try
			{
				if (result != null && result.type.Equals(ServerPopupResultType.ERROR))
				{
					task.setResult(null);
				}
				else
				{
					UpdatePopupConsumptionController cont = this._controllerFactory.createEx<UpdatePopupConsumptionController>(typeof(UpdatePopupConsumptionController), null).withContext(this.get_viewContext()).build();
					cont.set_version(version);
					this.addController(cont);
					AsyncCallStack.csWrap<object>(cont.get_result()).continueWith<object>(new ServerPopupController_updatePopupConsumption_33__Fun(cont, me, onCompleteSync, task, onComplete), null, null).continueWith<object>(new ServerPopupController_updatePopupConsumption_39__Fun(onCompleteSync), null, null);
				}
			}
			catch (global::System.Exception ex)
			{
				Exceptions.exception = ex;
				object e = ((ex is HaxeException) ? ((HaxeException)(ex)).obj : ex);
				onCompleteSync.__hx_invoke1_o(0.0, e);
			}
			return task.task;
		}
		public virtual bool get_paused()
		{
			return this.paused;
		}
		/// <summary>
		/// Unpausing immediately calls showNextPopup, which resumes the queue or emits
		/// onAllPopupsComplete when the queue is empty. Returns the value just stored.
		/// </summary>
		public virtual bool set_paused(bool value)
		{
			this.paused = value;
			if (! this.get_paused())
			{
				this.showNextPopup();
			}
			return this.get_paused();
		}
		public virtual void handleLevelupPopup(Array<object> serverPopups)
		{
			ServerPopupController me = this;
			if (serverPopups != null)
			{
				int index = 0;
				while (index < serverPopups.length)
				{
					ServerPopupDTO popup = (ServerPopupDTO)(serverPopups[index++]);
					PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("LevelUp popup Seq = " + global::haxe.lang.Runtime.toString(((object)(popup.Seq)))) + ("; message = " + global::haxe.lang.Runtime.toString(((object)(popup.message)))));
					if (PFLog.LOGS.length > 150)
					{
						PFLog.LOGS.shift();
					}
				}
			}
			// Empty or null input leaves the stored level-up popups untouched.
			if (serverPopups != null && serverPopups.length > 0)
			{
				{
					Array<object> stored = this._levelupPopups;
					int index = 0;
					while (index < stored.length)
					{
						ServerPopupDTO storedPopup = (ServerPopupDTO)(stored[index++]);
						PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Stored LevelUp popup Seq = " + global::haxe.lang.Runtime.toString(((object)(storedPopup.Seq)))) + ("; message = " + global::haxe.lang.Runtime.toString(((object)(storedPopup.message)))));
						if (PFLog.LOGS.length > 150)
						{
							PFLog.LOGS.shift();
						}
					}
				}
				// Stored entries are kept as they are, and only incoming entries pass the filter
				// closure before the two lists are joined.
				this._levelupPopups = this._levelupPopups.concat(serverPopups.filter(new ServerPopupController_handleLevelupPopup_302__Fun(me)));
				if (this._levelupPopups.length > 0)
				{
					{
						Array<object> filtered = this._levelupPopups;
						int index = 0;
						while (index < filtered.length)
						{
							ServerPopupDTO filteredPopup = (ServerPopupDTO)(filtered[index++]);
							PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Filtered LevelUp popup Seq = " + global::haxe.lang.Runtime.toString(((object)(filteredPopup.Seq)))) + ("; message = " + global::haxe.lang.Runtime.toString(((object)(filteredPopup.message)))));
							if (PFLog.LOGS.length > 150)
							{
								PFLog.LOGS.shift();
							}
						}
					}
					this._levelupPopups.sort(new ServerPopupController_handleLevelupPopup_311__Fun());
					{
						Array<object> sorted = this._levelupPopups;
						int index = 0;
						while (index < sorted.length)
						{
							ServerPopupDTO sortedPopup = (ServerPopupDTO)(sorted[index++]);
							PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Sorted LevelUp popup Seq = " + global::haxe.lang.Runtime.toString(((object)(sortedPopup.Seq)))) + ("; message = " + global::haxe.lang.Runtime.toString(((object)(sortedPopup.message)))));
							if (PFLog.LOGS.length > 150)
							{
								PFLog.LOGS.shift();
							}
						}
					}
					// After sorting, only the last element survives and becomes the single held
					// popup. Its Seq is recorded in _levelupPopupSeq. With stored [P] and accepted
					// incoming [Q, R], the list becomes the last of the sorted P, Q, R.
					ServerPopupDTO popup = (ServerPopupDTO)(this._levelupPopups.pop().value);
					this._levelupPopupSeq = popup.Seq;
					this._levelupPopups = new Array<object>(new object[]{popup});
					PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Merged LevelUp popup Seq = " + global::haxe.lang.Runtime.toString(((object)(popup.Seq)))) + ("; message = " + global::haxe.lang.Runtime.toString(((object)(popup.message)))));
					if (PFLog.LOGS.length > 150)
					{
						PFLog.LOGS.shift();
					}
				}
			}
		}
		public virtual void setLevelupPopups(Array<object> serverPopups)
		{
			this.handleLevelupPopup(serverPopups);
		}
		/// <summary>
		/// Shows at most one level-up popup per call, and only when none is currently held in
		/// _currenLevelUpPopupController. pop() removes the entry, so a second call has nothing
		/// left to show until new popups are merged in.
		/// </summary>
		public virtual void showNextLevelupPopup()
		{
			Function onPopupComplete = new ServerPopupController_showNextLevelupPopup_534__Fun();
			Function onPopupCompleteSync = new ServerPopupController_showNextLevelupPopup_365__Fun(onPopupComplete);
			try
			{
				PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("LEVEL_UP_POPUPS_LENGTH: " + global::haxe.lang.Runtime.toString(((object)(this._levelupPopups.length)))));
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
				if (this._levelupPopups.length > 0 && this._currenLevelUpPopupController == null)
				{
					ServerPopupDTO popup = (ServerPopupDTO)(this._levelupPopups.pop().value);
					AsyncCallStack.csWrap<ServerPopupResult>(this.procceedLevelUpPopup(popup)).continueWith<object>(new ServerPopupController_showNextLevelupPopup_33__Fun(onPopupCompleteSync), null, null).continueWith<object>(new ServerPopupController_showNextLevelupPopup_39__Fun(onPopupCompleteSync), null, null);
				}
			}
			catch (global::System.Exception ex)
			{
				Exceptions.exception = ex;
				object e = ((ex is HaxeException) ? ((HaxeException)(ex)).obj : ex);
				onPopupCompleteSync.__hx_invoke1_o(0.0, e);
			}
		}
		/// <summary>
		/// Resolves with null at once when the mapping has no entry for the extracted type.
		/// Otherwise it builds a DynamicPopupController under the mapped name, gives it the DTO,
		/// adds it as a child and completes through the continuation closures once its result
		/// arrives. Exceptions are routed into onPopupHiddenSync.
		/// </summary>
		public virtual Task<ServerPopupResult> procceedPopup(ServerPopupDTO popupDTO)
		{
			ServerPopupController me = this;
			TaskCompletionSource<ServerPopupResult> task = new TaskCompletionSource<ServerPopupResult>((CancellationTokenSource)null);
			Function onPopupHidden = new ServerPopupController_procceedPopup_545__Fun(task);
			Function onPopupHiddenSync = new ServerPopupController_procceedPopup_365__Fun(onPopupHidden);
			try
			{
				string type = this.extractType(popupDTO);
				if (this._mapping.hasMapping(type))
				{
					string popupName = this._mapping.getName(type);
					DynamicPopupController popupController = this._controllerFactory.createExNamed<DynamicPopupController>(typeof(DynamicPopupController), popupName, null).withContext(this._viewContext).build();
					popupController.setupData(popupDTO);
					this.addController(popupController);
					AsyncCallStack.csWrap<ServerPopupResult>(popupController.get_result()).continueWith<object>(new ServerPopupController_procceedPopup_33__Fun(popupController, me, onPopupHiddenSync, task), null, null).continueWith<object>(new ServerPopupController_procceedPopup_39__Fun(onPopupHiddenSync), null, null);
				}
				else
				{
					task.setResult(null);
				}
			}
			catch (global::System.Exception ex)
			{
				Exceptions.exception = ex;
				object e = ((ex is HaxeException) ? ((HaxeException)(ex)).obj : ex);
				onPopupHiddenSync.__hx_invoke1_o(0.0, e);
			}
			return task.task;
		}
		public virtual Task<ServerPopupResult> procceedLevelUpPopup(ServerPopupDTO popupDTO)
		{
			ServerPopupController me = this;
			TaskCompletionSource<ServerPopupResult> task = new TaskCompletionSource<ServerPopupResult>((CancellationTokenSource)null);
			Function onPopupHidden = new ServerPopupController_procceedLevelUpPopup_545__Fun(task);
			Function onPopupHiddenSync = new ServerPopupController_procceedLevelUpPopup_365__Fun(onPopupHidden);
			try
			{
				string type = this.extractType(popupDTO);
				if (this._mapping.hasMapping(type))
				{
					string popupName = this._mapping.getName(type);
					// Unlike procceedPopup, the mapped name is read but a plain LevelUpController
					// is built. Its reference is kept so that clearLevelupPopups can stop it.
					this._currenLevelUpPopupController = this._controllerFactory.createEx<LevelUpController>(typeof(LevelUpController), null).withContext(this._viewContext).build();
					this._currenLevelUpPopupController.setupData(popupDTO);
					this.addController(this._currenLevelUpPopupController);
					AsyncCallStack.csWrap<ServerPopupResult>(this._currenLevelUpPopupController.get_result()).continueWith<object>(new ServerPopupController_procceedLevelUpPopup_33__Fun(me, onPopupHiddenSync, task), null, null).continueWith<object>(new ServerPopupController_procceedLevelUpPopup_39__Fun(onPopupHiddenSync), null, null);
				}
				else
				{
					task.setResult(null);
				}
			}
			catch (global::System.Exception ex)
			{
				Exceptions.exception = ex;
				object e = ((ex is HaxeException) ? ((HaxeException)(ex)).obj : ex);
				onPopupHiddenSync.__hx_invoke1_o(0.0, e);
			}
			return task.task;
		}
		/// <summary>
		/// Listeners run synchronously in registration order, each receiving the result. An
		/// unregistered type is skipped without a log entry.
		/// </summary>
		public virtual void notifyListeners(ServerPopupResult serverPopupResult)
		{
			if (this._listenersMap.exists(serverPopupResult.type))
			{
				Array<object> listeners = (Array<object>)(this._listenersMap.get(serverPopupResult.type).value);
				PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("LISTENERS_COUNT: " + global::haxe.lang.Runtime.toString(((object)(listeners.length)))));
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
				{
					int index = 0;
					while (index < listeners.length)
					{
						Function listener = (Function)(listeners[index++]);
						listener.__hx_invoke1_o(default(double), serverPopupResult);
					}
				}
			}
		}
		/// <summary>
		/// Returns the text of the first "t" element under the parsed message root; for example, a
		/// message of "&lt;t&gt;13&lt;/t&gt;" yields "13". A null message, a message with no "t"
		/// element, or any exception while parsing or walking the tree falls back to the string
		/// form of popup.Type followed by "Type".
		/// </summary>
		public virtual string extractType(ServerPopupDTO popup)
		{
			if (! string.Equals(popup.message, default(string)))
			{
				try
				{
					Xml x = Xml.parse(popup.message);
					if (x.nodeType != Xml.Document && x.nodeType != Xml.Element)
					{
						throw HaxeException.wrap("Bad node type, expected Element or Document but found " + global::haxe.lang.Runtime.toString(((object)(x.nodeType))));
					}
					object elements = new _Array.ArrayIterator<object>(x.children);
					while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(elements, "hasNext", 407283053, (Array)null)))
					{
						Xml el = (Xml)(global::haxe.lang.Runtime.callField(elements, "next", 1224901875, (Array)null));
						string strNodeName = null;
						if (el.nodeType != Xml.Element)
						{
							throw HaxeException.wrap("Bad node type, expected Element but found " + global::haxe.lang.Runtime.toString(((object)(el.nodeType))));
						}
						strNodeName = el.nodeName;
						if (string.Equals("t", strNodeName))
						{
							Xml t2 = null;
							if (el.nodeType != Xml.Document && el.nodeType != Xml.Element)
							{
								throw HaxeException.wrap("Bad node type, expected Element or Document but found " + global::haxe.lang.Runtime.toString(((object)(el.nodeType))));
							}
							// A "t" element that starts with a child element throws here. That
							// exception is caught below and gives the fallback type.
							t2 = (Xml)(el.children[0]);
							if (t2.nodeType == Xml.Document || t2.nodeType == Xml.Element)
							{
								throw HaxeException.wrap("Bad node type, unexpected " + global::haxe.lang.Runtime.toString(((object)(t2.nodeType))));
							}
							return t2.nodeValue;
						}
					}
				}
				catch (global::System.Exception ex)
				{
					Exceptions.exception = ex;
					return Std.@string(((object)(popup.Type))) + "Type";
				}
			}
			return Std.@string(((object)(popup.Type))) + "Type";
		}
		/// <summary>
		/// Reads "lastShowedLeagueResultPopup" from storage and returns -1 when nothing is stored.
		/// A Seq of 0 therefore still counts as later than a missing value.
		/// </summary>
		public virtual double getLastLeagueResultSeq()
		{
			Null<double> lastLeagueResultSeq = Null<object>.ofDynamic<double>(this._storage.get("lastShowedLeagueResultPopup", default(Null<bool>)));
			PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Last league popup seq from storage = " + global::haxe.lang.Runtime.toString(lastLeagueResultSeq.toDynamic())));
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			Null<double> ret = default(Null<double>);
			if (!(lastLeagueResultSeq).hasValue)
			{
				ret = new Null<double>(-1.0, true);
			}
			else
			{
				ret = lastLeagueResultSeq;
			}
			PFLog.LOGS.push((("[" + "TalleNo") + "] ") + ("Last league  popup seq = " + global::haxe.lang.Runtime.toString(ret.toDynamic())));
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			return ret.value;
		}
		/// <summary>
		/// Sorts the caller's array in place with the closure comparator and returns FTUE data
		/// built from the first popup of type "15". On a match, the caller's whole array is
		/// emptied, not just the matched popup. With no match, the array stays sorted and null is
		/// returned.
		/// </summary>
		public virtual FtueData createFtueData(Array<object> pops)
		{
			if (pops != null)
			{
				pops.sort(new ServerPopupController_createFtueData_414__Fun());
				{
					int index = 0;
					while (index < pops.length)
					{
						ServerPopupDTO pop = (ServerPopupDTO)(pops[index++]);
						string type = this.extractType(pop);
						if (string.Equals("15", type))
						{
							while (pops.length > 0)
							{
								pops.pop();
							}
							return new FtueDataBuilder(pop).build();
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Returns room-unlock info for the first type "13" popup whose Seq is greater than the
		/// stored league-result sequence. That sequence is read again for each type "13" candidate.
		/// The parsed result can still be null when the popup's "rui" parameter does not start with
		/// "true".
		/// </summary>
		public virtual RoomUnlockInfo getUnlockedRoomUnlockInfo(Array<object> pops)
		{
			if (pops != null && pops != null && pops.length > 0)
			{
				{
					int index = 0;
					while (index < pops.length)
					{
						ServerPopupDTO pop = (ServerPopupDTO)(pops[index++]);
						string type = this.extractType(pop);
						if (string.Equals("13", type) && pop.Seq > this.getLastLeagueResultSeq())
						{
							return ServerPopupController.getUnlockedRoomUnlockInfoInternal(pop.message);
						}
					}
				}
			}
			return null;
		}
	}
}
