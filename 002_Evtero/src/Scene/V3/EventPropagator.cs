/*
 * Forwards events into the tree under Root, and does nothing while Root.InGame() is false. A
 * TouchEvent starts a new capture: it is sent from Root, and the node that accepts it receives
 * later touch events directly, but only while that node's Root is still this Root. Accepted
 * pointer moves shift the hover, sending HoverEvent(false) to the old node and HoverEvent(true) to
 * the new one. An unaccepted move clears the hover.
 */
using Evtero.Events;
using Evtero.Models;

namespace Evtero.Scene.V3
{
	public class EventPropagator
	{
		AbstractNode _touchAccepter;
		AbstractNode _hovered;
		public AbstractNode Root;
		public EventPropagator(AbstractNode root)
		{
			Root = root;
		}

		public void SendEvent(Event e)
		{
			if (Root.InGame())
			{
				if (e is AbstractTouchEvent)
				{
					if (e is TouchEvent)
					{
						_touchAccepter = null;
						Root.SendEvent(e);
						if (e.IsAccepted)
							_touchAccepter = e.Accepter as AbstractNode;
						return;
					}
					// With no captured node, a touch event that is not a TouchEvent falls through
					// and is sent from Root like any other event.
					if (_touchAccepter != null)
					{
						var node = _touchAccepter.Root as AbstractNode;
						if (node == Root)
							_touchAccepter.ProcessEvent(e);
						return;
					}
				}
				Root.SendEvent(e);
				PointerMoveEvent moveEvent;
				moveEvent = e as PointerMoveEvent;
				if (moveEvent != null)
				{
					if (moveEvent.IsAccepted)
					{
						var hovered = moveEvent.Accepter as AbstractNode;
						if (hovered != _hovered)
						{
							if (_hovered != null)
								_hovered.ProcessEvent(new HoverEvent(false));
							_hovered = hovered;
							if (_hovered != null)
								_hovered.ProcessEvent(new HoverEvent(true));
						}
					}
					else
					{
						if (_hovered != null)
							_hovered.ProcessEvent(new HoverEvent(false));
						_hovered = null;
					}
				}
			}
		}
	}
}
