namespace sydenor.common.ui {
	/// <summary>
	/// Describable interface mapping an arbitrary tag object to a scene path string.
	/// </summary>
	public interface ScenePathProviderAttribute : global::haxe.lang.IHxObject, global::rtdti.IDescribable {
		
		string getPath(object tag);
		
	}
}
