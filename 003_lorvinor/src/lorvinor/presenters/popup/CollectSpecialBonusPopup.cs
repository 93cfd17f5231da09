/*
 * Shows the outcome of a special bonus collection and closes with no result when the collect
 * button is pressed. The constructor makes a league logo view with the UI factory and places it
 * under the logo node. It also prepares the popup's own sound node and puts an event filter on the
 * collectSpecialBonus node, which sends named animation events to onParamEventOccured. setup and
 * setUserData fill the texts and choose the logo. Dispose removes the handlers, releases the
 * sounds and removes the logo view, all inside an IsDisposed guard.
 */
namespace lorvinor.presenters.popup {
	/// <summary>
	/// The collected special bonus: the hourly bonus, the league multiplier and division logo, the
	/// special bonus they make and the balance it lands in; the collect button closes it. The
	/// scene's animation events play the collect sounds.
	/// </summary>
	public class CollectSpecialBonusPopup : global::lorvinor.presenters.popup.BasePopup<global::Unit> {
		/// <summary>
		/// Stores the scene file path inside the static __meta__ object, nested in two dynamic
		/// objects.
		/// </summary>
		static CollectSpecialBonusPopup() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/SpecialBonus/sceneCollectSpecialBonus@.object"})}, new int[0], new double[0]);
			global::lorvinor.presenters.popup.CollectSpecialBonusPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		/// <summary>
		/// The body uses _logo, _collectSpecialBonus and _btnCollect, so initializeComponents must
		/// have set them before it runs.
		/// </summary>
		public CollectSpecialBonusPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController, global::sm.shared.UIFactory uiFactory) : base(rootSceneObject, contentManager, soundController) {
			// This popup owns the logo view: Dispose removes it from _logo with
			// ComponentRemoveMode.Dispose.
			this._logoView = uiFactory.createAndInitialize<global::lorvinor.presenters.leaguelogos.LeagueLogosSpecialBonusView>(typeof(global::lorvinor.presenters.leaguelogos.LeagueLogosSpecialBonusView));
			this._logo.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._logoView) ));
			// The sounds are initialized before the getter fetches them, and
			// disposeCollectSpecialBonusPopupSounds in Dispose is the matching release.
			this._soundController.initializeCollectSpecialBonusPopupSounds();
			this._sounds = this._soundController.getCollectSpecialBonusPopupSounds();
			((global::Evtero.Scene.V3.ContainerNode) (this) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._sounds) ));
			this._eventFilter = new global::momo.system.ParamEventFilter();
			// The subscription names onParamEventOccured by a string; Dispose removes a closure
			// built with the same arguments.
			this._eventFilter.onParamEvent.add(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
			this._collectSpecialBonus.EventFilters.Add(this._eventFilter);
			this._btnCollect.Clicked += new global::System.Action(this.onCollectClicked);
		}
		
		
		public static object __meta__;
		
		public global::lorvinor.presenters.leaguelogos.LeagueLogosSpecialBonusView _logoView;
		
		public global::lorvinor.sound.CollectSpecialBonusPopupSounds _sounds;
		
		public global::momo.system.ParamEventFilter _eventFilter;
		
		public global::Evtero.Scene.V3.ControlNode _collectSpecialBonus;
		
		public global::Evtero.Scene.V3.ContainerNode _logo;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtHourlyBonus;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtMultiplier;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtSpecialBonus;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtTotalChips;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLevel;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnCollect;
		
		/// <summary>
		/// The three amounts go through amountToString with no second argument. The multiplier is
		/// shown as "x" followed by its Std.string text, so 1.5 gives "x1.5". divisionNumber
		/// chooses the logo through setLogoForLeagueId. Every value is shown exactly as passed;
		/// nothing here checks that the special bonus matches the hourly bonus times the
		/// multiplier.
		/// </summary>
		public virtual void setup(double hourlyBonusAmount, double hourlyBonusMultiplier, double specialBonusAmount, double totalChips, int divisionNumber) {
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtHourlyBonus) ).EditedLine.Text = global::lorvinor.utils.TextUtils.amountToString(hourlyBonusAmount, default(global::haxe.lang.Null<bool>));
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtMultiplier) ).EditedLine.Text = global::haxe.lang.Runtime.concat("x", global::Std.@string(hourlyBonusMultiplier));
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtSpecialBonus) ).EditedLine.Text = global::lorvinor.utils.TextUtils.amountToString(specialBonusAmount, default(global::haxe.lang.Null<bool>));
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtTotalChips) ).EditedLine.Text = global::lorvinor.utils.TextUtils.amountToString(totalChips, default(global::haxe.lang.Null<bool>));
			this._logoView.setLogoForLeagueId(divisionNumber);
		}
		
		
		/// <summary>
		/// The level text is set apart from setup and copies userInfo.Level as it is.
		/// </summary>
		public virtual void setUserData(global::lorvinor.data.providers.UserInfo userInfo) {
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtLevel) ).EditedLine.Text = userInfo.Level;
		}
		
		
		/// <summary>
		/// Closes with Unit.NOTHING; BasePopup.doClose plays the hide sound first.
		/// </summary>
		public virtual void onCollectClicked() {
			this.doClose(global::Unit.NOTHING);
		}
		
		
		/// <summary>
		/// Seven exact, case-sensitive names each play one sound; any other name plays nothing.
		/// </summary>
		public virtual void onParamEventOccured(string eventName) {
			if (string.Equals(eventName, "bigChipRises")) {
				this._sounds.playChipRisesSound();
			}
			else if (string.Equals(eventName, "specialBonusAmountEmergesFromBigChip")) {
				this._sounds.playAmountEmergesSound();
			}
			else if (string.Equals(eventName, "leagueMultiplierAppears")) {
				this._sounds.playMultiplierAppearSound();
			}
			else if (string.Equals(eventName, "leagueMultiplierBumpsIntoSpecialBonusAmount")) {
				this._sounds.playMultiplierBumpSound();
			}
			else if (string.Equals(eventName, "specialBonusAmountBurnsIntoChips")) {
				this._sounds.playAmountBurnSound();
			}
			else if (string.Equals(eventName, "specialBonusAddedToPlayerBalance")) {
				this._sounds.playAmountAddedSound();
			}
			else if (string.Equals(eventName, "specialBonusTxtGlow")) {
				this._sounds.playSpecialBonusTxtGlow();
			}
			
		}
		
		
		public override void initializeComponents() {
			// The later lookups are scoped to collectSpecialBonus, so it is found first;
			// base.initializeComponents runs after every field is set.
			this._collectSpecialBonus = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("collectSpecialBonus");
			this._logo = ((global::Evtero.Scene.V3.AbstractNode) (this._collectSpecialBonus) ).FindById<global::Evtero.Scene.V3.ContainerNode>("logo");
			this._txtHourlyBonus = ((global::Evtero.Scene.V3.AbstractNode) (this._collectSpecialBonus) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtHourlyBonus");
			this._txtMultiplier = ((global::Evtero.Scene.V3.AbstractNode) (this._collectSpecialBonus) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtMultiplier");
			this._txtSpecialBonus = ((global::Evtero.Scene.V3.AbstractNode) (this._collectSpecialBonus) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtSpecialBonus");
			this._txtTotalChips = ((global::Evtero.Scene.V3.AbstractNode) (this._collectSpecialBonus) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtTotalChips");
			this._txtLevel = ((global::Evtero.Scene.V3.AbstractNode) (this._collectSpecialBonus) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLevel");
			this._btnCollect = ((global::Evtero.Scene.V3.AbstractNode) (this._collectSpecialBonus) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnCollect");
			base.initializeComponents();
		}
		
		
		protected override void Dispose(bool disposing) {
			// The guard stops a repeated Dispose from removing the handlers, releasing the sounds
			// or removing the logo a second time; base.Dispose still runs each time.
			if (!( this.IsDisposed )) {
				this._btnCollect.Clicked -= new global::System.Action(this.onCollectClicked);
				this._eventFilter.onParamEvent.remove(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
				this._soundController.disposeCollectSpecialBonusPopupSounds();
				// The logo view is removed with ComponentRemoveMode.Dispose, not just taken off
				// _logo.
				this._logo.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._logoView) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			}
			
			base.Dispose(disposing);
		}
		
		
	}
}
