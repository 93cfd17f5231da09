/*
 * Wraps a scene container as a UI control whose construction and component setup defer to the base
 * control, adding only a static record that holds one scene-object path.
 */
namespace lorvinor.presenters {
	public class TopPanelPosition : global::sydenor.common.ui.UIControl {
		public    TopPanelPosition(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
		}
		
		#line 8 "src2/pf/presenters/TopPanelPosition.hx"
		public override void  initializeComponents() {
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// The new modifier hides any same-named static in the base class, so code naming this type
		/// gets this record.
		/// </summary>
		public static new object __meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"SelectTable/TopPanel/sceneTopPanelSize@.object"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
	}
}
