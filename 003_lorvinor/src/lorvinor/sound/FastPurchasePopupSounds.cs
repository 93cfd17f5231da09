/*
 * Drives the fast-purchase popup's sounds: a looping background music track plus two one-shot cues
 * for the buy button. initializeComponents caches the first sound player under each of three
 * container ids, and the play methods start them. fadeOutBGMusic builds a
 * ReversibleProgressAnimator that starts from the music's current volume and takes
 * onMusicVolumeChanged and stopBackgroundMusic as callbacks, then animates toward 0. The single
 * animator lives in _fadeAnimator and is disposed when a new fade starts or when the control is
 * disposed.
 */
using haxe.lang;
using System;

namespace lorvinor.sound {
public class FastPurchasePopupSounds : global::sydenor.common.ui.UIControl {
		public static global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> getFirstSound(global::Evtero.Scene.V3.ContainerNode container) {
			return global::lorvinor.sound.GameTableSounds.getFirstSound(container);
		}
		

		public FastPurchasePopupSounds(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager)
			: base(rootSceneObject, contentManager) {
		}
		
		static FastPurchasePopupSounds() {
			DynamicObject _hx_1 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/FastPurchase/soundsFastPurchase.object"})}, new int[]{}, new double[]{});
			global::lorvinor.sound.FastPurchasePopupSounds.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{_hx_1}, new int[]{}, new double[]{});
		}
		
		public override void initializeComponents() {
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_0 = global::lorvinor.sound.FastPurchasePopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("specialMusic"));
			{
				this._specialMusic = _hx_local_0[0];
			}
			// Looping keeps the music going after it reaches its end, so it plays until something
			// calls Stop on it, as stopBackgroundMusic does.
			this._specialMusic.Player.Looping = true;
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_1 = global::lorvinor.sound.FastPurchasePopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("buttonReflectionAppearing"));
			{
				this._buttonReflectionAppearing = _hx_local_1[0];
			}
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_2 = global::lorvinor.sound.FastPurchasePopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("buyButtonAppearing"));
			{
				this._buyButtonAppearing = _hx_local_2[0];
			}
		}
		
		
		public virtual void playBackgroundSound() {
			this._specialMusic.Play();
		}
		
		
		public virtual void playButtonReflectionAppearing() {
			this._buttonReflectionAppearing.Play();
		}
		
		
		public virtual void playBuyButtonAppearing() {
			this._buyButtonAppearing.Play();
		}
		
		
		/// <summary>
		/// A null duration becomes 2000.0: fadeOutBGMusic(null) animates to 0 over 2000.0, while a
		/// value of 500 uses 500. The start value is read from SoundModel.Volume at call time, so a
		/// fade started during another fade begins from the partly lowered volume.
		/// </summary>
		public virtual void fadeOutBGMusic(global::haxe.lang.Null<double> duration) {
			double _hx_local_0;
			if (!duration.hasValue) {
				_hx_local_0 = 2000.0;
			} else {
				_hx_local_0 = duration.value;
			}
			duration = new global::haxe.lang.Null<double>(_hx_local_0, true);
			// Disposing any earlier animator first keeps two fades from changing the volume at the
			// same time.
			this.disposeFadeAnimator();
			// The closures name onMusicVolumeChanged and stopBackgroundMusic by string, so
			// renaming either method means changing these arguments too.
			this._fadeAnimator = new global::momo.ext.ReversibleProgressAnimator(this.FramePulse, ((double) (this._specialMusic.SoundModel.Volume) ), new global::haxe.lang.Closure(this, "onMusicVolumeChanged", 2113237844), null, new global::haxe.lang.Closure(this, "stopBackgroundMusic", 985929717));
			this._fadeAnimator.animate(0.0, _hx_local_0);
		}
		
		
		/// <summary>
		/// Clearing the field after Dispose makes a repeat call do nothing, which both
		/// fadeOutBGMusic and Dispose rely on.
		/// </summary>
		public virtual void disposeFadeAnimator() {
			if (( this._fadeAnimator is null )) {
			} else {
				this._fadeAnimator.Dispose();
				this._fadeAnimator = default(global::momo.ext.ReversibleProgressAnimator);
			}
		}
		
		
		/// <summary>
		/// Narrows the animator's double to the float that SoundModel.Volume takes.
		/// </summary>
		public virtual void onMusicVolumeChanged(double value) {
			this._specialMusic.SoundModel.Volume = ((float) (value) );
		}
		
		
		public virtual void stopBackgroundMusic() {
			this._specialMusic.Stop();
		}
		
		
		/// <summary>
		/// The IsDisposed check skips the animator cleanup on a second Dispose; base.Dispose runs
		/// either way.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!(this.IsDisposed)) {
				this.disposeFadeAnimator();
			}
			base.Dispose(disposing);
		}
		
		
		public global::Evtero.Scene.V3.SoundPlayerNode _specialMusic;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _buttonReflectionAppearing;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _buyButtonAppearing;
		
		public global::momo.ext.ReversibleProgressAnimator _fadeAnimator;
		
		public static object __meta__;
		
	}
}
