/*
 * Fetches the tutorial target list for the current user at a chosen version, and completes with
 * the DTO. onStart hooks both response handlers before sending the request, and onStop unhooks
 * them. A success completes with the server's list, and an error completes with null.
 */
using haxe.lang;
using sydenor.common.controllers.infra;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.servercommunication;

namespace lorvinor.controllers
{
	/// <summary>
	/// Fetches the tutorial's target list once; an error completes with null.
	/// </summary>
	public class GetFtueTargetListController : ControllerWithResultBase1<TargetCompetitorsDTO>
	{
		public GameTableServerCommunicator _serverCommunicator;
		public UserDataProvider _userDataProvider;
		/// <summary>
		/// This stays 0 unless setVersion is called before onStart, because the value is read only
		/// when the request is sent.
		/// </summary>
		public double _version;
		
		public GetFtueTargetListController(GameTableServerCommunicator serverCommunicator, UserDataProvider userDataProvider)
		{
			this._version = ((double) (0) );
			this._serverCommunicator = serverCommunicator;
			this._userDataProvider = userDataProvider;
		}
		
		public override void onInitialize()
		{
		}
		
		public override void onDispose()
		{
		}
		
		public virtual void setVersion(double version)
		{
			this._version = version;
		}
		
		public override void onStart()
		{
			// The handlers are hooked before the request, so an answer raised while
			// getFtueTargetList is still running still reaches them.
			this._serverCommunicator.onGetFtueTargetListData.@add(new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
			this._serverCommunicator.onGetFtueTargetListError.@add(new haxe.lang.Closure(this, "onResponseError", 757186792));
			this._serverCommunicator.getFtueTargetList(this._userDataProvider.userId, this._version);
		}
		
		public override void onStop()
		{
			this._serverCommunicator.onGetFtueTargetListData.@remove(new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
			this._serverCommunicator.onGetFtueTargetListError.@remove(new haxe.lang.Closure(this, "onResponseError", 757186792));
		}
		
		public virtual void onResponseSuccess(TargetCompetitorsDTO targetList)
		{
			this.complete(targetList);
		}
		
		public virtual void onResponseError()
		{
			// A failed request is not passed on as an error, so callers must treat a null result
			// as the failure case.
			this.complete(((TargetCompetitorsDTO) (default(TargetCompetitorsDTO)) ));
		}
	}
}
