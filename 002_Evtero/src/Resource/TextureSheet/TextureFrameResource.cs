namespace Evtero.Resource.TextureSheet
{
	/// <summary>
	/// A texture sheet frame as its file describes it: the texture's name and the part to show.
	/// </summary>
	public class TextureFrameResource
	{
		public string TextureName;
		public Rectangle SourceRectangle;
	}
}
