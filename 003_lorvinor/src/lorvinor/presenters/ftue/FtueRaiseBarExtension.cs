/*
 * Shows a first-time tutorial hand over a raise bar and ends it when the player presses one of its
 * buttons. showFtue hides the hand, subscribes onButtonEvent to the all-in and value buttons, and
 * queues a delayed step on an ActionPlayer. That step attaches a sound filter and sends show_hand.
 * While the filter is attached, the hand's param events "handAppearing" and "clickingHand" play
 * matching sounds. A touch on either button while that button is checked calls clear, which undoes
 * all of the above, and then ftueHandEnded is emitted. The __hx_ members read, write and call this
 * object's members through integer hashes for dynamic callers.
 */
using System;
using System.Collections.Generic;
using haxe.lang;
using haxe.root;
using hxautofac.signals;
using Evtero;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Events;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using momo.signals;
using momo.system;
using lorvinor.sound;
using lorvinor.utils;

namespace lorvinor.presenters.ftue {
    /// <summary>
    /// All later methods work on nodes looked up once in the constructor, so the raise bar must
    /// already contain its hand and button children when this object is built.
    /// </summary>
    public class FtueRaiseBarExtension : HxObject {
        /// <summary>
        /// Passes all setup to the static initializer; __hx_create also reaches it through this
        /// constructor, with arguments taken from an array.
        /// </summary>
        public FtueRaiseBarExtension(Evtero.Scene.V3.ControlNode raiseBar, IFramePulse framePulse, FtueGameTableSounds ftueSounds) {
            __hx_ctor_pf_presenters_ftue_FtueRaiseBarExtension(this, raiseBar, framePulse, ftueSounds);
        }

        /// <summary>
        /// Assigns every field except the buttons' subscriptions and the filter's attachment, which
        /// showFtue and addEventFilter add later. The children are searched under raiseBar, so it
        /// must be assigned before the three FindById calls.
        /// </summary>
        public static void __hx_ctor_pf_presenters_ftue_FtueRaiseBarExtension(FtueRaiseBarExtension __temp_me400, Evtero.Scene.V3.ControlNode raiseBar, IFramePulse framePulse, FtueGameTableSounds ftueSounds) {
            #line 33 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // Creating the signal first means a listener can be attached as soon as construction
            // returns, before showFtue is ever called.
            __temp_me400.ftueHandEnded = momo.signals._Signal0.Signal0_Impl_._new();
            #line 35 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            __temp_me400._raiseBar = raiseBar;
            #line 36 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // The node with id "ftueCont" holds the hand. Every hand change in this class is an
            // event sent to its state machine.
            __temp_me400._ftueElement = __temp_me400._raiseBar.FindById<Evtero.Scene.V3.ControlNode>("ftueCont");
            #line 37 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            __temp_me400._allInButton = __temp_me400._raiseBar.FindById<ButtonNode>("btnAllIn");
            #line 38 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            __temp_me400._scrollButton = __temp_me400._raiseBar.FindById<ButtonNode>("btnValue");
            #line 39 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // The player is built on the frame pulse passed in. showFtue queues the delayed reveal
            // on it and clear empties it; logging is on and the player carries this class's name.
            __temp_me400._actionPlayer = new lorvinor.utils.ActionPlayer(framePulse);
            #line 39 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            __temp_me400._actionPlayer.withLogs = true;
            #line 39 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            __temp_me400._actionPlayer.name = "FtueRaiseBarExtension";
            #line 40 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // The filter is only created here. It is added to the raise bar by addEventFilter, so
            // hand sounds can play only after the delay has run.
            __temp_me400._eventFilter = new ParamEventFilter();
            #line 41 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            __temp_me400._ftueSounds = ftueSounds;
        }

        /// <summary>
        /// The EmptyObject constructor runs no setup, so every field stays null until __hx_setField
        /// assigns it.
        /// </summary>
        public static object __hx_createEmpty() {
            return new FtueRaiseBarExtension(EmptyObject.EMPTY);
        }

