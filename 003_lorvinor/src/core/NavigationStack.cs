namespace core
{
	/// <summary>
	/// The game's navigation history; the game owns one and the container hands it out.
	/// </summary>
	public class NavigationStack : global::haxe.lang.HxObject
	{
		public NavigationStack()
		{
		}
		
		
	}
}
