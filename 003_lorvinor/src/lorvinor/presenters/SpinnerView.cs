/*
 * Wraps a scene subtree as a UI control, attaches class-level metadata naming a preloader asset,
 * and finds the child node with id "spinner" when its components are initialized.
 */
using Evtero.Scene.V3;
using Evtero.Content;
using sydenor.common.ui;
using haxe.lang;

namespace lorvinor.presenters
{
	public class SpinnerView : UIControl
	{
		public static object __meta__;
		
		public ControlNode _spinner;
		
		static SpinnerView() {
			object preloaderMeta = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"scenePreloader.object"})}, new int[0], new double[0]);
			__meta__ = new DynamicObject(new int[]{5541879}, new object[]{preloaderMeta}, new int[0], new double[0]);
		}
		
		public SpinnerView(ContainerNode rootSceneObject, IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
		}
		
		public override void initializeComponents() {
			// The lookup runs before the base call, so _spinner is already assigned while base
			// initialization proceeds.
			this._spinner = this._sceneObject.FindById< ControlNode >("spinner");
			base.initializeComponents();
		}
	}
}
