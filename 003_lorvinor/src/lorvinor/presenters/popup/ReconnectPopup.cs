/*
 * Turns the SystemPopup base into a one-button popup. setupButtons switches to the one-button
 * layout, hands _btn1 to handleCloseButton, hides _closeBtn and labels the button REFRESH.
 * getDrawOrder returns 2100, and __meta__ names one scene asset.
 */
using System;

using haxe.lang;
using Evtero.Content;
using Evtero.Scene.V3;
using lorvinor.sound;
using sydenor.common.ui;
namespace lorvinor.presenters.popup{
	public class ReconnectPopup : SystemPopup {
		public ReconnectPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : 
				base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) ), ((global::lorvinor.sound.SoundController) (soundController) )){
		}
		
		
		public override void setupButtons(){
			this.btnContainer_OneBtn();
			this.handleCloseButton(this._btn1);
			((global::Evtero.Components.GameComponent) (this._closeBtn) ).Visible = false;
			// The cast throws InvalidCastException if _btn1btnName holds another node type; the
			// label text is then replaced.
			global::Evtero.Utils.EditedLine editedLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._btn1btnName) ).EditedLine;
			((global::Evtero.Utils.EditedLine) (editedLine) ).Text = "REFRESH";
		}
		
		
		/// <summary>
		/// A constant, so every instance reports the same order.
		/// </summary>
		public override   int getDrawOrder(){
			return 2100;
		}
		
		
		public static object __meta__;
		/// <summary>
		/// Runs once, before the type is first used, and stores one nested DynamicObject whose
		/// inner array holds the single asset path.
		/// </summary>
		static ReconnectPopup(){
			object assets = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{((string) ("CommonPopups/sceneGenericPopup.object") )})}, new int[0], new double[0])) );
			global::lorvinor.presenters.popup.ReconnectPopup.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{((object) (assets) )}, new int[0], new double[0])) );
		}
		
	}
}
