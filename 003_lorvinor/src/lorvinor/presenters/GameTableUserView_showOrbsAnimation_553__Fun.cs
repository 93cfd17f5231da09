/*
 * Plays the orbsBirthFromPlayer sound through the captured view's game table sounds when invoked
 * with no arguments, leaving the optional flag unset.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_showOrbsAnimation_553__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_showOrbsAnimation_553__Fun(global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this._g._gameTableSound.playSound(@"orbsBirthFromPlayer", default(global::haxe.lang.Null<bool>));
		}
		
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
