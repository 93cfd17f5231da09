/*
 * Shows the qualifying-league start text and closes itself after the player presses continue.
 * initializeComponents looks up the nodes, and ftueData must be set through set_ftueData before
 * onShow. onShow decides whether the text has a title. It switches title1 to its title or no_title
 * state and fills the matching text nodes. It then starts an action sequence on an
 * ActionActivator: show the presenter, wait for one click on btnContinue, hide the presenter, and
 * call doClose(null). The static __meta__ records the scene path
 * "FtueIntro/sceneFtueSeedGame@.object".
 */
using System;
using haxe.lang;
using haxe.root;
using Evtero;
using Evtero.Actions;
using Evtero.Events;
using Evtero.Renderers;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using momo.ext.actions;
using lorvinor.presenters.popup;
using lorvinor.serverpopup;
using lorvinor.sound;
using lorvinor.utils;
using sydenor.common.network;
using sm.shared;
using AbstractAction = Evtero.Actions.AbstractAction;
using Action = System.Action;
using Func = System.Func<object, object, object>;
using Func1 = haxe.lang.Function;
using DynamicObject = haxe.lang.DynamicObject;

namespace lorvinor.presenters.ftue {
    /// <summary>
    /// The popup closes through doClose once the sequence reaches its last step.
    /// </summary>
    public class FtueSeedIntroPopup : BasePopup<Unit> {
        /// <summary>
        /// The activator is built on the popup's FramePulse and is reused by each onShow.
        /// </summary>
        public FtueSeedIntroPopup(ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, UIFactory uiFactory, WebImageLoader webImageLoader, SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
            this._uiFactory = uiFactory;
            #line 19 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._activator = new ActionActivator(this.FramePulse);
        }

        /// <summary>
        /// Example: if getTitleValue returns an empty string, the full qualifyingLeagueStartText
        /// goes to _txt under the no_title state. Otherwise the title goes to _txtTitle, and the
        /// text with the title removed goes to _txtWithTitle.
        /// </summary>
        public override void onShow() {
            {
                #line 29 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                string title = TextUtils.getTitleValue(this.ftueData.qualifyingLeagueStartText, null);
                #line 32 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                // Only an exactly empty result takes this branch; a null title goes to the else
                // branch.
                if (title == string.Empty) {
                    #line 33 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                    this.title1_NoTitle();
                    #line 34 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                    // The text is shown unchanged, because no title part was found.
                    string text = this.ftueData.qualifyingLeagueStartText;
                    #line 34 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                    this._txt.TextRenderer.Text = text;
                }
                else {
                    #line 36 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                    this.title1_Title();
                    #line 37 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                    string titleText = title;
                    #line 37 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                    this._txtTitle.EditedLine.Text = titleText;
                    #line 39 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                    // getParamValueWithoutTitle is given both the full text and the title found
                    // above.
                    string body = TextUtils.getParamValueWithoutTitle(this.ftueData.qualifyingLeagueStartText, title, null);
                    #line 39 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                    this._txtWithTitle.TextRenderer.Text = body;
                }
                #line 42 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                // A new sequence is built on each show, so each one subscribes its own one-shot
                // click handler.
                AbstractAction sequence = this.createAnimationSequence();
                #line 43 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                this._activator.Action = sequence;
                #line 44 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                // Start runs only after the Action is assigned on the line above.
                this._activator.Start();
            }
        }

