namespace sydenor.common.resources{
	/// <summary>
	/// Non-generic face of OwnedResource&lt;T&gt;; Dispose releases the owned resource.
	/// </summary>
	[global::haxe.lang.GenericInterface(typeof(global::sydenor.common.resources.OwnedResource<object>))]
	public interface OwnedResource : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject {
		
		object sf_common_resources_OwnedResource_cast<T_c>();
		void Dispose();
		
	}

}
