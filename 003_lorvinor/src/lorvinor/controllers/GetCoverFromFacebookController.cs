using haxe.lang;
using sydenor.common.controllers.infra;
using lorvinor.servercommunication;

namespace lorvinor.controllers
{
	/// <summary>
	/// Asks Facebook for a player's cover and completes with the cover image's address, or null
	/// when the player has none or the request fails.
	/// </summary>
	public class GetCoverFromFacebookController : ControllerWithResultBase1<string>
	{
		public FacebookServerCommunicator _serverCommunicator;
		public string _fbUserId;
		public string _accessToken;
		
		public GetCoverFromFacebookController(FacebookServerCommunicator serverCommunicator)
		{
			this._serverCommunicator = serverCommunicator;
		}
		
		public override void onInitialize()
		{
		}
		
		public override void onDispose()
		{
		}
		
		public virtual void setup(string fbUserId, string accessToken)
		{
			this._fbUserId = fbUserId;
			this._accessToken = accessToken;
		}
		
		public override void onStart()
		{
			this._serverCommunicator.onGetCoverData.@add(new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
			this._serverCommunicator.onGetCoverError.@add(new haxe.lang.Closure(this, "onResponseError", 757186792));
			this._serverCommunicator.getCover(this._fbUserId, this._accessToken);
		}
		
		public override void onStop()
		{
			this._serverCommunicator.onGetCoverData.@remove(new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
			this._serverCommunicator.onGetCoverError.@remove(new haxe.lang.Closure(this, "onResponseError", 757186792));
		}
		
		/// <summary>
		/// The answer is {"cover": {"source": url, ...}, "id": ...}; "cover" is missing when the player has none.
		/// </summary>
		public virtual void onResponseSuccess(object data)
		{
			object cover = global::haxe.lang.Runtime.getField(data, "cover", false);
			this.complete(( (cover == null) ? default(string) : global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(cover, "source", false)) ));
		}
		
		public virtual void onResponseError(object error)
		{
			this.complete(default(string));
		}
	}
}
