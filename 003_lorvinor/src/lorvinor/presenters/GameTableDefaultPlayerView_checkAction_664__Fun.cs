/*
 * Defers the reaction to a check. When run, it first shows action label 1 on the captured view,
 * then plays the sound named by getCheckSoundName, passing no value for the flag argument.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_checkAction_664__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_checkAction_664__Fun(GameTableDefaultPlayerView _g) : base(0, 0)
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
			this._g.showActionLabel(1);
			this._g._gameTableSound.playSound(((string) (this._g.getCheckSoundName()) ), default(haxe.lang.Null<bool>));
		}
		
		
		public GameTableDefaultPlayerView _g;
		
	}
}
