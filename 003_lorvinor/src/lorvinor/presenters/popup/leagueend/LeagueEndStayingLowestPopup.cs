/*
 * Runs a league-end results popup: it binds named scene nodes to fields, fills their texts from
 * the popup's _data, and builds a scripted Sequence that steps a state machine on the
 * resultsStayingLowest node, pausing for presses of the continue button between steps. The
 * constructor body uses fields that, in this class, only initializeComponents assigns, so that
 * lookup must already have happened when the body runs. Of the nine actions in the sequence, three
 * wait on one-shot Clicked handlers built by the paired numbered Function classes below. The last
 * action closes the popup through the _63 Function with a true result.
 */
using System;
using lorvinor;
using lorvinor.controllers;
using lorvinor.data;
using lorvinor.utils;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using haxe.lang;
using Evtero.Content;
using Evtero.Utils;
using momo.ext.actions;
using sm.shared;
using lorvinor.sound;
using haxe.io;
using Evtero.Components;
using lorvinor.controllers.analytics;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndStayingLowestPopup : global::lorvinor.presenters.popup.leagueend.LeagueEndPopup
	{
		/// <summary>
		/// Stores the scene asset path in a one-element array, wrapped in two nested
		/// DynamicObjects, as this type's __meta__. It runs once, before the type is first used.
		/// </summary>
		static LeagueEndStayingLowestPopup()
		{
			global::Array<object> rc = new global::Array<object>(new object[]{"Popups/LeagueResults/sceneLeagueResultsStayingLowest@.object"});
			object __temp_rc9 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{rc}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_rc9}, new int[]{}, new double[]{});
		}
		
		
		/// <summary>
		/// Declared with new, so it hides the base class's __meta__; this class and
		/// LeagueEndStayingPopup each carry their own scene path.
		/// </summary>
		public static new object __meta__;
		
		/// <summary>
		/// Root control of the popup content. Every other lookup in initializeComponents searches
		/// beneath it, and each state-machine event in the animation is sent to it.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _resultsStayingLowest;
		
		/// <summary>
		/// Each wait step in createAnimationSequence attaches a handler to this button's Clicked
		/// event, and that handler removes itself after one click.
		/// </summary>
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnContinue;
		
		/// <summary>
		/// Receives the base class's _prevLeagueIcon as a child in the constructor.
		/// </summary>
		public global::Evtero.Scene.V3.RenderStatesNode _leagueEnded;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameEnded;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtPosition;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameNew;
		
		/// <summary>
		/// Hidden in the constructor and not touched again in this class.
		/// </summary>
		public global::Evtero.Scene.V3.RenderStatesNode _shadowSide;
		
		public global::Evtero.Scene.V3.BitmapTextNode _specialBonus;
		
		public global::Evtero.Scene.V3.BitmapTextNode _chipPack;
		
		/// <summary>
		/// The body dereferences _leagueEnded, _resultsStayingLowest and _shadowSide without
		/// assigning them. If any of them is still null when it runs, it throws
		/// NullReferenceException.
		/// </summary>
		public LeagueEndStayingLowestPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject, contentManager, uiFactory, soundController, analyticsTracker)
		{
			// Puts the previous-league icon under the ended-league node, so updateView's logo
			// change shows inside that group.
			this._leagueEnded.AddChild(this._prevLeagueIcon);
			this.setupSounds(this._resultsStayingLowest);
			this._shadowSide.Visible = false;
		}
		
		
		/// <summary>
		/// Copies _data into the text nodes. Counts get an x prefix, so a leagueChipPackages of 3
		/// shows as x3. Both league names are upper-cased with the invariant culture, so the result
		/// is the same on every device locale. A null prevLeagueName or leagueName makes
		/// ToUpperInvariant throw NullReferenceException.
		/// </summary>
		public override void updateView()
		{
			this._prevLeagueIcon.setLogoForLeagueId(this._data.prevLeagueId);
			this._txtPosition.EditedLine.Text = this.getPositionText(this._data.prevLeaguePosition);
			this._chipPack.EditedLine.Text = global::haxe.lang.Runtime.concat("x", this._data.leagueChipPackages);
			this._specialBonus.EditedLine.Text = global::haxe.lang.Runtime.concat("x", this._data.leagueSpecialBonus);
			this._txtLeagueNameEnded.EditedLine.Text = this._data.prevLeagueName.ToUpperInvariant();
			this._txtLeagueNameNew.EditedLine.Text = this._data.leagueName.ToUpperInvariant();
		}
		
		
		/// <summary>
		/// Only builds and returns the Sequence; nothing plays until the caller runs it. The order
		/// is start, wait, show_text, wait, show_benefits, wait, music fade, finish, close. Each
		/// wait is tied to a single click of _btnContinue.
		/// </summary>
		public override global::Evtero.Actions.Sequence createAnimationSequence()
		{
			// Captured by the closing Function pushed last, which needs the popup to call doClose.
			global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup _gthis = this;
			global::Array<object> tmp = new global::Array<object>();
			tmp.push(this._resultsStayingLowest.sendStateMachineEventAction("start"));
			// The wait step gets a DynamicObject whose one entry is a one-argument Function. Given
			// a callback, that Function subscribes the callback to the next Clicked of
			// _btnContinue only.
			object __temp_action9 = ((object) (new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{((global::haxe.lang.Function) (new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup_createAnimationSequence_56__Fun(this._btnContinue)) )}, new int[]{}, new double[]{}))) ;
			tmp.push(new global::momo.ext.actions.WaitAction(__temp_action9));
			tmp.push(this._resultsStayingLowest.sendStateMachineEventAction("show_text"));
			object __temp_action10 = ((object) (new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{((global::haxe.lang.Function) (new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup_createAnimationSequence_58__Fun(this._btnContinue)) )}, new int[]{}, new double[]{}))) ;
			tmp.push(new global::momo.ext.actions.WaitAction(__temp_action10));
			tmp.push(this._resultsStayingLowest.sendStateMachineEventAction("show_benefits"));
			object __temp_action11 = ((object) (new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{((global::haxe.lang.Function) (new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup_createAnimationSequence_60__Fun(this._btnContinue)) )}, new int[]{}, new double[]{}))) ;
			tmp.push(new global::momo.ext.actions.WaitAction(__temp_action11));
			// The music fades after the third wait and before the finish event is sent.
			tmp.push(base.fadeMusicAction());
			tmp.push(this._resultsStayingLowest.sendStateMachineEventAction("finish"));
			// Final step: it hands doClose a LeagueEndedPopupResult of true on this popup.
			tmp.push(new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup_createAnimationSequence_63__Fun(_gthis).Delegate) )), true));
			// Copies the untyped list into the typed array the Sequence constructor takes. With
			// the nine pushes above, the length is 9 and the indices run 0 to 8. An element that
			// is not an AbstractAction would throw InvalidCastException at the cast.
			global::Evtero.Actions.AbstractAction[] __temp_st18 = new global::Evtero.Actions.AbstractAction[tmp.length];
			int __temp_i21 = 0;
			int __temp_lim22 = tmp.length;
			while (( __temp_i21 < __temp_lim22 ))
			{
				int i = __temp_i21++;
				__temp_st18[i] = ((global::Evtero.Actions.AbstractAction) (tmp[i]) );
			}
			global::Evtero.Actions.Sequence __temp_stmt12 = new global::Evtero.Actions.Sequence(__temp_st18);
			return __temp_stmt12;
		}
		
		
		/// <summary>
		/// Finds resultsStayingLowest in _sceneObject first, then every other node inside it. The
		/// root field must therefore be assigned before the child lookups.
		/// base.initializeComponents runs last, after all of this class's fields are set.
		/// </summary>
		public override void initializeComponents()
		{
			this._resultsStayingLowest = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("resultsStayingLowest");
			this._btnContinue = this._resultsStayingLowest.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue");
			this._leagueEnded = this._resultsStayingLowest.FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueEnded");
			this._txtLeagueNameEnded = this._resultsStayingLowest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameEnded");
			this._txtPosition = this._resultsStayingLowest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPosition");
			this._txtLeagueNameNew = this._resultsStayingLowest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameNew");
			this._shadowSide = this._resultsStayingLowest.FindById<global::Evtero.Scene.V3.RenderStatesNode>("shadowSide");
			this._specialBonus = this._resultsStayingLowest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("specialBonus");
			this._chipPack = this._resultsStayingLowest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("chipPack");
			base.initializeComponents();
		}
		
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Click handler state for the first wait: the button, the listener to call, and a one-slot box
	/// that holds this handler's own delegate.
	/// </summary>
	public class LeagueEndStayingLowestPopup_createAnimationSequence_56__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndStayingLowestPopup_createAnimationSequence_56__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		/// <summary>
		/// Routes an untyped zero-argument call to Delegate and returns null.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Invokes the listener, then removes action[0], which is the delegate wrapping this very
		/// method, so it reacts to one click only. If the listener throws, the removal is not
		/// reached and the handler stays subscribed.
		/// </summary>
		public  void Delegate()
		{
			this.listener.__hx_invoke0_o();
			this.this1.Clicked -= this.action[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1;
		
		public global::haxe.lang.Function listener;
		
		/// <summary>
		/// The slot is shared with the code that creates this object. The delegate can only be
		/// stored after it exists, and the slot lets this handler find it later for removal.
		/// </summary>
		public global::System.Action[] action;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// One-argument Function used by the first wait step; self is the continue button captured when
	/// the sequence was built.
	/// </summary>
	public class LeagueEndStayingLowestPopup_createAnimationSequence_56__Fun : global::haxe.lang.Function
	{
		public LeagueEndStayingLowestPopup_createAnimationSequence_56__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self) : base(1, 0)
		{
			this.self = self;
		}
		
		
		/// <summary>
		/// The argument arrives in the object slot, or in the double slot when the object slot is
		/// Runtime.undefined. It is cast to Function, so any other value throws
		/// InvalidCastException.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function fun = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (((global::haxe.lang.Runtime.undefined == __fn_dyn1)) ? (((object) (__fn_float1)) ) : (((object) (__fn_dyn1)) )) )) )) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1 = this.self;
			global::haxe.lang.Function listener = fun;
			// The slot starts empty, is filled with the new delegate, and is subscribed only after
			// that, so when the handler runs it finds itself in action[0].
			global::System.Action[] action = new global::System.Action[]{null};
			action[0] = ((global::System.Action) (new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup_createAnimationSequence_56__Fun_0(this1, listener, action).Delegate) )) as global::System.Action;
			this1.Clicked += action[0];
			// Returns null; subscribing the handler is the only effect.
			return null;
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Same one-shot handler as the _56 pair, serving the second wait step.
	/// </summary>
	public class LeagueEndStayingLowestPopup_createAnimationSequence_58__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndStayingLowestPopup_createAnimationSequence_58__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this.listener1.__hx_invoke0_o();
			this.this2.Clicked -= this.action1[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Arms the second wait by subscribing a self-removing handler to the captured button's Clicked
	/// event.
	/// </summary>
	public class LeagueEndStayingLowestPopup_createAnimationSequence_58__Fun : global::haxe.lang.Function
	{
		public LeagueEndStayingLowestPopup_createAnimationSequence_58__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1) : base(1, 0)
		{
			this.self1 = self1;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function fun = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (((global::haxe.lang.Runtime.undefined == __fn_dyn1)) ? (((object) (__fn_float1)) ) : (((object) (__fn_dyn1)) )) )) )) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2 = this.self1;
			global::haxe.lang.Function listener1 = fun;
			global::System.Action[] action1 = new global::System.Action[]{null};
			action1[0] = ((global::System.Action) (new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup_createAnimationSequence_58__Fun_0(this2, listener1, action1).Delegate) )) as global::System.Action;
			this2.Clicked += action1[0];
			return null;
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// One-shot click handler for the third wait, the one before the music fade.
	/// </summary>
	public class LeagueEndStayingLowestPopup_createAnimationSequence_60__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndStayingLowestPopup_createAnimationSequence_60__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0)
		{
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this.listener2.__hx_invoke0_o();
			this.this3.Clicked -= this.action2[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3;
		
		public global::haxe.lang.Function listener2;
		
		public global::System.Action[] action2;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Arms the third wait step on the captured continue button.
	/// </summary>
	public class LeagueEndStayingLowestPopup_createAnimationSequence_60__Fun : global::haxe.lang.Function
	{
		public LeagueEndStayingLowestPopup_createAnimationSequence_60__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2) : base(1, 0)
		{
			this.self2 = self2;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function fun = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (((global::haxe.lang.Runtime.undefined == __fn_dyn1)) ? (((object) (__fn_float1)) ) : (((object) (__fn_dyn1)) )) )) )) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3 = this.self2;
			global::haxe.lang.Function listener2 = fun;
			global::System.Action[] action2 = new global::System.Action[]{null};
			action2[0] = ((global::System.Action) (new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup_createAnimationSequence_60__Fun_0(this3, listener2, action2).Delegate) )) as global::System.Action;
			this3.Clicked += action2[0];
			return null;
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Wraps the closing step and holds the popup whose doClose it calls.
	/// </summary>
	public class LeagueEndStayingLowestPopup_createAnimationSequence_63__Fun : global::haxe.lang.Function
	{
		public LeagueEndStayingLowestPopup_createAnimationSequence_63__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			// true is the result value passed to whoever handles the popup closing.
			this._g.doClose(new global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult(true));
		}
		
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndStayingLowestPopup _g;
		
	}
}
