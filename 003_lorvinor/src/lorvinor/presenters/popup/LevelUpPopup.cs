/*
 * Shows a level-up with its reward and closes with a LevelUpPopupResult. setData parses the
 * message and keeps the table's buy-in and image for the play button. The close button returns
 * CLOSED with no table; the play button returns TABLE_SELECTED with the stored values. Show and
 * hide sounds come from the popup's own sound node in place of the generic appear sound, and named
 * animation events from the levelUp node play further sounds.
 */
namespace lorvinor.presenters.popup {
	/// <summary>
	/// The level the player reached, as the server popup's message gives it (&lt;level&gt;,
	/// &lt;reward&gt;, and the table the level opens: &lt;minBuyIn&gt;, &lt;image&gt;). The play
	/// button picks that table, the close button leaves it; the scene's animation events play the
	/// level-up sounds.
	/// </summary>
	public class LevelUpPopup : global::lorvinor.presenters.popup.BasePopup<global::lorvinor.presenters.popup.LevelUpPopupResult> {
		/// <summary>
		/// Stores the scene file path inside the static __meta__ object, nested in two dynamic
		/// objects.
		/// </summary>
		static LevelUpPopup() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/LevelUp/sceneLevelUp@.object"})}, new int[0], new double[0]);
			global::lorvinor.presenters.popup.LevelUpPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		/// <summary>
		/// _levelUp, _closeBtn and _btnPlay are read here, so initializeComponents must have set
		/// them before this body runs.
		/// </summary>
		public LevelUpPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			// The sounds are initialized before the getter fetches them, and
			// disposeLevelUpPopupSounds in Dispose is the matching release.
			this._soundController.initializeLevelUpPopupSounds();
			this._sounds = this._soundController.getLevelUpPopupSounds();
			((global::Evtero.Scene.V3.ContainerNode) (this) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._sounds) ));
			this._eventFilter = new global::momo.system.ParamEventFilter();
			// The subscription names onParamEventOccured by a string, and Dispose removes a
			// closure built with the same arguments.
			this._eventFilter.onParamEvent.add(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
			this._levelUp.EventFilters.Add(this._eventFilter);
			this._closeBtn.Clicked += new global::System.Action(this.onCloseClicked);
			this._btnPlay.Clicked += new global::System.Action(this.onPlayClicked);
		}
		
		
		public static object __meta__;
		
		public global::lorvinor.sound.LevelUpPopupSounds _sounds;
		
		public global::momo.system.ParamEventFilter _eventFilter;
		
		/// <summary>
		/// Has a value only after setData read a non-empty minBuyIn, and hasValue decides whether
		/// the play button is visible.
		/// </summary>
		public global::haxe.lang.Null<double> _tableMinBuyIn;
		
		/// <summary>
		/// Carried with the buy-in in the TABLE_SELECTED result.
		/// </summary>
		public string _tableImage;
		
		public global::Evtero.Scene.V3.ControlNode _levelUp;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLevel;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtReward;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnPlay;
		
		/// <summary>
		/// Without a &lt;minBuyIn&gt; the level opens no table and the play button stays hidden.
		/// </summary>
		public virtual void setData(global::lorvinor.data.dto.ServerPopupDTO data) {
			// The level text is copied raw. The reward defaults to "0" and is parsed with
			// Std.parseFloat before formatting.
			string message = data.message;
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtLevel) ).EditedLine.Text = global::lorvinor.utils.TextUtils.getParamValue(message, "level", null);
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtReward) ).EditedLine.Text = global::lorvinor.utils.TextUtils.amountToString(global::Std.parseFloat(global::lorvinor.utils.TextUtils.getParamValue(message, "reward", "0")), default(global::haxe.lang.Null<bool>));
			// An empty string leaves _tableMinBuyIn with no value; otherwise it is parsed, so
			// "500" becomes 500.
			string minBuyIn = global::lorvinor.utils.TextUtils.getParamValue(message, "minBuyIn", null);
			this._tableMinBuyIn = ( (minBuyIn.Length == 0) ? default(global::haxe.lang.Null<double>) : new global::haxe.lang.Null<double>(global::Std.parseFloat(minBuyIn), true) );
			this._tableImage = global::lorvinor.utils.TextUtils.getParamValue(message, "image", null);
			((global::Evtero.Components.GameComponent) (this._btnPlay) ).Visible = this._tableMinBuyIn.hasValue;
		}
		
		
		/// <summary>
		/// The CLOSED result carries no buy-in and a null image.
		/// </summary>
		public virtual void onCloseClicked() {
			this.doClose(new global::lorvinor.presenters.popup.LevelUpPopupResult(global::lorvinor.presenters.popup.LevelUpPopupResultType.CLOSED, default(global::haxe.lang.Null<double>), null));
		}
		
		
		/// <summary>
		/// Sends whatever the last setData stored; before any setData call that is no buy-in and a
		/// null image.
		/// </summary>
		public virtual void onPlayClicked() {
			this.doClose(new global::lorvinor.presenters.popup.LevelUpPopupResult(global::lorvinor.presenters.popup.LevelUpPopupResultType.TABLE_SELECTED, this._tableMinBuyIn, this._tableImage));
		}
		
		
		/// <summary>
		/// Names are matched exactly; any other event name plays nothing.
		/// </summary>
		public virtual void onParamEventOccured(string eventName) {
			if (string.Equals(eventName, "levelUpLoadingBonus")) {
				this._sounds.playLoadingBonusSound();
			}
			else if (string.Equals(eventName, "convertPrizeToChips")) {
				this._sounds.playPrizeToChipsSound();
			}
			else if (string.Equals(eventName, "levelUpReloadingPopupText")) {
				this._sounds.playReloadingTextSound();
			}
			else if (string.Equals(eventName, "chipsAddedToPlayerBalance")) {
				this._sounds.playPrizeAddedSound();
			}
			
		}
		
		
		/// <summary>
		/// Replaces the generic POPUP appear sound; BasePopup.onShow calls this after setting the
		/// draw order.
		/// </summary>
		public override void playShowSound() {
			this._sounds.playShowPopupSound();
		}
		
		
		/// <summary>
		/// BasePopup.doClose calls this before the base close, so both buttons play this popup's
		/// hide sound.
		/// </summary>
		public override void playHideSound() {
			this._sounds.playHidePopupSound();
		}
		
		
		public override void initializeComponents() {
			// The later lookups are scoped to levelUp; base.initializeComponents runs once all
			// fields are set.
			this._levelUp = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("levelUp");
			this._txtLevel = ((global::Evtero.Scene.V3.AbstractNode) (this._levelUp) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLevel");
			this._txtReward = ((global::Evtero.Scene.V3.AbstractNode) (this._levelUp) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtReward");
			this._closeBtn = ((global::Evtero.Scene.V3.AbstractNode) (this._levelUp) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("closeBtn");
			this._btnPlay = ((global::Evtero.Scene.V3.AbstractNode) (this._levelUp) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnPlay");
			base.initializeComponents();
		}
		
		
		protected override void Dispose(bool disposing) {
			// The guard stops a repeated Dispose from removing handlers and releasing the sounds
			// twice; base.Dispose runs every time.
			if (!( this.IsDisposed )) {
				this._closeBtn.Clicked -= new global::System.Action(this.onCloseClicked);
				this._btnPlay.Clicked -= new global::System.Action(this.onPlayClicked);
				this._eventFilter.onParamEvent.remove(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
				this._soundController.disposeLevelUpPopupSounds();
			}
			
			base.Dispose(disposing);
		}
		
		
	}
}
