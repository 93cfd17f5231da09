/*
 * Holds a message model and a TargetListView; invoking it writes the model's title and message
 * into the view's title and body text nodes and returns null.
 */
namespace lorvinor.presenters {
	public class TargetListView_showProgressMessage_1532__Fun_0 : haxe.lang.Function {

		public TargetListView_showProgressMessage_1532__Fun_0 (lorvinor.models.LeagueProgressMessageDataModel messageData, lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.messageData = messageData;
			this._g = _g;
		}


		public override object __hx_invoke0_o ()
		{
			string title = this.messageData.title;
			// _title must be a TextRendererNode, otherwise the cast throws before any text is
			// changed.
			Evtero.Utils.EditedLine titleLine = ((Evtero.Scene.V3.TextRendererNode) (this._g._title)).EditedLine;
			titleLine.Text = title;
			string message = this.messageData.message;
			// _txt must also be a TextRendererNode; if this cast throws, the title has already
			// been updated.
			Evtero.Utils.EditedLine messageLine = ((Evtero.Scene.V3.TextRendererNode) (this._g._txt)).EditedLine;
			messageLine.Text = message;

			return null;
		}


		public lorvinor.models.LeagueProgressMessageDataModel messageData;

		public lorvinor.presenters.TargetListView _g;

	}
}
