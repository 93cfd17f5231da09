/*
 * A card view whose constructor only passes the root node and content manager to
 * `GameTableCardView`. Its static constructor fills `__meta__` with a dynamic object holding an
 * array of the path "Games/userCards.object" and 0.
 */
namespace lorvinor.presenters {
	using System;
	using Evtero.Content;
	using Evtero.Scene.V3;
	using lorvinor.sound;
	using lorvinor.utils;
	public class GameTableMaskedCardView : lorvinor.presenters.GameTableCardView {
		static GameTableMaskedCardView() {
			global::lorvinor.presenters.GameTableMaskedCardView.__meta__ = new global::haxe.lang.DynamicObject(new int[]{((int) (5541879) )}, new object[]{new global::haxe.lang.DynamicObject(new int[]{((int) (68505250) )}, new object[]{new global::Array<object>(new object[]{"Games/userCards.object", 0})}, new int[0], new double[0])}, new int[0], new double[0]);
		}
		
		
		public    GameTableMaskedCardView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )) {
		}
		
		
		/// <summary>
		/// Assigned once, in the static constructor.
		/// </summary>
		public static  object __meta__;
		
	}
}
