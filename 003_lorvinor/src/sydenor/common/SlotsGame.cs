namespace sydenor.common
{
	/// <summary>
	/// The game's base: it holds the resource manager and the screen controller that the game
	/// sets up in initializeResources once its essential packages are loaded, and the touch
	/// translator that maps touches into the game's coordinates, and its navigation stack.
	/// </summary>
	public abstract class SlotsGame : global::Evtero.Game
	{
		public SlotsGame(global::Evtero.Platform.IPlatform platform) : base(platform)
		{
			this._navigationStack = new global::core.NavigationStack();
		}
		
		
		public global::sydenor.common.resources.ResourceManager _resourceManager;
		
		public global::sydenor.common.screen.ScreenController _screenController;
		
		public object _touchTranslator;
		
		public global::core.NavigationStack _navigationStack;
		
		public virtual void initializeResources()
		{
		}
		
		
		public virtual object get_rootComponentManager()
		{
			return null;
		}
		
		
		public virtual void gameViewOnDisplayModeChange(global::Evtero.Platform.DisplayMode mode)
		{
		}
		
		
		public virtual global::sydenor.common.resources.ResourceManager get_resourceManager()
		{
			return this._resourceManager;
		}
		
		
		public virtual global::sydenor.common.resources.ResourceManager set_resourceManager(global::sydenor.common.resources.ResourceManager value)
		{
			return this._resourceManager = value;
		}
		
		
		public virtual global::core.NavigationStack get_navigationStack()
		{
			return this._navigationStack;
		}
		
		
		public virtual global::sydenor.common.screen.ScreenController get_screenController()
		{
			return this._screenController;
		}
		
		
		public virtual global::sydenor.common.screen.ScreenController set_screenController(global::sydenor.common.screen.ScreenController value)
		{
			return this._screenController = value;
		}
		
		
	}
}