        /// <summary>
        /// Reads raiseBar, framePulse and ftueSounds from positions 0, 1 and 2. A value of the
        /// wrong type throws InvalidCastException at the cast.
        /// </summary>
        public static object __hx_create(global::Array arr) {
            return new FtueRaiseBarExtension(((Evtero.Scene.V3.ControlNode)(arr[0])), ((IFramePulse)(arr[1])), ((FtueGameTableSounds)(arr[2])));
        }

        #line 45 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Example: showFtue(d) hides the hand and subscribes both buttons right away. After an
        /// EmptyIntervalAction of d runs, the queued closure attaches the filter and shows the
        /// hand. Each call adds one subscription per button and each clear removes one, so calls to
        /// showFtue and clear should pair up.
        /// </summary>
        public virtual void showFtue(int delay) {
            #line 46 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            FtueRaiseBarExtension _gthis = this;
            #line 47 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // Hiding first makes the hand start hidden, even if an earlier run left it in another
            // state.
            this._ftueElement.StateMachine.SendEvent(new ParamEvent<string>("hide_hand"));
            #line 49 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // The buttons are subscribed now, not after the delay. A qualifying touch during the
            // delay therefore already calls clear, which empties the player that holds the pending
            // reveal.
            this._allInButton.EventOccured += new Action<ContainerNode, Event>(this.onButtonEvent);
            #line 50 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            this._scrollButton.EventOccured += new Action<ContainerNode, Event>(this.onButtonEvent);
            #line 52 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // The wait comes first in the sequence, so the reveal closure is the last thing to
            // run. The closure holds this instance as _g.
            this._actionPlayer.push(new Sequence(new AbstractAction[]{ new EmptyIntervalAction(delay), new FuncAction(new Action(new FtueRaiseBarExtension_showFtue_48__Fun(_gthis).Delegate), true) }), null);
        }

        #line 58 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Attaches the filter in two parts: the handler on its onParamEvent signal, and the filter
        /// itself on the raise bar. removeEventFilter undoes both parts in the same order.
        /// </summary>
        public virtual void addEventFilter() {
            #line 59 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // The closure names onEventFilter by the hash that __hx_getField and __hx_invokeField
            // also map to that method.
            this._eventFilter.onParamEvent.@add(new Closure(this, "onEventFilter", 996968595));
            #line 60 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            this._raiseBar.EventFilters.Add(this._eventFilter);
        }

        #line 63 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        public virtual void removeEventFilter() {
            #line 64 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // Passes a new Closure with the same target, name and hash as the one given to add in
            // addEventFilter.
            this._eventFilter.onParamEvent.@remove(new Closure(this, "onEventFilter", 996968595));
            #line 65 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            this._raiseBar.EventFilters.Remove(this._eventFilter);
        }

