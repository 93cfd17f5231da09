/*
 * Shows the purchased amount, steps the popup's control to its "default" state, then closes the
 * popup. An ActionActivator driven by FramePulse runs these steps as a Sequence. Sounds come from
 * SoundController: they are created in the constructor, added as a child node, and played when the
 * purchaseSuccessfull control raises named parameter events through a ParamEventFilter.
 * setupAmounts should be called before onShow, because _purchaseAmount stays 0 until then. Dispose
 * stops the activator, releases the sounds and detaches the event listener.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters.popup {
	public class PurchaseSuccessfulPopup : global::lorvinor.presenters.popup.BasePopup<global::Unit> {
		
		public static object __meta__;
		
		/// <summary>
		/// Static metadata that records this popup's scene path.
		/// </summary>
		static PurchaseSuccessfulPopup() {
			global::Array<object> scenePaths = new global::Array<object>(new object[]{"Popups/PurchaseSuccessfull/scenePurchaseSuccessfull@.object"});
			object typeMeta = new global::haxe.lang.DynamicObject(new int[]{((int) (68505250) )}, new object[]{scenePaths}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.PurchaseSuccessfulPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{((int) (5541879) )}, new object[]{typeMeta}, new int[]{}, new double[]{});
		}
		
		
		public PurchaseSuccessfulPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			unchecked {
				// The activator does nothing until onShow gives it an action and calls Start.
				this._activator = new global::Evtero.Actions.ActionActivator(this.FramePulse);
				this._soundController = soundController;
				this._soundController.initializePurchaseSuccessfullPopupSounds();
				this._purchaseSuccessfulPopupSounds = this._soundController.getPurchaseSuccessfullPopupSounds();
				((global::Evtero.Scene.V3.ContainerNode) (this) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._purchaseSuccessfulPopupSounds) ));
				// setupSounds attaches the filter to _purchaseSuccessfull, so that field must
				// already be set by initializeComponents when this line runs.
				this.setupSounds();
			}
		}
		
		
		public global::Evtero.Actions.ActionActivator _activator;
		
		public global::lorvinor.sound.SoundController _soundController;
		
		public global::lorvinor.sound.PurchaseSuccessfulPopupSounds _purchaseSuccessfulPopupSounds;
		
		public double _purchaseAmount;
		
		public virtual void setupAmounts(double purchaseAmount) {
			unchecked {
				this._purchaseAmount = purchaseAmount;
			}
		}
		
		
		public override void onShow() {
			unchecked {
				global::lorvinor.presenters.popup.PurchaseSuccessfulPopup _gthis = this;
				base.onShow();
				// The default Null<bool> passes no value for TextUtils' optional flag.
				string amountText = global::lorvinor.utils.TextUtils.amountToString(this._purchaseAmount, default(global::haxe.lang.Null<bool>));
				((global::Evtero.Scene.V3.TextRendererNode) (this._txtValue) ).EditedLine.Text = amountText;
				// The two steps run in order: first the state-machine event to "default" on
				// _purchaseSuccessfull, then a FuncAction that calls doClose through
				// PurchaseSuccessfulPopup_onShow_58__Fun.
				global::Array<object> actions = new global::Array<object>(new object[]{global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._purchaseSuccessfull, "default"), new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.PurchaseSuccessfulPopup_onShow_58__Fun(_gthis).Delegate), true)});
				global::Evtero.Actions.AbstractAction sequenceAction = null;
				global::Evtero.Actions.Sequence sequence = null;
				// Sequence takes a typed AbstractAction array, so the untyped list is copied into
				// one element by element.
				global::Evtero.Actions.AbstractAction[] actionArray = new global::Evtero.Actions.AbstractAction[actions.length];
				int index = 0;
				int count = actions.length;
				while (( index < count )) {
					int i = index++;
					actionArray[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
				}
				sequence = new global::Evtero.Actions.Sequence(actionArray);
				sequenceAction = ((global::Evtero.Actions.AbstractAction) (sequence) );
				this._activator.Action = sequenceAction;
				this._activator.Start();
			}
		}
		
		
		public global::momo.system.ParamEventFilter _eventFilter;
		
		public virtual void setupSounds() {
			unchecked {
				this._eventFilter = new global::momo.system.ParamEventFilter();
				// The filter calls back through a named closure, and Dispose removes it with a
				// matching closure.
				this._eventFilter.onParamEvent.add(new global::haxe.lang.Closure(this, "onParamEventOccured", ((int) (262112095) )));
				this._purchaseSuccessfull.EventFilters.Add(this._eventFilter);
			}
		}
		
		
		/// <summary>
		/// Maps parameter event names from the scene to the matching sound. Any other name plays
		/// nothing.
		/// </summary>
		public virtual void onParamEventOccured(string eventName) {
			unchecked {
				if (string.Equals(eventName, "purchaseSuccessful")) {
					this._purchaseSuccessfulPopupSounds.playPurchaseSuccessSound();
				}
				else if (string.Equals(eventName, "purchaseAmount")) {
					this._purchaseSuccessfulPopupSounds.playPurchaseAmountSound();
				}
				else if (string.Equals(eventName, "purchaseAmountBurns")) {
					this._purchaseSuccessfulPopupSounds.playAmountBurnsSound();
				}
				else if (string.Equals(eventName, "chipsAdded")) {
					this._purchaseSuccessfulPopupSounds.playChipsAddedSound();
				}
			}
		}
		
		
		/// <summary>
		/// Left empty, so no show sound plays here; this popup's sounds come only from the
		/// parameter events.
		/// </summary>
		public override void playShowSound() {
			unchecked {
			}
		}
		
		
		public override void playHideSound() {
			unchecked {
			}
		}
		
		
		protected override void Dispose(bool disposing) {
			unchecked {
				// The IsDisposed check makes a second Dispose skip this cleanup, while
				// base.Dispose is still called every time.
				if (!( this.IsDisposed )) {
					this._activator.Stop();
					this._soundController.disposePurchaseSuccessfullPopupSounds();
					this._eventFilter.onParamEvent.remove(new global::haxe.lang.Closure(this, "onParamEventOccured", ((int) (262112095) )));
				}
				base.Dispose(disposing);
			}
		}
		
		
		public override void initializeComponents() {
			unchecked {
				// The lookups chain purchaseSuccessfull, then content, then txtValue, and all
				// three run before base.initializeComponents.
				this._purchaseSuccessfull = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("purchaseSuccessfull");
				this._content = ((global::Evtero.Scene.V3.AbstractNode) (this._purchaseSuccessfull) ).FindById<global::Evtero.Scene.V3.ContainerNode>("content");
				this._txtValue = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtValue");
				base.initializeComponents();
			}
		}
		
		
		public global::Evtero.Scene.V3.ControlNode _purchaseSuccessfull;
		
		public global::Evtero.Scene.V3.ContainerNode _content;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtValue;
	}
}
