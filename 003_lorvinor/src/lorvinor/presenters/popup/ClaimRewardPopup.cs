/*
 * Shows a reward the server granted and closes with no result when the claim button is pressed.
 * The constructor prepares the popup's own sound node. It also puts an event filter on the
 * claimReward node, and the filter passes named animation events to onParamEventOccured. setupData
 * then fills the title, text and amount from the message. Dispose removes the button handler and
 * the filter subscription and releases the sounds, all inside an IsDisposed guard, and then passes
 * on to the base class.
 */
namespace lorvinor.presenters.popup {
	/// <summary>
	/// A reward the server granted: the title, text and amount come from the server popup's message
	/// (&lt;title&gt;, &lt;text&gt;, &lt;reward&gt;); the claim button closes it. The scene's
	/// animation events play the claim sounds.
	/// </summary>
	public class ClaimRewardPopup : global::lorvinor.presenters.popup.BasePopup<global::Unit> {
		/// <summary>
		/// Stores the scene file path inside the static __meta__ object, nested in two dynamic
		/// objects.
		/// </summary>
		static ClaimRewardPopup() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/ClaimReward/sceneClaimReward@.object"})}, new int[0], new double[0]);
			global::lorvinor.presenters.popup.ClaimRewardPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		/// <summary>
		/// The body reads _claimReward and _btnClaim, so initializeComponents must have filled them
		/// before this runs.
		/// </summary>
		public ClaimRewardPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			// The sounds are initialized before the getter fetches them;
			// disposeClaimRewardPopupSounds in Dispose is the matching release.
			this._soundController.initializeClaimRewardPopupSounds();
			this._sounds = this._soundController.getClaimRewardPopupSounds();
			((global::Evtero.Scene.V3.ContainerNode) (this) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._sounds) ));
			this._eventFilter = new global::momo.system.ParamEventFilter();
			// The closure names onParamEventOccured by a string, so that method name and the
			// string must stay in step; Dispose removes a closure built the same way.
			this._eventFilter.onParamEvent.add(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
			this._claimReward.EventFilters.Add(this._eventFilter);
			this._btnClaim.Clicked += new global::System.Action(this.onClaimClicked);
		}
		
		
		public static object __meta__;
		
		public global::lorvinor.sound.ClaimRewardPopupSounds _sounds;
		
		public global::momo.system.ParamEventFilter _eventFilter;
		
		public global::Evtero.Scene.V3.ControlNode _claimReward;
		
		public global::Evtero.Scene.V3.BitmapTextNode _titleTxt;
		
		public global::Evtero.Scene.V3.MultilineBitmapTextNode _multilineText;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtValue;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnClaim;
		
		/// <summary>
		/// The title falls back to data.Title and the text to null when the message lacks them. The
		/// reward defaults to "0" and is parsed with Std.parseFloat before formatting, so "1500" is
		/// shown as amountToString formats 1500.
		/// </summary>
		public virtual void setupData(global::lorvinor.data.dto.ServerPopupDTO data) {
			string message = data.message;
			((global::Evtero.Scene.V3.TextRendererNode) (this._titleTxt) ).EditedLine.Text = global::lorvinor.utils.TextUtils.getParamValue(message, "title", data.Title);
			((global::Evtero.Scene.V3.MultilineTextRendererNode) (this._multilineText) ).TextRenderer.Text = global::lorvinor.utils.TextUtils.getParamValue(message, "text", null);
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtValue) ).EditedLine.Text = global::lorvinor.utils.TextUtils.amountToString(global::Std.parseFloat(global::lorvinor.utils.TextUtils.getParamValue(message, "reward", "0")), default(global::haxe.lang.Null<bool>));
		}
		
		
		/// <summary>
		/// The only result is Unit.NOTHING; BasePopup.doClose plays the hide sound before the base
		/// close.
		/// </summary>
		public virtual void onClaimClicked() {
			this.doClose(global::Unit.NOTHING);
		}
		
		
		/// <summary>
		/// Names are matched exactly and case-sensitively; any other event name falls through and
		/// plays nothing.
		/// </summary>
		public virtual void onParamEventOccured(string eventName) {
			if (string.Equals(eventName, "popupLoading")) {
				this._sounds.playPopupLoading();
			}
			else if (string.Equals(eventName, "prizeAmountAppearing")) {
				this._sounds.playPrizeAmountAppearing();
			}
			else if (string.Equals(eventName, "amountBurns")) {
				this._sounds.playAmountBurns();
			}
			else if (string.Equals(eventName, "bonusAdded")) {
				this._sounds.playBonusAdded();
			}
			
		}
		
		
		public override void initializeComponents() {
			// Every later lookup searches inside claimReward, so it must be found first;
			// base.initializeComponents runs only after all fields are set.
			this._claimReward = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("claimReward");
			this._titleTxt = ((global::Evtero.Scene.V3.AbstractNode) (this._claimReward) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("titleTxt");
			this._multilineText = ((global::Evtero.Scene.V3.AbstractNode) (this._claimReward) ).FindById<global::Evtero.Scene.V3.MultilineBitmapTextNode>("multilineText");
			this._txtValue = ((global::Evtero.Scene.V3.AbstractNode) (this._claimReward) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtValue");
			this._btnClaim = ((global::Evtero.Scene.V3.AbstractNode) (this._claimReward) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnClaim");
			base.initializeComponents();
		}
		
		
		protected override void Dispose(bool disposing) {
			// The guard keeps a second Dispose from removing the handlers and releasing the sounds
			// again, while base.Dispose still runs every time.
			if (!( this.IsDisposed )) {
				this._btnClaim.Clicked -= new global::System.Action(this.onClaimClicked);
				this._eventFilter.onParamEvent.remove(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
				this._soundController.disposeClaimRewardPopupSounds();
			}
			
			base.Dispose(disposing);
		}
		
		
	}
}
