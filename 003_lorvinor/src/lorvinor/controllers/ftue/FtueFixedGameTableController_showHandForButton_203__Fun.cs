using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// Shows the pointing hand on the action button (index 2 of the action buttons): the hand
	/// sounds are hooked up, a click on the button takes the hand away again (onButtonClick), and
	/// the button's "ftueCont" element plays show_hand. The reverse of hideHandForButton.
	/// </summary>
	public class FtueFixedGameTableController_showHandForButton_203__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_showHandForButton_203__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me.addButtonHandListeners();
			global::Evtero.Scene.V3.ControlNode button = ((global::Evtero.Scene.V3.ControlNode) (this.me._buttons[2]) );
			button.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("action").Clicked += this.me.onButtonClick;
			button.FindById<global::Evtero.Scene.V3.ControlNode>("ftueCont").StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("show_hand"));
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
}
