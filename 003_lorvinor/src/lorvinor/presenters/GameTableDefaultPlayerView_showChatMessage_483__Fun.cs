/*
 * Hides the chat message: when invoked, it calls chatMessage_hide on the captured view and returns
 * null.
 */
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_showChatMessage_483__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_showChatMessage_483__Fun(GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this._g.chatMessage_hide();
			return null;
		}
		
		
		public GameTableDefaultPlayerView _g;
		
	}
}
