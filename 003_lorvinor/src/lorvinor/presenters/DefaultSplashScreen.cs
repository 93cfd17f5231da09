	/*
	 * Defines a splash-screen control with no behaviour of its own. The constructor passes the
	 * root scene node and content manager unchanged to UIControl, and a static constructor
	 * attaches metadata that names a scene object path.
	 */
	using sydenor.common.ui;
	using Evtero.Scene.V3;
	using Evtero.Content;
	using Evtero;
	using System;
	
	namespace lorvinor.presenters {
		public class DefaultSplashScreen : global::sydenor.common.ui.UIControl {
			
			public DefaultSplashScreen(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(((global::Evtero.Scene.V3.ContainerNode)(rootSceneObject)), ((global::Evtero.Content.IHierarchicContentManager)(contentManager))) {
			}
			
			
			public new static object __meta__;
			static DefaultSplashScreen() {
				// The inner DynamicObject holds one field under a numeric key. Its value is an
				// array holding the scene path and the number 0.
				object __temp_iexpr13_356 = ((object)(new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"SplashScreen/sceneSplashBackground@.object", 0})}, new int[]{}, new double[]{})))
				;
				// The outer object wraps the inner one under a second numeric key. The static
				// constructor runs once, before the class is first used.
				global::lorvinor.presenters.DefaultSplashScreen.__meta__ = ((object)(new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object)(__temp_iexpr13_356))}, new int[]{}, new double[]{})));
			}
			
			
		}
	}