        /// <summary>
        /// The four steps run in order. Step 2 is the only one that waits on user input, so the
        /// presenter stays shown until btnContinue is clicked.
        /// </summary>
        public virtual Sequence createAnimationSequence() {
            FtueSeedIntroPopup _gthis = this;
            Array<object> array = new Array<object>();
            #line 50 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            array.push(new FuncAction(new Action(new FtueSeedIntroPopup_createAnimationSequence_63__Fun(_gthis).Delegate), true));
            object obj = null;
            #line 56 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            // The button is read now, so initializeComponents must already have run.
            AbstractButtonNode continueButton = this._btnContinue;
            #line 56 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            // The function takes a listener and hooks it to the button's next click.
            Func1 listener = ((Func1)(new FtueSeedIntroPopup_createAnimationSequence_66__Fun(continueButton)));
            // A DynamicObject with one function field, the function from the line above, given to
            // WaitAction as its configuration.
            obj = new DynamicObject(new int[]{99598402}, new object[]{listener}, new int[]{}, new double[]{});
            #line 54 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            array.push(new WaitAction(((DynamicObject)(obj))));
            #line 58 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            array.push(new FuncAction(new Action(new FtueSeedIntroPopup_createAnimationSequence_67__Fun(_gthis).Delegate), true));
            #line 61 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            array.push(new FuncAction(new Action(new FtueSeedIntroPopup_createAnimationSequence_70__Fun(_gthis).Delegate), true));
            // Copies the dynamic array into a typed array for Sequence. All four pushed items are
            // actions, so every cast succeeds.
            AbstractAction[] actions = new AbstractAction[array.length];
            for (int index = 0; index < array.length; index++) {
                actions[index] = ((AbstractAction)(array[index]));
            }
            return new Sequence(actions);
        }

        /// <summary>
        /// Assigned once by the static constructor, to a nested DynamicObject holding the scene
        /// path.
        /// </summary>
        public static object __meta__;

        public Evtero.Scene.V3.ControlNode _ftueSeedGame;

        public Evtero.Scene.V3.ControlNode _title1;

        public Evtero.Scene.V3.Widgets.ButtonNode _btnContinue;

        public Evtero.Scene.V3.MultilineBitmapTextNode _txt;

        public Evtero.Scene.V3.MultilineBitmapTextNode _txtWithTitle;

        public Evtero.Scene.V3.BitmapTextNode _txtTitle;

        /// <summary>
        /// Builds a one-element array with the scene path and wraps it in two nested
        /// DynamicObjects.
        /// </summary>
        static FtueSeedIntroPopup() {
            unchecked {
                #line 11 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                object sceneMeta = new DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"FtueIntro/sceneFtueSeedGame@.object"})}, new int[]{}, new double[]{});
                #line 12 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
                __meta__ = new DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{});
            }
        }

        public ActionActivator _activator;

        public UIFactory _uiFactory;

        /// <summary>
        /// Read by onShow without a null check, so it must be assigned before the popup is shown.
        /// </summary>
        public FtueData ftueData;

        /// <summary>
        /// Step 1 of the sequence sends this event.
        /// </summary>
        public virtual void ftueSeedGame_ShowPresenter() {
            #line 77 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._ftueSeedGame.StateMachine.SendEvent(new ParamEvent<string>("show_presenter"));
        }

        /// <summary>
        /// Step 3 sends this event after the continue click.
        /// </summary>
        public virtual void ftueSeedGame_HidePresenter() {
            #line 82 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._ftueSeedGame.StateMachine.SendEvent(new ParamEvent<string>("hide_presenter"));
        }

        /// <summary>
        /// Returns the value it assigned, so the setter can be used inside an expression.
        /// </summary>
        public virtual FtueData set_ftueData(FtueData value) {
            return this.ftueData = value;
        }

        public virtual void title1_NoTitle() {
            #line 88 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._title1.StateMachine.SendEvent(new ParamEvent<string>("no_title"));
        }

        public virtual void title1_Title() {
            #line 93 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._title1.StateMachine.SendEvent(new ParamEvent<string>("title"));
        }

