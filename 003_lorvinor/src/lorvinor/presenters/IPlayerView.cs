/*
 * Describes a player's seat view driven by code in the presenters namespace. Plain setters fill in
 * seat, name, id, image, chips, bet, cards, chat text and action labels, clearViews empties them,
 * and dispose ends the view's life. The view state is read and replaced through a getter and
 * setter pair.
 */
namespace lorvinor.presenters {
	public interface IPlayerView {
		
		global::lorvinor.models.CyteDexerModel get_playerModel();
		
		global::lorvinor.presenters.PlayerViewState get_playerState();
		
		global::lorvinor.presenters.PlayerViewState set_playerState(global::lorvinor.presenters.PlayerViewState value);
		
		void setPlayerInfo(int seatId, string name, double id);
		
		void setPlayerImage(string imageUrl, string userFbId);
		
		void clearViews();
		
		void forceUpdateTotalChips(double totalChipsAmount);
		
		void forceUpdateInfo(double totalChips, double bet, global::Array<int> cards);
		
		void showActionLabel(int action);
		
		void showChatMessage(string message);
		
		void startTurnProgress(int totalTime);
		
		void stopTurnProgress();
		
		void showDeallerButton(bool show);
		
		/// <summary>
		/// The methods from here to resetStateAnimation return Evtero AbstractAction objects rather
		/// than nothing, so the caller receives each animation as a value it can run, combine or
		/// sequence with others, such as dealing before revealing cards.
		/// </summary>
		global::Evtero.Actions.AbstractAction flipAnimation();
		
		global::Evtero.Actions.AbstractAction receiveCardsAnimation(global::Evtero.Scene.V3.ContainerNode dealer, int cardIndex);
		
		global::Evtero.Actions.AbstractAction handoffChipsAnimation(global::Evtero.Scene.V3.AbstractNode winningPot);
		
		global::Evtero.Actions.AbstractAction simpleWinAnimation(double winAmount, bool totalBalanceIncreased);
		
		global::Evtero.Actions.AbstractAction winAnimation(double winAmount, bool totalBalanceIncreased);
		
		global::Evtero.Actions.AbstractAction revealCardsAction(global::Array<int> cards);
		
		global::Evtero.Actions.AbstractAction showCardsAnimation(global::Array<int> cards);
		
		global::Evtero.Actions.AbstractAction foldCardsAnimation(global::Evtero.Scene.V3.AbstractNode dealer);
		
		global::Evtero.Actions.AbstractAction changeBetAction(double totalBet);
		
		global::Evtero.Actions.AbstractAction checkAction();
		
		global::Evtero.Actions.AbstractAction resetStateAnimation();
		
		void disableInviteButton(bool disabled);
		
		void dispose();
		
	}
}
