/*
 * Defines nine UIControl subclasses: DefaultTableBackgroundView and TableBackgroundView_0 through
 * _8. Each constructor passes the root node and content manager straight to UIControl. Each
 * initializeComponents override only calls the base, so all their behaviour comes from UIControl.
 * The classes differ only in the asset list that their static constructors place in __meta__. The
 * default class lists one path under Games/Backgrounds. Each numbered class lists a
 * Backgrounds_16x9 room path whose number matches the class suffix, followed by the integer 0.
 */
using System;

using haxe.lang;
using Evtero.Content;
using Evtero.Scene.V3;
using sydenor.common.ui;
namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Background control whose asset list holds one path and no trailing integer, unlike the
	/// numbered variants below.
	/// </summary>
	public class DefaultTableBackgroundView : sydenor.common.ui.UIControl {
		public DefaultTableBackgroundView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// Adds nothing to the base setup; any component wiring happens in
		/// UIControl.initializeComponents.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// Public and writable; its value is set by the static constructor below and is read by
		/// code outside this file.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// C# runs this once per class, before the first instance is created or the first static
		/// member is accessed. Reading __meta__ therefore always sees the filled object.
		/// </summary>
		static DefaultTableBackgroundView(){
			// The inner DynamicObject has a single field whose value is an Array<object> with one
			// string. The empty int and double arrays give it no numeric fields.
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Games/Backgrounds/sceneBackground_@.object") )})}, new int[0], new double[0])) );
			// The outer object wraps the inner one under its own single key, so __meta__ is two
			// levels deep.
			global::lorvinor.presenters.tablebackground.DefaultTableBackgroundView.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Same shape as the default view, but its asset list pairs the room 0 path with the integer 0.
	/// </summary>
	public class TableBackgroundView_0 : sydenor.common.ui.UIControl {
		public TableBackgroundView_0(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// Only delegates to UIControl, so this view shows whatever the listed asset holds.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Static constructor: runs once for this class alone, independent of the other numbered
		/// views.
		/// </summary>
		static TableBackgroundView_0(){
			// The array holds two elements, the path string followed by the boxed integer 0. Code
			// reading this list must allow for the non-string second entry.
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom0.object") ), 0})}, new int[0], new double[0])) );
			global::lorvinor.presenters.tablebackground.TableBackgroundView_0.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Room 1 variant; identical to TableBackgroundView_0 apart from the path.
	/// </summary>
	public class TableBackgroundView_1 : sydenor.common.ui.UIControl {
		public TableBackgroundView_1(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// Delegates to the base setup unchanged.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Fills __meta__ once for this class: the array is "Backgrounds_16x9/sceneRoom1.object"
		/// followed by 0.
		/// </summary>
		static TableBackgroundView_1(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom1.object") ), 0})}, new int[0], new double[0])) );
			global::lorvinor.presenters.tablebackground.TableBackgroundView_1.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Room 2 variant; constructor and setup match the other numbered views.
	/// </summary>
	public class TableBackgroundView_2 : sydenor.common.ui.UIControl {
		public TableBackgroundView_2(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// No extra setup beyond UIControl.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Runs once, before first use of TableBackgroundView_2, and fills __meta__ with the room 2
		/// asset list.
		/// </summary>
		static TableBackgroundView_2(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom2.object") ), 0})}, new int[0], new double[0])) );
			global::lorvinor.presenters.tablebackground.TableBackgroundView_2.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Room 3 variant of the numbered backgrounds.
	/// </summary>
	public class TableBackgroundView_3 : sydenor.common.ui.UIControl {
		public TableBackgroundView_3(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// Calls the base setup only.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// For this class the asset list becomes ["Backgrounds_16x9/sceneRoom3.object", 0], wrapped
		/// in the same two-level DynamicObject.
		/// </summary>
		static TableBackgroundView_3(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom3.object") ), 0})}, new int[0], new double[0])) );
			global::lorvinor.presenters.tablebackground.TableBackgroundView_3.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Room 4 variant; the suffix 4 matches sceneRoom4 in its asset path.
	/// </summary>
	public class TableBackgroundView_4 : sydenor.common.ui.UIControl {
		public TableBackgroundView_4(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// Leaves component setup entirely to UIControl.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Initialises __meta__ once for this type with the room 4 path and the trailing 0.
		/// </summary>
		static TableBackgroundView_4(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom4.object") ), 0})}, new int[0], new double[0])) );
			global::lorvinor.presenters.tablebackground.TableBackgroundView_4.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Room 5 variant; shares its constructor and setup with the other numbered views.
	/// </summary>
	public class TableBackgroundView_5 : sydenor.common.ui.UIControl {
		public TableBackgroundView_5(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// Delegates to UIControl without adding steps.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Builds the room 5 asset list in the same layout as the other numbered views: path first,
		/// then 0.
		/// </summary>
		static TableBackgroundView_5(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom5.object") ), 0})}, new int[0], new double[0])) );
			global::lorvinor.presenters.tablebackground.TableBackgroundView_5.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Room 6 variant of the numbered backgrounds.
	/// </summary>
	public class TableBackgroundView_6 : sydenor.common.ui.UIControl {
		public TableBackgroundView_6(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// No setup of its own; calls the base.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Runs once per process for this class and stores the sceneRoom6 asset list in __meta__.
		/// </summary>
		static TableBackgroundView_6(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom6.object") ), 0})}, new int[0], new double[0])) );
			global::lorvinor.presenters.tablebackground.TableBackgroundView_6.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Room 7 variant; only its asset path differs from the other numbered views.
	/// </summary>
	public class TableBackgroundView_7 : sydenor.common.ui.UIControl {
		public TableBackgroundView_7(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// Base setup only.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Fills __meta__ with the sceneRoom7 path followed by 0, nested as in the other classes.
		/// </summary>
		static TableBackgroundView_7(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom7.object") ), 0})}, new int[0], new double[0])) );
			global::lorvinor.presenters.tablebackground.TableBackgroundView_7.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}


namespace lorvinor.presenters.tablebackground{
	/// <summary>
	/// Room 8 variant and the highest suffix here; the numbered views run from 0 to 8.
	/// </summary>
	public class TableBackgroundView_8 : sydenor.common.ui.UIControl {
		public TableBackgroundView_8(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) )){
		}
		
		
		/// <summary>
		/// Delegates to UIControl like every other view here.
		/// </summary>
		public override   void initializeComponents(){
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Runs once before first use of this class and records the sceneRoom8 path with the
		/// trailing 0.
		/// </summary>
		static TableBackgroundView_8(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("Backgrounds_16x9/sceneRoom8.object") ), 0})}, new int[0], new double[0])) );
			// Assigned last, after the inner asset object exists, so __meta__ never holds a partly
			// built value.
			global::lorvinor.presenters.tablebackground.TableBackgroundView_8.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}