        /// <summary>
        /// _title1 is found under _ftueSeedGame and the three text nodes under _title1. Each lookup
        /// needs the one before it, and all of them run before the base initialization.
        /// </summary>
        public override void initializeComponents() {
            #line 65 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._ftueSeedGame = this._sceneObject.FindById<Evtero.Scene.V3.ControlNode>("FtueSeedGame");
            #line 66 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._title1 = this._ftueSeedGame.FindById<Evtero.Scene.V3.ControlNode>("title1");
            #line 67 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._btnContinue = this._ftueSeedGame.FindById<Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue");
            #line 68 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._txt = this._title1.FindById<Evtero.Scene.V3.MultilineBitmapTextNode>("txt");
            #line 69 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._txtWithTitle = this._title1.FindById<Evtero.Scene.V3.MultilineBitmapTextNode>("txtWithTitle");
            #line 70 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._txtTitle = this._title1.FindById<Evtero.Scene.V3.BitmapTextNode>("txtTitle");
            #line 72 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            base.initializeComponents();
        }
    }

    // Closures ------
    public class FtueSeedIntroPopup_createAnimationSequence_63__Fun : Function {
        #region Closure implementation
        public FtueSeedIntroPopup _g;
        public FtueSeedIntroPopup_createAnimationSequence_63__Fun(FtueSeedIntroPopup _g) : base(0, 0) { 
            this._g = _g;
        }

        #endregion
        public override object __hx_invoke0_o() { 
            this.Delegate();
            return null;
        }
        
        /// <summary>
        /// Step 1: shows the presenter when the sequence starts.
        /// </summary>
        public void Delegate() {
            #line 51 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._g.ftueSeedGame_ShowPresenter();
        }
    }

    public class FtueSeedIntroPopup_createAnimationSequence_66__Fun_0 : Function {
        #region Closure implementation
        public AbstractButtonNode this1;
        public Func1 listener;
        public Action[] action;
        public FtueSeedIntroPopup_createAnimationSequence_66__Fun_0(AbstractButtonNode this1, Func1 listener, Action[] action) : base(0, 0) { 
            this.this1 = this1;
            this.listener = listener;
            this.action = action;
        }

        #endregion
        public override object __hx_invoke0_o() { 
            this.Delegate();
            return null;
        }
        
        /// <summary>
        /// Calls the listener first and then removes itself from Clicked, so the listener runs for
        /// one click only.
        /// </summary>
        public void Delegate() {
            #line 58 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this.listener.__hx_invoke0_o();
            #line 59 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            // action[0] is the same delegate that was added, so this removal matches it.
            this.this1.Clicked -= this.action[0];
        }
    }

    public class FtueSeedIntroPopup_createAnimationSequence_66__Fun : Function {
        #region Closure implementation
        public AbstractButtonNode self;
        public FtueSeedIntroPopup_createAnimationSequence_66__Fun(AbstractButtonNode self) : base(1, 0) { 
            this.self = self;
        }

        #endregion
        /// <summary>
        /// Takes the listener from the dynamic argument and subscribes a handler to the button that
        /// removes itself.
        /// </summary>
        public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) { 
            Func1 listener = ((Func1)((__fn_dyn1 == Runtime.undefined) ? ((object) (__fn_float1)) : ((global::haxe.lang.Function) (__fn_dyn1))));
            #line 57 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            AbstractButtonNode button = this.self;
            #line 57 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            // A one-element array lets the handler reach its own delegate, which exists only once
            // it has been created on the next line.
            Action[] handler = new Action[1];
            #line 57 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            handler[0] = new Action(new FtueSeedIntroPopup_createAnimationSequence_66__Fun_0(button, listener, handler).Delegate);
            #line 56 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            button.Clicked += handler[0];
            return null;
        }
    }

    public class FtueSeedIntroPopup_createAnimationSequence_67__Fun : Function {
        #region Closure implementation
        public FtueSeedIntroPopup _g;
        public FtueSeedIntroPopup_createAnimationSequence_67__Fun(FtueSeedIntroPopup _g) : base(0, 0) { 
            this._g = _g;
        }

        #endregion
        public override object __hx_invoke0_o() { 
            this.Delegate();
            return null;
        }
        
        /// <summary>
        /// Step 3: hides the presenter after the click.
        /// </summary>
        public void Delegate() {
            #line 59 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._g.ftueSeedGame_HidePresenter();
        }
    }

    public class FtueSeedIntroPopup_createAnimationSequence_70__Fun : Function {
        #region Closure implementation
        public FtueSeedIntroPopup _g;
        public FtueSeedIntroPopup_createAnimationSequence_70__Fun(FtueSeedIntroPopup _g) : base(0, 0) { 
            this._g = _g;
        }

        #endregion
        public override object __hx_invoke0_o() { 
            this.Delegate();
            return null;
        }
        
        /// <summary>
        /// Step 4: closes the popup with a null result.
        /// </summary>
        public void Delegate() {
            #line 62 "src/lorvinor/presenters/ftue/FtueSeedIntroPopup.hx"
            this._g.doClose(null);
        }
    }
}
