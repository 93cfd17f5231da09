/*
 * Holds one chat line as an integer id paired with its message text, both set by the constructor.
 */
namespace lorvinor.models {
	public class ChatLineModel {
		public ChatLineModel(int id, string message) {
			unchecked {
				#line 1 "lorvinor/models/ChatLineModel.hx"
				this.message = message;
				#line 1 "lorvinor/models/ChatLineModel.hx"
				this.id = id;
			}
		}
		
		
		public int id;
		
		public string message;
		
	}
}
