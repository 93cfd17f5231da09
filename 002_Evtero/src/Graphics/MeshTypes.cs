using System.Runtime.InteropServices;

namespace Evtero.Graphics
{
	/// <summary>
	/// A mesh vertex at rest: position and texture coordinate.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MeshVertex
	{
		public Vector2D Position;
		public Vector2D Uv;
	}

	/// <summary>
	/// A mesh at one moment of its animation, ready to draw.
	/// </summary>
	public class RenderMesh
	{
		public PrimitiveType PrimitiveType;
		public int[] Indices;
		public Vector2D[] Positions;
		public Vector2D[] TextureCoordinates;
	}

	/// <summary>
	/// A skinned vertex's position relative to one bone, with the bone and its weight.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BoneVertex
	{
		public Vector2D Position;
		public int BoneIndex;
		public float Weight;
	}

	/// <summary>
	/// A skinned vertex: its texture coordinate and how many bone vertices (following each other
	/// in the bone vertex array) place it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SkinnedVertex
	{
		public Vector2D Uv;
		public int BoneVertexCount;
	}

	/// <summary>
	/// A mesh whose vertices follow bones, with key frames of bone vertex positions and of
	/// texture coordinates.
	/// </summary>
	public class SkinnedMesh
	{
		public readonly PrimitiveType PrimitiveType;
		public readonly int[] Indices;
		public readonly BoneVertex[] BoneVertices;
		public readonly SkinnedVertex[] SkinnedVertices;
		public readonly Vector2D[][] PositionFrames;
		public readonly Vector2D[][] UvFrames;

		public SkinnedMesh(PrimitiveType primitiveType, int[] indices, BoneVertex[] boneVertices, SkinnedVertex[] skinnedVertices,
			Vector2D[][] positionFrames, Vector2D[][] uvFrames)
		{
			PrimitiveType = primitiveType;
			Indices = indices;
			BoneVertices = boneVertices;
			SkinnedVertices = skinnedVertices;
			PositionFrames = positionFrames;
			UvFrames = uvFrames;
		}
	}

	/// <summary>
	/// A skinned mesh at one moment of its animation: bone vertex positions and texture
	/// coordinates, with the vertices they belong to.
	/// </summary>
	public class RenderSkinnedMesh
	{
		public PrimitiveType PrimitiveType;
		public int[] Indices;
		public Vector2D[] Positions;
		public Vector2D[] TextureCoordinates;
		public BoneVertex[] BoneVertices;
		public SkinnedVertex[] SkinnedVertices;
	}

	/// <summary>
	/// The rays of a light map: from the centre to points around the edge of a map of
	/// LightMapSize, the four corners plus the given number along each side.
	/// </summary>
	public class LightGeomerty
	{
		public readonly Size LightMapSize;
		public readonly int HorizontalRaysCount;
		public readonly int VerticalRaysCount;

		public LightGeomerty(Size lightMapSize, int horizontalRaysCount, int verticalRaysCount)
		{
			LightMapSize = lightMapSize;
			HorizontalRaysCount = horizontalRaysCount;
			VerticalRaysCount = verticalRaysCount;
		}

		public int TotalRaysCount
		{
			get { return 4 + 2 * HorizontalRaysCount + 2 * VerticalRaysCount; }
		}
	}
}
