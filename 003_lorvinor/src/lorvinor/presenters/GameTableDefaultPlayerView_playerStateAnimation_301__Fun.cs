/*
 * Deferred state change: when run, it stores the captured playerState in the view's _playerState,
 * so the state switches at the point in an action sequence where this step runs rather than when
 * it is built.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_playerStateAnimation_301__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_playerStateAnimation_301__Fun(PlayerViewState playerState, GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this.playerState = playerState;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this._g._playerState = this.playerState;
		}
		
		
		public PlayerViewState playerState;
		
		public GameTableDefaultPlayerView _g;
		
	}
}
