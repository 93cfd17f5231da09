namespace lorvinor.controllers {
	/// <summary>
	/// The game's screen controller: the shared screen controller over the game's coordinate
	/// height and the display's size in pixels.
	/// </summary>
	public class PHScreenController : sydenor.common.screen.ScreenController {
		public PHScreenController(int resourceHeight, Evtero.Size screenSizeInPixels) : base(resourceHeight, screenSizeInPixels) {
		}
		
		
	}
}
