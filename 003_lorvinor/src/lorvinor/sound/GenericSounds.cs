/*
 * Plays a scene's shared interface sounds and controls its background music, and hooks those
 * sounds onto buttons. initializeComponents looks up five sound players by container id and stores
 * them in fields, so it must run before any play, volume or fade method, which use those fields
 * directly. Background fades go through one ReversibleProgressAnimator held in _fadeAnimator,
 * which each new fade replaces. Buttons are subscribed by walking a container tree, and _buttons
 * records every subscribed button so that Dispose can unsubscribe them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using haxe.lang;

namespace lorvinor.sound
{
	public class GenericSounds : sydenor.common.ui.UIControl
	{
        /// <summary>
        /// The base control receives the scene root and content manager; _buttons starts empty and
        /// only grows through initButtonsSound.
        /// </summary>
        public GenericSounds(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager)
        {
			this._buttons = new global::Array<object>();
		}
		
		
		/// <summary>
		/// Builds the class-level __meta__ object, whose single nested entry holds an array with
		/// the scene resource path "CommonSounds/soundsGeneric.object".
		/// </summary>
		static GenericSounds()
		{
			{
				object __temp_meta0 = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"CommonSounds/soundsGeneric.object"})}, new int[]{}, new double[]{});
                GenericSounds.__meta__ = new DynamicObject(new int[]{5541879}, new object[]{__temp_meta0}, new int[]{}, new double[]{});
			}
		}
		
		
/// <summary>
/// Buttons whose Clicked and EventOccured events are currently handled here. initButtonsSound
/// checks it to avoid subscribing a button twice, and removeButtonSound takes buttons out of it.
/// </summary>
public global::Array<object> _buttons;

public global::Evtero.Scene.V3.SoundPlayerNode _generickDown;

public global::Evtero.Scene.V3.SoundPlayerNode _generickClick;

public global::Evtero.Scene.V3.SoundPlayerNode _generickHover;

public global::Evtero.Scene.V3.SoundPlayerNode _generickPopupAppear;

public global::Evtero.Scene.V3.SoundPlayerNode _mainBackground;

/// <summary>
/// The running background fade, or null. Only one fade exists at a time because both fade methods
/// dispose the previous one first.
/// </summary>
public global::momo.ext.ReversibleProgressAnimator _fadeAnimator;

public static object __meta__;
		
		/// <summary>
		/// Each of the five blocks finds a container by id, collects its SoundPlayerNode
		/// descendants into a fresh list and keeps the first one. If a container holds no sound
		/// player, the list is empty and indexing [0] throws ArgumentOutOfRangeException, leaving
		/// the remaining fields unset.
		/// </summary>
		public override void initializeComponents()
		{
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g = null;
			global::Evtero.Scene.V3.ContainerNode _g1 = ((global::Evtero.Scene.V3.ContainerNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("genericButtonClick")) );
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _result = default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>);
			_result = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();

            ((global::Evtero.Scene.V3.AbstractNode)(_g1) ).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>) (_result) ));
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g2 = ((global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>) (_result) );
			
			if (( _result == null )) {
				_g = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				_g = _result;
			}
			// Only the first player found is kept; any further players under the same container
			// are ignored.
			this._generickClick = _g[0];
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g3 = null;
			global::Evtero.Scene.V3.ContainerNode _g4 = ((global::Evtero.Scene.V3.ContainerNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("genericButtonDown")) );
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _result1 = default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>);
			_result1 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();

            ((global::Evtero.Scene.V3.AbstractNode)(_g4) ).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>) (_result1) ));
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g5 = ((global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>) (_result1) );
			
			if (( _result1 == null )) {
				_g3 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				_g3 = _result1;
			}
			this._generickDown = _g3[0];
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g6 = null;
			global::Evtero.Scene.V3.ContainerNode _g7 = ((global::Evtero.Scene.V3.ContainerNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("genericButtonHover")) );
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _result2 = default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>);
			_result2 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();

            ((global::Evtero.Scene.V3.AbstractNode)(_g7) ).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>) (_result2) ));
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g8 = ((global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>) (_result2) );

			if (( _result2 == null )) {
				_g6 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				_g6 = _result2;
			}
			this._generickHover = _g6[0];
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g9 = null;
			global::Evtero.Scene.V3.ContainerNode _g10 = ((global::Evtero.Scene.V3.ContainerNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("genericPopupAppears")) );
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _result3 = default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>);
			_result3 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();

            ((global::Evtero.Scene.V3.AbstractNode)(_g10) ).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>) (_result3) ));
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g11 = ((global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>) (_result3) );
			
			if (( _result3 == null )) {
				_g9 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				_g9 = _result3;
			}
			this._generickPopupAppear = _g9[0];
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g12 = null;
			global::Evtero.Scene.V3.ContainerNode _g13 = ((global::Evtero.Scene.V3.ContainerNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("lobbyBackgroundMusic")) );
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _result4 = default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>);
			_result4 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();

            ((global::Evtero.Scene.V3.AbstractNode)(_g13) ).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>) (_result4) ));
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _g14 = ((global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>) (_result4) );
			
			if (( _result4 == null )) {
				_g12 = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				_g12 = _result4;
			}
			// The background player is the only one whose volume, looping and stop state this
			// class changes.
			this._mainBackground = _g12[0];
		}
		
		
		public virtual void playClickSound()
		{
			this._generickClick.Play();
		}
		
		
		public virtual void playDownSound()
		{
			this._generickDown.Play();
		}
		
		
		public virtual void playHoverSound()
		{
			this._generickHover.Play();
		}
		
		
		public virtual void playPopupAppearSound()
		{
			this._generickPopupAppear.Play();
		}
		
		
		/// <summary>
		/// Sets an absolute volume, so repeated calls do not lower it further. A fade still in
		/// progress can overwrite it, because the animator was given onMusicVolumeChanged as its
		/// callback.
		/// </summary>
		public virtual void decreaseBackgroundVolume()
		{
			this._mainBackground.SoundModel.Volume = 0.25F;
		}
		
		
		public virtual void increaseBackgroundVolume()
		{
			this._mainBackground.SoundModel.Volume = ((float) (1.0) );
		}
		
		
		/// <summary>
		/// Always starts from volume 0, whatever the current volume is, and animates towards 1.
		/// playBackgroundSound is passed in the slot where fadeOutBGMusic passes null, and
		/// fadeOutBGMusic passes stopBackgroundMusic in the last slot, where this method passes
		/// null.
		/// </summary>
		public virtual void fadeInBGMusic(double duration)
		{
			// Stops any earlier fade so that two animators do not write the volume at the same
			// time.
			this.disposeFadeAnimator();
			global::Evtero.IFramePulse _g = this.FramePulse;
			
			global::haxe.lang.Function _g2 = new global::haxe.lang.Closure(this, "onMusicVolumeChanged", 2113237844);
			global::haxe.lang.Function _g3 = new global::haxe.lang.Closure(this, "playBackgroundSound", 1615533677);
			
			this._fadeAnimator = new global::momo.ext.ReversibleProgressAnimator(_g, ((double) (0) ), _g2, _g3, ((global::haxe.lang.Function) (null) ));
			this._fadeAnimator.animate(((double) (1) ), duration);
		}
		
		
		public virtual void fadeOutBGMusic(global::haxe.lang.Null<double> duration)
		{
			// A missing duration falls back to 10000, in the same units the animator uses for
			// fadeInBGMusic.
			double ___duration = (( ! (duration.hasValue) ) ? (((double) (10000) )) : (((double) (duration.value) )));
			this.disposeFadeAnimator();
			global::Evtero.IFramePulse _g = this.FramePulse;
			
			float _g1 = ((float) (0) );
			// Starts from the current volume, so a fade-out after decreaseBackgroundVolume goes
			// from 0.25 to 0 rather than jumping to 1 first.
			_g1 = this._mainBackground.SoundModel.Volume;
			
			global::haxe.lang.Function _g2 = new global::haxe.lang.Closure(this, "onMusicVolumeChanged", 2113237844);
			global::haxe.lang.Function _g3 = new global::haxe.lang.Closure(this, "stopBackgroundMusic", 985929717);
			
			this._fadeAnimator = new global::momo.ext.ReversibleProgressAnimator(_g, ((double) (_g1) ), _g2, ((global::haxe.lang.Function) (null) ), _g3);
			this._fadeAnimator.animate(((double) (0) ), ___duration);
		}
		
		
		/// <summary>
		/// Progress callback for both fades; the double progress value is narrowed to the player's
		/// float volume.
		/// </summary>
		public virtual void onMusicVolumeChanged(double value)
		{
			this._mainBackground.SoundModel.Volume = ((float) (value) );
		}
		
		
		public virtual void disposeFadeAnimator()
		{
			// The field is cleared after Dispose, so a second call, for example from
			// Dispose(bool), does nothing.
			if (( this._fadeAnimator != null )) {
				this._fadeAnimator.Dispose();
				this._fadeAnimator = null;
			}
		}
		
		
		public virtual void playBackgroundSound()
		{
			// Looping is set before Play so the music repeats from its first run.
			this._mainBackground.Player.Looping = true;
			this._mainBackground.Play();
		}
		
		
		public virtual void stopBackgroundMusic()
		{
			this._mainBackground.Stop();
		}
		
		
		/// <summary>
		/// Walks the container tree depth-first and subscribes every button it reaches. Children
		/// are copied with ToList before iterating, so changes to the node's children during the
		/// walk do not affect it. Nothing below a button is searched, because the recursion only
		/// enters children that are not buttons.
		/// </summary>
		public virtual void initButtonsSound(global::Evtero.Scene.V3.ContainerNode containerNode)
		{
			object __temp_iterator5 = global::wrappers._CsList.CsList_Impl_.iterator<global::Evtero.Scene.V3.AbstractNode>(Enumerable.ToList<global::Evtero.Scene.V3.AbstractNode>(((global::Evtero.Scene.V3.AbstractNode) (containerNode) ).Children));
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(__temp_iterator5, "hasNext", 407283053, null))) {
				global::Evtero.Scene.V3.AbstractNode child = ((global::Evtero.Scene.V3.AbstractNode) (global::haxe.lang.Runtime.callField(__temp_iterator5, "next", 1224901875, null)) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode btn = default(global::Evtero.Scene.V3.Widgets.AbstractButtonNode);
				if (( ( btn = ( child as global::Evtero.Scene.V3.Widgets.AbstractButtonNode ) ) != default(global::Evtero.Scene.V3.Widgets.AbstractButtonNode) )) {
					global::Array<object> _g = this._buttons;
					
					// Calling this twice on the same tree does not add a second handler: a button
					// already in _buttons is skipped.
					if (( _g.indexOf(btn, default(global::haxe.lang.Null<int>)) != -1 )) {
						continue;
					}
					
					this.addButtonSound(btn);
					// The push happens here rather than in addButtonSound, so buttons passed to
					// addButtonSound directly are not tracked and disposeAllButtonSounds will not
					// unsubscribe them.
					this._buttons.push(btn);
				}
				else {
					global::Evtero.Scene.V3.ContainerNode cont = default(global::Evtero.Scene.V3.ContainerNode);
					if (( ( cont = ( child as global::Evtero.Scene.V3.ContainerNode ) ) != default(global::Evtero.Scene.V3.ContainerNode) )) {
						this.initButtonsSound(cont);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Mirrors initButtonsSound over the same tree shape. Buttons are not checked against
		/// _buttons first; removing a handler that was never added leaves a C# event unchanged.
		/// </summary>
		public virtual void disposeButtonsSound(global::Evtero.Scene.V3.ContainerNode containerNode)
		{
			object __temp_iterator6 = global::wrappers._CsList.CsList_Impl_.iterator<global::Evtero.Scene.V3.AbstractNode>(Enumerable.ToList<global::Evtero.Scene.V3.AbstractNode>(((global::Evtero.Scene.V3.AbstractNode) (containerNode) ).Children));
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(__temp_iterator6, "hasNext", 407283053, null))) {
				global::Evtero.Scene.V3.AbstractNode child = ((global::Evtero.Scene.V3.AbstractNode) (global::haxe.lang.Runtime.callField(__temp_iterator6, "next", 1224901875, null)) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode btn = default(global::Evtero.Scene.V3.Widgets.AbstractButtonNode);
				if (( ( btn = ( child as global::Evtero.Scene.V3.Widgets.AbstractButtonNode ) ) != default(global::Evtero.Scene.V3.Widgets.AbstractButtonNode) )) {
					this.removeButtonSound(btn);
				}
				else {
					global::Evtero.Scene.V3.ContainerNode cont = default(global::Evtero.Scene.V3.ContainerNode);
					if (( ( cont = ( child as global::Evtero.Scene.V3.ContainerNode ) ) != default(global::Evtero.Scene.V3.ContainerNode) )) {
						this.disposeButtonsSound(cont);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Iterates over a copy because removeButtonSound removes from _buttons. Walking the
		/// original by index would skip entries: with [A, B, C], removing A shifts B to index 0
		/// while the index moves on to 1, so B would never be removed.
		/// </summary>
		public virtual void disposeAllButtonSounds()
		{
			int _g = 0;
			global::Array<object> _g1 = this._buttons.copy();
			
			while (( _g < _g1.length )) {
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode btn = ((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (_g1[_g]) );
				
				++_g;
				this.removeButtonSound(btn);
			}
		}
		
		
		/// <summary>
		/// Subscribes both the click sound and the touch and hover handler. The caller is
		/// responsible for recording the button in _buttons.
		/// </summary>
		public virtual void addButtonSound(global::Evtero.Scene.V3.Widgets.AbstractButtonNode button)
		{
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode __temp_obj16 = ((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (button) );
			__temp_obj16.Clicked += new global::System.Action(onButtonClick);
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode __temp_obj17 = ((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (button) );
			 ((global::Evtero.Scene.V3.Widgets.WidgetNode) (__temp_obj17) ).EventOccured += new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(onButtonEvent);
		}
		
		
		/// <summary>
		/// Unsubscribing with newly created delegates works because C# delegates compare equal when
		/// their target and method match.
		/// </summary>
		public virtual void removeButtonSound(global::Evtero.Scene.V3.Widgets.AbstractButtonNode button)
		{
			this._buttons.@remove(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (button) ));
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode __temp_obj18 = ((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (button) );
			__temp_obj18.Clicked -= new global::System.Action(onButtonClick);
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode __temp_obj19 = ((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (button) );
			 ((global::Evtero.Scene.V3.Widgets.WidgetNode) (__temp_obj19) ).EventOccured -= new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(onButtonEvent);
		}
		
		
		public virtual void onButtonClick()
		{
			this.playClickSound();
		}
		
		
		/// <summary>
		/// Only events raised by a button are handled; the sender is the container argument. The
		/// two checks are independent, and an event can be a TouchEvent or a HoverEvent, not both,
		/// so at most one sound plays per call.
		/// </summary>
		public virtual void onButtonEvent(global::Evtero.Scene.V3.ContainerNode container, global::Evtero.Events.Event e)
		{
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode button = default(global::Evtero.Scene.V3.Widgets.AbstractButtonNode);
			if (( ( button = ( container as global::Evtero.Scene.V3.Widgets.AbstractButtonNode ) ) != default(global::Evtero.Scene.V3.Widgets.AbstractButtonNode) )) {
				global::Evtero.Events.TouchEvent e1 = default(global::Evtero.Events.TouchEvent);
				// A touch plays the down sound only while the button reports Checked.
				if (( ( ( e1 = ( e as global::Evtero.Events.TouchEvent ) ) != default(global::Evtero.Events.TouchEvent) ) && ((global::Evtero.Scene.V3.Widgets.WidgetNode) (button) ).Checked )) {
					this.playDownSound();
				}

				global::Evtero.Events.HoverEvent e2 = default(global::Evtero.Events.HoverEvent);
				
				// Only the hover-enter case (Hover true) plays a sound; leaving the button is
				// silent.
				if (( ( ( e2 = ( e as global::Evtero.Events.HoverEvent ) ) != default(global::Evtero.Events.HoverEvent) ) && ( (bool) (e2.Hover) ) )) {
					this.playHoverSound();
				}
			}
		}
		
		
		/// <summary>
		/// Cleanup runs only on the first dispose, because IsDisposed is read before base.Dispose,
		/// which is still called every time.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (( ( bool ) ( !base.IsDisposed ) )) {
				this.disposeAllButtonSounds();
				this.disposeFadeAnimator();
			}
			base.Dispose(disposing);
		}
	}
}
