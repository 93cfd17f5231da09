using System;
using haxe.lang;

namespace lorvinor.utils
{
	public class GameTableAnimationsHelper : haxe.lang.HxObject
	{
		public GameTableAnimationsHelper(haxe.lang.EmptyObject empty)
		{
		}
		
		public GameTableAnimationsHelper()
		{
		}
		
		
		/// <summary>
		/// Builds the orb path for ParticleEffectNode: until spreadEnd (a fraction of the effect) each orb
		/// moves out from source to its place on a circle of the given radius, at the angle the arc gives
		/// for its index; it waits there until flyStart, then flies to the point targetGetter returns
		/// (world coordinates).
		/// </summary>
		public static    global::haxe.lang.Function orbsAnimationBuilder(double spreadEnd, double flyStart, global::Evtero.Vector2D source, double radius, global::momo.system.particles.Arc arc, global::haxe.lang.Function targetGetter)
		{
			return new global::lorvinor.utils.GameTableAnimationsHelper_orbsAnimationBuilder_Fun(spreadEnd, flyStart, source, radius, arc, targetGetter);
		}
		
		
	}
	
	
	/// <summary>
	/// Called as (progress, particleIndex, particleCount, node); returns the orb position in node space.
	/// </summary>
	public class GameTableAnimationsHelper_orbsAnimationBuilder_Fun : global::haxe.lang.Function
	{
		public GameTableAnimationsHelper_orbsAnimationBuilder_Fun(double spreadEnd, double flyStart, global::Evtero.Vector2D source, double radius, global::momo.system.particles.Arc arc, global::haxe.lang.Function targetGetter) : base(4, 0)
		{
			this.spreadEnd = spreadEnd;
			this.flyStart = flyStart;
			this.source = source;
			this.radius = radius;
			this.arc = arc;
			this.targetGetter = targetGetter;
		}
		
		
		public override object __hx_invoke4_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3, double __fn_float4, object __fn_dyn4)
		{
			double progress = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) );
			int index = ( (( __fn_dyn2 == global::haxe.lang.Runtime.undefined )) ? (((int) (__fn_float2) )) : (global::haxe.lang.Runtime.toInt(__fn_dyn2)) );
			int count = ( (( __fn_dyn3 == global::haxe.lang.Runtime.undefined )) ? (((int) (__fn_float3) )) : (global::haxe.lang.Runtime.toInt(__fn_dyn3)) );
			global::Evtero.Scene.V3.AbstractNode node = ((global::Evtero.Scene.V3.AbstractNode) (__fn_dyn4) );
			double angle = global::haxe.lang.Runtime.toDouble(this.arc.update(( (( count > 1 )) ? (( ((double) (index) ) / ( count - 1 ) )) : (0.0) )));
			global::Evtero.Vector2D spot = new global::Evtero.Vector2D(((float) (( this.source.X + ( this.radius * global::System.Math.Cos(angle) ) )) ), ((float) (( this.source.Y + ( this.radius * global::System.Math.Sin(angle) ) )) ));
			if (( progress < this.spreadEnd )) {
				return global::Evtero.Vector2D.Lerp(this.source, spot, ((float) (( progress / this.spreadEnd )) ));
			}
			
			if (( ( progress < this.flyStart ) || ( this.targetGetter == null ) )) {
				return spot;
			}
			
			global::Evtero.Vector2D target = node.TransformWorldToLocal(((global::Evtero.Vector2D) (this.targetGetter.__hx_invoke0_o()) ));
			double flight = global::System.Math.Min(1.0, ( ( progress - this.flyStart ) / ( 1.0 - this.flyStart ) ));
			return global::Evtero.Vector2D.Lerp(spot, target, ((float) (( flight * flight )) ));
		}
		
		
		public double spreadEnd;
		
		public double flyStart;
		
		public global::Evtero.Vector2D source;
		
		public double radius;
		
		public global::momo.system.particles.Arc arc;
		
		public global::haxe.lang.Function targetGetter;
		
	}
}
