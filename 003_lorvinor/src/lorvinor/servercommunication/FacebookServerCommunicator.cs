/*
 * getCover builds a request from the user id and access token through the factory. It hands the
 * request to processRequest with two closures bound to this object. The success closure parses the
 * answer as raw JSON and the failure closure builds a comm error, and both end on the two cover
 * signals.
 */
using haxe.lang;
namespace lorvinor.servercommunication {
	/// <summary>
	/// Asks Facebook for a player's cover; the parsed answer or the error comes through the two signals.
	/// </summary>
	public class FacebookServerCommunicator : global::lorvinor.servercommunication.BaseServerCommunicator {
		/// <summary>
		/// The signals exist before any request, so listeners can subscribe right after
		/// construction.
		/// </summary>
		public FacebookServerCommunicator(global::lorvinor.servercommunication.RequestManager requestManager, global::lorvinor.servercommunication.FacebookRequestFactory requestFactory) : base(requestManager) {
			this.onGetCoverData = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetCoverError = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this._requestFactory = requestFactory;
		}
		
		public momo.signals.SignalBase1<object> onGetCoverData;
		
		public momo.signals.SignalBase1<object> onGetCoverError;
		
		public global::lorvinor.servercommunication.FacebookRequestFactory _requestFactory;
		
		/// <summary>
		/// Every call starts its own request, but all of them report on the same two signals.
		/// </summary>
		public virtual void getCover(string fbUserId, string accessToken) {
			global::lorvinor.servercommunication.PFRequestMessage requestMessage = this._requestFactory.createGetCoverRequest(new global::lorvinor.data.dto.GetUserCoverDTO(fbUserId, accessToken));
			// The closures name the callbacks by string, so renaming either callback below needs
			// the matching change here.
			this.processRequest(requestMessage, new global::haxe.lang.Closure(this, "onGetCoverSuccessCb", 1290458561), new global::haxe.lang.Closure(this, "onGetCoverErrorCb", 1071360546));
		}
		
		public virtual void onGetCoverSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			// An answer that cannot be parsed goes to onGetCoverError as a PARSE_ERROR instead of
			// onGetCoverData.
			this.handleRawResponse(response, this.onGetCoverData, this.onGetCoverError);
		}
		
		public virtual void onGetCoverErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			// A status of 0 gives a NETWORK_ERROR and any other status a SERVER_ERROR.
			this.handleErrorResponse(response, this.onGetCoverError);
		}
	}
}