        #line 73 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Only two event names do anything, and each is passed to playSound unchanged. Any other
        /// name, and null, falls through both comparisons without a sound.
        /// </summary>
        public virtual void onEventFilter(string eventName) {
            #line 74 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            if (( eventName == "handAppearing" )) {
                #line 74 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                this._ftueSounds.playSound("handAppearing");
            }
            else {
                #line 76 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                if (( eventName == "clickingHand" )) {
                    #line 76 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                    this._ftueSounds.playSound("clickingHand");
                }
            }
        }

        #line 81 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Tears down everything showFtue and its delayed step set up. It calls removeEventFilter
        /// every time, including when a touch during the delay means the filter was never added.
        /// </summary>
        public virtual void clear() {
            #line 82 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            this.removeEventFilter();
            #line 83 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // Empties the player that holds the delayed reveal queued by showFtue.
            this._actionPlayer.clear();
            #line 84 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // C# removes a delegate that matches on both target and method. A new delegate over
            // this.onButtonEvent therefore removes one subscription added in showFtue.
            this._allInButton.EventOccured -= new Action<ContainerNode, Event>(this.onButtonEvent);
            #line 85 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            this._scrollButton.EventOccured -= new Action<ContainerNode, Event>(this.onButtonEvent);
            #line 86 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            // The hand is hidden last, so it ends up hidden whatever point the reveal had reached.
            this._ftueElement.StateMachine.SendEvent(new ParamEvent<string>("hide_hand"));
        }

        #line 89 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Example: a TouchEvent from the all-in button while that button is checked ends the
        /// tutorial. An event that is not a TouchEvent, a container that is not an
        /// AbstractButtonNode, or an unchecked button leaves everything as it was, and the
        /// subscriptions stay in place.
        /// </summary>
        public virtual void onButtonEvent(ContainerNode container, Event e) {
            #line 90 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            {
                #line 90 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                AbstractButtonNode button = container as AbstractButtonNode;
                #line 90 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                if (( button != null )) {
                    #line 91 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                    if (( (e as TouchEvent) != null )) {
                        #line 92 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        // A touch on a button that is not checked is ignored, so the hand keeps
                        // showing.
                        if (button.Checked) {
                            #line 93 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                            // clear runs before emit. A listener of ftueHandEnded therefore finds
                            // the filter detached and the subscriptions gone, and can call
                            // showFtue again from a torn-down state.
                            this.clear();
                            #line 94 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                            this.ftueHandEnded.emit();
                        }
                    }
                }
            }
        }

        #line 25 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Signal with no arguments. It is created in the constructor and emitted only from
        /// onButtonEvent, once per completed tutorial.
        /// </summary>
        public SignalBase0 ftueHandEnded;

        #line 27 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// The node searched for the hand and the buttons. It is also the node the sound filter is
        /// attached to.
        /// </summary>
        public Evtero.Scene.V3.ControlNode _raiseBar;

        #line 28 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// The hand node with id "ftueCont". Its state machine receives hide_hand and show_hand.
        /// </summary>
        public Evtero.Scene.V3.ControlNode _ftueElement;

        #line 31 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Node with id "btnAllIn". It is watched for the touch that ends the tutorial.
        /// </summary>
        public ButtonNode _allInButton;

        #line 32 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Node with id "btnValue". It is watched for the same touch as the all-in button.
        /// </summary>
        public ButtonNode _scrollButton;

        #line 30 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Holds the delay and reveal sequence between showFtue and clear.
        /// </summary>
        public lorvinor.utils.ActionPlayer _actionPlayer;

        #line 33 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Passes param event names to onEventFilter, but only while it is in the raise bar's
        /// EventFilters.
        /// </summary>
        public ParamEventFilter _eventFilter;

        #line 34 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
        /// <summary>
        /// Plays the "handAppearing" and "clickingHand" sounds by name.
        /// </summary>
        public FtueGameTableSounds _ftueSounds;

        /// <summary>
        /// Leaves every field null; it is used by __hx_createEmpty.
        /// </summary>
        public FtueRaiseBarExtension(EmptyObject empty) {
        }

        /// <summary>
        /// Each known hash casts the value to the field's type, stores it, and returns the same
        /// value. An unknown hash goes to the base class. A value of the wrong type throws at the
        /// cast.
        /// </summary>
        public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
            unchecked {
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                switch (hash) {
                    case 2019705761:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this._ftueSounds = ((FtueGameTableSounds)(value));
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return value;
                    }

                    case 1049368947:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this._eventFilter = ((ParamEventFilter)(value));
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return value;
                    }

                    case 1612896918:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this._actionPlayer = ((lorvinor.utils.ActionPlayer)(value));
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return value;
                    }

                    case 336677054:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this._scrollButton = ((ButtonNode)(value));
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return value;
                    }

                    case 329488377:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this._allInButton = ((ButtonNode)(value));
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return value;
                    }

                    case 759731519:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this._ftueElement = ((Evtero.Scene.V3.ControlNode)(value));
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return value;
                    }

                    case 1999722406:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this._raiseBar = ((Evtero.Scene.V3.ControlNode)(value));
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return value;
                    }

                    case 906729485:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this.ftueHandEnded = ((SignalBase0)(value));
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return value;
                    }

                    default:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return base.__hx_setField(@field, hash, value, handleProperties);
                    }
                }
            }
        }

        /// <summary>
        /// Method hashes return a new Closure bound to this instance, and field hashes return the
        /// field's current value. A method's hash is the same number that __hx_invokeField
        /// dispatches on. Unknown hashes go to the base class.
        /// </summary>
        public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            unchecked {
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                switch (hash) {
                    case 643409385:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return new Closure(this, "onButtonEvent", 643409385);
                    }

                    case 1213952397:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return new Closure(this, "clear", 1213952397);
                    }

                    case 996968595:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return new Closure(this, "onEventFilter", 996968595);
                    }

                    case 315819406:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return new Closure(this, "removeEventFilter", 315819406);
                    }

                    case 1851355857:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return new Closure(this, "addEventFilter", 1851355857);
                    }

                    case 726332091:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return new Closure(this, "showFtue", 726332091);
                    }

                    case 2019705761:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return this._ftueSounds;
                    }

                    case 1049368947:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return this._eventFilter;
                    }

                    case 1612896918:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return this._actionPlayer;
                    }

                    case 336677054:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return this._scrollButton;
                    }

                    case 329488377:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return this._allInButton;
                    }

                    case 759731519:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return this._ftueElement;
                    }

                    case 1999722406:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return this._raiseBar;
                    }

                    case 906729485:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return this.ftueHandEnded;
                    }

                    default:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
                    }
                }
            }
        }

        /// <summary>
        /// Arguments are converted before the call: Runtime.toString for onEventFilter and
        /// Runtime.toInt for the delay of showFtue. Every method of this class returns null here;
        /// other hashes return whatever the base class returns.
        /// </summary>
        public override object __hx_invokeField(string @field, int hash, global::Array dynargs) {
            unchecked {
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                switch (hash) {
                    case 643409385:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this.onButtonEvent(((ContainerNode)(dynargs[0])), ((Evtero.Events.Event)(dynargs[1])));
                        break;
                    }

                    case 1213952397:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this.clear();
                        break;
                    }

                    case 996968595:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this.onEventFilter(global::haxe.lang.Runtime.toString(dynargs[0]));
                        break;
                    }

                    case 315819406:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this.removeEventFilter();
                        break;
                    }

                    case 1851355857:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this.addEventFilter();
                        break;
                    }

                    case 726332091:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        this.showFtue(global::haxe.lang.Runtime.toInt(dynargs[0]));
                        break;
                    }

                    default:
                    {
                        #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                        return base.__hx_invokeField(@field, hash, dynargs);
                    }
                }
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                return null;
            }
        }

        /// <summary>
        /// Adds the eight field names of this class first, then lets the base class append its own.
        /// </summary>
        public override void __hx_getFields(Array<object> baseArr) {
            unchecked {
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                baseArr.push("_ftueSounds");
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                baseArr.push("_eventFilter");
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                baseArr.push("_actionPlayer");
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                baseArr.push("_scrollButton");
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                baseArr.push("_allInButton");
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                baseArr.push("_ftueElement");
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                baseArr.push("_raiseBar");
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                baseArr.push("ftueHandEnded");
                #line 16 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
                base.__hx_getFields(baseArr);
            }
        }
    }

    // Closures ------
    public class FtueRaiseBarExtension_showFtue_48__Fun : Function {
        #region Closure implementation
        /// <summary>
        /// The extension whose filter and hand the delayed step acts on.
        /// </summary>
        public FtueRaiseBarExtension _g;
        public FtueRaiseBarExtension_showFtue_48__Fun(FtueRaiseBarExtension _g) : base(0, 0) { 
            this._g = _g;
        }

        #endregion
        /// <summary>
        /// Lets a dynamic caller run Delegate with no arguments; it always returns null.
        /// </summary>
        public override object __hx_invoke0_o() { 
            this.Delegate();
            return null;
        }
        
        /// <summary>
        /// Runs when the delay in showFtue has elapsed. The filter is attached before show_hand is
        /// sent, so it is already in place when the hand is shown.
        /// </summary>
        public void Delegate() {
            #line 53 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            this._g.addEventFilter();
            #line 54 "src/lorvinor/presenters/ftue/FtueRaiseBarExtension.hx"
            this._g._ftueElement.StateMachine.SendEvent(new ParamEvent<string>("show_hand"));
        }
    }
}
