namespace lorvinor.storage {
	/// <summary>
	/// The game's saved values, one file a key in the Settings folder of the app's files directory. A user-specific
	/// value is kept under the signed-in user's id, so every player on the device has their own.
	/// </summary>
	public class CsStorage : global::haxe.lang.HxObject, global::lorvinor.storage.IStorage {
		public CsStorage(global::lorvinor.data.providers.UserDataProvider userDataProvider) {
			this._userDataProvider = userDataProvider;
			this._storage = new global::VelvaDex.Haxe.Settings.FilePerKeyValueStorage(new global::VelvaDex.Haxe.Storage.FileSystemStorage(global::Android.App.Application.Context.FilesDir.AbsolutePath).OpenDirectory("Settings"), new global::VelvaDex.Haxe.Serializers.JsonObjectSerializer());
		}
		
		
		public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
		
		public global::VelvaDex.Haxe.Settings.IKeyValueStorage _storage;
		
		/// <summary>
		/// A key never saved gives null.
		/// </summary>
		public virtual object @get(string key, global::haxe.lang.Null<bool> userSpecific) {
			return this._storage.Get<object>(this.storageKey(key, userSpecific), null);
		}
		
		
		public virtual void save(string key, object @value, global::haxe.lang.Null<bool> userSpecific) {
			this._storage.Put<object>(this.storageKey(key, userSpecific), @value);
		}
		
		
		/// <summary>
		/// Values are user-specific unless the caller says otherwise.
		/// </summary>
		public virtual string storageKey(string key, global::haxe.lang.Null<bool> userSpecific) {
			if (( ! (userSpecific.hasValue) || userSpecific.@value )) {
				return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::Std.@string(this._userDataProvider.userId), "_"), key);
			}
			
			return key;
		}
		
		
	}
}
