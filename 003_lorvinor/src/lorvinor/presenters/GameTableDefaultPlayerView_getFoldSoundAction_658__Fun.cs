/*
 * Deferred fold sound: when run, it plays the sound named by the captured view's getFoldSoundName
 * through its _gameTableSound, passing no value for the flag argument.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_getFoldSoundAction_658__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_getFoldSoundAction_658__Fun(GameTableDefaultPlayerView _g) : base(0, 0)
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
			this._g._gameTableSound.playSound(((string) (this._g.getFoldSoundName()) ), default(haxe.lang.Null<bool>));
		}
		
		
		public GameTableDefaultPlayerView _g;
		
	}
}
