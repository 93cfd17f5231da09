/*
 * Runs a loading screen with a progress bar, a status line that changes with progress, and looping
 * intro music. When progressGetter is set, Update polls it each frame, and setProgress animates
 * the bar toward each new target. onProgressChanged writes the animated value to the bar and picks
 * a status text by threshold. startBGMusic fades in, from silence, the first sound player under
 * the IntroMusic node, and stopBGMusic stops it.
 */
using Evtero;
using Evtero.AudioPlayers;
using Evtero.Content;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Models;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using evtero.ext.utils;
using lorvinor.presenters.popup;
using System.Collections.Generic;
namespace lorvinor.presenters {
	
	public class SplashScreen : sydenor.common.ui.UIControl {
		
		static SplashScreen() {
			object sceneMeta = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"SplashScreen/scene@.object", 0})}, new int[0], new double[0]);
			lorvinor.presenters.SplashScreen.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		public SplashScreen(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
			// Both fields are reset here in addition to their field initializers.
			this.progressGetter = null;
			this._endProgress = 0;
			{
				global::Evtero.Scene.V3.TextRendererNode _this2 = ((global::Evtero.Scene.V3.TextRendererNode) (this._txt) );
				global::Evtero.Utils.EditedLine _this3 = _this2.EditedLine;
				// This initial text stays until progress reaches 0.21.
				_this3.Text = "Loading the arenas...";
				string _g = "Loading the arenas...";
			}
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g1 = null;
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> players = null;
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g2 = null;
			{
				global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g3 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
				_g2 = _g3;
				global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> arg0 = _g2;
				global::Evtero.Scene.V3.ControlNode _this4 = this._introMusic;
				// Collects the SoundPlayerNode descendants of the IntroMusic node into the new
				// list.
				_this4.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(( (global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>)( (object)( arg0 ) ) ));
			}
			if ((_g2 == null)) {
				global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g4 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
				_g1 = _g4;
			}
			else {
				_g1 = _g2;
			}
			players = _g1;
			// At least one sound player must exist under IntroMusic; an empty list makes this
			// index throw ArgumentOutOfRangeException.
			this._bgSound = players[0];
			global::Evtero.Components.GameComponent _this5 = ((global::Evtero.Components.GameComponent) (this._shadowSide) );
			_this5.Visible = false;
		}
		
		
		public override void initializeComponents() {
			this._shadowSide = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("shadowSide");
			this._txt = this._sceneObject.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txt");
			this._progress = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progress");
			this._introMusic = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("IntroMusic");
			this._glow = this._progress.FindById<global::Evtero.Scene.V3.SpriteNode>("glow");
			base.initializeComponents();
		}
		
		
		public virtual void setProgress(double progress) {
			// Only an increase of more than 0.02 over the last target restarts the animation, so
			// small steps and any decrease are ignored. Example: with a target of 0.50, 0.51 is
			// skipped and 0.53 starts a new animation.
			if (((progress - this._endProgress) > 0.02)) {
				if (((this._progressAnimator != null))) {
					// The running animator is disposed before a new one is created.
					this._progressAnimator.Dispose();
				}
				this._endProgress = progress;
				global::Evtero.IFramePulse _g = null;
				{
					global::Evtero.Game _this = this.Game;
					_g = _this.FramePulse;
				}
				global::Evtero.Scene.V3.Widgets.ProgressBarNode _this1 = this._progress;
				global::Evtero.Utils.Numeric _this2 = _this1.Numeric;
				float v = _this2.Value;
				global::haxe.lang.Closure _g1 = new global::haxe.lang.Closure(this, "onProgressChanged", 526164584);
				// The new animation starts from the bar's current value, so a retarget continues
				// from where the bar already is. The duration argument is 400.
				this._progressAnimator = new evtero.ext.utils.ProgressAnimator(_g, ((double) (v) ), _g1, null, null);
				this._progressAnimator.animate(this._endProgress, 400);
			}
			
		}
		
		
		public virtual void onProgressChanged(double value) {
			global::Evtero.Scene.V3.Widgets.ProgressBarNode _this = this._progress;
			global::Evtero.Utils.Numeric _this1 = _this.Numeric;
			_this1.Value = ((float) (value) );
			// Thresholds are checked highest first, so each value gets one text; for example, 0.65
			// shows "Ready to compete?". Below 0.21 the text is not changed.
			if (( value >= 0.81 )) {
				global::Evtero.Scene.V3.TextRendererNode _this2 = ((global::Evtero.Scene.V3.TextRendererNode) (this._txt) );
				global::Evtero.Utils.EditedLine _this3 = _this2.EditedLine;
				_this3.Text = "Let\'s go!";
				string _g = "Let\'s go!";
			}
			else if (( value >= 0.61 )) {
				global::Evtero.Scene.V3.TextRendererNode _this4 = ((global::Evtero.Scene.V3.TextRendererNode) (this._txt) );
				global::Evtero.Utils.EditedLine _this5 = _this4.EditedLine;
				_this5.Text = "Ready to compete?";
				string _g1 = "Ready to compete?";
			}
			else if (( value >= 0.41 )) {
				global::Evtero.Scene.V3.TextRendererNode _this6 = ((global::Evtero.Scene.V3.TextRendererNode) (this._txt) );
				global::Evtero.Utils.EditedLine _this7 = _this6.EditedLine;
				_this7.Text = "Updating league stats...";
				string _g2 = "Updating league stats...";
			}
			else if (( value >= 0.21 )) {
				global::Evtero.Scene.V3.TextRendererNode _this8 = ((global::Evtero.Scene.V3.TextRendererNode) (this._txt) );
				global::Evtero.Utils.EditedLine _this9 = _this8.EditedLine;
				_this9.Text = "Setting up the tables...";
				string _g3 = "Setting up the tables...";
			}
			
		}
		
		
		public virtual void startBGMusic() {
			{
				global::Evtero.AudioPlayers.AbstractPlayer _this = this._bgSound.Player;
				// Looping is set and the volume zeroed before Play, so the track starts silent.
				_this.Looping = true;
			}
			{
				global::Evtero.Models.SoundModel _this1 = this._bgSound.SoundModel;
				_this1.Volume = 0;
			}
			this._bgSound.Play();
			global::Evtero.IFramePulse _g = null;
			{
				global::Evtero.Game _this2 = this.Game;
				_g = _this2.FramePulse;
			}
			global::haxe.lang.Closure _g1 = new global::haxe.lang.Closure(this, "onMusicVolumeChanged", 2113237844);
			this._soundAnimator = new evtero.ext.utils.ProgressAnimator(_g, 0, _g1, null, null);
			// Fades the volume from 0 to 1 through onMusicVolumeChanged, with 1000 as the duration
			// argument.
			this._soundAnimator.animate(1, 1000);
		}
		
		
		public virtual void onMusicVolumeChanged(double value) {
			global::Evtero.Models.SoundModel _this = this._bgSound.SoundModel;
			_this.Volume = ((float) (value) );
		}
		
		
		public virtual void stopBGMusic() {
			// Stops playback only; the volume animator is not touched.
			this._bgSound.Stop();
		}
		
		
		public override void Update(global::Evtero.GameTime time, global::Evtero.Models.TransformModel transformModel, global::Evtero.Models.AbstractModel[] customModels) {
			base.Update(time, transformModel, customModels);
			if (((this.progressGetter != null))) {
				// Polled every frame; the 0.02 threshold in setProgress keeps this from restarting
				// the animation on every call.
				this.setProgress(this.progressGetter.__hx_invoke0_f());
			}
			
		}
		
		
		public static object __meta__;
		
		public evtero.ext.utils.ProgressAnimator _soundAnimator;
		
		public evtero.ext.utils.ProgressAnimator _progressAnimator;
		
		public double _endProgress = 0;
		
		/// <summary>
		/// A zero-argument function returning a number; null turns polling off.
		/// </summary>
		public haxe.lang.Function progressGetter = null;
		
		public global::Evtero.Scene.V3.ControlNode _shadowSide;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txt;
		
		public global::Evtero.Scene.V3.Widgets.ProgressBarNode _progress;
		
		public global::Evtero.Scene.V3.ControlNode _introMusic;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _bgSound;
		
		public global::Evtero.Scene.V3.SpriteNode _glow;
		
	}
}
