/*
 * Decides which scene node takes a pointer event, working from the top of the node tree down.
 * FilterEvent applies only when the listener is a container node and the event is a pointer event.
 * It first hands the event to the container's visible children through proceedToChildren, from the
 * last sorted child backwards. The container itself takes the event only if no child accepted it,
 * the container is visible, and the touch point hits its bounding rectangle.
 */
using global::haxe.lang;
using global::Evtero.Events;
using global::Evtero.Scene.V3;

namespace momo.system
{
	public class PointerEventFilter : global::haxe.lang.HxObject, global::Evtero.Events.IEventFilter
	{
		public PointerEventFilter(global::haxe.lang.EmptyObject empty)
		{
		}
		
		public PointerEventFilter()
		{
			unchecked
			{
				{
					global::momo.system.PointerEventFilter.__hx_ctor_momo_system_PointerEventFilter(this);
				}
			}
		}
		
		
		public static   void __hx_ctor_momo_system_PointerEventFilter(global::momo.system.PointerEventFilter __temp_me139)
		{
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::momo.system.PointerEventFilter(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				return new global::momo.system.PointerEventFilter();
			}
		}
		
		
		/// <summary>
		/// Returns true for every pointer event sent to a container, whether or not anything
		/// accepted it. Returns false for every other pairing, leaving the event to other handling.
		/// </summary>
		public virtual   bool FilterEvent(global::Evtero.Events.IEventListener listener, global::Evtero.Events.Event e)
		{
			unchecked
			{
				global::Evtero.Scene.V3.ContainerNode container = ((object) (listener) ) as global::Evtero.Scene.V3.ContainerNode;
				global::Evtero.Events.AbstractPointerEvent pointerEvent = ((object) (e) ) as global::Evtero.Events.AbstractPointerEvent;
				if (( ( ( ((object) (pointerEvent) ) != null ) && ( ((object) (container) ) != null ) ) )) {
					// Children are tried before the container, so a child under the touch point
					// wins over its parent.
					this.proceedToChildren(((global::Evtero.Scene.V3.ContainerNode) (container) ), ((global::Evtero.Events.Event) (e) ));
					bool visible = ((global::Evtero.Components.GameComponent) (container) ).Visible;
					bool can_proceed = false;
					bool HitTest = false;
					if (visible) {
						// A child that accepted the event during proceedToChildren blocks the
						// container from taking it.
						can_proceed = ! (((global::Evtero.Events.Event) (e) ).IsAccepted);
						if (can_proceed) {
							global::Evtero.Point location = default(global::Evtero.Point);
							location = ((global::Evtero.Input.Touch) (((global::Evtero.Input.Touch) (((global::Evtero.Events.AbstractPointerEvent) (pointerEvent) ).Touch) )) ).Location;
							global::Evtero.Rectangle boundingRect = ((global::Evtero.Scene.V3.AbstractNode) (((global::Evtero.Scene.V3.ContainerNode) (container) )) ).BoundingRect;
							// The hit test is only computed when the node is visible and the event
							// is still unclaimed. Otherwise HitTest stays false.
							HitTest = ((global::Evtero.Scene.V3.AbstractNode) (container) ).IsInPoint(((global::Evtero.Point) (location) ), ((global::Evtero.Rectangle) (boundingRect) ));
						}
					}
					bool accept = ( ( ( visible && can_proceed ) && HitTest ) );
					if (accept) {
						((global::Evtero.Events.Event) (e) ).Accept(listener);
					}
					return true;
				}
				
				return false;
			}
		}
		
		
		/// <summary>
		/// Walks only the visible children, in reverse of their sorted order, and stops at the
		/// first child that accepts the event.
		/// </summary>
		public virtual   void proceedToChildren(global::Evtero.Scene.V3.ContainerNode node, global::Evtero.Events.Event e)
		{
			unchecked
			{
				global::Evtero.Components.Components<global::Evtero.Scene.V3.AbstractNode> sortedChildren = default(global::Evtero.Components.Components<global::Evtero.Scene.V3.AbstractNode>);
				global::Evtero.Components.GameComponentCollection<global::Evtero.Scene.V3.AbstractNode> childCollection = node.SortedChildren;
				sortedChildren = childCollection.VisibleComponents;
				// The backing array and Count are read once, before the loop, so the walk covers
				// the children as they were at the start.
				global::Evtero.Scene.V3.AbstractNode[] collection = ((global::Evtero.Scene.V3.AbstractNode[]) (((global::Evtero.Components.Components<global::Evtero.Scene.V3.AbstractNode>) (sortedChildren) ).Collection) );
				{
					int index = 0;
					int count = ((global::Evtero.Components.Components<global::Evtero.Scene.V3.AbstractNode>) (sortedChildren) ).Count;
					while (( index < count )) {
						int i = index++;
						// Reverse indexing: with a count of 3, i runs 0, 1, 2 and reads slots 2,
						// 1, 0, so the last sorted child is offered the event first.
						global::Evtero.Scene.V3.AbstractNode child = ((global::Evtero.Scene.V3.AbstractNode) (collection[( ( count - 1 ) - i )]) );
						// SendEvent can recurse into that child's own filters, so a deeply nested
						// node may accept the event before this loop moves on.
						child.SendEvent(((global::Evtero.Events.Event) (e) ));
						if (((global::Evtero.Events.Event) (e) ).IsAccepted) {
							break;
						}
						
					}
					
				}
				
			}
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 97586600:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("proceedToChildren") ), ((int) (97586600) ))) );
				}
				
				
				case 162116898:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("FilterEvent") ), ((int) (162116898) ))) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Dynamic calls by hash: proceedToChildren returns null, FilterEvent returns its boolean,
		/// and other hashes go to the base.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 97586600:
				{
					this.proceedToChildren(((global::Evtero.Scene.V3.ContainerNode) (dynargs[0]) ), ((global::Evtero.Events.Event) (dynargs[1]) ));
					break;
				}
				
				
				case 162116898:
				{
					return ((bool) (this.FilterEvent(((global::Evtero.Events.IEventListener) (dynargs[0]) ), ((global::Evtero.Events.Event) (dynargs[1]) ))) );
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return default(object);
		}
		
		
	}
}
