/*
 * Drives the tutorial league list that shows the user against one bot. The bot data and starting
 * values are read from ftueData, so set_ftueData must run before onStart, createYou, createBot or
 * showFinalLeague. onInitialize builds the list view. onStart adds the view to the canvas and,
 * unless progress is exactly 50, places the user in the center with the bot above. showFinalLeague
 * instead rebuilds both entries with the user on top. Clicks on any entry are re-emitted as
 * targetListPlayerSelected.
 */
using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	public class FtueFixedTargetListController : global::sm.shared.UIControllerBase {
		
		/// <summary>
		/// List sounds are initialized here and released only by disposeSounds; the image cache
		/// made here is shared by every entry view.
		/// </summary>
		public   FtueFixedTargetListController(global::sm.shared.UIFactory uiFactory, global::lorvinor.data.providers.UserDataProvider userDataProvider, global::lorvinor.data.providers.SessionDataProvider sessionDataProvider, global::sydenor.common.network.WebImageLoader webImageLoader, global::lorvinor.sound.SoundController soundController, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(uiFactory, null) {
			{
				this._userDataProvider = userDataProvider;
				this._soundController = soundController;
				this._soundController.initializeTargetListSounds();
				this.targetListPlayerSelected = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
				this._listCache = ((global::sydenor.common.ui.controls.IWebImageCache) (new global::sydenor.common.ui.controls.WebImageCache(default(global::haxe.lang.Null<int>))) );
			}
		}
		
		
		/// <summary>
		/// Moves the user to position and status 1 with the given points and the bot to 2, the
		/// reverse of the places set by createYou and createBot, and returns the view's animation.
		/// It relies on _userModel and _opponentModel already being set by onStart or
		/// showFinalLeague.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction upToTheFirstAnimation(double points) {
			this._userModel.position = 1;
			this._userModel.status = 1;
			this._userModel.winningPoints = points;
			this._userModel.isYou = true;
			this._opponentModel.position = 2;
			this._opponentModel.status = 2;
			this._opponentModel.isYou = false;
			return this._targetListView.ftueUpToTheFirstAnimation(this._opponentModel, this._userModel);
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction hideLeague() {
			return this._targetListView.hideLeague();
		}
		
		
		public override void onInitialize() {
			{
				this._targetListView = ((global::lorvinor.presenters.ftue.FtueFixedTargetListView) (this._uiFactory.createAndInitialize<global::lorvinor.presenters.ftue.FtueFixedTargetListView>(typeof(global::lorvinor.presenters.ftue.FtueFixedTargetListView))) );
				// The action player runs on the view's frame pulse, so it can only be built after
				// the view exists.
				this._actionPlayer = new global::lorvinor.utils.ActionPlayer(this._targetListView.FramePulse);
				this._actionPlayer.withLogs = true;
				this._actionPlayer.name = "FtueFixedTargetList";
			}
		}
		
		
		/// <summary>
		/// The cache is disposed at most once: it is nulled afterwards, so a repeated call skips
		/// it.
		/// </summary>
		public override void onDispose() {
			this._targetListView.Dispose();
			if (( this._listCache != null )) {
				this._listCache.dispose();
				this._listCache = default(global::sydenor.common.ui.controls.IWebImageCache);
			}
			
		}
		
		
		public override void onStart() {
			this._canvas.AddChild(this._targetListView);
			{
				// With progress exactly 50.0 no models or entries are created here, and the list
				// stays empty until showFinalLeague fills it.
				if (( this.ftueData.progress != 50.0 )) {
					this._userModel = this.createYou();
					this._opponentModel = this.createBot();
					this._userView = this.createNewPlayerItemAndListen(this._userModel);
					this._targetListView.addCenterUser(this._userView);
					this._targetListView.addAboveUser(this.createNewPlayerItemAndListen(this._opponentModel));
				}
				
			}
		}
		
		
		public virtual void showFinalLeague(double totalPoints) {
			// Example: with totalPoints 120 the user is built at position and status 1 with 120
			// points, and the bot at 2 with fixedGameOBotPts; both entries use -1 as their id.
			this._userModel = new global::lorvinor.models.CompetitorModel(-1.0, 1, 1, totalPoints, this._userDataProvider.get_userData().ImageUrl, new global::haxe.lang.Null<bool>(true, true));
			this._opponentModel = new global::lorvinor.models.CompetitorModel(-1.0, 2, 2, this.ftueData.fixedGameOBotPts, this.ftueData.introLeagueBotUrl, new global::haxe.lang.Null<bool>(false, true));
			this._userView = this.createNewPlayerItemAndListen(this._userModel);
			// The bot's entry is centered and the user's goes above it, yet _userView still holds
			// the user's entry, so showWinningPoints and leaguePointsWorldPosition keep targeting
			// the user.
			this._targetListView.addCenterUser(this.createNewPlayerItemAndListen(this._opponentModel));
			this._targetListView.addAboveUser(this._userView);
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction showWinningPoints(double points) {
			return this._userView.winningPointsAnimation(points);
		}
		
		
		/// <summary>
		/// The sound node is removed from the list view in dispose mode before
		/// disposeTargetListSounds is called on the sound controller.
		/// </summary>
		public virtual void disposeSounds() {
			global::Evtero.Scene.V3.AbstractNode targetListSounds = this._soundController.getTargetListSounds();
			this._targetListView.RemoveChild(targetListSounds, global::Evtero.Components.ComponentRemoveMode.Dispose);
			this._soundController.disposeTargetListSounds();
		}
		
		
		public override void onStop() {
			this._canvas.RemoveChild(this._targetListView, global::Evtero.Components.ComponentRemoveMode.Dispose);
		}
		
		
		/// <summary>
		/// The user starts at position and status 2 with fixedGameUserStartPts, below the bot that
		/// createBot places at 1.
		/// </summary>
		public virtual global::lorvinor.models.CompetitorModel createYou() {
			return new global::lorvinor.models.CompetitorModel(this._userDataProvider.userId, 2, 2, this.ftueData.fixedGameUserStartPts, this._userDataProvider.get_userData().ImageUrl, new global::haxe.lang.Null<bool>(true, true));
		}
		
		
		public virtual global::lorvinor.models.CompetitorModel createBot() {
			return new global::lorvinor.models.CompetitorModel(this.ftueData.fixedLeagueBotId, 1, 1, this.ftueData.fixedGameOBotPts, this.ftueData.introLeagueBotUrl, new global::haxe.lang.Null<bool>(false, true));
		}
		
		
		public virtual global::lorvinor.presenters.TargetListCompetitorView createNewPlayerItemAndListen(global::lorvinor.models.CompetitorModel player) {
			global::lorvinor.presenters.TargetListCompetitorView view = this._uiFactory.createAndInitialize<global::lorvinor.presenters.TargetListCompetitorView>(typeof(global::lorvinor.presenters.TargetListCompetitorView));
			view.setupWebImage(this._listCache);
			view.setData(player);
			// Every entry gets this same Id, whether it shows the user or the bot.
			view.Id = "user";
			global::momo.signals.SignalBase1<double> this1 = view.clicked;
			// The closure binds onPlayerSelected by name, so a click re-emits the entry's id on
			// targetListPlayerSelected.
			global::haxe.lang.Function listener = new global::haxe.lang.Closure(this, "onPlayerSelected", 1342810203);
			// The first listener is stored alone in _singleSlot. If one is already there, it is
			// moved into a new _slots array and the new listener is then pushed, as happens
			// whenever _slots exists.
			if (( this1._slots == null )) {
				if (( this1._singleSlot == null )) {
					this1._singleSlot = new global::momo.signals.SignalSlot<object>(listener, false);
				}
				else {
					this1._slots = new global::Array<object>(new object[]{this1._singleSlot});
					this1._singleSlot = default(global::momo.signals.SignalSlot<object>);
				}
				
			}
			
			if (( this1._slots != null )) {
				this1._slots.push(new global::momo.signals.SignalSlot<object>(listener, false));
			}
			
			return view;
		}
		
		
		public virtual void onPlayerSelected(double playerId) {
			this.targetListPlayerSelected.emit(playerId);
		}
		
		
		public virtual global::Evtero.Vector2D leaguePointsWorldPosition() {
			return this._userView.get_leaguePointsWorldPosition();
		}
		
		
		public virtual global::lorvinor.serverpopup.FtueData set_ftueData(global::lorvinor.serverpopup.FtueData value) {
			return this.ftueData = value;
		}
		
		
		public global::momo.signals.SignalBase1<double> targetListPlayerSelected;
		
		public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
		
		public global::lorvinor.presenters.ftue.FtueFixedTargetListView _targetListView;
		
		public global::lorvinor.utils.ActionPlayer _actionPlayer;
		
		public global::lorvinor.presenters.TargetListCompetitorView _userView;
		
		public global::lorvinor.models.CompetitorModel _userModel;
		
		public global::lorvinor.models.CompetitorModel _opponentModel;
		
		public global::lorvinor.sound.SoundController _soundController;
		
		public global::sydenor.common.ui.controls.IWebImageCache _listCache;
		
		public global::lorvinor.serverpopup.FtueData ftueData;
		
	}
}
