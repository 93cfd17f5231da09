using Evtero.Json;

namespace Evtero.Resource.CommonJson
{
	/// <summary>
	/// A rectangle in JSON: {"x", "y", "w", "h"}.
	/// </summary>
	public struct RectangleDescription
	{
		[JsonMember("x")]
		public int X;
		[JsonMember("y")]
		public int Y;
		[JsonMember("w")]
		public int Width;
		[JsonMember("h")]
		public int Height;
	}

	/// <summary>
	/// A point in JSON: {"x", "y"}.
	/// </summary>
	public struct PointDescription
	{
		[JsonMember("x")]
		public int X;
		[JsonMember("y")]
		public int Y;
	}

	/// <summary>
	/// A size in JSON: {"w", "h"}.
	/// </summary>
	public struct SizeDescription
	{
		[JsonMember("w")]
		public int Width;
		[JsonMember("h")]
		public int Height;
	}

	/// <summary>
	/// A colour in JSON: {"r", "g", "b", "a"}, 0..255 each.
	/// </summary>
	public struct ColorDescription
	{
		[JsonMember("r")]
		public byte R;
		[JsonMember("g")]
		public byte G;
		[JsonMember("b")]
		public byte B;
		[JsonMember("a")]
		public byte A;
	}

	/// <summary>
	/// The "meta" object of a sprite sheet: the texture the frames are cut from.
	/// </summary>
	public class MetaInfo
	{
		[JsonMember("image", IsRequired = true)]
		public string TextureName;
	}
}
