/*
 * Builds each game-table request from an API constant, the game server base URL from the inherited
 * uri provider and the caller's DTO. The base factory's result is then cast to PFRequestMessage.
 * Reads go through createGetRequest and changes through createPostRequest. The last three nullable
 * arguments are left unset, except in the two round reads and createMakeActionRequest, which pass
 * the caller's timeout and retry count as present values. The nullable bool is never set here, and
 * each call builds a new message without keeping any state.
 */
namespace lorvinor.servercommunication{
	/// <summary>
	/// Requests of the game table. The round requests take their own timeout and retry count, since the table polls them.
	/// </summary>
	public class GameTableRequestFactory : global::lorvinor.servercommunication.BaseRequestFactory {
		/// <summary>
		/// Passes the empty marker down and sets nothing.
		/// </summary>
		public GameTableRequestFactory(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY) {
		}

		/// <summary>
		/// Keeps no dependency of its own; every method reads the base's _uriProvider.
		/// </summary>
		public GameTableRequestFactory(global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider) : base(credentialsStorage, appManifest, uriProvider) {
		}

		/// <summary>
		/// A GET with every optional argument left at default, so the base factory picks the
		/// timeout and retries.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetChatTextsRequest(global::lorvinor.data.dto.GetChatTextsRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_CHAT_TEXTS, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// The timeout and retry count go through unchecked, wrapped as present values. A call with
		/// 5000 and 3 reaches the base as exactly 5000 and 3.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetCurrentPokerRoundRequest(global::lorvinor.data.dto.CurrentPokerRoundRequestDTO dto, int timeout, int retryCount) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_CURRENT_POKER_ROUND, dto, default(global::haxe.lang.Null<bool>), new global::haxe.lang.Null<int>(timeout, true), new global::haxe.lang.Null<int>(retryCount, true))) );
		}

		/// <summary>
		/// Sends to API_GET_POKER_PLAYERS as a GET with every optional argument left at default.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetCyteDexersRequest(global::lorvinor.data.dto.CyteDexersRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_POKER_PLAYERS, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// Same shape as createGetCurrentPokerRoundRequest, with the caller's timeout and retry
		/// count, but it targets API_GET_POKER_ROUND.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetPokerRoundRequest(global::lorvinor.data.dto.PokerRoundRequestDTO dto, int timeout, int retryCount) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_POKER_ROUND, dto, default(global::haxe.lang.Null<bool>), new global::haxe.lang.Null<int>(timeout, true), new global::haxe.lang.Null<int>(retryCount, true))) );
		}

		/// <summary>
		/// A GET for API_GET_TARGET_LIST with every optional argument left at default.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetTargetListRequest(global::lorvinor.data.dto.GetTargetListRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_TARGET_LIST, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// A POST to API_JOIN_GAME with no per-call timeout or retries.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createJoinGameRequest(global::lorvinor.data.dto.JoinGameRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_JOIN_GAME, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// A POST to API_LEAVE_GAME with every optional argument left at default.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createLeaveGameRequest(global::lorvinor.data.dto.LeaveGameRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_LEAVE_GAME, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// The only POST here that takes a per-call timeout and retry count, passed on as present
		/// values.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createMakeActionRequest(global::lorvinor.data.dto.MakeActionRequestDTO dto, int timeout, int retryCount) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_MAKE_ACTION, dto, default(global::haxe.lang.Null<bool>), new global::haxe.lang.Null<int>(timeout, true), new global::haxe.lang.Null<int>(retryCount, true))) );
		}

		/// <summary>
		/// A POST to API_REGISTER_GAME with every optional argument left at default.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createRegisterGameRequest(global::lorvinor.data.dto.RegisterGameRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_REGISTER_GAME, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// Like createRegisterGameRequest, but it posts to API_REGISTER_ONLINE_GAME with its own
		/// DTO type.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createRegisterOnlineGameRequest(global::lorvinor.data.dto.RegisterOnlineGameRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_REGISTER_ONLINE_GAME, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// A POST to API_SEND_CHAT_MESSAGE. Fetching the chat texts uses the GET in
		/// createGetChatTextsRequest instead.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createSendChatMessageRequest(global::lorvinor.data.dto.SendChatMessageRequestDTO dto) {
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_SEND_CHAT_MESSAGE, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

	}
}
