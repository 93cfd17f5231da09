/*
 * Claims the reward named by rewardId for the current user. onStart subscribes to the
 * communicator's success and error signals, then sends the claim with the user id from
 * UserDataProvider. A success completes with the server's result DTO and an error completes with
 * null, so callers check for null instead of catching. onStop detaches both handlers.
 */
using haxe.lang;
using sydenor.common.controllers.infra;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.servercommunication;

namespace lorvinor.controllers
{
	/// <summary>
	/// Claims a reward from the server; completes with the server's answer, or null when the
	/// claim failed.
	/// </summary>
	public class CollectRewardController : ControllerWithResultBase1<ClaimRewardResultDTO>
	{
		public PlayerServerCommunicator _serverCommunicator;
		public UserDataProvider _userDataProvider;
		/// <summary>
		/// Set this before onStart, which sends it with the claim unchanged.
		/// </summary>
		public string rewardId;
		
		public CollectRewardController(PlayerServerCommunicator serverCommunicator, UserDataProvider userDataProvider)
		{
			this._serverCommunicator = serverCommunicator;
			this._userDataProvider = userDataProvider;
		}
		
		public override void onInitialize()
		{
		}
		
		public override void onDispose()
		{
		}
		
		public override void onStart()
		{
			// Both handlers are attached before claimReward is called, so a response raised during
			// that call is still received.
			this._serverCommunicator.onCollectRewardData.@add(new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
			this._serverCommunicator.onCollectRewarError.@add(new haxe.lang.Closure(this, "onResponseError", 757186792));
			this._serverCommunicator.claimReward(this._userDataProvider.userId, this.rewardId);
		}
		
		public override void onStop()
		{
			this._serverCommunicator.onCollectRewardData.@remove(new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
			this._serverCommunicator.onCollectRewarError.@remove(new haxe.lang.Closure(this, "onResponseError", 757186792));
		}
		
		public virtual void onResponseSuccess(ClaimRewardResultDTO result)
		{
			this.complete(result);
		}
		
		public virtual void onResponseError(object error)
		{
			// The error object is dropped, and callers only see a null result.
			this.complete(((ClaimRewardResultDTO) (default(ClaimRewardResultDTO)) ));
		}
	}
}
