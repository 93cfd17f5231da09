namespace Evtero.Resource.Sprite
{
	/// <summary>
	/// A frame as the sprite files describe it; NinePatch is invalid for a plain frame.
	/// </summary>
	public class SpriteFrameResource
	{
		public Rectangle SourceRectangle;
		public Point Offset;
		public Size Dimension;
		public Rectangle NinePatch = Rectangle.Invalid;
	}
}
