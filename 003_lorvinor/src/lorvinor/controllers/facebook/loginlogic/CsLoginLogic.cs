namespace lorvinor.controllers.facebook.loginlogic {
	/// <summary>
	/// Facebook login through the platform's Facebook service. Its outcome comes back through
	/// the service's authentication events.
	/// </summary>
	public class CsLoginLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.facebook.loginlogic.ILoginLogic {
		public CsLoginLogic(global::VelvaDex.Haxe.Facebook.IFacebook facebook) {
			this._facebook = facebook;
			this._facebook.NeedsAccessToken += new global::System.Action<bool>(this.onNeedsAccessToken);
			this._facebook.CheckIfNeedsNewToken();
		}
		
		
		public global::VelvaDex.Haxe.Facebook.IFacebook _facebook;
		
		public global::hxasync.TaskCompletionSource<object> _needsToken = new global::hxasync.TaskCompletionSource<object>(((global::hxasync.cancellation.CancellationTokenSource) (null) ));
		
		public virtual void login(global::Array<object> scopeList, bool force) {
			string[] permissions = new string[scopeList.length];
			for (int i = 0; i < scopeList.length; i++) {
				permissions[i] = global::haxe.lang.Runtime.toString(scopeList[i]);
			}
			
			this._facebook.Authenticate(permissions, force);
		}
		
		
		/// <summary>
		/// Ends with true once the service tells that no usable token is stored.
		/// </summary>
		public virtual global::hxasync.Task<object> shouldEnterCredentials() {
			return this._needsToken.task;
		}
		
		
		public virtual void logout() {
			this._facebook.Logout();
		}
		
		
		public virtual void onNeedsAccessToken(bool needsToken) {
			this._needsToken.trySetResult(needsToken);
		}
		
		
	}
}
