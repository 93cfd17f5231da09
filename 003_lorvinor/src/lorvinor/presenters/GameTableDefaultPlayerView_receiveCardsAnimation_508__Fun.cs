/*
 * Plays a dealing sound that depends on the seat of the captured view's model, passing a present
 * true value as the second argument.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_receiveCardsAnimation_508__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_receiveCardsAnimation_508__Fun(GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			// Seats 1 and 4 play "dealingCard3" and seats 2 and 3 play "dealingCard2". Any other
			// seatId matches no case and plays nothing.
			switch (this._g._model.seatId)
			{
				
				case 1:
				{
					this._g._gameTableSound.playSound("dealingCard3", new haxe.lang.Null<bool>(true, true));
					break;
				}
				
				
				case 2:
				{
					this._g._gameTableSound.playSound("dealingCard2", new haxe.lang.Null<bool>(true, true));
					break;
				}
				
				
				case 3:
				{
					this._g._gameTableSound.playSound("dealingCard2", new haxe.lang.Null<bool>(true, true));
					break;
				}
				
				
				case 4:
				{
					this._g._gameTableSound.playSound("dealingCard3", new haxe.lang.Null<bool>(true, true));
					break;
				}
				
				
			}
			
		}
		
		
		public GameTableDefaultPlayerView _g;
		
	}
}
