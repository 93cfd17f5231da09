/*
 * Declares a function object evaluated at a progress value, plus a generic-interface marker whose
 * cast method lets an instance be viewed under another type argument.
 */
namespace momo.system.particles {
	public interface IUpdatableFunction : global::haxe.lang.IHxObject {
		
		global::System.Object update(double progress);
		
	}
}

namespace momo.system.particles{
	[global::haxe.lang.GenericInterface(typeof(global::momo.system.particles.UpdatableFunction<object>))]
	public interface UpdatableFunction : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject {
		
		object momo_system_particles_UpdatableFunction_cast<T_c>();
	}

}
