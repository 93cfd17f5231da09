/*
 * Shows the demotion result: the ended league's logo, its name and the player's final position,
 * then the new league's name, followed by an animation driven by taps. The base constructor builds
 * the previous-league logo, this constructor attaches it under leagueEnded, and setupSounds routes
 * the events of the resultsDemoted node to the base sound handler. updateView fills the texts from
 * the _data set by setupData. createAnimationSequence sends state-machine events to resultsDemoted
 * and waits for btnContinue between them. The handler class below resumes a wait on a tap and then
 * detaches itself.
 */
namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Popup for a player who drops to a lower league. Its logic matches the staying popup; the
	/// scene and the root node id differ, and it steps through start and text before finishing.
	/// </summary>
	public class LeagueEndDemotedPopup : global::lorvinor.presenters.popup.leagueend.LeagueEndPopup
	{
		/// <summary>
		/// Puts the demoted scene path into __meta__, once, before the first instance is built or
		/// the field is read.
		/// </summary>
		static LeagueEndDemotedPopup()
		{
			global::Array<object> rc = new global::Array<object>(new object[]{"Popups/LeagueResults/sceneLeagueResultsDemoted@.object"});
			object __temp_rc9 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{rc}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.leagueend.LeagueEndDemotedPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_rc9}, new int[]{}, new double[]{});
		}
		
		
		/// <summary>
		/// The new keyword hides the inherited __meta__, so this scene path is seen only when the
		/// field is read through LeagueEndDemotedPopup.
		/// </summary>
		public static new object __meta__;
		
		/// <summary>
		/// This state-machine node receives "start", "show_text" and "finish", and every other node
		/// below is found inside it.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _resultsDemoted;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnContinue;
		
		public global::Evtero.Scene.V3.RenderStatesNode _leagueEnded;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameEnded;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtPosition;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameNew;
		
		/// <summary>
		/// _leagueEnded is read here, so initializeComponents must already have set it. The logo is
		/// only attached here, not created.
		/// </summary>
		public LeagueEndDemotedPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject, contentManager, uiFactory, soundController, analyticsTracker)
		{
			this._leagueEnded.AddChild(this._prevLeagueIcon);
			this.setupSounds(this._resultsDemoted);
		}
		
		
		public override void updateView()
		{
			this._prevLeagueIcon.setLogoForLeagueId(this._data.prevLeagueId);
			// The position passes through getPositionText, so "22" shows as "22nd".
			this._txtPosition.EditedLine.Text = this.getPositionText(this._data.prevLeaguePosition);
			// ToUpperInvariant gives the same capitals whatever the current culture is.
			this._txtLeagueNameEnded.EditedLine.Text = this._data.prevLeagueName.ToUpperInvariant();
			this._txtLeagueNameNew.EditedLine.Text = this._data.leagueName.ToUpperInvariant();
		}
		
		
		/// <summary>
		/// Two Continue taps step through start and text; then the music fades, "finish" plays and
		/// the popup closes with a true result.
		/// </summary>
		public override global::Evtero.Actions.Sequence createAnimationSequence()
		{
			global::Array<object> tmp = new global::Array<object>();
			tmp.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsDemoted, "start"));
			tmp.push(new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{new global::lorvinor.presenters.popup.leagueend.LeagueEndDemotedPopup_createAnimationSequence_65__Fun(this._btnContinue)}, new int[]{}, new double[]{})));
			tmp.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsDemoted, "show_text"));
			tmp.push(new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{new global::lorvinor.presenters.popup.leagueend.LeagueEndDemotedPopup_createAnimationSequence_67__Fun(this._btnContinue)}, new int[]{}, new double[]{})));
			tmp.push(base.fadeMusicAction());
			tmp.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsDemoted, "finish"));
			tmp.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndDemotedPopup_createAnimationSequence_70__Fun(this).Delegate), true));
			// The pushed steps are copied one by one into a typed array for Sequence. An element
			// that is not an AbstractAction would throw InvalidCastException at the cast.
			global::Evtero.Actions.AbstractAction[] actions = new global::Evtero.Actions.AbstractAction[tmp.length];
			for (int i = 0; i < tmp.length; i++)
			{
				actions[i] = ((global::Evtero.Actions.AbstractAction) (tmp[i]) );
			}
			
			return new global::Evtero.Actions.Sequence(actions);
		}
		
		
		public override void initializeComponents()
		{
			// resultsDemoted is found first, because the remaining lookups search inside it.
			this._resultsDemoted = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("resultsDemoted");
			this._btnContinue = this._resultsDemoted.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue");
			this._leagueEnded = this._resultsDemoted.FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueEnded");
			this._txtLeagueNameEnded = this._resultsDemoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameEnded");
			this._txtPosition = this._resultsDemoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPosition");
			this._txtLeagueNameNew = this._resultsDemoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameNew");
			base.initializeComponents();
		}
		
		
	}
	
	
	/// <summary>
	/// One-shot handler for the first tap: resumes the wait and detaches itself.
	/// </summary>
	public class LeagueEndDemotedPopup_createAnimationSequence_65__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndDemotedPopup_createAnimationSequence_65__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		/// <summary>
		/// Runs Delegate and returns null, since there is no result.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// The listener runs first, and then action[0] is taken off this1.Clicked, so later taps no
		/// longer reach the listener. action is a one-slot array that is read at call time, so slot
		/// 0 can be filled after this object is built.
		/// </summary>
		public void Delegate()
		{
			this.listener.__hx_invoke0_o();
			this.this1.Clicked -= this.action[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
	}
}
