namespace momo.system.particles
{
	/// <summary>
	/// A function of the particle progress: update gives the value for a progress (0..1).
	/// </summary>
	public class UpdatableFunction<T> : global::haxe.lang.HxObject, global::momo.system.particles.UpdatableFunction, global::momo.system.particles.IUpdatableFunction
	{
		public UpdatableFunction(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public UpdatableFunction()
		{
		}
		
		
		public virtual object momo_system_particles_UpdatableFunction_cast<T_c>()
		{
			return this;
		}
		
		
		public virtual object update(double progress)
		{
			return default(T);
		}
		
		
	}
	
	
	/// <summary>
	/// An arc from one angle to another (radians): update gives the angle reached at a progress.
	/// </summary>
	public class Arc : global::momo.system.particles.UpdatableFunction<double>
	{
		public Arc(double fromAngle, double toAngle) : base()
		{
			this.fromAngle = fromAngle;
			this.toAngle = toAngle;
		}
		
		
		public double fromAngle;
		
		public double toAngle;
		
		public override object update(double progress)
		{
			return ( this.fromAngle + ( ( this.toAngle - this.fromAngle ) * progress ) );
		}
		
		
	}
}
