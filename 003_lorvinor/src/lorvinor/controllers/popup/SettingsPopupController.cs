namespace lorvinor.controllers.popup {
	/// <summary>
	/// Shows the player's app settings (sounds, special-bonus notifications, notification sound) as
	/// switches; each switch saves its setting at once. Ends when the popup is closed.
	/// </summary>
	public class SettingsPopupController : sm.shared.BasePopupController<global::Unit, global::lorvinor.presenters.popup.settings.SettingsPopup> {
		public SettingsPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory, global::lorvinor.data.providers.AppSettingsProvider appSettingsProvider) : base(game, uiFactory) {
			this._appSettingsProvider = appSettingsProvider;
		}
		
		public global::lorvinor.data.providers.AppSettingsProvider _appSettingsProvider;
		
		public override void onInitialize() {
			base.onInitialize();
			this._popup.setItems(new global::Array<object>(new object[]{
				new global::lorvinor.models.SettingsItemModel("Sounds", !this._appSettingsProvider.get_muteSounds(), new global::haxe.lang.Closure(this, "onSoundsChanged", global::haxe.lang.FieldLookup.hash("onSoundsChanged"))),
				new global::lorvinor.models.SettingsItemModel("Special bonus notifications", this._appSettingsProvider.get_specialBonusNotifications(), new global::haxe.lang.Closure(this, "onSpecialBonusNotificationsChanged", global::haxe.lang.FieldLookup.hash("onSpecialBonusNotificationsChanged"))),
				new global::lorvinor.models.SettingsItemModel("Notification sound", this._appSettingsProvider.get_notificationSound(), new global::haxe.lang.Closure(this, "onNotificationSoundChanged", global::haxe.lang.FieldLookup.hash("onNotificationSoundChanged")))
			}));
		}
		
		public virtual void onSoundsChanged(bool active) {
			this._appSettingsProvider.set_muteSounds(!active);
		}
		
		public virtual void onSpecialBonusNotificationsChanged(bool active) {
			this._appSettingsProvider.set_specialBonusNotifications(active);
		}
		
		public virtual void onNotificationSoundChanged(bool active) {
			this._appSettingsProvider.set_notificationSound(active);
		}
	}
}
