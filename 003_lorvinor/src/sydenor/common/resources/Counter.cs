namespace sydenor.common.resources{
	/// <summary>
	/// Non-generic face of Counter&lt;T&gt;.
	/// </summary>
	[global::haxe.lang.GenericInterface(typeof(global::sydenor.common.resources.Counter<object>))]
	public interface Counter : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject {
		
		object sf_common_resources_Counter_cast<T_c>();
	}

}
