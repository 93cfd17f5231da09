/*
 * Builds the session's requests to the game server. Each create method takes an API path from
 * PFWebConstants and passes it to the base factory's createPostRequest or createGetRequest,
 * together with the base URL from _uriProvider and any DTO body, then casts the result to
 * PFRequestMessage. All four requests use getGameServerBaseUrl, so only the path and body differ
 * between them. _uriProvider is a base member, and the three-argument constructor is the one that
 * hands a provider to the base.
 */
namespace lorvinor.servercommunication{
	/// <summary>
	/// Requests of the session: login (sent before the user has a secret, so unsigned), ping, launch tracking and the push token.
	/// </summary>
	public class ServiceRequestFactory : global::lorvinor.servercommunication.BaseRequestFactory {
		/// <summary>
		/// Empty construction: the argument is ignored and the base receives the shared EMPTY
		/// marker, so none of the three dependencies is supplied.
		/// </summary>
		public ServiceRequestFactory(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY) {
		}

		public ServiceRequestFactory(global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider) : base(credentialsStorage, appManifest, uriProvider) {
		}

		public virtual global::lorvinor.servercommunication.PFRequestMessage createAuthRequest(global::lorvinor.data.dto.AuthRequestDTO dto) {
			// Login is the only call that passes an explicit false (a Null<bool> whose value is
			// set) where the other calls pass an empty Null; its two Null<int> arguments stay
			// unset, as they do everywhere else.
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_AUTHENTICATE, dto, new global::haxe.lang.Null<bool>(false, true), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		public virtual global::lorvinor.servercommunication.PFRequestMessage createPingRequest() {
			// Ping is the only GET: it sends no body (default(object)), and its URL is the game
			// server base plus API_PING.
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_PING, default(object), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		public virtual global::lorvinor.servercommunication.PFRequestMessage createPostClientTrackingDataRequest(global::lorvinor.data.dto.PostClientTrackingRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_POST_CLIENT_TRACKING_DATA_ON_LAUNCH, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		public virtual global::lorvinor.servercommunication.PFRequestMessage createUpdateDeviceTokenRequest(global::lorvinor.data.dto.UpdateDeviceTokenRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_UPDATE_DEVICE_TOKEN, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

	}
}
