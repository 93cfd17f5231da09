	/*
	 * Defines an error popup built on SystemPopup. The constructor forwards the scene root,
	 * content manager and sound controller unchanged. A static constructor records metadata that
	 * points at the generic popup scene, and setupButtons switches the popup to a one-button
	 * layout labelled OK.
	 */
	using sydenor.common.ui;
	using System;
	using Evtero.Scene.V3;
	using Evtero.Content;
	using lorvinor.sound;
	using Evtero.Utils;
	
	namespace lorvinor.presenters {
		public class ErrorPopup : global::lorvinor.presenters.SystemPopup {
			
			public ErrorPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(((global::Evtero.Scene.V3.ContainerNode)(rootSceneObject)), ((global::Evtero.Content.IHierarchicContentManager)(contentManager)), ((global::lorvinor.sound.SoundController)(soundController))) {
			}
			
			
			public new static object __meta__;
			static ErrorPopup() {
				// Same metadata shape as the splash screen, except that the array holds only the
				// scene path, with no second element.
				object __temp_iexpr13_357 = ((object)(new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"CommonPopups/sceneGenericPopup.object"})}, new int[]{}, new double[]{})))
				;
				global::lorvinor.presenters.ErrorPopup.__meta__ = ((object)(new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object)(__temp_iexpr13_357))}, new int[]{}, new double[]{})));
			}
			
			
			public override void setupButtons() {
				// The base setup runs first, so the one-button layout and the label set below are
				// applied after it.
				base.setupButtons();
				this.btnContainer_OneBtn();
				global::Evtero.Utils.EditedLine __temp_stmt49_327 = default(global::Evtero.Utils.EditedLine);
				// The cast reaches the button's EditedLine and throws InvalidCastException if the
				// name node is not a TextRendererNode.
				global::Evtero.Utils.EditedLine __temp_expr50_328 = ((global::Evtero.Scene.V3.TextRendererNode)(this._btn1btnName)).EditedLine;
				__temp_expr50_328.Text = "OK";
				__temp_stmt49_327 = ((global::Evtero.Utils.EditedLine)(__temp_expr50_328));
				string __temp_stmt371_329 = default(string);
				string __temp_expr372_330 = ((global::Evtero.Utils.EditedLine)(__temp_stmt49_327)).Text;
				__temp_stmt371_329 = ((string)(__temp_expr372_330));
			}
			
			
		}
	}
