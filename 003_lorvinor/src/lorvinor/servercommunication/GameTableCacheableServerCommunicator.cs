/*
 * Wraps the game-table request calls for a poker round and the current poker round with a
 * one-entry cache per kind, so a round can be fetched ahead of time and handed out later. The
 * getPokerRoundCached or getCurrentPokerRoundCached call either emits a stored DTO at once or
 * starts a request through processRequest, unless one of that kind is already in flight. Its
 * success callback routes the response to the public data and error signals or to a private
 * signal. The constructor subscribes the cacheSuccessfull handlers to those private signals, and
 * they fill the cache. Per kind, three fields are shared across these steps: the cached DTO, an
 * awaiting flag that blocks duplicate requests, and an emit flag that the latest caller sets. The
 * rest of the class answers Haxe reflection: name lookups keyed by integer hash, field writes and
 * dynamic calls.
 */
using System;

namespace lorvinor.servercommunication
{
	/// <summary>
	/// Adds the caching layer to GameTableServerCommunicator and implements IHxObject so the Haxe
	/// runtime can read, write and call its members by hash.
	/// </summary>
	public class GameTableCacheableServerCommunicator : lorvinor.servercommunication.GameTableServerCommunicator, haxe.lang.IHxObject
	{
		/// <summary>
		/// Used by __hx_createEmpty: every dependency passed to the base is null, and the cache
		/// fields, private signals and their subscriptions set up by the other constructor are not
		/// created on this path.
		/// </summary>
		public GameTableCacheableServerCommunicator(haxe.lang.EmptyObject empty) : base(default(lorvinor.servercommunication.RequestManager), default(lorvinor.events.EventDispatcher), default(lorvinor.controllers.analytics.IAnalyticsTracker), default(lorvinor.data.providers.IPlatformDataProvider), default(lorvinor.servercommunication.GameTableRequestFactory))
		{
		}
		
		
		/// <summary>
		/// Dependencies go straight to the base constructor; the body then builds the two private
		/// signals and wires each to its cache-filling handler before the instance can send any
		/// request.
		/// </summary>
		public GameTableCacheableServerCommunicator(lorvinor.servercommunication.RequestManager requestManager, lorvinor.events.EventDispatcher eventDispatcher, lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, lorvinor.data.providers.IPlatformDataProvider platformData, lorvinor.servercommunication.GameTableRequestFactory requestFactory) : base(requestManager, eventDispatcher, analyticsTracker, platformData, requestFactory)
		{
			// These private signals are separate from the public onGet...Data signals, so
			// responses fetched only to be cached never reach outside listeners.
			this._onGetCurrentPokerRoundCachedSuccess = ((global::momo.signals.SignalBase1<object>) (momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			this._onGetPokerRoundCachedSuccess = ((global::momo.signals.SignalBase1<object>) (momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			// Both flags start false: nothing is in flight, and a response arriving now would take
			// the caching path.
			this._cachedPokerRoundInfo = default(lorvinor.data.dto.PokerRoundInfoDTO);
			this._awaitingPokerRoundResponse = false;
			this._emitPokerRoundResponse = false;
			// The add-listener logic is written out inline. A signal holds one listener in
			// _singleSlot until a second arrives, and is then promoted to the _slots array.
			global::momo.signals.SignalBase1<object> pokerRoundSignal = this._onGetPokerRoundCachedSuccess;
			// The Closure binds this instance's cacheSuccessfullGetPokerRoundResponse by name and
			// hash, so emitting the private signal calls that method with the DTO.
			global::haxe.lang.Function pokerRoundListener = ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("cacheSuccessfullGetPokerRoundResponse"), ((int) (1258167964) ))) );
			// Fresh signal, no slots: the listener goes into _singleSlot, and because _slots stays
			// null the push below is skipped, so it is stored once.
			if (pokerRoundSignal._slots == null) {
				if (pokerRoundSignal._singleSlot == null) {
					pokerRoundSignal._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (pokerRoundListener) ), ((bool) (false) ));
				}
				else {
					// An existing single listener moves into a new array first, so the push below
					// adds the new one next to it and the order is kept.
					pokerRoundSignal._slots = new global::Array<object>(new object[]{pokerRoundSignal._singleSlot});
					pokerRoundSignal._singleSlot = null;
				}
			}
			// Reached with a non-null _slots either from the promotion just above or from a list
			// that already existed; in both cases the new listener is appended at the end.
			if (pokerRoundSignal._slots != null) {
				pokerRoundSignal._slots.push(((object) (new global::momo.signals.SignalSlot<object>(((object) (pokerRoundListener) ), ((bool) (false) ))) ));
			}
			// The same setup is repeated for the current-round cache, with its own DTO slot,
			// flags, signal and handler, so the two kinds never share state.
			this._cachedCurrentPokerRoundInfo = default(lorvinor.data.dto.PokerRoundInfoDTO);
			this._awaitingCurrentPokerRoundResponse = false;
			this._emitCurrentPokerRoundResponse = false;
			global::momo.signals.SignalBase1<object> currentPokerRoundSignal = this._onGetCurrentPokerRoundCachedSuccess;
			// Binds cacheSuccessfullGetCurrentPokerRoundResponse; the slot steps below match the
			// poker-round ones above.
			global::haxe.lang.Function currentPokerRoundListener = ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("cacheSuccessfullGetCurrentPokerRoundResponse"), ((int) (1535216937) ))) );
			if (currentPokerRoundSignal._slots == null) {
				if (currentPokerRoundSignal._singleSlot == null) {
					currentPokerRoundSignal._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (currentPokerRoundListener) ), ((bool) (false) ));
				}
				else {
					currentPokerRoundSignal._slots = new global::Array<object>(new object[]{currentPokerRoundSignal._singleSlot});
					currentPokerRoundSignal._singleSlot = null;
				}
			}
			if (currentPokerRoundSignal._slots != null) {
				currentPokerRoundSignal._slots.push(((object) (new global::momo.signals.SignalSlot<object>(((object) (currentPokerRoundListener) ), ((bool) (false) ))) ));
			}
		}
		
		
		/// <summary>
		/// The Haxe runtime's path for making an instance without arguments; the result has no
		/// dependencies and no wired cache signals.
		/// </summary>
		public new static object __hx_createEmpty()
		{
			return new global::lorvinor.servercommunication.GameTableCacheableServerCommunicator(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// The Haxe runtime's path for positional creation: arr[0]..arr[4] must be the request
		/// manager, event dispatcher, analytics tracker, platform data provider and request
		/// factory, in the constructor's order.
		/// </summary>
		public new static object __hx_create(global::Array arr)
		{
			return new global::lorvinor.servercommunication.GameTableCacheableServerCommunicator(((global::lorvinor.servercommunication.RequestManager) (arr[0]) ), ((global::lorvinor.events.EventDispatcher) (arr[1]) ), ((global::lorvinor.controllers.analytics.IAnalyticsTracker) (arr[2]) ), ((global::lorvinor.data.providers.IPlatformDataProvider) (arr[3]) ), ((global::lorvinor.servercommunication.GameTableRequestFactory) (arr[4]) ));
		}
		
		
		/// <summary>
		/// With emitIfReady true and a DTO cached, that DTO is emitted and nothing is sent;
		/// otherwise a request goes out, unless one is in flight. Trace: a call with false sends a
		/// request and the response is cached; a later call with true emits it on
		/// onGetPokerRoundData and clears the slot. A call with true while the first request is
		/// still in flight sends nothing new; it only flips the emit flag, so that response goes to
		/// the public signals and is not cached.
		/// </summary>
		public virtual void getPokerRoundCached(double userId, double pokerGameId, double pokerRoundId, string version, int timeOut, bool emitIfReady)
		{
			// The comparison with default(bool) leaves the value unchanged; this branch runs only
			// when the caller wants the result now and the slot holds a DTO.
			if ((emitIfReady && (this._cachedPokerRoundInfo != default(global::lorvinor.data.dto.PokerRoundInfoDTO))) != default(bool)) {
				((global::lorvinor.servercommunication.GameTableCacheableServerCommunicator) (this) ).onGetPokerRoundData.emit(((global::lorvinor.data.dto.PokerRoundInfoDTO) (this._cachedPokerRoundInfo) ));
				// Cleared after emitting, so each cached DTO is handed out once and the next call
				// has to fetch again.
				this._cachedPokerRoundInfo = default(global::lorvinor.data.dto.PokerRoundInfoDTO);
			}
			else {
				// Set before the awaiting check on purpose: a caller can redirect a response that
				// is already in flight, and the last call wins for both true and false.
				this._emitPokerRoundResponse = ((bool) (emitIfReady) );
				// Blocks duplicate requests: while one is in flight, a second call changes only
				// the emit flag.
				if (global::haxe.lang.Runtime.eq(this._awaitingPokerRoundResponse, ((object) (false) ))) {
					this._awaitingPokerRoundResponse = true;
					// The cache handler stores a DTO only into an empty slot, so clearing here
					// lets the coming response be stored. It also means a prefetch call drops any
					// DTO cached earlier.
					this._cachedPokerRoundInfo = default(global::lorvinor.data.dto.PokerRoundInfoDTO);
					global::lorvinor.data.dto.PokerRoundRequestDTO dto = new global::lorvinor.data.dto.PokerRoundRequestDTO(((double) (userId) ), ((double) (pokerGameId) ), ((double) (pokerRoundId) ), ((string) (version) ));
					int requestTimeOut = default(int);
					// Divides 60000 by timeOut and rounds up. For example, timeOut 5000 gives 12,
					// and 7000 gives 8.57, rounded to 9. With timeOut 0 the double division yields
					// infinity before the int cast.
					double val = global::System.Math.Ceiling(((double) (((double) (60000) ) / ((double) (timeOut) )) ));
					requestTimeOut = ((int) (val) );
					// The request factory receives the DTO, the caller's timeOut and the derived
					// count as its two timing arguments.
					global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createGetPokerRoundRequest(((lorvinor.data.dto.PokerRoundRequestDTO) (dto) ), ((int) (timeOut) ), ((int) (requestTimeOut) ));
					// Sends through the base processRequest with this class's cached callbacks, so
					// the emit flag is checked only when the answer arrives.
					this.processRequest(((lorvinor.servercommunication.PFRequestMessage) (request) ), ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetPokerRoundCachedSuccessCb"), ((int) (2039074868) ))) ), ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetPokerRoundCachedErrorCb"), ((int) (2104115449) ))) ));
				}
			}
		}
		
		
		/// <summary>
		/// Success callback for getPokerRoundCached. It records the round trip, sends the response
		/// on to one of two signal sets and then clears both flags, so a new request may start.
		/// </summary>
		public virtual void onGetPokerRoundCachedSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response)
		{
			// Response timestamp minus its request's timestamp, in whatever unit those timestamps
			// use. For example, 1250 − 1000 gives 250.
			this._pingDuration = ( response.timestamp - response.requestMessage.timestamp );
			// With the emit flag set, handleDTOResponse gets the public data and error signals.
			// Otherwise it gets only the private signal, whose listener added in the constructor
			// is the cache handler, and a null error signal.
			if (global::haxe.lang.Runtime.eq(this._emitPokerRoundResponse, ((object) (true) ))) {
				((global::lorvinor.servercommunication.GameTableCacheableServerCommunicator) (this) ).handleDTOResponse(((lorvinor.servercommunication.PFResponseMessage) (response) ), ((global::System.Type) (typeof(global::lorvinor.data.dto.PokerRoundInfoDTO)) ), ((momo.signals.SignalBase1) (this.onGetPokerRoundData) ), ((momo.signals.SignalBase1<object>) (this.onGetPokerRoundError) ));
			}
			else {
				((global::lorvinor.servercommunication.GameTableCacheableServerCommunicator) (this) ).handleDTOResponse(((lorvinor.servercommunication.PFResponseMessage) (response) ), ((global::System.Type) (typeof(global::lorvinor.data.dto.PokerRoundInfoDTO)) ), ((momo.signals.SignalBase1) (this._onGetPokerRoundCachedSuccess) ), default(momo.signals.SignalBase1<object>));
			}
			// Reset after dispatch: a call made from a signal listener during dispatch still sees
			// awaiting as true and sends no request.
			this._awaitingPokerRoundResponse = false;
			this._emitPokerRoundResponse = false;
		}
		
		
		/// <summary>
		/// On failure the error goes to the base onGetPokerRoundErrorCb only if a caller asked for
		/// emission; a prefetch that fails reports nothing and leaves the cache empty.
		/// </summary>
		public virtual void onGetPokerRoundCachedErrorCb(global::lorvinor.servercommunication.PFResponseMessage response)
		{
			// Runtime.eq compares the boxed bool, so this is a plain test of the flag.
			if (global::haxe.lang.Runtime.eq(this._emitPokerRoundResponse, ((object) (true) ))) {
				((global::lorvinor.servercommunication.GameTableCacheableServerCommunicator) (this) ).onGetPokerRoundErrorCb(((lorvinor.servercommunication.PFResponseMessage) (response) ));
			}
			// Reset in both branches, so a failed request never blocks the next
			// getPokerRoundCached call.
			this._awaitingPokerRoundResponse = false;
			this._emitPokerRoundResponse = false;
		}
		
		
		/// <summary>
		/// Listener on the private poker-round signal. It keeps the first DTO it receives and
		/// ignores later ones until the slot is cleared by an emit or by a new request.
		/// </summary>
		public virtual void cacheSuccessfullGetPokerRoundResponse(global::lorvinor.data.dto.PokerRoundInfoDTO response)
		{
			// A DTO placed by forceSetCachedResponse during an in-flight request survives, because
			// the arriving response finds the slot full.
			if ((this._cachedPokerRoundInfo == default(global::lorvinor.data.dto.PokerRoundInfoDTO))) {
				this._cachedPokerRoundInfo = ((global::lorvinor.data.dto.PokerRoundInfoDTO) (response) );
			}
		}
		
		
		/// <summary>
		/// Same flow as getPokerRoundCached, but for the current round: only the user and game ids
		/// go into the request, and it uses the current-round fields, signals and callbacks
		/// throughout.
		/// </summary>
		public virtual void getCurrentPokerRoundCached(double userId, double pokerGameId, int timeOut, bool emitIfReady)
		{
			// Emits from _cachedCurrentPokerRoundInfo on onGetCurrentPokerRoundData and then
			// clears it, so each cached value is used once.
			if ((emitIfReady && (this._cachedCurrentPokerRoundInfo != default(global::lorvinor.data.dto.PokerRoundInfoDTO))) != default(bool)) {
				((global::lorvinor.servercommunication.GameTableCacheableServerCommunicator) (this) ).onGetCurrentPokerRoundData.emit(((global::lorvinor.data.dto.PokerRoundInfoDTO) (this._cachedCurrentPokerRoundInfo) ));
				this._cachedCurrentPokerRoundInfo = default(global::lorvinor.data.dto.PokerRoundInfoDTO);
			}
			else {
				// As in the other cached call, the newest emitIfReady decides where a response
				// that is already in flight will go.
				this._emitCurrentPokerRoundResponse = ((bool) (emitIfReady) );
				if (global::haxe.lang.Runtime.eq(this._awaitingCurrentPokerRoundResponse, ((object) (false) ))) {
					this._awaitingCurrentPokerRoundResponse = true;
					this._cachedCurrentPokerRoundInfo = default(global::lorvinor.data.dto.PokerRoundInfoDTO);
					// No round id or version here, unlike the poker-round request DTO.
					global::lorvinor.data.dto.CurrentPokerRoundRequestDTO dto = new global::lorvinor.data.dto.CurrentPokerRoundRequestDTO(((double) (userId) ), ((double) (pokerGameId) ));
					int requestTimeOut = default(int);
					// The same derivation as for the poker-round request: 60000 divided by
					// timeOut, rounded up. For example, 3000 gives 20.
					double val = global::System.Math.Ceiling(((double) (((double) (60000) ) / ((double) (timeOut) )) ));
					requestTimeOut = ((int) (val) );
					global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createGetCurrentPokerRoundRequest(((lorvinor.data.dto.CurrentPokerRoundRequestDTO) (dto) ), ((int) (timeOut) ), ((int) (requestTimeOut) ));
					this.processRequest(((lorvinor.servercommunication.PFRequestMessage) (request) ), ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetCurrentPokerRoundCachedSuccessCb"), ((int) (38179145) ))) ), ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetCurrentPokerRoundCachedErrorCb"), ((int) (1120608974) ))) ));
				}
			}
		}
		
		
		/// <summary>
		/// Records the round trip into the same _pingDuration used by the poker-round callback, so
		/// it holds whichever of the two succeeded last.
		/// </summary>
		public virtual void onGetCurrentPokerRoundCachedSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response)
		{
			this._pingDuration = ( response.timestamp - response.requestMessage.timestamp );
			// Emit set: public current-round data and error signals. Unset: the private signal
			// feeding cacheSuccessfullGetCurrentPokerRoundResponse, with no error signal.
			if (global::haxe.lang.Runtime.eq(this._emitCurrentPokerRoundResponse, ((object) (true) ))) {
				((global::lorvinor.servercommunication.GameTableCacheableServerCommunicator) (this) ).handleDTOResponse(((lorvinor.servercommunication.PFResponseMessage) (response) ), ((global::System.Type) (typeof(global::lorvinor.data.dto.PokerRoundInfoDTO)) ), ((momo.signals.SignalBase1) (this.onGetCurrentPokerRoundData) ), ((momo.signals.SignalBase1<object>) (this.onGetCurrentPokerRoundError) ));
			}
			else {
				((global::lorvinor.servercommunication.GameTableCacheableServerCommunicator) (this) ).handleDTOResponse(((lorvinor.servercommunication.PFResponseMessage) (response) ), ((global::System.Type) (typeof(global::lorvinor.data.dto.PokerRoundInfoDTO)) ), ((momo.signals.SignalBase1) (this._onGetCurrentPokerRoundCachedSuccess) ), default(momo.signals.SignalBase1<object>));
			}
			this._awaitingCurrentPokerRoundResponse = false;
			this._emitCurrentPokerRoundResponse = false;
		}
		
		
		/// <summary>
		/// A failed current-round fetch is reported through the base error callback only when
		/// emission was requested; both flags are cleared either way.
		/// </summary>
		public virtual void onGetCurrentPokerRoundCachedErrorCb(global::lorvinor.servercommunication.PFResponseMessage response)
		{
			if (global::haxe.lang.Runtime.eq(this._emitCurrentPokerRoundResponse, ((object) (true) ))) {
				((global::lorvinor.servercommunication.GameTableCacheableServerCommunicator) (this) ).onGetCurrentPokerRoundErrorCb(((lorvinor.servercommunication.PFResponseMessage) (response) ));
			}
			this._awaitingCurrentPokerRoundResponse = false;
			this._emitCurrentPokerRoundResponse = false;
		}
		
		
		/// <summary>
		/// Stores the response into the current-round slot only when it is empty, which keeps the
		/// first value until it is emitted or a new request clears it.
		/// </summary>
		public virtual void cacheSuccessfullGetCurrentPokerRoundResponse(global::lorvinor.data.dto.PokerRoundInfoDTO response)
		{
			if ((this._cachedCurrentPokerRoundInfo == default(global::lorvinor.data.dto.PokerRoundInfoDTO))) {
				this._cachedCurrentPokerRoundInfo = ((global::lorvinor.data.dto.PokerRoundInfoDTO) (response) );
			}
		}
		
		
		/// <summary>
		/// Writes one DTO into both cache slots, replacing whatever they held, unlike the
		/// cacheSuccessfull handlers. The flags are left alone, so a request in flight stays in
		/// flight, and its cached-path response will not replace this value.
		/// </summary>
		public virtual void forceSetCachedResponse(global::lorvinor.data.dto.PokerRoundInfoDTO response)
		{
			this._cachedPokerRoundInfo = ((global::lorvinor.data.dto.PokerRoundInfoDTO) (response) );
			this._cachedCurrentPokerRoundInfo = ((global::lorvinor.data.dto.PokerRoundInfoDTO) (response) );
		}
		
		
		/// <summary>
		/// This returns -1 when nothing is cached for the current round. It reads only the
		/// current-round slot, never _cachedPokerRoundInfo.
		/// </summary>
		/// <summary>
		/// Milliseconds from sending the last round request that succeeded to its answer.
		/// </summary>
		public virtual double lastSuccessfulRequestDuration()
		{
			return this._pingDuration;
		}
		
		
		/// <summary>
		/// Returns the GameId field of the cached current-round DTO, as a double.
		/// </summary>
		public virtual double cachedPokerRoundId()
		{
			if ((this._cachedCurrentPokerRoundInfo != default(global::lorvinor.data.dto.PokerRoundInfoDTO))) {
				// The slot is not cleared here, so calling this does not use up the cached DTO
				// before a later emit.
				return ((double) (this._cachedCurrentPokerRoundInfo.GameId) );
			}
			else {
				return ((double) (-1) );
			}
		}
		
		
		/// <summary>
		/// Always refuses: no field of this object can be removed at run time.
		/// </summary>
		public virtual bool __hx_deleteField(string field, int hash)
		{
			return false;
		}
		
		
		/// <summary>
		/// Fallback for names that __hx_getField does not recognise. A presence check gets the
		/// runtime's undefined marker, a strict lookup throws, and a lenient lookup returns null.
		/// </summary>
		public virtual object __hx_lookupField(string field, int hash, bool throwErrors, bool isCheck)
		{
			// isCheck is tested before throwErrors, so a check never throws even when both are
			// set.
			if (isCheck) {
				return global::haxe.lang.Runtime.undefined;
			}
			else if (throwErrors) {
				throw global::haxe.lang.HaxeException.wrap("Field not found.");
			}
			else {
				return default(object);
			}
		}
		
		
		/// <summary>
		/// Numeric fallback: unknown names either throw or read as 0.
		/// </summary>
		public virtual double __hx_lookupField_f(string field, int hash, bool throwErrors)
		{
			if (throwErrors) {
				throw global::haxe.lang.HaxeException.wrap("Field not found or incompatible field type.");
			}
			else {
				return default(double);
			}
		}
		
		
		/// <summary>
		/// Every write that reaches this fallback throws, so the runtime cannot add new fields to
		/// the object.
		/// </summary>
		public virtual object __hx_lookupSetField(string field, int hash, object value)
		{
			throw global::haxe.lang.HaxeException.wrap("Cannot access field for writing.");
		}
		
		
		/// <summary>
		/// Numeric write fallback; it always throws for any name that __hx_setField_f does not
		/// handle.
		/// </summary>
		public virtual double __hx_lookupSetField_f(string field, int hash, double value)
		{
			throw global::haxe.lang.HaxeException.wrap("Cannot access field for writing or incompatible type.");
		}
		
		
		/// <summary>
		/// Fast path for double writes. Only _pingDuration is matched here; every other hash falls
		/// through to the throwing fallback.
		/// </summary>
		public virtual double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			unchecked 
			{
				if (((int) (hash) ) == (1858671301)) {
					return this._pingDuration = ((double) (value) );
				}
				else {
					return this.__hx_lookupSetField_f(field, hash, value);
				}
			}
		}
		
		
		/// <summary>
		/// Writes a field chosen by the hash of its name and returns the value it was given. Signal
		/// fields are converted with __hx_cast to the generic signal type first, while
		/// onGetFtueTargetListError and onLeaveGameData are cast directly.
		/// </summary>
		public virtual object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			unchecked 
			{
				// `unchecked` covers hash arithmetic in the runtime. Each case below assigns
				// exactly the field its body names, including the base class fields.
				switch (hash)
				{
					case 1858671301:
					{
						this._pingDuration = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 664331616:
					{
						this._mapper = ((coma.mapper.DataMapper) (value) );
						return value;
					}
					
					
					case 1449737085:
					{
						this._requestManager = ((lorvinor.servercommunication.RequestManager) (value) );
						return value;
					}
					
					
					case 1277140316:
					{
						this._platformData = ((lorvinor.data.providers.IPlatformDataProvider) (value) );
						return value;
					}
					
					
					case 937962609:
					{
						this._analyticsTracker = ((lorvinor.controllers.analytics.IAnalyticsTracker) (value) );
						return value;
					}
					
					
					case 1756806370:
					{
						this._eventDispatcher = ((lorvinor.events.EventDispatcher) (value) );
						return value;
					}
					
					
					case 1786758618:
					{
						this._requestFactory = ((lorvinor.servercommunication.GameTableRequestFactory) (value) );
						return value;
					}
					
					
					case 690561284:
					{
						this.onGetFtueTargetListError = ((momo.signals.SignalBase0) (value) );
						return value;
					}
					
					
					case 1917156462:
					{
						this.onGetFtueTargetListData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1706286594:
					{
						this.onGetTargetListError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1603922224:
					{
						this.onGetTargetListData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 658338130:
					{
						this.onSendChatMessageData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 328205009:
					{
						this.onGetChatTextsError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1934791489:
					{
						this.onGetChatTextsData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 814350477:
					{
						this.onJoinGameError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1311023365:
					{
						this.onJoinGameData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 703437822:
					{
						this.onLeaveGameError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 491978420:
					{
						this.onLeaveGameData = ((momo.signals.SignalBase1) (value) );
						return value;
					}
					
					
					case 864122501:
					{
						this.onMakeActionError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1966084621:
					{
						this.onMakeActionData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 84102353:
					{
						this.onGetCurrentPokerRoundError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1163299137:
					{
						this.onGetCurrentPokerRoundData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 480430076:
					{
						this.onGetPokerRoundError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 635427958:
					{
						this.onGetPokerRoundData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 756899928:
					{
						this.onGetCyteDexersError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1175946138:
					{
						this.onGetCyteDexersData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1296153460:
					{
						this.onRegisterGameError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 90177534:
					{
						this.onRegisterGameData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1851838177:
					{
						this.onRegisterOnlineGameError = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 266008881:
					{
						this.onRegisterOnlineGameData = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 2100930827:
					{
						this._onGetCurrentPokerRoundCachedSuccess = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 501900861:
					{
						this._emitCurrentPokerRoundResponse = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 1402841252:
					{
						this._awaitingCurrentPokerRoundResponse = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 592199291:
					{
						this._cachedCurrentPokerRoundInfo = ((lorvinor.data.dto.PokerRoundInfoDTO) (value) );
						return value;
					}
					
					
					case 172252948:
					{
						this._onGetPokerRoundCachedSuccess = ((momo.signals.SignalBase1<object>) (momo.signals.SignalBase1<object>.__hx_cast<object>(((momo.signals.SignalBase1) (value) )))) ;
						return value;
					}
					
					
					case 1993272072:
					{
						this._emitPokerRoundResponse = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 261808577:
					{
						this._awaitingPokerRoundResponse = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 829434116:
					{
						this._cachedPokerRoundInfo = ((lorvinor.data.dto.PokerRoundInfoDTO) (value) );
						return value;
					}
					
					
					// Unknown hashes go to __hx_lookupSetField, which throws, so misspelled names
					// fail loudly instead of being ignored.
					default:
					{
						return this.__hx_lookupSetField(field, hash, value);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Reads a member by hash. Fields return their current value; methods return a new Closure
		/// bound to this instance by name and hash, so every read of a method gives a fresh
		/// delegate.
		/// </summary>
		public virtual object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked 
			{
				// Cases cover the base class members as well as this class's cache members and the
				// methods it adds.
				switch (hash)
				{
					case 1408957267:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("lastSuccessfulRequestDuration"), ((int) (1408957267) ));
					}
					
					
					case 1994596512:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("processRequest"), ((int) (1994596512) ));
					}
					
					
					case 628324096:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("handleError"), ((int) (628324096) ));
					}
					
					
					case 1354960635:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("handleSuccess"), ((int) (1354960635) ));
					}
					
					
					case 1684144388:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("buildErrorData"), ((int) (1684144388) ));
					}
					
					
					case 67166625:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("handleErrorResponse"), ((int) (67166625) ));
					}
					
					
					case 1877202505:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("handleResponse"), ((int) (1877202505) ));
					}
					
					
					case 1195855297:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("handleRawResponse"), ((int) (1195855297) ));
					}
					
					
					case 780324638:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("handleDTOsArrayResponse"), ((int) (780324638) ));
					}
					
					
					case 27062712:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("handleDTOResponse"), ((int) (27062712) ));
					}
					
					
					// _pingDuration is boxed here; __hx_getField_f returns it unboxed.
					case 1858671301:
					{
						return this._pingDuration;
					}
					
					
					case 664331616:
					{
						return this._mapper;
					}
					
					
					case 1449737085:
					{
						return this._requestManager;
					}
					
					
					case 145665380:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("handleMultisessionErrorResponse"), ((int) (145665380) ));
					}
					
					
					case 511091907:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetFtueTargetListErrorCb"), ((int) (511091907) ));
					}
					
					
					case 1095645822:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetFtueTargetListSuccessCb"), ((int) (1095645822) ));
					}
					
					
					case 552148289:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetTargetListErrorCb"), ((int) (552148289) ));
					}
					
					
					case 531517052:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetTargetListSuccessCb"), ((int) (531517052) ));
					}
					
					
					case 2091112031:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onSendChatMessageErrorCb"), ((int) (2091112031) ));
					}
					
					
					case 1784679194:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onSendChatMessageSuccessCb"), ((int) (1784679194) ));
					}
					
					
					case 431182800:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetChatTextsErrorCb"), ((int) (431182800) ));
					}
					
					
					case 140412619:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetChatTextsSuccessCb"), ((int) (140412619) ));
					}
					
					
					case 1735735436:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onJoinGameErrorCb"), ((int) (1735735436) ));
					}
					
					
					case 904925831:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onJoinGameSuccessCb"), ((int) (904925831) ));
					}
					
					
					case 898323005:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onLeaveGameErrorCb"), ((int) (898323005) ));
					}
					
					
					case 1225046648:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onLeaveGameSuccessCb"), ((int) (1225046648) ));
					}
					
					
					case 800070788:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onMakeActionErrorCb"), ((int) (800070788) ));
					}
					
					
					case 765846655:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onMakeActionSuccessCb"), ((int) (765846655) ));
					}
					
					
					case 1175264720:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetCurrentPokerRoundErrorCb"), ((int) (1175264720) ));
					}
					
					
					case 1446957259:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetCurrentPokerRoundSuccessCb"), ((int) (1446957259) ));
					}
					
					
					case 551680443:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetPokerRoundErrorCb"), ((int) (551680443) ));
					}
					
					
					case 888323446:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetPokerRoundSuccessCb"), ((int) (888323446) ));
					}
					
					
					case 930636055:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetCyteDexersErrorCb"), ((int) (930636055) ));
					}
					
					
					case 1802941394:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetCyteDexersSuccessCb"), ((int) (1802941394) ));
					}
					
					
					case 1841216307:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onRegisterGameErrorCb"), ((int) (1841216307) ));
					}
					
					
					case 60607726:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onRegisterGameSuccessCb"), ((int) (60607726) ));
					}
					
					
					case 1666925536:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onRegisterOnlineGameErrorCb"), ((int) (1666925536) ));
					}
					
					
					case 2146343643:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onRegisterOnlineGameSuccessCb"), ((int) (2146343643) ));
					}
					
					
					case 462285891:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("getFtueTargetList"), ((int) (462285891) ));
					}
					
					
					case 2119570565:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("getTargetList"), ((int) (2119570565) ));
					}
					
					
					case 2064976231:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("sendChatMessage"), ((int) (2064976231) ));
					}
					
					
					case 587147704:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("getChatTexts"), ((int) (587147704) ));
					}
					
					
					case 930517244:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("joinGame"), ((int) (930517244) ));
					}
					
					
					case 1429118089:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("leaveGame"), ((int) (1429118089) ));
					}
					
					
					case 1746276420:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("makeAction"), ((int) (1746276420) ));
					}
					
					
					case 2067515576:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("getCurrentPokerRound"), ((int) (2067515576) ));
					}
					
					
					case 1493396683:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("getPokerRound"), ((int) (1493396683) ));
					}
					
					
					case 794187695:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("getCyteDexers"), ((int) (794187695) ));
					}
					
					
					case 1078866933:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("registerGame"), ((int) (1078866933) ));
					}
					
					
					case 2032991848:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("registerOnlineGame"), ((int) (2032991848) ));
					}
					
					
					case 1277140316:
					{
						return this._platformData;
					}
					
					
					case 937962609:
					{
						return this._analyticsTracker;
					}
					
					
					case 1756806370:
					{
						return this._eventDispatcher;
					}
					
					
					case 1786758618:
					{
						return this._requestFactory;
					}
					
					
					case 690561284:
					{
						return this.onGetFtueTargetListError;
					}
					
					
					case 1917156462:
					{
						return this.onGetFtueTargetListData;
					}
					
					
					case 1706286594:
					{
						return this.onGetTargetListError;
					}
					
					
					case 1603922224:
					{
						return this.onGetTargetListData;
					}
					
					
					case 658338130:
					{
						return this.onSendChatMessageData;
					}
					
					
					case 328205009:
					{
						return this.onGetChatTextsError;
					}
					
					
					case 1934791489:
					{
						return this.onGetChatTextsData;
					}
					
					
					case 814350477:
					{
						return this.onJoinGameError;
					}
					
					
					case 1311023365:
					{
						return this.onJoinGameData;
					}
					
					
					case 703437822:
					{
						return this.onLeaveGameError;
					}
					
					
					case 491978420:
					{
						return this.onLeaveGameData;
					}
					
					
					case 864122501:
					{
						return this.onMakeActionError;
					}
					
					
					case 1966084621:
					{
						return this.onMakeActionData;
					}
					
					
					case 84102353:
					{
						return this.onGetCurrentPokerRoundError;
					}
					
					
					case 1163299137:
					{
						return this.onGetCurrentPokerRoundData;
					}
					
					
					case 480430076:
					{
						return this.onGetPokerRoundError;
					}
					
					
					case 635427958:
					{
						return this.onGetPokerRoundData;
					}
					
					
					case 756899928:
					{
						return this.onGetCyteDexersError;
					}
					
					
					case 1175946138:
					{
						return this.onGetCyteDexersData;
					}
					
					
					case 1296153460:
					{
						return this.onRegisterGameError;
					}
					
					
					case 90177534:
					{
						return this.onRegisterGameData;
					}
					
					
					case 1851838177:
					{
						return this.onRegisterOnlineGameError;
					}
					
					
					case 266008881:
					{
						return this.onRegisterOnlineGameData;
					}
					
					
					case 770463442:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("cachedPokerRoundId"), ((int) (770463442) ));
					}
					
					
					case 66992474:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("forceSetCachedResponse"), ((int) (66992474) ));
					}
					
					
					case 1535216937:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("cacheSuccessfullGetCurrentPokerRoundResponse"), ((int) (1535216937) ));
					}
					
					
					case 1120608974:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetCurrentPokerRoundCachedErrorCb"), ((int) (1120608974) ));
					}
					
					
					case 38179145:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetCurrentPokerRoundCachedSuccessCb"), ((int) (38179145) ));
					}
					
					
					case 657847994:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("getCurrentPokerRoundCached"), ((int) (657847994) ));
					}
					
					
					case 1258167964:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("cacheSuccessfullGetPokerRoundResponse"), ((int) (1258167964) ));
					}
					
					
					case 2104115449:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetPokerRoundCachedErrorCb"), ((int) (2104115449) ));
					}
					
					
					case 2039074868:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onGetPokerRoundCachedSuccessCb"), ((int) (2039074868) ));
					}
					
					
					case 1785228045:
					{
						return new global::haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("getPokerRoundCached"), ((int) (1785228045) ));
					}
					
					
					case 2100930827:
					{
						return this._onGetCurrentPokerRoundCachedSuccess;
					}
					
					
					case 501900861:
					{
						return this._emitCurrentPokerRoundResponse;
					}
					
					
					case 1402841252:
					{
						return this._awaitingCurrentPokerRoundResponse;
					}
					
					
					case 592199291:
					{
						return this._cachedCurrentPokerRoundInfo;
					}
					
					
					case 172252948:
					{
						return this._onGetPokerRoundCachedSuccess;
					}
					
					
					case 1993272072:
					{
						return this._emitPokerRoundResponse;
					}
					
					
					case 261808577:
					{
						return this._awaitingPokerRoundResponse;
					}
					
					
					case 829434116:
					{
						return this._cachedPokerRoundInfo;
					}
					
					
					// Unmatched hashes go to __hx_lookupField, which decides between undefined,
					// null and a thrown error from isCheck and throwErrors.
					default:
					{
						return this.__hx_lookupField(field, hash, throwErrors, isCheck);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Fast path for double reads; only _pingDuration is matched, and other names go to the
		/// numeric fallback.
		/// </summary>
		public virtual double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked 
			{
				if (((int) (hash) ) == (1858671301)) {
					return this._pingDuration;
				}
				else {
					return this.__hx_lookupField_f(field, hash, throwErrors);
				}
			}
		}
		
		
		/// <summary>
		/// Calls a method by hash with arguments taken from dynargs. Methods added by this class
		/// are called directly after their arguments are converted; the listed ones go through
		/// Runtime.slowCallField; anything else is fetched as a field and invoked.
		/// </summary>
		public new virtual object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			unchecked 
			{
				switch (hash)
				{
					case 27062712:
					case 60607726:
					case 67166625:
					case 140412619:
					case 145665380:
					case 431182800:
					case 462285891:
					case 511091907:
					case 531517052:
					case 551680443:
					case 552148289:
					case 587147704:
					case 628324096:
					case 765846655:
					case 780324638:
					case 794187695:
					case 800070788:
					case 888323446:
					case 898323005:
					case 904925831:
					case 930517244:
					case 930636055:
					case 1078866933:
					case 1095645822:
					case 1175264720:
					case 1195855297:
					case 1225046648:
					case 1354960635:
					case 1408957267:
					case 1429118089:
					case 1446957259:
					case 1493396683:
					case 1666925536:
					case 1684144388:
					case 1735735436:
					case 1746276420:
					case 1784679194:
					case 1802941394:
					case 1841216307:
					case 1877202505:
					case 1994596512:
					case 2032991848:
					case 2064976231:
					case 2067515576:
					case 2091112031:
					case 2119570565:
					case 2146343643:
					{
						// These hashes go through the runtime's slower name-based call path
						// instead of a direct call from this switch.
						return global::haxe.lang.Runtime.slowCallField(this, field, dynargs);
					}
					
					
					// The only direct case that returns a value; it returns the boxed double.
					case 770463442:
					{
						return this.cachedPokerRoundId();
					}
					
					
					// Void methods break out of the switch instead of returning, so a dynamic call
					// to any of them yields null.
					case 66992474:
					{
						this.forceSetCachedResponse(((lorvinor.data.dto.PokerRoundInfoDTO) (dynargs[0]) ));
						break;
					}
					
					
					case 1535216937:
					{
						this.cacheSuccessfullGetCurrentPokerRoundResponse(((lorvinor.data.dto.PokerRoundInfoDTO) (dynargs[0]) ));
						break;
					}
					
					
					case 1120608974:
					{
						this.onGetCurrentPokerRoundCachedErrorCb(((lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
						break;
					}
					
					
					case 38179145:
					{
						this.onGetCurrentPokerRoundCachedSuccessCb(((lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
						break;
					}
					
					
					case 657847994:
					{
						this.getCurrentPokerRoundCached(((double) (global::haxe.lang.Runtime.toDouble(dynargs[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(dynargs[1])) ), ((int) (global::haxe.lang.Runtime.toInt(dynargs[2])) ), ((bool) (global::haxe.lang.Runtime.toBool(dynargs[3])) ));
						break;
					}
					
					
					case 1258167964:
					{
						this.cacheSuccessfullGetPokerRoundResponse(((lorvinor.data.dto.PokerRoundInfoDTO) (dynargs[0]) ));
						break;
					}
					
					
					case 2104115449:
					{
						this.onGetPokerRoundCachedErrorCb(((lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
						break;
					}
					
					
					case 2039074868:
					{
						this.onGetPokerRoundCachedSuccessCb(((lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
						break;
					}
					
					
					case 1785228045:
					{
						this.getPokerRoundCached(((double) (global::haxe.lang.Runtime.toDouble(dynargs[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(dynargs[1])) ), ((double) (global::haxe.lang.Runtime.toDouble(dynargs[2])) ), ((string) (global::haxe.lang.Runtime.toString(dynargs[3])) ), ((int) (global::haxe.lang.Runtime.toInt(dynargs[4])) ), ((bool) (global::haxe.lang.Runtime.toBool(dynargs[5])) ));
						break;
					}
					
					
					// With throwErrors true, a hash unknown to __hx_getField throws "Field not
					// found." before any invocation happens.
					default:
					{
						return ((global::haxe.lang.Function) (this.__hx_getField(field, hash, true, false, false)) ).__hx_invokeDynamic(dynargs);
					}
					
				}
				
				// Reached only by the direct void calls above.
				return default(object);
			}
		}
		
		
		/// <summary>
		/// Appends the names of the data fields, both inherited and this class's, for the runtime's
		/// field enumeration. Methods are not listed, and the caller's array is changed in place.
		/// </summary>
		public virtual void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("_pingDuration");
			baseArr.push("_mapper");
			baseArr.push("_requestManager");
			baseArr.push("_platformData");
			baseArr.push("_analyticsTracker");
			baseArr.push("_eventDispatcher");
			baseArr.push("_requestFactory");
			baseArr.push("onGetFtueTargetListError");
			baseArr.push("onGetFtueTargetListData");
			baseArr.push("onGetTargetListError");
			baseArr.push("onGetTargetListData");
			baseArr.push("onSendChatMessageData");
			baseArr.push("onGetChatTextsError");
			baseArr.push("onGetChatTextsData");
			baseArr.push("onJoinGameError");
			baseArr.push("onJoinGameData");
			baseArr.push("onLeaveGameError");
			baseArr.push("onLeaveGameData");
			baseArr.push("onMakeActionError");
			baseArr.push("onMakeActionData");
			baseArr.push("onGetCurrentPokerRoundError");
			baseArr.push("onGetCurrentPokerRoundData");
			baseArr.push("onGetPokerRoundError");
			baseArr.push("onGetPokerRoundData");
			baseArr.push("onGetCyteDexersError");
			baseArr.push("onGetCyteDexersData");
			baseArr.push("onRegisterGameError");
			baseArr.push("onRegisterGameData");
			baseArr.push("onRegisterOnlineGameError");
			baseArr.push("onRegisterOnlineGameData");
			baseArr.push("_onGetCurrentPokerRoundCachedSuccess");
			baseArr.push("_emitCurrentPokerRoundResponse");
			baseArr.push("_awaitingCurrentPokerRoundResponse");
			baseArr.push("_cachedCurrentPokerRoundInfo");
			baseArr.push("_onGetPokerRoundCachedSuccess");
			baseArr.push("_emitPokerRoundResponse");
			baseArr.push("_awaitingPokerRoundResponse");
			baseArr.push("_cachedPokerRoundInfo");
		}
		
		
		/// <summary>
		/// Holds the poker-round DTO waiting to be handed out, or null; it is cleared when emitted
		/// and when a new request starts.
		/// </summary>
		public global::lorvinor.data.dto.PokerRoundInfoDTO _cachedPokerRoundInfo;
		
		/// <summary>
		/// True from the moment a poker-round request is sent until either of its callbacks runs;
		/// while true, getPokerRoundCached sends nothing.
		/// </summary>
		public bool _awaitingPokerRoundResponse;
		
		/// <summary>
		/// Decides where the in-flight poker-round response goes: true means the public signals,
		/// false means the cache. Each getPokerRoundCached call that does not emit sets it.
		/// </summary>
		public bool _emitPokerRoundResponse;
		
		/// <summary>
		/// Private signal built in the constructor; its listener added there stores responses into
		/// _cachedPokerRoundInfo.
		/// </summary>
		public momo.signals.SignalBase1<object> _onGetPokerRoundCachedSuccess;
		
		/// <summary>
		/// Current-round counterpart of _cachedPokerRoundInfo; cachedPokerRoundId reads it too.
		/// </summary>
		public global::lorvinor.data.dto.PokerRoundInfoDTO _cachedCurrentPokerRoundInfo;
		
		/// <summary>
		/// Round-trip time of the latest successful cached request of either kind; it is also
		/// reachable through reflection reads and writes.
		/// </summary>
		public double _pingDuration;
		
		
		/// <summary>
		/// Guards against a second current-round request while one is in flight; both current-round
		/// callbacks clear it.
		/// </summary>
		public bool _awaitingCurrentPokerRoundResponse;
		
		/// <summary>
		/// Routes the in-flight current-round response to the public signals when true and to the
		/// cache when false.
		/// </summary>
		public bool _emitCurrentPokerRoundResponse;
		
		/// <summary>
		/// Private signal whose listener added in the constructor fills
		/// _cachedCurrentPokerRoundInfo.
		/// </summary>
		public momo.signals.SignalBase1<object> _onGetCurrentPokerRoundCachedSuccess;
	}
}
