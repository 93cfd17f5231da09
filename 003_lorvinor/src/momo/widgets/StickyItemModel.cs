/*
 * Per-item flags that StickyTableNode sets while pinning items.
 */
namespace momo.widgets {
	using momo.widgets;

	public class StickyItemModel {
		
		public StickyItemModel() {
			this.sticked = false;
			this.isSticky = false;
		}
		
		public bool isSticky;
		
		public bool sticked;
	}
	
}
