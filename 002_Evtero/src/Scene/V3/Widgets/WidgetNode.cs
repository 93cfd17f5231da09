/*
 * A touchable control node that keeps a bit set of public widget states (Disabled, Hover, Checked)
 * and a separate bit set of internal states (touch capture). Public bits change only through
 * WidgetState, which raises StateChanged with the integer value only when the set actually
 * changes. DispatchEvent filters touch events by TouchableArea and the disabled bit, tracks
 * capture from touch to up or cancel, accepts pointer-move and hover events, and finally reports
 * the event through EventOccured.
 */
using System;
using Evtero.Components;
using Evtero.Events;
using Evtero.Models;

namespace Evtero.Scene.V3.Widgets
{
    public class WidgetNode : ControlNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        private WidgetState _states;
        private WidgetInternalState _internalStates;

        public Rectangle TouchableArea;

        public WidgetNode(Game game, int capacity = 0)
            : base(game, capacity)
        {
            _states = WidgetState.Normal;
        }

        public event Action<int> StateChanged;
        public event Action<AbstractTouchEvent> TouchEvent;
        public event Action<ContainerNode, Event> EventOccured;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<WidgetNode, Rectangle>(
                "TouchArea",
                (o, v) => o.TouchableArea = v,
                o => o.TouchableArea
                );
            // Touchable is stored inverted as the Disabled bit; its default of true means not
            // disabled.
            map.Register<WidgetNode, bool>(
                "Touchable",
                (o, v) => o.Disabled = (!v),
                o => (!o.Disabled),
                Default: true
                );
            // Chains to AbstractNode's registrations directly.
            return AbstractNode.RegisterProperties(map);
        }

        public bool Disabled
        {
            get { return ((_states & WidgetState.Disabled) != 0); }
            set
            {
                if (value)
                    SetStateBits(WidgetState.Disabled);
                else
                    UnsetStateBits(WidgetState.Disabled);
            }
        }

        public bool Hover
        {
            get { return ((_states & WidgetState.Hover) != 0); }
            set
            {
                if (value)
                    SetStateBits(WidgetState.Hover);
                else
                    UnsetStateBits(WidgetState.Hover);
            }
        }

        public bool Checked
        {
            get { return ((_states & WidgetState.Checked) != 0); }
            set
            {
                if (value)
                    SetStateBits(WidgetState.Checked);
                else
                    UnsetStateBits(WidgetState.Checked);
            }
        }

        /// <summary>
        /// Assigning an equal value raises nothing. For example, with Checked already set, Checked
        /// = true computes the same set and StateChanged does not fire.
        /// </summary>
        public WidgetState WidgetState
        {
            get { return _states; }
            set
            {
                if (_states != value)
                {
                    _states = value;
                    if (StateChanged != null)
                        StateChanged((int)_states);
                }
            }
        }

        protected bool CaptureTouch
        {
            get { return ((_internalStates & WidgetInternalState.CaptureTouch) != 0); }
            set
            {
                if (value)
                    SetInternalStateBits(WidgetInternalState.CaptureTouch);
                else
                    UnsetInternalStateBits(WidgetInternalState.CaptureTouch);
            }
        }

        protected void SetInternalStateBits(WidgetInternalState state)
        {
            // Internal bits change without raising StateChanged.
            _internalStates = _internalStates | state;
        }

        protected void UnsetInternalStateBits(WidgetInternalState state)
        {
            _internalStates = _internalStates & (~state);
        }

        /// <summary>
        /// Goes through WidgetState so listeners are notified. For example, Hover set on a set
        /// holding Checked yields Checked|Hover and one StateChanged call.
        /// </summary>
        public void SetStateBits(WidgetState state)
        {
            WidgetState = _states | state;
        }

        public void UnsetStateBits(WidgetState state)
        {
            WidgetState = _states & (~state);
        }

        public bool IsInPoint(Point point)
        {
            return IsInPoint(point, TouchableArea);
        }

        public override void DispatchEvent(Event e)
        {
            // Disabled blocks only the touch branch; pointer-move, hover and EventOccured handling
            // still run for a disabled widget.
            if (!Disabled)
            {
                var touchEvent = e as AbstractTouchEvent;
                if ((touchEvent != null) && IsInPoint(touchEvent.Touch.Location))
                {
                    // Capture starts on a TouchEvent and ends on an up or cancel event, but only
                    // for events located inside TouchableArea.
                    if (e is TouchEvent)
                        CaptureTouch = true;
                    OnTouch(touchEvent);
                    DoTouchEvent(touchEvent);
                    // Capture is cleared after OnTouch and the subscribers run, so they still see
                    // it set while handling the up or cancel event.
                    if ((e is UpEvent) || (e is CancelTouchEvent))
                        CaptureTouch = false;
                }
            }

            var pointerMoveEvent = e as PointerMoveEvent;
            if ((pointerMoveEvent != null) && IsInPoint(pointerMoveEvent.Touch.Location))
            {
                // Pointer moves inside the area are accepted whether or not the widget is
                // disabled.
                pointerMoveEvent.Accept(this);
            }

            var hoverEvent = e as HoverEvent;
            if (hoverEvent != null)
            {
                Hover = hoverEvent.Hover;
                hoverEvent.Accept(this);
            }
            // Every dispatched event reaches EventOccured, whether or not any branch above matched
            // it.
            DoEvent(e);
        }
        
        /// <summary>
        /// Hook for subclasses; it runs before the TouchEvent subscribers.
        /// </summary>
        protected virtual void OnTouch(AbstractTouchEvent e)
        {

        }

        protected void DoTouchEvent(AbstractTouchEvent e)
        {
            if (TouchEvent != null)
                TouchEvent(e);
        }

        protected void DoEvent(Event e)
        {
            if (EventOccured != null)
                EventOccured(this, e);
        }
    }
}
