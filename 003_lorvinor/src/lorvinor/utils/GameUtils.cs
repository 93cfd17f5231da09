using System;
using haxe.lang;

namespace lorvinor.utils
{
	/// <summary>
	/// Names and state tags for poker hands and actions. Live action ids: 1 check, 2 call, 3 raise,
	/// 4 fold, 5 all in, 9 bet. Delayed (pre-selected) ids: 1 check, 2 check/fold, 3 fold, 4 call,
	/// 5 call any.
	/// </summary>
	public class GameUtils : haxe.lang.HxObject
	{
		public GameUtils(haxe.lang.EmptyObject empty)
		{
		}
		
		public GameUtils()
		{
		}
		
		
		// Hand ids run from 1 (high card) to 10 (royal flush); 0 is no hand and gives an empty name.
		public static string[] HAND_NAMES = new string[]{ "", "High Card", "Pair", "Two Pair", "Three of a Kind", "Straight", "Flush", "Full House", "Four of a Kind", "Straight Flush", "Royal Flush" };
		
		public static    string handNameFromId(int handId)
		{
			if (( ( handId < 0 ) || ( handId >= lorvinor.utils.GameUtils.HAND_NAMES.Length ) )) {
				return "";
			}
			
			return lorvinor.utils.GameUtils.HAND_NAMES[handId];
		}
		
		
		/// <summary>
		/// The tens of the score give the hand id, so a score of 22 names hand 2 (a pair) and 0 names no hand.
		/// </summary>
		public static    string handNameFromScore(double score)
		{
			return lorvinor.utils.GameUtils.handNameFromId(((int) (global::System.Math.Floor(( score / 10.0 ))) ));
		}
		
		
		public static    string parseLiveAction(int actionId)
		{
			switch (actionId)
			{
				case 1: return "Check";
				case 2: return "Call";
				case 3: return "Raise";
				case 4: return "Fold";
				case 5: return "All In";
				case 9: return "Bet";
				default: return "";
			}
		}
		
		
		public static    string parseDelayedAction(int actionId)
		{
			switch (actionId)
			{
				case 1: return "Check";
				case 2: return "Check/Fold";
				case 3: return "Fold";
				case 4: return "Call";
				case 5: return "Call Any";
				default: return "";
			}
		}
		
		
		/// <summary>
		/// Tag sent to a player's action label state machine; id 0 (no action) gives "empty".
		/// </summary>
		public static    string actionTagForId(int actionId)
		{
			switch (actionId)
			{
				case 1: return "check";
				case 2: return "call";
				case 3: return "raise";
				case 4: return "fold";
				case 5: return "allin";
				case 9: return "bet";
				default: return "empty";
			}
		}
		
		
		public static    string buttonTagForId(int actionId)
		{
			return lorvinor.utils.GameUtils.actionTagForId(actionId);
		}
		
		
		public static    string checkboxTagForId(int actionId)
		{
			switch (actionId)
			{
				case 1: return "check";
				case 2: return "checkfold";
				case 3: return "fold";
				case 4: return "call";
				case 5: return "callany";
				default: return "empty";
			}
		}
		
		
		/// <summary>
		/// A player without cards (or whose cards are hidden) gets an empty list.
		/// </summary>
		public static    global::Array<int> cardsFromPlayerInfo(global::lorvinor.data.dto.PlayerInTableDTO playerInfo)
		{
			if (( ( ! (playerInfo.HasCards) ) || ( playerInfo.Cards == null ) )) {
				return new global::Array<int>();
			}
			
			return playerInfo.Cards;
		}
		
		
	}
}
