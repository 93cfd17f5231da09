/*
 * Holds the closure objects that the GameTable presenter hands to its action and event system,
 * plus a small static helper class. Each closure class keeps the values it captured in public
 * fields and does its work when called through one of the haxe.lang.Function invoke methods, with
 * the base constructor arguments giving the arity the runtime expects. Most closures run one
 * deferred step of a table animation, such as adding or flipping a community card, playing a
 * sound, updating the pot or a player view, or writing a log line. Others build and return whole
 * Sequence and Parallel action trees. The Done listeners share a one-element delegate array so
 * they can unsubscribe themselves, and the whenAll counter shares a one-element int array across
 * its calls.
 */
using System;
using haxe.root;

namespace lorvinor.presenters{
	/// <summary>
	/// Static helpers shared by the closures below: converting dynamic lists into the typed arrays
	/// that Sequence and Parallel take, and writing log lines.
	/// </summary>
	internal static class GameTableFunHelpers{
		/// <summary>
		/// Copies the list element by element, keeping its order, into a typed array of the same
		/// length. An empty list gives an empty array. Any element that is not an AbstractAction
		/// makes the cast throw, so callers must push only actions into the list.
		/// </summary>
		public static global::Evtero.Actions.AbstractAction[] toActionArray(global::Array<object> list){
			global::Evtero.Actions.AbstractAction[] actions = new global::Evtero.Actions.AbstractAction[list.length];
			int i = 0;
			while (( i < list.length )){
				actions[i] = ( (global::Evtero.Actions.AbstractAction) (list[i]) );
				i++;
			}
			
			return actions;
		}
		
		
		/// <summary>
		/// Prefixes the text, appends it to the shared PFLog.LOGS buffer and returns the prefixed
		/// string so trace can forward the same text. Only one oldest entry is dropped per call, so
		/// a buffer that holds 150 entries before the push stays at 150 after it. Example: with 150
		/// entries, the push makes 151 and the shift brings it back to 150.
		/// </summary>
		public static string record(string text){
			string entry = haxe.lang.Runtime.concat("[TalleNo] ", text);
			global::lorvinor.log.PFLog.LOGS.push(entry);
			// The limit check comes after the push, so the buffer briefly reaches 151 entries
			// before the oldest one is shifted out.
			if (( global::lorvinor.log.PFLog.LOGS.length > 150 )){
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			
			return entry;
		}
		
		
		/// <summary>
		/// Records the line in the bounded buffer first, then sends the same prefixed entry to the
		/// debug logger. The entry travels with a DynamicObject that carries the caller's method
		/// name, two fixed strings and the number the caller passes in.
		/// </summary>
		public static void trace(string text, string methodName, double lineNumber){
			string entry = record(text);
			global::momo.debug.Debug._logger.__log(entry, 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{methodName, "pf.presenters.GameTable", "GameTable.hx"}, new int[]{1981972957}, new double[]{lineNumber}));
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// One-argument function (base(1, 0)) that takes a listener and attaches it to self.Done as a
	/// one-shot handler. It returns null, so its caller gets no handle for removing the
	/// subscription early.
	/// </summary>
	public class GameTable_setupListeners_541__Fun : haxe.lang.Function{
		public GameTable_setupListeners_541__Fun(global::Evtero.Actions.AbstractAction self) : base(1, 0){
			this.self = self;
		}
		
		
		public global::Evtero.Actions.AbstractAction self;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1){
			// Arguments arrive as a double/object pair; when the object slot is undefined the
			// value was passed in the double slot, otherwise the object slot holds the listener.
			global::haxe.lang.Function listener = ( (__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((global::haxe.lang.Function) (( (global::haxe.lang.Function) (((object) (__fn_float1) ))) )) : ((global::haxe.lang.Function) (__fn_dyn1) ));
			global::Evtero.Actions.AbstractAction this5 = this.self;
			global::haxe.lang.Function listener10 = listener;
			// The handler must remove itself from Done, but the delegate does not exist until it
			// is constructed. Handing the handler this one-element array lets it read its own
			// delegate from action[0] once the assignment below has filled it in.
			global::System.Action[] action = new global::System.Action[1];
			{
				action[0] = new global::System.Action(new global::lorvinor.presenters.GameTable_setupListeners_541__Fun_0(this5, listener10, action).Delegate);
				// The subscription uses the same delegate instance stored in action[0], which is
				// what lets the later -= find and remove it.
				this5.Done += action[0];
			}
			
			
			return null;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Done handler created by the closure above. It calls the wrapped listener and then detaches
	/// itself, so the listener runs on the first Done raised after subscription and not on later
	/// ones.
	/// </summary>
	public class GameTable_setupListeners_541__Fun_0 : haxe.lang.Function{
		public GameTable_setupListeners_541__Fun_0(global::Evtero.Actions.AbstractAction this5, global::haxe.lang.Function listener10, global::System.Action[] action) : base(0, 0){
			this.this5 = this5;
			this.listener10 = listener10;
			this.action = action;
		}
		
		
		public global::Evtero.Actions.AbstractAction this5;
		
		public global::haxe.lang.Function listener10;
		
		public global::System.Action[] action;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// The listener runs before the unsubscribe. If the listener throws, the -= line is not
		/// reached and the handler stays attached to Done.
		/// </summary>
		public   void Delegate(){
			this.listener10.__hx_invoke0_o();
			this.this5.Done -= this.action[0];
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Deferred call that passes the captured button list to showButtonsFromList when invoked. The
	/// list is held by reference, so changes made to it before the invoke are what get shown.
	/// </summary>
	public class GameTable_updateActionButtons_979__Fun : haxe.lang.Function{
		public GameTable_updateActionButtons_979__Fun(global::Array<object> btnsToShow, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.btnsToShow = btnsToShow;
			this._g = _g;
		}
		
		
		public global::Array<object> btnsToShow;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this._g.showButtonsFromList(this.btnsToShow);
			return null;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Counts calls and runs the handler once the count reaches totalCalls. callsCount is a
	/// one-element array so every call through this instance, and any other closure given the same
	/// array, updates one shared counter.
	/// </summary>
	public class GameTable_whenAll_995__Fun : haxe.lang.Function{
		public GameTable_whenAll_995__Fun(int totalCalls, global::haxe.lang.Function handler, int[] callsCount) : base(0, 0){
			this.totalCalls = totalCalls;
			this.handler = handler;
			this.callsCount = callsCount;
		}
		
		
		public int totalCalls;
		
		public global::haxe.lang.Function handler;
		
		public int[] callsCount;
		
		/// <summary>
		/// Because the test is &gt;= and the counter keeps growing, the handler runs on the call
		/// that reaches the total and again on every later call. Example with totalCalls 3: calls
		/// one and two do nothing, call three runs the handler, call four runs it again. A
		/// totalCalls of zero or less runs it on the first call.
		/// </summary>
		public override   object __hx_invoke0_o(){
			( this.callsCount[0] )++;
			if (( ( this.callsCount[0] ) >= this.totalCalls )){
				this.handler.__hx_invoke0_o();
			}
			
			return null;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// One-shot Done handler with the same shape as the setupListeners one: it calls the listener
	/// and then removes the delegate stored in action1[0] from this1.Done.
	/// </summary>
	public class GameTable_whenAll_1005__Fun : haxe.lang.Function{
		public GameTable_whenAll_1005__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, global::System.Action[] action1) : base(0, 0){
			this.this1 = this1;
			this.listener = listener;
			this.action1 = action1;
		}
		
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action1;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this.listener.__hx_invoke0_o();
			this.this1.Done -= this.action1[0];
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Two-argument comparator that orders players by where their tablePosition appears in the
	/// captured order list. It returns -1, 1 or 0 as a double, as a sort callback expects.
	/// </summary>
	public class GameTable_dealCardsAnimation_1279__Fun : haxe.lang.Function{
		public GameTable_dealCardsAnimation_1279__Fun(global::Array<int> order) : base(2, 1){
			this.order = order;
		}
		
		
		public global::Array<int> order;
		
		public override   double __hx_invoke2_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2){
			global::lorvinor.data.dto.PlayerInTableDTO b = ( (__fn_dyn2 == haxe.lang.Runtime.undefined) ? ((global::lorvinor.data.dto.PlayerInTableDTO) (( (global::lorvinor.data.dto.PlayerInTableDTO) (((object) (__fn_float2) ))) )) : ((global::lorvinor.data.dto.PlayerInTableDTO) (__fn_dyn2) ));
			global::lorvinor.data.dto.PlayerInTableDTO a = ( (__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((global::lorvinor.data.dto.PlayerInTableDTO) (( (global::lorvinor.data.dto.PlayerInTableDTO) (((object) (__fn_float1) ))) )) : ((global::lorvinor.data.dto.PlayerInTableDTO) (__fn_dyn1) ));
			// A position missing from order gives -1 from indexOf, so that player sorts ahead of
			// every listed one. Example: order [3, 0, 1] with players at positions 1 and 3 gives
			// pos 2 and otherPos 0, so the result is 1 and the player at position 1 goes after the
			// player at 3.
			int pos = this.order.indexOf(a.tablePosition, default(global::haxe.lang.Null<int>));
			int otherPos = this.order.indexOf(b.tablePosition, default(global::haxe.lang.Null<int>));
			if (( pos < otherPos )){
				return - 1;
			}
			
			if (( pos > otherPos )){
				return 1;
			}
			
			return 0;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Deferred call that forces the user view's chip total to the captured balance, with no
	/// animation step of its own.
	/// </summary>
	public class GameTable_updateUserBalanceAction_1324__Fun : haxe.lang.Function{
		public GameTable_updateUserBalanceAction_1324__Fun(double balance, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.balance = balance;
			this._g = _g;
		}
		
		
		public double balance;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g.get_userView().forceUpdateTotalChips(this.balance);
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Builds the normal animation for community cards that are not on the table yet. It first
	/// stores the full card list in the model, then uses the number of card views already shown as
	/// the starting index, so earlier cards are not dealt again.
	/// </summary>
	public class GameTable_showCommunityCardsAnimation_1342__Fun : haxe.lang.Function{
		public GameTable_showCommunityCardsAnimation_1342__Fun(global::Array<int> cards, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.cards = cards;
			this._g = _g;
		}
		
		
		public global::Array<int> cards;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			global::Evtero.Actions.AbstractAction times = default(global::Evtero.Actions.AbstractAction);
			this._g._model.cards = this.cards;
			// _communityCards grows only when an appear callback runs. startIndex therefore counts
			// cards whose appear animation has actually finished adding the view.
			int startIndex = this._g._communityCards.length;
			if (( startIndex < this.cards.length )){
				global::Array<object> firstActions = new global::Array<object>();
				global::Array<object> communityActions = new global::Array<object>();
				global::Array<object> allActions = new global::Array<object>();
				{
					int _g = startIndex;
					int _g1 = this.cards.length;
					while (( _g < _g1 )){
						int i = _g++;
						global::Evtero.Actions.AbstractAction action = this._g.communityCardAppearAnimation(i, this.cards[i]);
						// Cards 1 and 2 are grouped so they appear together. Every other card is
						// queued on its own, followed by a 150 ms pause.
						if (( ( i >= 1 ) && ( i <= 2 ) )){
							communityActions.push(action);
						}
						else {
							firstActions.push(action);
							firstActions.push(new global::Evtero.Actions.Interval.EmptyIntervalAction(150));
						}
						
						// Flips are staggered by 100 ms per new card, counted from the first new
						// card. Example: from startIndex 3 the card at index 4 waits 100 ms before
						// flipping.
						int time = ( ( i - startIndex ) * 100 );
						// communityCardAppearAnimation and communityCardFlipAnimation are called
						// while the tree is built and return actions. The flip looks up its card
						// view only when that action itself runs, after the appear step has added
						// it.
						global::Evtero.Actions.Sequence aniAndFlip = new global::Evtero.Actions.Sequence(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(new global::Array<object>(new object[]{new global::Evtero.Actions.Interval.EmptyIntervalAction(time), this._g.communityCardFlipAnimation(i)})));
						allActions.push(aniAndFlip);
					}
					
				}
				
				// These inserts assume the appear action for card 0 sits at firstActions[0]. Trace
				// for a full deal of five cards: before the inserts the list is [A0, P, A3, P, A4,
				// P]. Afterwards it is [A0, Pair(A1,A2), P, P, A3, P, A4, P], and the parallel
				// block of all flips is appended after that.
				if (( communityActions.length > 0 )){
					firstActions.insert(1, new global::Evtero.Actions.Parallel(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(communityActions)));
					firstActions.insert(2, new global::Evtero.Actions.Interval.EmptyIntervalAction(150));
				}
				
				firstActions.push(new global::Evtero.Actions.Parallel(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(allActions)));
				times = new global::Evtero.Actions.Sequence(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(firstActions));
			}
			else {
				// When no new cards are present, an EmptyAction keeps the caller's sequence valid
				// without doing anything.
				times = new global::momo.ext.actions.EmptyAction();
			}
			
			return times;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Appear callback that puts the card view into its holder and appends it to _communityCards.
	/// That list length is what the show animations use as their starting index and what the
	/// highlight step compares with 5.
	/// </summary>
	public class GameTable_communityCardAppearAnimation_1393__Fun : haxe.lang.Function{
		public GameTable_communityCardAppearAnimation_1393__Fun(global::Evtero.Scene.V3.ContainerNode cardHolder, global::lorvinor.presenters.GameTableCardView card, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.cardHolder = cardHolder;
			this.card = card;
			this._g = _g;
		}
		
		
		public global::Evtero.Scene.V3.ContainerNode cardHolder;
		
		public global::lorvinor.presenters.GameTableCardView card;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this.cardHolder.AddChild(( this.card ));
			this._g._communityCards.push(this.card);
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Plays the deal sound when the appear animation reaches this step.
	/// </summary>
	public class GameTable_communityCardAppearAnimation_1398__Fun : haxe.lang.Function{
		public GameTable_communityCardAppearAnimation_1398__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this._g = _g;
		}
		
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g._gameTableSounds.playSound("communityCardDeal", default(global::haxe.lang.Null<bool>));
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Plays the spread sound at its point in the appear animation.
	/// </summary>
	public class GameTable_communityCardAppearAnimation_1402__Fun : haxe.lang.Function{
		public GameTable_communityCardAppearAnimation_1402__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this._g = _g;
		}
		
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g._gameTableSounds.playSound("communityCardSpread", default(global::haxe.lang.Null<bool>));
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Three-argument function (origin, destination, amplitude) that returns the sinusoidal
	/// interpolation of the two vectors, for use as a path function in the appear animation.
	/// </summary>
	public class GameTable_communityCardAppearAnimation_1410__Fun_0 : haxe.lang.Function{
		public static global::lorvinor.presenters.GameTable_communityCardAppearAnimation_1410__Fun_0 __hx_current;
		
		public GameTable_communityCardAppearAnimation_1410__Fun_0() : base(3, 0){
		}
		
		
		public override   object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3){
			float amplitude = ( (__fn_dyn3 == haxe.lang.Runtime.undefined) ? ((float) (__fn_float3) ) : ((float) (haxe.lang.Runtime.toDouble(__fn_dyn3)) ));
			global::Evtero.Vector2D destination0 = ( (__fn_dyn2 == haxe.lang.Runtime.undefined) ? ((global::Evtero.Vector2D) (( (global::Evtero.Vector2D) (((object) (__fn_float2) ))) )) : ((global::Evtero.Vector2D) (__fn_dyn2) ));
			global::Evtero.Vector2D origin0 = ( (__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((global::Evtero.Vector2D) (( (global::Evtero.Vector2D) (((object) (__fn_float1) ))) )) : ((global::Evtero.Vector2D) (__fn_dyn1) ));
			return global::lorvinor.utils.PFMathHelper.sinusoidalInterpolation(origin0, destination0, amplitude);
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Adapter between a three-argument haxe.lang.Function and a typed Vector2D, Vector2D, float
	/// delegate. Typed callers use Delegate, and dynamic callers use __hx_invoke3_o, which unpacks
	/// its arguments and then goes through Delegate too.
	/// </summary>
	public class GameTable_communityCardAppearAnimation_1410__Fun : haxe.lang.Function{
		public GameTable_communityCardAppearAnimation_1410__Fun(global::haxe.lang.Function funcWrapper) : base(3, 0){
			this.funcWrapper = funcWrapper;
		}
		
		
		public global::haxe.lang.Function funcWrapper;
		
		public   global::Evtero.Vector2D Delegate(global::Evtero.Vector2D param1, global::Evtero.Vector2D param2, float param3){
			// The vectors go in the object slots and the float goes in the double slot with
			// undefined in its object slot. This matches the unpacking rule that the wrapped
			// function applies.
			return ( (global::Evtero.Vector2D) (this.funcWrapper.__hx_invoke3_o(default(double), param1, default(double), param2, param3, haxe.lang.Runtime.undefined)) );
		}
		
		
		public override   object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3){
			float param3 = ( (__fn_dyn3 == haxe.lang.Runtime.undefined) ? ((float) (__fn_float3) ) : ((float) (haxe.lang.Runtime.toDouble(__fn_dyn3)) ));
			global::Evtero.Vector2D param2 = ( (__fn_dyn2 == haxe.lang.Runtime.undefined) ? ((global::Evtero.Vector2D) (( (global::Evtero.Vector2D) (((object) (__fn_float2) ))) )) : ((global::Evtero.Vector2D) (__fn_dyn2) ));
			global::Evtero.Vector2D param1 = ( (__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((global::Evtero.Vector2D) (( (global::Evtero.Vector2D) (((object) (__fn_float1) ))) )) : ((global::Evtero.Vector2D) (__fn_dyn1) ));
			return this.Delegate(param1, param2, param3);
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Plays the flip sound as the first step of a card flip.
	/// </summary>
	public class GameTable_communityCardFlipAnimation_1434__Fun : haxe.lang.Function{
		public GameTable_communityCardFlipAnimation_1434__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this._g = _g;
		}
		
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g._gameTableSounds.playSound("communityCardFlip", default(global::haxe.lang.Null<bool>));
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Builds the flip action for one community card when invoked. The card is looked up in its
	/// holder by the id "card" at that moment, so the flip must run after the appear step has added
	/// the view.
	/// </summary>
	public class GameTable_communityCardFlipAnimation_1427__Fun : haxe.lang.Function{
		public GameTable_communityCardFlipAnimation_1427__Fun(int cardIndex, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.cardIndex = cardIndex;
			this._g = _g;
		}
		
		
		public int cardIndex;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			global::Evtero.Actions.AbstractAction times = default(global::Evtero.Actions.AbstractAction);
			// cardIndex must be inside _communityCardHolders. An index past the end of the holder
			// list is not checked here.
			global::Evtero.Scene.V3.ContainerNode cardHolder = ( (global::Evtero.Scene.V3.ContainerNode) (this._g._communityCardHolders[this.cardIndex]) );
			global::lorvinor.presenters.GameTableCardView card = ( (global::Evtero.Scene.V3.AbstractNode) (cardHolder) ).FindById<global::lorvinor.presenters.GameTableCardView>("card");
			// A holder with no card child gets an EmptyAction, so a flip queued for a missing card
			// does nothing instead of breaking the sequence.
			if (( card != default(object) )){
				global::Evtero.Actions.FuncAction actionFlipSound = new global::Evtero.Actions.FuncAction(new global::System.Action( new global::lorvinor.presenters.GameTable_communityCardFlipAnimation_1434__Fun(this._g).Delegate), true);
				global::Evtero.Actions.Sequence anim = new global::Evtero.Actions.Sequence(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(new global::Array<object>(new object[]{actionFlipSound, card.flipAnimation()})));
				return anim;
			}
			else {
				times = new global::momo.ext.actions.EmptyAction();
			}
			
			return times;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Builds the slower, dramatic version of the community card animation. The first three cards
	/// are dealt as a group, and every later card is dealt and flipped one at a time with pauses in
	/// between.
	/// </summary>
	public class GameTable_showCommunityCardsDramaticAnimation_1449__Fun : haxe.lang.Function{
		public GameTable_showCommunityCardsDramaticAnimation_1449__Fun(global::Array<int> cards, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.cards = cards;
			this._g = _g;
		}
		
		
		public global::Array<int> cards;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			global::Evtero.Actions.AbstractAction times = default(global::Evtero.Actions.AbstractAction);
			this._g._model.cards = this.cards;
			int startIndex = this._g._communityCards.length;
			if (( startIndex < this.cards.length )){
				global::Array<object> allActions = new global::Array<object>();
				// Starting from an empty table reads cards[1] and cards[2] directly, so this
				// branch needs at least three cards in the list.
				if (( startIndex == 0 )){
					allActions.push(this._g.communityCardAppearAnimation(0, this.cards[0]));
					allActions.push(new global::Evtero.Actions.Interval.EmptyIntervalAction(150));
					// Trace from an empty table: A0, 150 ms, A1 and A2 together, 150 ms, then the
					// three flips in parallel with 0, 100 and 200 ms delays, then 150 ms.
					allActions.push(new global::Evtero.Actions.Parallel(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(new global::Array<object>(new object[]{this._g.communityCardAppearAnimation(1, this.cards[1]), this._g.communityCardAppearAnimation(2, this.cards[2])}))));
					allActions.push(new global::Evtero.Actions.Interval.EmptyIntervalAction(150));
					global::Array<object> threeCardsAnims = new global::Array<object>();
					{
						int _g = 0;
						while (( _g < 3 )){
							int i = _g++;
							int time = ( i * 100 );
							global::Evtero.Actions.Sequence aniAndFlip = new global::Evtero.Actions.Sequence(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(new global::Array<object>(new object[]{new global::Evtero.Actions.Interval.EmptyIntervalAction(time), this._g.communityCardFlipAnimation(i)})));
							threeCardsAnims.push(aniAndFlip);
						}
						
					}
					
					allActions.push(new global::Evtero.Actions.Parallel(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(threeCardsAnims)));
					allActions.push(new global::Evtero.Actions.Interval.EmptyIntervalAction(150));
					// After the flop block the loop below continues from card 3. If 1 or 2 cards
					// were already shown, the flop block is skipped and each remaining card goes
					// through the loop one at a time.
					startIndex = 3;
				}
				
				{
					int _g1 = startIndex;
					int _g2 = this.cards.length;
					while (( _g1 < _g2 )){
						int i1 = _g1++;
						// Each remaining card gets appear, 150 ms, flip, 150 ms in strict order.
						// Example: five cards from an empty table add the turn and then the river
						// this way after the flop.
						allActions.push(this._g.communityCardAppearAnimation(i1, this.cards[i1]));
						allActions.push(new global::Evtero.Actions.Interval.EmptyIntervalAction(150));
						allActions.push(this._g.communityCardFlipAnimation(i1));
						allActions.push(new global::Evtero.Actions.Interval.EmptyIntervalAction(150));
					}
					
				}
				
				times = new global::Evtero.Actions.Sequence(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(allActions));
			}
			else {
				times = new global::momo.ext.actions.EmptyAction();
			}
			
			return times;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Deferred step of a chip action: shows the action label on the player's view and logs the
	/// parsed action name.
	/// </summary>
	public class GameTable_chipsActionAnimation_1542__Fun : haxe.lang.Function{
		public GameTable_chipsActionAnimation_1542__Fun(int playerPos, int actionType, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.playerPos = playerPos;
			this.actionType = actionType;
			this._g = _g;
		}
		
		
		public int playerPos;
		
		public int actionType;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			// _playerViews is indexed by table position. An empty seat gives null, and in that
			// case only the log line is written.
			global::lorvinor.presenters.IPlayerView plView = ( (global::lorvinor.presenters.IPlayerView) (this._g._playerViews[this.playerPos]) );
			if (( plView != default(object) )){
				plView.showActionLabel(this.actionType);
			}
			
			// Example: position 2 gives "P#2 ACTION: " followed by the text parseLiveAction
			// returns for the captured action type.
			string text = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("P#", global::haxe.lang.Runtime.toString(this.playerPos)), " ACTION: "), global::lorvinor.utils.GameUtils.parseLiveAction(this.actionType));
			global::lorvinor.presenters.GameTableFunHelpers.trace(text, "chipsActionAnimation", 1548);
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Returns the player's check animation, or an EmptyAction for an empty seat, and writes the
	/// check log line in both cases.
	/// </summary>
	public class GameTable_checkActionAnimation_1555__Fun : haxe.lang.Function{
		public GameTable_checkActionAnimation_1555__Fun(int playerPos, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.playerPos = playerPos;
			this._g = _g;
		}
		
		
		public int playerPos;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			global::Evtero.Actions.AbstractAction anim = default(global::Evtero.Actions.AbstractAction);
			global::lorvinor.presenters.IPlayerView plView = ( (global::lorvinor.presenters.IPlayerView) (this._g._playerViews[this.playerPos]) );
			if (( plView != default(object) )){
				anim = plView.checkAction();
			}
			else {
				anim = new global::momo.ext.actions.EmptyAction();
			}
			
			string text = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("P#", global::haxe.lang.Runtime.toString(this.playerPos)), " ACTION: CHECK");
			global::lorvinor.presenters.GameTableFunHelpers.trace(text, "checkActionAnimation", 1564);
			return anim;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Sets the captured view to the FOLD state and logs it. The view is used without a null check,
	/// so the creator must pass a real view.
	/// </summary>
	public class GameTable_foldActionAnimation_1574__Fun : haxe.lang.Function{
		public GameTable_foldActionAnimation_1574__Fun(int playerPos, global::lorvinor.presenters.IPlayerView plView) : base(0, 0){
			this.playerPos = playerPos;
			this.plView = plView;
		}
		
		
		public int playerPos;
		
		public global::lorvinor.presenters.IPlayerView plView;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this.plView.set_playerState(global::lorvinor.presenters.PlayerViewState.FOLD);
			string text = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("P#", global::haxe.lang.Runtime.toString(this.playerPos)), " ACTION: FOLD");
			global::lorvinor.presenters.GameTableFunHelpers.trace(text, "foldActionAnimation", 1576);
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Runs when a player leaves. It records the leave line in the local buffer only, without the
	/// debug logger, and moves the player's unsettled bet into the pot.
	/// </summary>
	public class GameTable_removePlayerFromTableAnimation_1586__Fun : haxe.lang.Function{
		public GameTable_removePlayerFromTableAnimation_1586__Fun(global::lorvinor.presenters.IPlayerView playerView, int playerPosition, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.playerView = playerView;
			this.playerPosition = playerPosition;
			this._g = _g;
		}
		
		
		public global::lorvinor.presenters.IPlayerView playerView;
		
		public int playerPosition;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			string text = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("P#", global::haxe.lang.Runtime.toString(this.playerPosition)), " ACTION: LEAVE");
			global::lorvinor.presenters.GameTableFunHelpers.record(text);
			// Example: with a model pot of 200 and a bet of 50, the pot is updated to 250. A bet
			// of zero or less leaves the pot untouched.
			double betAmount = this.playerView.get_playerModel().betAmount;
			if (( betAmount > 0 )){
				this._g.updatePot(( this._g._model.potAmount + betAmount ));
			}
			
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Plays the leave sound and then removes the seat. This runs after the pot step above, so the
	/// player's bet is read before the view is removed.
	/// </summary>
	public class GameTable_removePlayerFromTableAnimation_1595__Fun : haxe.lang.Function{
		public GameTable_removePlayerFromTableAnimation_1595__Fun(int playerPosition, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.playerPosition = playerPosition;
			this._g = _g;
		}
		
		
		public int playerPosition;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g._gameTableSounds.playSound("opponentLeaveTable", default(global::haxe.lang.Null<bool>));
			this._g.removePlayerFromTable(this.playerPosition);
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Highlights the winning card indices and shows the hand name only when the name is neither
	/// null nor empty.
	/// </summary>
	public class GameTable_highlightCommunityCardsAction_1636__Fun : haxe.lang.Function{
		public GameTable_highlightCommunityCardsAction_1636__Fun(string handName, global::Array<int> bestCardIndices, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.handName = handName;
			this.bestCardIndices = bestCardIndices;
			this._g = _g;
		}
		
		
		public string handName;
		
		public global::Array<int> bestCardIndices;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g.higlightTableCards(this.bestCardIndices);
			if (( ( this.handName != default(string) ) && ( ! (string.Equals(this.handName, string.Empty)) ) )){
				this._g.showWinCombinationName(this.handName);
			}
			
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Builds the highlight sequence: a 500 ms pause and, only when exactly five community cards
	/// are shown, the highlight step followed by another 500 ms. With fewer cards the result is
	/// just the single pause.
	/// </summary>
	public class GameTable_highlightCommunityCardsAction_1632__Fun : haxe.lang.Function{
		public GameTable_highlightCommunityCardsAction_1632__Fun(string handName, global::Array<int> bestCardIndices, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.handName = handName;
			this.bestCardIndices = bestCardIndices;
			this._g = _g;
		}
		
		
		public string handName;
		
		public global::Array<int> bestCardIndices;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			global::Evtero.Actions.AbstractAction doAction = default(global::Evtero.Actions.AbstractAction);
			global::Array<object> seqActions = new global::Array<object>(new object[]{new global::Evtero.Actions.Interval.EmptyIntervalAction(500)});
			if (( this._g._communityCards.length == 5 )){
				global::Evtero.Actions.FuncAction act = new global::Evtero.Actions.FuncAction(new global::System.Action( new global::lorvinor.presenters.GameTable_highlightCommunityCardsAction_1636__Fun(this.handName, this.bestCardIndices, this._g).Delegate), true);
				seqActions.push(act);
				seqActions.push(new global::Evtero.Actions.Interval.EmptyIntervalAction(500));
			}
			
			doAction = new global::Evtero.Actions.Sequence(global::lorvinor.presenters.GameTableFunHelpers.toActionArray(seqActions));
			return doAction;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Plays the pot win state on the pot container after a showdown win.
	/// </summary>
	public class GameTable_winAnimation_1680__Fun : haxe.lang.Function{
		public GameTable_winAnimation_1680__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this._g = _g;
		}
		
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g.potContainer_Win();
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Same pot win call as winAnimation, used for the no-showdown path.
	/// </summary>
	public class GameTable_noShowdownWinAnimation_1691__Fun : haxe.lang.Function{
		public GameTable_noShowdownWinAnimation_1691__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this._g = _g;
		}
		
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g.potContainer_Win();
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Deferred pot update that plays the gather sound only when the pot grows.
	/// </summary>
	public class GameTable_updatePotAction_1708__Fun : haxe.lang.Function{
		public GameTable_updatePotAction_1708__Fun(double pot, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.pot = pot;
			this._g = _g;
		}
		
		
		public double pot;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			// The comparison reads the model before updatePot changes it. Example: 100 to 150
			// plays the sound, while 150 to 0 updates the pot silently.
			if (( this.pot > this._g._model.potAmount )){
				this._g._gameTableSounds.playSound("chipsGatheredToPot", default(global::haxe.lang.Null<bool>));
			}
			
			this._g.updatePot(this.pot);
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Deferred call to changePotValue with the captured amount.
	/// </summary>
	public class GameTable_updatePot_1724__Fun : haxe.lang.Function{
		public GameTable_updatePot_1724__Fun(double pot, global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this.pot = pot;
			this._g = _g;
		}
		
		
		public double pot;
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this._g.changePotValue(this.pot);
			return null;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Shows the bottom chat panel and, for a positive duration, schedules hideBottomChat through
	/// the timer. The analytics event is sent every time the panel is shown.
	/// </summary>
	public class GameTable_showBottomChatPanelAction_1748__Fun : haxe.lang.Function{
		public GameTable_showBottomChatPanelAction_1748__Fun(global::lorvinor.presenters.GameTable _g, int __temp_duration389) : base(0, 0){
			this._g = _g;
			this.__temp_duration389 = __temp_duration389;
		}
		
		
		public global::lorvinor.presenters.GameTable _g;
		
		public int __temp_duration389;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			this._g.showBottomChat();
			// A duration of zero or less leaves the panel open until something else hides it.
			if (( this.__temp_duration389 > 0 )){
				global::wrappers.Timer.delay(new global::haxe.lang.Closure(this._g, "hideBottomChat", 1446789829), this.__temp_duration389);
			}
			
			this._g._analyticsTracker.trackEvent("GameScene_BottomChatPopup_Appeared", default(global::haxe.ds.StringMap<object>), default(global::haxe.lang.Null<int>));
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// First reset step: records the reset line, hides the hand name label if it currently has
	/// text, and empties the pot container.
	/// </summary>
	public class GameTable_resetTableStateAnimation_1768__Fun : haxe.lang.Function{
		public GameTable_resetTableStateAnimation_1768__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this._g = _g;
		}
		
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			string text = "RESET TABLE STATE: HIDE ANIMS";
			global::lorvinor.presenters.GameTableFunHelpers.record(text);
			string handName = this._g._handNameTxt.EditedLine.Text;
			// The hide step is skipped when the label is already empty, so no hide animation runs
			// on an empty label.
			if (( ! (string.Equals(handName, string.Empty)) )){
				this._g.handName_Hide();
			}
			
			this._g.potContainer_Empty();
			return ;
		}
		
	}

	
}
namespace lorvinor.presenters{
	/// <summary>
	/// Second reset step that clears every community card holder and starts a new list of shown
	/// cards.
	/// </summary>
	public class GameTable_resetTableStateAnimation_1781__Fun : haxe.lang.Function{
		public GameTable_resetTableStateAnimation_1781__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0){
			this._g = _g;
		}
		
		
		public global::lorvinor.presenters.GameTable _g;
		
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate(){
			{
				int _g = 0;
				global::Array<object> _g1 = this._g._communityCardHolders;
				while (( _g < _g1.length )){
					global::Evtero.Scene.V3.ContainerNode ccHolder = ( (global::Evtero.Scene.V3.ContainerNode) (_g1[_g]) );
					( _g )++;
					// Dispose releases the removed card views together with their components,
					// so old views must not be reused afterwards.
					ccHolder.RemoveAllChildren(global::Evtero.Components.ComponentRemoveMode.Dispose);
				}
				
			}
			
			// With an empty list, the next show animation starts again from card index 0, and the
			// highlight check sees zero cards.
			this._g._communityCards = new global::Array<object>();
			return ;
		}
		
	}

	
}
