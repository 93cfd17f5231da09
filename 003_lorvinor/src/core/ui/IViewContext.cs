namespace core.ui
{
	/// <summary>
	/// The place a controller shows its views in.
	/// </summary>
	public interface IViewContext<TView>
	{
		TView get_view();
		
	}
}
