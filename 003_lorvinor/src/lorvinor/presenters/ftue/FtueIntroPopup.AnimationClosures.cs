/*
 * Closure objects that FtueIntroPopup.createAnimationSequence turns into steps of its intro
 * sequence. Four of them hold the popup. Three of those move the intro scene's state machine on,
 * and the fourth closes the popup. The other three pairs each build a one-shot wait on the
 * continue button: the outer object receives a listener function and subscribes an inner handler
 * to the button's Clicked event. That handler calls the listener once and then unsubscribes
 * itself. The numbered pairs differ only in field names, so any change to the wait logic has to be
 * repeated in all three.
 */
using System;
using haxe.lang;
using lorvinor.data.providers;
using lorvinor.sound;
using lorvinor.utils;
using Evtero.Actions;
using Evtero.Components;
using Evtero.Content;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Renderers;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using momo.ext.actions;
using lorvinor.serverpopup;
using sydenor.common.network;
using sydenor.common.ui;
using sydenor.common.ui.controls;
using lorvinor.utils;
using lorvinor.presenters.popup;
namespace lorvinor.presenters.ftue
{
	/// <summary>
	/// First sequence step: it puts the intro scene into its start state. It overrides only the
	/// zero-argument entry point, because the sequence calls it through an Action that wraps
	/// Delegate.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_113__Fun : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_113__Fun(global::lorvinor.presenters.ftue.FtueIntroPopup popup) : base(0, 0)
		{
			unchecked
			{
				this._popup = popup;
			}
		}
		
		
		public global::lorvinor.presenters.ftue.FtueIntroPopup _popup;
		
