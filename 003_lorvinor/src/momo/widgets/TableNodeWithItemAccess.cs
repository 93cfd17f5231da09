/*
 * Adds lookup of the scroll item currently displayed for a data index. getItemAtIndex walks the
 * _currentList nodes, where slot 0 holds an item context and slot 1 the next node. It stops at the
 * first context whose index matches and returns that context's ScrollItem. When nothing matches,
 * the default value is returned.
 */
using System;

namespace momo.widgets {
	using haxe.ds;

	using Evtero;

	using Evtero.MVC;

	using Evtero.Scene.V3.Widgets;


	using momo.widgets;

	using wrappers;

	public class TableNodeWithItemAccess : HoveredTableNode {
		
		public TableNodeWithItemAccess(Evtero.Game game,Evtero.MVC.IDataViewBinding binding) : base(game, binding) {
		}
		
		public virtual Evtero.MVC.IScrollItem getItemAtIndex(Evtero.MVC.Index index) {
			Evtero.MVC.IScrollItem result = default(Evtero.MVC.IScrollItem);
			Evtero.MVC.ScrollItemContext scrollItemContext = default(Evtero.MVC.ScrollItemContext);
			{
				Array node = this._currentList.h;
				while (node != null) {
					Evtero.MVC.ScrollItemContext item = ((Evtero.MVC.ScrollItemContext) (node[0]) );
					node = ((Array) (node[1]) );
					if (!item.Equals(((object) (default(global::Evtero.MVC.ScrollItemContext)) ))) {
						if (item.@Index.Equals(index)) {
							scrollItemContext = item;
							break;
						}
						
					}
					
				}
				
			}
			
			if (!scrollItemContext.Equals(((object) (default(global::Evtero.MVC.ScrollItemContext)) ))) {
				result = scrollItemContext.@ScrollItem;
			}
			
			return result;
		}
	}
	
}
