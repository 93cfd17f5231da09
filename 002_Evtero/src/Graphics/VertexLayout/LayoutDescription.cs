using System.Runtime.InteropServices;
using Evtero.Utils;

namespace Evtero.Graphics.VertexLayout
{
	/// <summary>
	/// Ids of the vertex layouts, one a layout class.
	/// </summary>
	public static class LayoutIntTypes
	{
		public static readonly Type2Int Type2Int = new Type2Int();
	}

	public enum VertexFormat
	{
		Float,
		Vector2D,
		Vector3D,
		Color
	}

	public enum VertexUsage
	{
		Position,
		TextureCoordinate,
		Color
	}

	/// <summary>
	/// One element of a vertex: its byte offset, format and use.
	/// </summary>
	public struct VertexElement
	{
		public readonly int Offset;
		public readonly VertexFormat Format;
		public readonly VertexUsage Usage;

		public VertexElement(int offset, VertexFormat format, VertexUsage usage)
		{
			Offset = offset;
			Format = format;
			Usage = usage;
		}
	}

	/// <summary>
	/// A vertex layout: its id, the stride of each vertex stream and the elements.
	/// </summary>
	public class LayoutDescription
	{
		public readonly int IntType;
		public readonly int[] Strides;
		public readonly VertexElement[] Elements;

		public LayoutDescription(int intType, int[] strides, VertexElement[] elements)
		{
			IntType = intType;
			Strides = strides;
			Elements = elements;
		}
	}
}

namespace Evtero.Graphics
{
	[StructLayout(LayoutKind.Sequential)]
	public struct VertexPosition2DTexture
	{
		public Vector2D Position;
		public Vector2D TextureCoordinates;
	}
}
