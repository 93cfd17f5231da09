namespace lorvinor.controllers.popup {
	/// <summary>
	/// Shows the store's payment page: one entry a store item, the league's benefit, the item
	/// the store marks as its target in focus. Ends with the item picked, or closed.
	/// </summary>
	public class PaymentPagePopupController : sm.shared.BasePopupController<global::lorvinor.presenters.PaymentPagePopupResult, global::lorvinor.presenters.PaymentPagePopup> {
		public PaymentPagePopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
		
		public virtual void setup(global::lorvinor.data.dto.StoreDTO store) {
			global::Array<object> items = new global::Array<object>();
			int focusedItemIndex = 0;
			int i = 0;
			while (store.Items != null && i < store.Items.length) {
				global::lorvinor.data.dto.StoreItemDTO item = ((global::lorvinor.data.dto.StoreItemDTO) (store.Items[i]) );
				bool focused = item.TargetItem == 1;
				if (focused) {
					focusedItemIndex = i;
				}
				
				items.push(new global::lorvinor.models.PaymentItemModel(item.ProductId, item.Price, item.Description, item.ImageUrl, global::lorvinor.controllers.popup.PaymentPagePopupController.itemType(item.Group), focused, item.chipsAmout));
				i++;
			}
			
			global::lorvinor.models.PaymentBenefit benefit = new global::lorvinor.models.PaymentBenefit("", 0.0);
			if (store.Benefits != null && store.Benefits.length > 0) {
				global::lorvinor.data.dto.BenefitDTO first = ((global::lorvinor.data.dto.BenefitDTO) (store.Benefits[0]) );
				benefit = new global::lorvinor.models.PaymentBenefit(first.BenefitName, first.Percentage);
			}
			
			this._popup.setupData(items, benefit, (store.LeagueName == null) ? "" : store.LeagueName, focusedItemIndex, null, false);
		}
		
		/// <summary>
		/// The item's group names its tier (Silver, Gold); any other group is a normal item.
		/// </summary>
		public static global::lorvinor.models.PaymentItemType itemType(string group) {
			if (string.Equals(group, "Gold", global::System.StringComparison.OrdinalIgnoreCase)) {
				return global::lorvinor.models.PaymentItemType.Gold;
			}
			
			if (string.Equals(group, "Silver", global::System.StringComparison.OrdinalIgnoreCase)) {
				return global::lorvinor.models.PaymentItemType.Silver;
			}
			
			return global::lorvinor.models.PaymentItemType.Normal;
		}
	}
}
