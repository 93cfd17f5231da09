/*
 * Runs the league-end popup in the same way as LeagueEndStayingLowestPopup, but its __meta__ names
 * the sceneLeagueResultsStaying asset and its nodes sit under the resultsStaying control.
 * initializeComponents resolves the nodes and updateView writes the position, bonus counts and
 * league names. createAnimationSequence strings four state-machine events together with three
 * waits on the continue button, a music fade and a close. The nested Function pairs below supply
 * the wait and close steps, and each wait handler unsubscribes itself after one click.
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
	public class LeagueEndStayingPopup : global::lorvinor.presenters.popup.leagueend.LeagueEndPopup
	{
		/// <summary>
		/// Runs once before the type is first used, storing this popup's scene path inside two
		/// nested DynamicObjects as __meta__.
		/// </summary>
		static LeagueEndStayingPopup()
		{
			global::Array<object> rc = new global::Array<object>(new object[]{"Popups/LeagueResults/sceneLeagueResultsStaying@.object"});
			object __temp_rc9 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{rc}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_rc9}, new int[]{}, new double[]{});
		}
		
		
		/// <summary>
		/// Hides the inherited __meta__ through new, so this class exposes the Staying scene path
		/// instead of the base one.
		/// </summary>
		public static new object __meta__;
		
		/// <summary>
		/// Container of every other looked-up node and the target of all four state-machine events.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _resultsStaying;
		
		/// <summary>
		/// Three one-shot Clicked subscriptions are made on this button, one for each wait step.
		/// </summary>
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnContinue;
		
		/// <summary>
		/// Parent that the constructor gives _prevLeagueIcon to.
		/// </summary>
		public global::Evtero.Scene.V3.RenderStatesNode _leagueEnded;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameEnded;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtPosition;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameNew;
		
		/// <summary>
		/// Made invisible by the constructor; this class changes it nowhere else.
		/// </summary>
		public global::Evtero.Scene.V3.RenderStatesNode _shadowSide;
		
		public global::Evtero.Scene.V3.BitmapTextNode _specialBonus;
		
		public global::Evtero.Scene.V3.BitmapTextNode _chipPack;
		
		/// <summary>
		/// The body reads _leagueEnded, _resultsStaying and _shadowSide, which it does not set. A
		/// null in any of them here raises NullReferenceException.
		/// </summary>
		public LeagueEndStayingPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject, contentManager, uiFactory, soundController, analyticsTracker)
		{
			// Adds the inherited league icon under _leagueEnded, where updateView later sets its
			// logo.
			this._leagueEnded.AddChild(this._prevLeagueIcon);
			this.setupSounds(this._resultsStaying);
			this._shadowSide.Visible = false;
		}
		
		
		/// <summary>
		/// Fills the texts from _data. For example, a leagueSpecialBonus of 2 becomes x2. The
		/// league names are upper-cased with the invariant culture, so the output does not vary by
		/// locale, and a null name throws NullReferenceException.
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
		/// Returns an unplayed Sequence of nine actions: start, wait, show_text, wait,
		/// show_benefits, wait, music fade, finish, then close. Each wait is tied to one press of
		/// _btnContinue.
		/// </summary>
		public override global::Evtero.Actions.Sequence createAnimationSequence()
		{
			// Kept for the closing Function created at the end of the list.
			global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup _gthis = this;
			global::Array<object> tmp = new global::Array<object>();
			tmp.push(this._resultsStaying.sendStateMachineEventAction("start"));
			// A DynamicObject with a single entry: a Function that, when handed a callback,
			// subscribes it to one Clicked of the continue button.
			object __temp_action9 = ((object) (new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{((global::haxe.lang.Function) (new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup_createAnimationSequence_56__Fun(this._btnContinue)) )}, new int[]{}, new double[]{}))) ;
			tmp.push(new global::momo.ext.actions.WaitAction(__temp_action9));
			tmp.push(this._resultsStaying.sendStateMachineEventAction("show_text"));
			object __temp_action10 = ((object) (new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{((global::haxe.lang.Function) (new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup_createAnimationSequence_58__Fun(this._btnContinue)) )}, new int[]{}, new double[]{}))) ;
			tmp.push(new global::momo.ext.actions.WaitAction(__temp_action10));
			tmp.push(this._resultsStaying.sendStateMachineEventAction("show_benefits"));
			object __temp_action11 = ((object) (new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{((global::haxe.lang.Function) (new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup_createAnimationSequence_60__Fun(this._btnContinue)) )}, new int[]{}, new double[]{}))) ;
			tmp.push(new global::momo.ext.actions.WaitAction(__temp_action11));
			// The fade comes after the last button press and before the finish event.
			tmp.push(base.fadeMusicAction());
			tmp.push(this._resultsStaying.sendStateMachineEventAction("finish"));
			// Ends the sequence by closing this popup with a LeagueEndedPopupResult of true.
			tmp.push(new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup_createAnimationSequence_63__Fun(_gthis).Delegate) )), true));
			// Converts the Array<object> into the typed array the Sequence constructor expects.
			// Nine entries give indices 0 to 8, and a wrong element type would fail the cast with
			// InvalidCastException.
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
		/// The root resultsStaying is looked up in _sceneObject before the others, because every
		/// later search runs inside it. The base version is called only after this class's fields
		/// are filled.
		/// </summary>
		public override void initializeComponents()
		{
			this._resultsStaying = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("resultsStaying");
			this._btnContinue = this._resultsStaying.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue");
			this._leagueEnded = this._resultsStaying.FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueEnded");
			this._txtLeagueNameEnded = this._resultsStaying.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameEnded");
			this._txtPosition = this._resultsStaying.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPosition");
			this._txtLeagueNameNew = this._resultsStaying.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameNew");
			this._shadowSide = this._resultsStaying.FindById<global::Evtero.Scene.V3.RenderStatesNode>("shadowSide");
			this._specialBonus = this._resultsStaying.FindById<global::Evtero.Scene.V3.BitmapTextNode>("specialBonus");
			this._chipPack = this._resultsStaying.FindById<global::Evtero.Scene.V3.BitmapTextNode>("chipPack");
			base.initializeComponents();
		}
		
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// State of the first wait's handler: the button, the callback, and a one-element box that will
	/// hold the handler's own delegate.
	/// </summary>
	public class LeagueEndStayingPopup_createAnimationSequence_56__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndStayingPopup_createAnimationSequence_56__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		/// <summary>
		/// Forwards a zero-argument dynamic call to Delegate; the result is always null.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Calls the listener, then unsubscribes action[0], which is this handler's own delegate,
		/// so a second click does nothing. An exception from the listener skips the unsubscribe.
		/// </summary>
		public  void Delegate()
		{
			this.listener.__hx_invoke0_o();
			this.this1.Clicked -= this.action[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1;
		
		public global::haxe.lang.Function listener;
		
		/// <summary>
		/// Shared box that gives the handler a reference to its own delegate, which does not exist
		/// until after this object is built.
		/// </summary>
		public global::System.Action[] action;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Function with one parameter for the first wait; it keeps the continue button in self.
	/// </summary>
	public class LeagueEndStayingPopup_createAnimationSequence_56__Fun : global::haxe.lang.Function
	{
		public LeagueEndStayingPopup_createAnimationSequence_56__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self) : base(1, 0)
		{
			this.self = self;
		}
		
		
		/// <summary>
		/// The parameter comes through the object slot, or through the double slot when the object
		/// slot holds Runtime.undefined. Casting it to Function throws InvalidCastException for
		/// anything else.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function fun = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (((global::haxe.lang.Runtime.undefined == __fn_dyn1)) ? (((object) (__fn_float1)) ) : (((object) (__fn_dyn1)) )) )) )) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1 = this.self;
			global::haxe.lang.Function listener = fun;
			// The box is filled with the delegate before Clicked is subscribed, so the handler can
			// always find itself when it runs.
			global::System.Action[] action = new global::System.Action[]{null};
			action[0] = ((global::System.Action) (new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup_createAnimationSequence_56__Fun_0(this1, listener, action).Delegate) )) as global::System.Action;
			this1.Clicked += action[0];
			// Null is returned; the side effect is the subscription.
			return null;
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// One-shot handler state for the second wait, matching the _56 pair.
	/// </summary>
	public class LeagueEndStayingPopup_createAnimationSequence_58__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndStayingPopup_createAnimationSequence_58__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0)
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
	/// Subscribes the second wait's self-removing handler to the button's Clicked event.
	/// </summary>
	public class LeagueEndStayingPopup_createAnimationSequence_58__Fun : global::haxe.lang.Function
	{
		public LeagueEndStayingPopup_createAnimationSequence_58__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1) : base(1, 0)
		{
			this.self1 = self1;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function fun = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (((global::haxe.lang.Runtime.undefined == __fn_dyn1)) ? (((object) (__fn_float1)) ) : (((object) (__fn_dyn1)) )) )) )) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2 = this.self1;
			global::haxe.lang.Function listener1 = fun;
			global::System.Action[] action1 = new global::System.Action[]{null};
			action1[0] = ((global::System.Action) (new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup_createAnimationSequence_58__Fun_0(this2, listener1, action1).Delegate) )) as global::System.Action;
			this2.Clicked += action1[0];
			return null;
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Handler for the third and final wait before the fade.
	/// </summary>
	public class LeagueEndStayingPopup_createAnimationSequence_60__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndStayingPopup_createAnimationSequence_60__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0)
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
	public class LeagueEndStayingPopup_createAnimationSequence_60__Fun : global::haxe.lang.Function
	{
		public LeagueEndStayingPopup_createAnimationSequence_60__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2) : base(1, 0)
		{
			this.self2 = self2;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function fun = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (((global::haxe.lang.Runtime.undefined == __fn_dyn1)) ? (((object) (__fn_float1)) ) : (((object) (__fn_dyn1)) )) )) )) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3 = this.self2;
			global::haxe.lang.Function listener2 = fun;
			global::System.Action[] action2 = new global::System.Action[]{null};
			action2[0] = ((global::System.Action) (new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup_createAnimationSequence_60__Fun_0(this3, listener2, action2).Delegate) )) as global::System.Action;
			this3.Clicked += action2[0];
			return null;
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Closing step; _g is the popup captured as _gthis.
	/// </summary>
	public class LeagueEndStayingPopup_createAnimationSequence_63__Fun : global::haxe.lang.Function
	{
		public LeagueEndStayingPopup_createAnimationSequence_63__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup _g) : base(0, 0)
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
			// The true value goes into LeagueEndedPopupResult and is handed to doClose.
			this._g.doClose(new global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult(true));
		}
		
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup _g;
		
	}
}
