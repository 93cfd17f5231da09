using haxe.lang;
namespace lorvinor.ui.component.logic {
	/// <summary>
	/// Remembers the store last shown and tells whether a newly received one differs from it: a
	/// product added, dropped, moved, repriced or sold out, or another league's store.
	/// </summary>
	public class StoreDataLogic : global::haxe.lang.HxObject {
		public StoreDataLogic() {
		}
		
		public global::lorvinor.data.dto.StoreDTO _store;
		
		public virtual bool isStoreChanged(global::lorvinor.data.dto.StoreDTO newStore) {
			global::lorvinor.data.dto.StoreDTO oldStore = this._store;
			this._store = newStore;
			if (oldStore == null || newStore == null || oldStore.Items == null || newStore.Items == null) {
				return oldStore != newStore;
			}
			
			if (!string.Equals(oldStore.LeagueName, newStore.LeagueName) || oldStore.Items.length != newStore.Items.length) {
				return true;
			}
			
			int i = 0;
			while (i < newStore.Items.length) {
				global::lorvinor.data.dto.StoreItemDTO oldItem = ((global::lorvinor.data.dto.StoreItemDTO) (oldStore.Items[i]) );
				global::lorvinor.data.dto.StoreItemDTO newItem = ((global::lorvinor.data.dto.StoreItemDTO) (newStore.Items[i]) );
				i++;
				if (!string.Equals(oldItem.ProductId, newItem.ProductId) || oldItem.Price != newItem.Price || oldItem.Owned != newItem.Owned || oldItem.Size != newItem.Size) {
					return true;
				}
				
			}
			
			return false;
		}
	}
}
