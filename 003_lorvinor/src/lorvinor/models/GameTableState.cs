namespace lorvinor.models {
	/// <summary>
	/// The table's state as the last round info gave it: game, round and status, the user's seat
	/// (-1 while watching) and how far it moved with the last update, pot, buy-in limits, chat
	/// groups and the version and time-out the next round request sends.
	/// </summary>
	public class GameTableState {
		public GameTableState() {
			unchecked {
				this.userSeat = -1;
			}
		}
		
		
		public double gameId;
		
		public double roundId;
		
		public int roundStatus;
		
		public bool isCurrentRound;
		
		public string version;
		
		public int getPokerRoundRequestTimeOut;
		
		public int userSeat;
		
		public int userSeatDiff;
		
		public double potAmount;
		
		public double minBuyIn;
		
		public double maxBuyIn;
		
		public double defaultBuyIn;
		
		public double bigBlind;
		
		public global::Array<int> chatTextGroups;
		
		/// <summary>
		/// userSeatDiff is the new seat minus the one before, so that positions kept from the
		/// last round can be turned to the new seat.
		/// </summary>
		public virtual void update(global::lorvinor.data.dto.PokerRoundInfoDTO pokerRoundInfo) {
			unchecked {
				this.gameId = pokerRoundInfo.GameId;
				this.roundId = pokerRoundInfo.Id;
				this.roundStatus = pokerRoundInfo.RoundStatus;
				this.isCurrentRound = pokerRoundInfo.IsCurrentRound;
				this.version = pokerRoundInfo.Version;
				this.getPokerRoundRequestTimeOut = pokerRoundInfo.GetPokerRoundRequestTimeout;
				this.userSeatDiff = ( pokerRoundInfo.PreferredSeat - this.userSeat );
				this.userSeat = pokerRoundInfo.PreferredSeat;
				this.potAmount = pokerRoundInfo.Pot;
				this.minBuyIn = pokerRoundInfo.MinimumBuyIn;
				this.maxBuyIn = pokerRoundInfo.MaxBuyIn;
				this.defaultBuyIn = pokerRoundInfo.DefaultBuyIn;
				this.bigBlind = pokerRoundInfo.BigBlind;
				this.chatTextGroups = pokerRoundInfo.ChatTextGroups;
			}
		}
		
		
	}
}
