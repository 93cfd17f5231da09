using haxe.lang;
namespace lorvinor.serverpopup {
	/// <summary>
	/// Which popup controller shows a server popup of a given type. The type is the text of the
	/// popup message's &lt;t&gt; element (or "NType" when there is none); the name is the key a
	/// controller is registered under in ServerPopupModule. Type "13" is the league result, the
	/// one type the server sends by number; the other popups are sent under their own names.
	/// </summary>
	public class ServerPopupMapping : global::haxe.lang.HxObject {
		public ServerPopupMapping() {
			this._names = new global::haxe.ds.StringMap<object>();
			this._saveImmediately = new global::haxe.ds.StringMap<object>();
			this.map("13", "LEAGUE_END_POPUP", false);
			this.map("LEAGUE_END_POPUP", "LEAGUE_END_POPUP", false);
			this.map("LEVEL_UP_POPUP", "LEVEL_UP_POPUP", false);
			this.map("MY_NAME_POPUP", "MY_NAME_POPUP", false);
			this.map("INVITE_FRIENDS_POPUP_NAME", "INVITE_FRIENDS_POPUP_NAME", false);
			this.map("IN_APP_POPUP", "IN_APP_POPUP", false);
			// A reward or a delayed purchase is marked as consumed before it shows, so it is
			// never granted twice when the app stops while it is open.
			this.map("CLAIM_REWARD_POPUP_NAME", "CLAIM_REWARD_POPUP_NAME", true);
			this.map("DELAYED_PURCHASE_COMPLETE", "DELAYED_PURCHASE_COMPLETE", true);
		}
		
		public global::haxe.ds.StringMap<object> _names;
		
		public global::haxe.ds.StringMap<object> _saveImmediately;
		
		public virtual void map(string type, string name, bool saveImmediately) {
			this._names.set(type, name);
			this._saveImmediately.set(type, saveImmediately);
		}
		
		public virtual bool hasMapping(string type) {
			return type != null && this._names.exists(type);
		}
		
		public virtual string getName(string type) {
			return global::haxe.lang.Runtime.toString(this._names.get(type).toDynamic());
		}
		
		public virtual bool isSaveImmediatly(string type) {
			return this.hasMapping(type) && global::haxe.lang.Runtime.toBool(this._saveImmediately.get(type).toDynamic());
		}
	}
}
