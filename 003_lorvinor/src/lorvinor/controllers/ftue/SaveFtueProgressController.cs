namespace lorvinor.controllers.ftue {
	/// <summary>
	/// Saves the player's tutorial step on the server (with the bet the player chose, where the
	/// step has one), so the tutorial goes on from there at the next start.
	/// </summary>
	public class SaveFtueProgressController : global::haxe.lang.HxObject {
		public SaveFtueProgressController(global::lorvinor.servercommunication.PlayerServerCommunicator serverCommunicator) {
			this._serverCommunicator = serverCommunicator;
		}
		
		
		public global::lorvinor.servercommunication.PlayerServerCommunicator _serverCommunicator;
		
		public virtual void saveFtueProgress(double userId, double progress) {
			this._serverCommunicator.postSaveFtueProgress(userId, progress);
		}
		
		
		public virtual void saveFtueProgressWithBet(double userId, double progress, double bet) {
			this._serverCommunicator.postSaveFtueProgressWithBet(userId, progress, bet);
		}
		
		
	}
}
