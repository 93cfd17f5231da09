/*
 * createPopupInstance builds the settings popup and reads the current user and app settings once,
 * at that time. The controller keeps the two providers it was given so it can write changes back.
 * The header's connect and sign-out actions are bound to the popup's own methods. Each switch is
 * bound to a handler on this controller, and each handler writes one provider setting.
 */
namespace lorvinor.controllers.popup {
	/// <summary>
	/// Shows the player's Facebook header (connect for a guest, else the player with sign-out) over
	/// the app settings (sounds, special-bonus notifications, notification sound) as switches; each
	/// switch saves its setting at once. Ends with the popup's result when it is closed.
	/// </summary>
	public class SettingsPopupController : sm.shared.BasePopupController<string, global::lorvinor.presenters.popup.settings.SettingsPopup> {
		public SettingsPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory, global::lorvinor.data.providers.AppSettingsProvider appSettingsProvider, global::lorvinor.data.providers.UserDataProvider userDataProvider) : base(game, uiFactory) {
			this._appSettingsProvider = appSettingsProvider;
			this._userDataProvider = userDataProvider;
		}
		
		public global::lorvinor.data.providers.AppSettingsProvider _appSettingsProvider;
		
		public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
		
		/// <summary>
		/// The values shown are copied now, so a setting changed elsewhere while the popup is open
		/// does not show in it.
		/// </summary>
		public override global::lorvinor.presenters.popup.settings.SettingsPopup createPopupInstance() {
			global::lorvinor.presenters.popup.settings.SettingsPopup popup = base.createPopupInstance();
			global::lorvinor.data.dto.CyteDexerDTO user = this._userDataProvider.get_userData();
			// The header shows as connected when the user is not a guest. Its two closures name
			// the popup's methods by a string and by the hash of that same string, so both must
			// match the method names.
			popup.setHeader(this._uiFactory.createAndInitialize<global::lorvinor.presenters.popup.settings.SettingsHeaderView>(typeof(global::lorvinor.presenters.popup.settings.SettingsHeaderView)), new global::lorvinor.models.SettingsFBHeaderModel(!this._userDataProvider.get_isGuestUser(), user.DisplayName, user.ImageUrl, new global::haxe.lang.Closure(popup, "onConnectClicked", global::haxe.lang.FieldLookup.hash("onConnectClicked")), new global::haxe.lang.Closure(popup, "onSignOutClicked", global::haxe.lang.FieldLookup.hash("onSignOutClicked"))));
			// The Sounds switch shows the inverse of the stored mute flag, while the two
			// notification switches show their stored flags directly.
			popup.setItems(new global::Array<object>(new object[]{
				new global::lorvinor.models.SettingsItemModel("Sounds", !this._appSettingsProvider.get_muteSounds(), new global::haxe.lang.Closure(this, "onSoundsChanged", global::haxe.lang.FieldLookup.hash("onSoundsChanged"))),
				new global::lorvinor.models.SettingsItemModel("Special bonus notifications", this._appSettingsProvider.get_specialBonusNotifications(), new global::haxe.lang.Closure(this, "onSpecialBonusNotificationsChanged", global::haxe.lang.FieldLookup.hash("onSpecialBonusNotificationsChanged"))),
				new global::lorvinor.models.SettingsItemModel("Notification sound", this._appSettingsProvider.get_notificationSound(), new global::haxe.lang.Closure(this, "onNotificationSoundChanged", global::haxe.lang.FieldLookup.hash("onNotificationSoundChanged")))
			}));
			return popup;
		}
		
		public virtual void onSoundsChanged(bool active) {
			// Inverts back to the stored mute flag: turning Sounds off (active false) stores
			// muteSounds true.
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
