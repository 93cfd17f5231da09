namespace lorvinor.serverpopup {
	/// <summary>
	/// The room a league result unlocked (-1: the first room) and the league that unlocks it.
	/// </summary>
	public class RoomUnlockInfo {
		public RoomUnlockInfo(double roomId, string leagueNameToUnlock) {
			this.roomId = roomId;
			this.leagueNameToUnlock = leagueNameToUnlock;
		}
		
		
		public double roomId;
		
		public string leagueNameToUnlock;
		
	}
}
