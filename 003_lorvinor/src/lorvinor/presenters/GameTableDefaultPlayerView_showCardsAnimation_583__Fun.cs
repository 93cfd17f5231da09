/*
 * Enters showdown: when run, it sets the view's _playerState to SHOWDOWN, then sends a ParamEvent
 * carrying stateName to the root scene's state machine. The state field is therefore already
 * updated when the event is handled.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_showCardsAnimation_583__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_showCardsAnimation_583__Fun(string stateName, GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this.stateName = stateName;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this._g._playerState = PlayerViewState.SHOWDOWN;
			this._g._rootScene.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>(this.stateName)) ));
		}
		
		
		public string stateName;
		
		public GameTableDefaultPlayerView _g;
		
	}
}
