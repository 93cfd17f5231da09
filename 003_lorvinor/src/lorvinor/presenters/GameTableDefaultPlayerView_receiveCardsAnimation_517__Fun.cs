/*
 * Deal step for one card: when run, it resets the captured card's TransformModel position to
 * Vector2D.Zero, placing it at the zero point of its coordinate space.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_receiveCardsAnimation_517__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_receiveCardsAnimation_517__Fun(GameTableCardView card) : base(0, 0)
		{
			this.card = card;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			Evtero.Models.TransformModel _this = ((Evtero.Scene.V3.AbstractNode) (this.card) ).TransformModel;
			Evtero.Vector2D value = Evtero.Vector2D.Zero;
			_this.Position = ((Evtero.Vector2D) (value) );
		}
		
		
		public GameTableCardView card;
		
	}
}