		/// <summary>
		/// Zero-argument dynamic entry point; the result is always null because Delegate returns
		/// nothing.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			unchecked
			{
				this.Delegate();
				return null;
			}
		}
		
		
		public virtual void Delegate()
		{
			unchecked
			{
				this._popup.sceneFtueIntro_Start();
			}
		}
		
	}
	
	
	/// <summary>
	/// One-shot click handler for the first wait. The outer 116 function creates it and passes in
	/// the shared one-element action array.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_116__Fun_0 : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_116__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode button, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0)
		{
			unchecked
			{
				this.button = button;
				this.listener = listener;
				this.action = action;
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode button;
		
		public global::haxe.lang.Function listener;
		
		/// <summary>
		/// One-element array shared with the outer function. Slot 0 holds the delegate built from
		/// this object's own Delegate, so the handler can find and remove itself. A plain local
		/// could not hold that delegate before the delegate existed.
		/// </summary>
		public global::System.Action[] action;
		
		public override object __hx_invoke0_o()
		{
			unchecked
			{
				this.Delegate();
				return null;
			}
		}
		
		
		public virtual void Delegate()
		{
			unchecked
			{
				// The listener runs first and the handler unsubscribes afterwards, so one click
				// ends this wait once. Later clicks on the same button, which the next two waits
				// also use, do not reach this listener again.
				this.listener.__hx_invoke0_o();
				this.button.Clicked -= this.action[0];
			}
		}
		
	}
	
	
	/// <summary>
	/// Outer wait function of one argument: it receives the listener as its dynamic argument and
	/// hooks it to the stored button.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_116__Fun : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_116__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self) : base(1, 0)
		{
			unchecked
			{
				this.self = self;
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			unchecked
			{
				global::haxe.lang.Function listener = ((global::haxe.lang.Function) (__fn_dyn1) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode button = this.self;
				// The array is created before the handler so the handler can take the array and
				// read its own delegate from slot 0 later. After the first click, Clicked -=
				// action[0] removes exactly the delegate added two lines below.
				global::System.Action[] action = new global::System.Action[1];
				action[0] = new global::System.Action(new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_116__Fun_0(button, listener, action).Delegate);
				button.Clicked += action[0];
				// Returns at once; the wait only finishes when the subscribed handler later calls
				// the listener.
				return null;
			}
		}
		
	}
	
	
	/// <summary>
	/// Second state step, run after the first click: it moves the intro scene to its training
	/// state.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_117__Fun : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_117__Fun(global::lorvinor.presenters.ftue.FtueIntroPopup popup) : base(0, 0)
		{
			unchecked
			{
				this._popup = popup;
			}
		}
		
		
		public global::lorvinor.presenters.ftue.FtueIntroPopup _popup;
		
		public override object __hx_invoke0_o()
		{
			unchecked
			{
				this.Delegate();
				return null;
			}
		}
		
		
		public virtual void Delegate()
		{
			unchecked
			{
				this._popup.sceneFtueIntro_StartTraining();
			}
		}
		
	}
	
	
	/// <summary>
	/// Same one-shot handler as the 116 pair, used for the second wait on the continue button.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_120__Fun_0 : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_120__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode button1, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0)
		{
			unchecked
			{
				this.button1 = button1;
				this.listener1 = listener1;
				this.action1 = action1;
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode button1;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
		public override object __hx_invoke0_o()
		{
			unchecked
			{
				this.Delegate();
				return null;
			}
		}
		
		
		public virtual void Delegate()
		{
			unchecked
			{
				this.listener1.__hx_invoke0_o();
				this.button1.Clicked -= this.action1[0];
			}
		}
		
	}
	
	
	/// <summary>
	/// Outer function for the second wait; it behaves the same as the 116 one.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_120__Fun : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_120__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1) : base(1, 0)
		{
			unchecked
			{
				this.self1 = self1;
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			unchecked
			{
				global::haxe.lang.Function listener1 = ((global::haxe.lang.Function) (__fn_dyn1) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode button1 = this.self1;
				global::System.Action[] action1 = new global::System.Action[1];
				action1[0] = new global::System.Action(new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_120__Fun_0(button1, listener1, action1).Delegate);
				button1.Clicked += action1[0];
				return null;
			}
		}
		
	}
	
	
	/// <summary>
	/// Third state step, run after the second click: it sends open_table to the intro scene.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_121__Fun : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_121__Fun(global::lorvinor.presenters.ftue.FtueIntroPopup popup) : base(0, 0)
		{
			unchecked
			{
				this._popup = popup;
			}
		}
		
		
		public global::lorvinor.presenters.ftue.FtueIntroPopup _popup;
		
		public override object __hx_invoke0_o()
		{
			unchecked
			{
				this.Delegate();
				return null;
			}
		}
		
		
		public virtual void Delegate()
		{
			unchecked
			{
				this._popup.sceneFtueIntro_OpenTable();
			}
		}
		
	}
	
	
	/// <summary>
	/// One-shot handler for the third and last wait.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_124__Fun_0 : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_124__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode button2, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0)
		{
			unchecked
			{
				this.button2 = button2;
				this.listener2 = listener2;
				this.action2 = action2;
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode button2;
		
		public global::haxe.lang.Function listener2;
		
		public global::System.Action[] action2;
		
		public override object __hx_invoke0_o()
		{
			unchecked
			{
				this.Delegate();
				return null;
			}
		}
		
		
		public virtual void Delegate()
		{
			unchecked
			{
				this.listener2.__hx_invoke0_o();
				this.button2.Clicked -= this.action2[0];
			}
		}
		
	}
	
	
	/// <summary>
	/// Outer function for the third wait; once its listener fires, the sequence goes on to the
	/// finish event and then the close step.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_124__Fun : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_124__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2) : base(1, 0)
		{
			unchecked
			{
				this.self2 = self2;
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			unchecked
			{
				global::haxe.lang.Function listener2 = ((global::haxe.lang.Function) (__fn_dyn1) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode button2 = this.self2;
				global::System.Action[] action2 = new global::System.Action[1];
				action2[0] = new global::System.Action(new global::lorvinor.presenters.ftue.FtueIntroPopup_createAnimationSequence_124__Fun_0(button2, listener2, action2).Delegate);
				button2.Clicked += action2[0];
				return null;
			}
		}
		
	}
	
	
	/// <summary>
	/// Final step: it closes the popup and passes Unit.NOTHING as its Unit result.
	/// </summary>
	public class FtueIntroPopup_createAnimationSequence_126__Fun : global::haxe.lang.Function
	{
		public FtueIntroPopup_createAnimationSequence_126__Fun(global::lorvinor.presenters.ftue.FtueIntroPopup popup) : base(0, 0)
		{
			unchecked
			{
				this._popup = popup;
			}
		}
		
		
		public global::lorvinor.presenters.ftue.FtueIntroPopup _popup;
		
		public override object __hx_invoke0_o()
		{
			unchecked
			{
				this.Delegate();
				return null;
			}
		}
		
		
		public virtual void Delegate()
		{
			unchecked
			{
				this._popup.doClose(global::Unit.NOTHING);
			}
		}
		
	}
}
