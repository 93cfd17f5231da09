/*
 * Holds the lobby's two sound effects, a collect-bonus button click and applause.
 * initializeComponents takes the first SoundPlayerNode under the "collectBonusButtonClicked" and
 * "applause" containers, and the two play methods call Play on them.
 */
using System;


namespace lorvinor.sound
{
	public class LobbySounds : global::sydenor.common.ui.UIControl
	{
		/// <summary>
		/// Built once in the static constructor, naming "Sounds/soundsSelectTable.object" as the
		/// sound resource.
		/// </summary>
		public static object __meta__;
		public global::Evtero.Scene.V3.SoundPlayerNode _collectBonusButtonClick;
		public global::Evtero.Scene.V3.SoundPlayerNode _applause;
		static LobbySounds()
		{
			object soundResources = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Sounds/soundsSelectTable.object"})}, new int[]{}, new double[]{});
			global::lorvinor.sound.LobbySounds.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{soundResources}, new int[]{}, new double[]{});
		}
		
		public LobbySounds(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager)
		{
		}
		
		
		public override void initializeComponents()
		{
			// Takes element 0 of what FindByType finds, so an empty container makes that index
			// throw ArgumentOutOfRangeException. The fields stay null until this method runs.
			global::Evtero.Scene.V3.ContainerNode collectBonusButtonContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("collectBonusButtonClicked");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> collectBonusButtonSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			collectBonusButtonContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(collectBonusButtonSounds);
			this._collectBonusButtonClick = collectBonusButtonSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode applauseContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("applause");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> applauseSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			applauseContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(applauseSounds);
			this._applause = applauseSounds[0];
		}
		
		
		/// <summary>
		/// The method name drops "Bonus", but it plays the node taken from
		/// "collectBonusButtonClicked".
		/// </summary>
		public virtual void playCollectButtonClickSound()
		{
			this._collectBonusButtonClick.Play();
		}
		
		
		public virtual void playApplauseSound()
		{
			this._applause.Play();
		}
		
		
	}
}
