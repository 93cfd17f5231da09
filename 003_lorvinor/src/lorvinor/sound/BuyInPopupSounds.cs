/*
 * Binds the buy-in popup's sound players from a scene tree and exposes methods that play them. The
 * static constructor records metadata naming the asset "Sounds/soundsBuyInPopup.object". The
 * constructor hands the root scene node and content manager to UIControl. initializeComponents
 * then looks up three child containers by id and keeps the first SoundPlayerNode beneath each in a
 * field. The play methods only use those fields, which start out null, so initializeComponents has
 * to run before any of them.
 */
using System;
using System.Collections.Generic;
namespace lorvinor.sound{
	public class BuyInPopupSounds : sydenor.common.ui.UIControl{
		static BuyInPopupSounds(){
			// Runs once, before the type is first used; the only readable value in the nested
			// DynamicObject is the one-element array holding the asset path.
			global::lorvinor.sound.BuyInPopupSounds.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Sounds/soundsBuyInPopup.object"})}, new int[0], new double[0])}, new int[0], new double[0]);
		}
		public BuyInPopupSounds(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager){
		}
		public override   void initializeComponents(){
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> list = default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>);
			// A new list is made before every lookup, so index 0 is the first player FindByType
			// adds for this id, not one left over from an earlier container.
			list = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			((global::Evtero.Scene.V3.AbstractNode)(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("availableBalanceGlow"))).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>)(list)));
			// list was just created, so the default check never picks the empty fallback. If
			// FindByType added nothing, indexing [0] throws ArgumentOutOfRangeException, and any
			// players after the first are ignored.
			this._availableBalanceGlow = ((list == default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>)) ? new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() : list)[0];
			list = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			((global::Evtero.Scene.V3.AbstractNode)(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("slideBarMoveToPlayerCanAfford"))).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>)(list)));
			this._moveToAffordable = ((list == default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>)) ? new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() : list)[0];
			list = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			((global::Evtero.Scene.V3.AbstractNode)(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("slideBarMove"))).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>)(list)));
			this._move = ((list == default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>)) ? new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() : list)[0];
		}
		
		#region "Methods"
		public virtual   void playBalanceGlowSound(){
			// Stop is called before Play, so a repeated call goes through the stop step first;
			// playMoveSound calls Play alone.
			this._availableBalanceGlow.Stop();
			this._availableBalanceGlow.Play();
		}
		
		public virtual   void playMoveToAffordableSound(){
			this._moveToAffordable.Stop();
			this._moveToAffordable.Play();
		}
		
		public virtual   void playMoveSound(){
			this._move.Play();
		}
		
		#endregion
		
		
		#region "Variables"
		public static object __meta__;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _availableBalanceGlow;
		public global::Evtero.Scene.V3.SoundPlayerNode _moveToAffordable;
		public global::Evtero.Scene.V3.SoundPlayerNode _move;
		#endregion
}
}
