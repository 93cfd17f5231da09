/*
 * Shows the splash background from the scene named in __meta__ and hides its shadowSide node on
 * creation.
 */
using Evtero;
using Evtero.Content;
using Evtero.Scene.V3;
using sydenor.common.ui;
namespace lorvinor.presenters {
	public class SplashBackground : sydenor.common.ui.UIControl {
		
		static SplashBackground() {
			object sceneMeta = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"SplashScreen/sceneSplashBackground.object"})}, new int[0], new double[0]);
			lorvinor.presenters.SplashBackground.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		public SplashBackground(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
			global::Evtero.Components.GameComponent _this = ((global::Evtero.Components.GameComponent) (this._shadowSide) );
			// _shadowSide is assigned only in initializeComponents, so this line depends on that
			// method having run within the base constructor.
			_this.Visible = false;
		}
		
		
		public override void initializeComponents() {
			// Looked up before base.initializeComponents runs.
			this._shadowSide = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("shadowSide");
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		
		public global::Evtero.Scene.V3.ControlNode _shadowSide;
		
	}
}
