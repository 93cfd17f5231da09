namespace lorvinor.presenters.ftue
{
	/// <summary>
	/// The target list of the fixed tutorial game: two rows (the user and one bot) placed by the
	/// controller in the center and above slots, the move of the user to the first place, and the
	/// hiding of the league panel.
	/// </summary>
	public class FtueFixedTargetListView : global::lorvinor.presenters.TargetListView
	{
		public static new object __meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Games/League/LeagueFtue.object"})}, new int[]{}, new double[]{})) )}, new int[]{}, new double[]{});
		
		public FtueFixedTargetListView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.data.providers.ABTestProvider abTestProvider, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, uiFactory, abTestProvider, soundController)
		{
			this.panelLeague_LeagueFixedGameShow();
		}
		
		
		/// <summary>
		/// A row given for a slot replaces the one it held.
		/// </summary>
		public virtual void addCenterUser(global::lorvinor.presenters.TargetListCompetitorView view)
		{
			this.placeInSlot(this._userCenter, view);
		}
		
		
		public virtual void addAboveUser(global::lorvinor.presenters.TargetListCompetitorView view)
		{
			this.placeInSlot(this._userUp, view);
		}
		
		
		public virtual void placeInSlot(global::Evtero.Scene.V3.ContainerNode slot, global::lorvinor.presenters.TargetListCompetitorView view)
		{
			global::lorvinor.presenters.TargetListCompetitorView previous = slot.FindById<global::lorvinor.presenters.TargetListCompetitorView>("user");
			if (( ( previous != null ) && ( previous != view ) ))
			{
				slot.RemoveChild(previous, global::Evtero.Components.ComponentRemoveMode.Dispose);
			}
			
			if (( view.Parent != slot ))
			{
				slot.AddChild(view);
			}
			
		}
		
		
		/// <summary>
		/// The user passes the bot into the first place.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction ftueUpToTheFirstAnimation(global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.models.CompetitorModel userData)
		{
			return this.upToTheFirstAnimation(passedPlayerData, userData);
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction hideLeague()
		{
			return global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._panelLeague, "league_hide");
		}
		
		
		public virtual void panelLeague_LeagueFixedGameShow()
		{
			this._panelLeague.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("league_fixed_game_show"));
		}
		
		
	}
}
