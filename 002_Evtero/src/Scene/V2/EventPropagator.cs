/*
 * Routes input events from a root scene object and does nothing while the root is not in the game.
 * A TouchEvent goes through the root, and whichever scene object accepts it becomes the touch
 * accepter. Later touch events go straight to that accepter. Other events go through the root, and
 * accepted pointer moves drive hover tracking, which sends HoverEvent(false) to the previous
 * object and HoverEvent(true) to the new one.
 */
using Evtero.Events;

namespace Evtero.Scene.V2
{
    public class EventPropagator
    {
        private SceneObject _touchAccepter, _hovered;

        public SceneObject Root;

        public EventPropagator(SceneObject root)
        {
            this.Root = root;
        }

        public void SendEvent(Event e)
        {
            if (this.Root.InGame())
            {
                // A non-TouchEvent touch event that arrives with no accepter falls through to the
                // else branch and is dispatched through the root like any other event.
                if (e is AbstractTouchEvent && (e is TouchEvent || this._touchAccepter != null))
                {
                    if (e is TouchEvent)
                    {
                        // The accepter is reset before dispatch, so a TouchEvent that nobody
                        // accepts leaves no accepter for follow-up events.
                        this._touchAccepter = null;
                        this.Root.SendEvent(e);

                        if (e.IsAccepted)
                            this._touchAccepter = e.Accepter as SceneObject;
                    }
                    else if (this._touchAccepter != null)
                    {
                        // Follow-up events are dropped if the accepter now belongs to a different
                        // root tree.
                        var s = this._touchAccepter.Root;
                        if (s == this.Root)
                            this._touchAccepter.ProcessEvent(e);
                    }
                }
                else
                {
                    this.Root.SendEvent(e);
                    var pointerMoveEvent = e as PointerMoveEvent;
                    if (pointerMoveEvent != null)
                    {
                        if (pointerMoveEvent.IsAccepted)
                        {
                            var hovers = pointerMoveEvent.Accepter as SceneObject;
                            // If the accepter is not a SceneObject, hovers is null, so the
                            // previously hovered object gets HoverEvent(false) and no new hover
                            // starts.
                            if (hovers != this._hovered)
                            {
                                if (this._hovered != null)
                                    this._hovered.ProcessEvent(new HoverEvent(false));
                                this._hovered = hovers;
                                if (this._hovered != null)
                                    this._hovered.ProcessEvent(new HoverEvent(true));
                            }
                        }
                        else
                        {
                            if (_hovered != null)
                                this._hovered.ProcessEvent(new HoverEvent(false));
                            this._hovered = null;
                        }
                    }
                }
            }
        }
    }
}
