/*
 * Starts the orb particle effect around the player image. It sizes an orbit from the image's
 * bounding width and attaches the particle node under the orb point. It then runs the effect with
 * a duration argument of 1300 and at most 13 particles, passing the view's removeParticles as the
 * final argument.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_showOrbsAnimation_540__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_showOrbsAnimation_540__Fun(global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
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
			double radius = 0.0;
			int w = 0;
			global::Evtero.Rectangle __temp_expr1090 = ((global::Evtero.Scene.V3.AbstractNode) (this._g._userImage) ).BoundingRect;
			w = __temp_expr1090.Width;
			// The radius is 1.5 times the half-width, so a 100-wide image gives 1.5 * 100 / 2 =
			// 75.
			radius = ( ( 1.5 * ((double) (w) ) ) / 2.0 );
			global::Evtero.Vector2D source = new global::Evtero.Vector2D(0f, 0f);
			global::momo.system.particles.Arc arucParticles = new global::momo.system.particles.Arc(4.0, 4.8);
			int maxParticles = 13;
			// The particle node is parented before the effect starts.
			this._g._orbPoint.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._g._orbParticles) ));
			this._g._orbParticles.startEffectAnimation(1300, global::lorvinor.utils.GameTableAnimationsHelper.orbsAnimationBuilder(0.385, 0.5, source, radius, arucParticles, this._g.leaguePointsPositionGetter), new global::haxe.lang.Null<int>(maxParticles, true), new global::haxe.lang.Closure(this._g, @"removeParticles", 1403247241));
		}
		
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
