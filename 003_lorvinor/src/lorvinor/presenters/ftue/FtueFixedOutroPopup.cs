/*
 * Shows the outro popup of the fixed tutorial game and plays its closing sequence. onShow splits
 * ftueData.winFixedGameText into an optional title and a body, switches the title1 node to its
 * titled or untitled state and fills the matching text nodes. It then gives the sequence from
 * createAnimationSequence to the ActionActivator. That sequence shows the presenter, waits for one
 * click on the continue button, hides the presenter and closes the popup with Unit.NOTHING. The
 * closure classes at the end carry the popup or the button into those steps, and the node fields
 * come from initializeComponents.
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
    /// Outro popup for the fixed tutorial game. It mirrors the qualifying-league outro but reads
    /// ftueData.winFixedGameText. ftueData must be set before the popup is shown.
    /// </summary>
    public class FtueFixedOutroPopup : BasePopup<Unit> {
        /// <summary>
        /// The activator runs on this popup's FramePulse and holds no action until onShow assigns
        /// one.
        /// </summary>
        public FtueFixedOutroPopup(ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, UIFactory uiFactory, WebImageLoader webImageLoader, SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
            this._uiFactory = uiFactory;
            this._activator = new ActionActivator(this.FramePulse);
        }

        public override void onShow() {
            {
                // The text is read from ftueData, so a null ftueData throws here; TextUtils takes
                // the title part out of that text.
                string title = TextUtils.getTitleValue(this.ftueData.winFixedGameText, null);
                // Only an exact empty string counts as no title, and then the whole text goes to
                // the plain node _txt; any other result, null included, takes the titled branch.
                if (title == string.Empty) {
                    this.title1_NoTitle();
                    string text = this.ftueData.winFixedGameText;
                    this._txt.TextRenderer.Text = text;
                }
                else {
                    // The titled layout splits the text: the title goes into the single-line
                    // _txtTitle, and what getParamValueWithoutTitle leaves goes into the multiline
                    // _txtWithTitle.
                    this.title1_Title();
                    string titleText = title;
                    this._txtTitle.EditedLine.Text = titleText;
                    string body = TextUtils.getParamValueWithoutTitle(this.ftueData.winFixedGameText, title, null);
                    this._txtWithTitle.TextRenderer.Text = body;
                }
                // A new sequence is built on every show and set as the activator's action before
                // it starts.
                AbstractAction sequence = this.createAnimationSequence();
                this._activator.Action = sequence;
                this._activator.Start();
            }
        }

        /// <summary>
        /// Steps run in push order: show the presenter, wait for the continue click, hide the
        /// presenter, close. Each plain step is a FuncAction around a closure's Delegate. The wait
        /// is a WaitAction given an object that holds the _67__Fun function, which receives the
        /// function that lets the sequence go on.
        /// </summary>
        public virtual Sequence createAnimationSequence() {
            FtueFixedOutroPopup _gthis = this;
            Array<object> array = new Array<object>();
            array.push(new FuncAction(new Action(new FtueFixedOutroPopup_createAnimationSequence_64__Fun(_gthis).Delegate), true));
            object obj = null;
            // The button is read when the sequence is built, so the click subscription binds the
            // node held at this moment.
            AbstractButtonNode continueButton = this._btnContinue;
            Func1 listener = ((Func1)(new FtueFixedOutroPopup_createAnimationSequence_67__Fun(continueButton)));
            obj = new DynamicObject(new int[]{99598402}, new object[]{listener}, new int[]{}, new double[]{});
            array.push(new WaitAction(((DynamicObject)(obj))));
            array.push(new FuncAction(new Action(new FtueFixedOutroPopup_createAnimationSequence_68__Fun(_gthis).Delegate), true));
            array.push(new FuncAction(new Action(new FtueFixedOutroPopup_createAnimationSequence_71__Fun(_gthis).Delegate), true));
            // Sequence takes a C# array, so the Haxe array is copied over with its order kept.
            AbstractAction[] actions = new AbstractAction[array.length];
            for (int index = 0; index < array.length; index++) {
                actions[index] = ((AbstractAction)(array[index]));
            }
            return new Sequence(actions);
        }

        /// <summary>
        /// Set by the static constructor to the metadata naming the scene this popup uses.
        /// </summary>
        public static object __meta__;

        public Evtero.Scene.V3.ControlNode _ftueFixedGame;

        public Evtero.Scene.V3.ControlNode _title1;

        public Evtero.Scene.V3.Widgets.ButtonNode _btnContinue;

        public Evtero.Scene.V3.MultilineBitmapTextNode _txt;

        public Evtero.Scene.V3.MultilineBitmapTextNode _txtWithTitle;

        public Evtero.Scene.V3.BitmapTextNode _txtTitle;

        static FtueFixedOutroPopup() {
            unchecked {
                // The fixed game's scene in the intro package; its node ids are those of the
                // seed game's scene.
                object sceneMeta = new DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"FtueIntro/sceneFtueFixedGame@.object"})}, new int[]{}, new double[]{});
                __meta__ = new DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{});
            }
        }

        public ActionActivator _activator;

        public UIFactory _uiFactory;

        public FtueData ftueData;

        /// <summary>
        /// Both presenter events go to the FtueFixedGame node's state machine; the sequence sends
        /// show first and hide only after the click.
        /// </summary>
        public virtual void ftueFixedGame_ShowPresenter() {
            this._ftueFixedGame.StateMachine.SendEvent(new ParamEvent<string>("show_presenter"));
        }

        public virtual void ftueFixedGame_HidePresenter() {
            this._ftueFixedGame.StateMachine.SendEvent(new ParamEvent<string>("hide_presenter"));
        }

        /// <summary>
        /// Returns the value just stored, as a Haxe property setter does.
        /// </summary>
        public virtual FtueData set_ftueData(FtueData value) {
            return this.ftueData = value;
        }

        /// <summary>
        /// The title events switch title1's state machine between its untitled and titled layouts.
        /// </summary>
        public virtual void title1_NoTitle() {
            this._title1.StateMachine.SendEvent(new ParamEvent<string>("no_title"));
        }

        public virtual void title1_Title() {
            this._title1.StateMachine.SendEvent(new ParamEvent<string>("title"));
        }

        /// <summary>
        /// The node tree must be FtueFixedGame, then title1, then txt, txtWithTitle and txtTitle
        /// under title1. Fields are assigned before the base initialisation runs.
        /// </summary>
        public override void initializeComponents() {
            this._ftueFixedGame = this._sceneObject.FindById<Evtero.Scene.V3.ControlNode>("FtueFixedGame");
            this._title1 = this._ftueFixedGame.FindById<Evtero.Scene.V3.ControlNode>("title1");
            this._btnContinue = this._ftueFixedGame.FindById<Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue");
            this._txt = this._title1.FindById<Evtero.Scene.V3.MultilineBitmapTextNode>("txt");
            this._txtWithTitle = this._title1.FindById<Evtero.Scene.V3.MultilineBitmapTextNode>("txtWithTitle");
            this._txtTitle = this._title1.FindById<Evtero.Scene.V3.BitmapTextNode>("txtTitle");
            base.initializeComponents();
        }
    }

    // Closures ------
    public class FtueFixedOutroPopup_createAnimationSequence_64__Fun : Function {
        #region Closure implementation
        /// <summary>
        /// The popup whose presenter this step shows.
        /// </summary>
        public FtueFixedOutroPopup _g;
        public FtueFixedOutroPopup_createAnimationSequence_64__Fun(FtueFixedOutroPopup _g) : base(0, 0) { 
            this._g = _g;
        }

        #endregion
        /// <summary>
        /// Lets the closure be called as a Haxe function; the sequence itself uses Delegate as a
        /// System.Action.
        /// </summary>
        public override object __hx_invoke0_o() { 
            this.Delegate();
            return null;
        }
        
        public void Delegate() {
            this._g.ftueFixedGame_ShowPresenter();
        }
    }

    /// <summary>
    /// Continue-button click handler; action[0] holds this handler's own delegate, so it can remove
    /// itself.
    /// </summary>
    public class FtueFixedOutroPopup_createAnimationSequence_67__Fun_0 : Function {
        #region Closure implementation
        public AbstractButtonNode this1;
        public Func1 listener;
        public Action[] action;
        public FtueFixedOutroPopup_createAnimationSequence_67__Fun_0(AbstractButtonNode this1, Func1 listener, Action[] action) : base(0, 0) { 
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
        /// The sequence is resumed first and the handler then unsubscribes, so one click resumes it
        /// once and later clicks no longer reach this handler.
        /// </summary>
        public void Delegate() {
            this.listener.__hx_invoke0_o();
            this.this1.Clicked -= this.action[0];
        }
    }

    public class FtueFixedOutroPopup_createAnimationSequence_67__Fun : Function {
        #region Closure implementation
        public AbstractButtonNode self;
        /// <summary>
        /// Takes one argument: the function that resumes the waiting sequence.
        /// </summary>
        public FtueFixedOutroPopup_createAnimationSequence_67__Fun(AbstractButtonNode self) : base(1, 0) { 
            this.self = self;
        }

        #endregion
        public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) { 
            // The single argument is taken as the resume function.
            Func1 listener = ((Func1)((__fn_dyn1 == Runtime.undefined) ? ((object) (__fn_float1)) : ((global::haxe.lang.Function) (__fn_dyn1))));
            AbstractButtonNode button = this.self;
            // A one-slot array lets the handler created next reach its own delegate, which does
            // not exist yet when the handler is constructed.
            Action[] handler = new Action[1];
            handler[0] = new Action(new FtueFixedOutroPopup_createAnimationSequence_67__Fun_0(button, listener, handler).Delegate);
            // Subscribing is all the call does; the sequence stays at the wait step until the
            // click handler calls the listener.
            button.Clicked += handler[0];
            return null;
        }
    }

    public class FtueFixedOutroPopup_createAnimationSequence_68__Fun : Function {
        #region Closure implementation
        public FtueFixedOutroPopup _g;
        public FtueFixedOutroPopup_createAnimationSequence_68__Fun(FtueFixedOutroPopup _g) : base(0, 0) { 
            this._g = _g;
        }

        #endregion
        public override object __hx_invoke0_o() { 
            this.Delegate();
            return null;
        }
        
        public void Delegate() {
            // Runs only after the click has resumed the sequence.
            this._g.ftueFixedGame_HidePresenter();
        }
    }

    public class FtueFixedOutroPopup_createAnimationSequence_71__Fun : Function {
        #region Closure implementation
        public FtueFixedOutroPopup _g;
        public FtueFixedOutroPopup_createAnimationSequence_71__Fun(FtueFixedOutroPopup _g) : base(0, 0) { 
            this._g = _g;
        }

        #endregion
        public override object __hx_invoke0_o() { 
            this.Delegate();
            return null;
        }
        
        public void Delegate() {
            // Last step; BasePopup.doClose plays the hide sound before the base close runs.
            this._g.doClose(Unit.NOTHING);
        }
    }
}
