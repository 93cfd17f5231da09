/*
 * Presents a list of chat lines as a table model with a single column. The row count follows the
 * current length of the messages array passed in, and Data returns the ChatLineModel at the
 * index's row.
 */
using Evtero;
using Evtero.MVC;

namespace lorvinor.models {
	public class ChatListModel : global::Evtero.MVC.AbstractTableModel {
		public ChatListModel(global::Evtero.Game game, global::Array<object> messages) : base() {
			unchecked {
				#line 13 "lorvinor/models/ChatListModel.hx"
				this._game = game;
				#line 14 "lorvinor/models/ChatListModel.hx"
				this._messages = messages;
			}
		}
		
		
		public global::Evtero.Game _game;
		
		/// <summary>
		/// Stored as passed; RowsCount reads its length on each access, so later changes to the
		/// array show up in the table.
		/// </summary>
		public global::Array<object> _messages;
		
		public override int RowsCount {
			get {
				return this._get_RowsCount();
			}
		}
		
		
		public override int ColumnsCount {
			get {
				return this._get_ColumnsCount();
			}
		}
		
		
		public override object Data(global::Evtero.MVC.Index index) {
			unchecked {
				#line 19 "lorvinor/models/ChatListModel.hx"
				// Only the row is used and the column is ignored; each element must be a
				// ChatLineModel, or the cast throws InvalidCastException.
				return ((global::lorvinor.models.ChatLineModel) (this._messages[index.Row]) );
			}
		}
		
		
		private int _get_RowsCount() {
			unchecked {
				#line 24 "lorvinor/models/ChatListModel.hx"
				return this._messages.length;
			}
		}
		
		
		private int _get_ColumnsCount() {
			unchecked {
				#line 29 "lorvinor/models/ChatListModel.hx"
				return 1;
			}
		}
		
	}
}
