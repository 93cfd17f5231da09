using System;
using System.Runtime.InteropServices;
using Evtero.Graphics.Buffers;
using Evtero.Graphics.VertexLayout;

namespace Evtero.Graphics.Batching
{
	[StructLayout(LayoutKind.Sequential)]
	public struct VertexPosition2DColorTexture
	{
		public Vector2D Position;
		public Color Color;
		public Vector2D TextureCoordinates;
	}

	public static class LayoutPosition2DColorTexture
	{
		public static readonly int IntType = LayoutIntTypes.Type2Int.RegisterType<VertexPosition2DColorTexture>();

		public static readonly LayoutDescription Description = CreateDescription(IntType);

		public static LayoutDescription CreateDescription(int intType)
		{
			int val2Size = Marshal.SizeOf(typeof(Vector2D));
			int color4Size = Marshal.SizeOf(typeof(Color));
			return new LayoutDescription(intType, new[] { val2Size * 2 + color4Size },
				new[]
				{
					new VertexElement(0, VertexFormat.Vector2D, VertexUsage.Position),
					new VertexElement(val2Size, VertexFormat.Color, VertexUsage.Color),
					new VertexElement(val2Size + color4Size, VertexFormat.Vector2D, VertexUsage.TextureCoordinate)
				});
		}
	}

	/// <summary>
	/// Collects textured quads of one texture and draws them in one call when the texture or
	/// the states change, or when it is full.
	/// </summary>
	public unsafe class QuadBatch : Disposable, IBatch, IQuadBatch
	{
		public const int MaxQuads = QuadIndices.MaxVertices / 4;

		readonly IGraphicsDevice _device;
		readonly BatchStateManager _stateManager;
		readonly QuadIndices _indices;
		readonly IBufferWriter _writer;
		readonly BufferAllocator _allocator;
		Texture2D _texture;
		int _quads;
		bool _writing;

		public QuadBatch(IGraphicsDevice device, BatchStateManager stateManager, QuadIndices indices)
		{
			_device = device;
			_stateManager = stateManager;
			_indices = indices;
			var buffer = device.CreateVertexBuffer(Marshal.SizeOf(typeof(VertexPosition2DColorTexture)), MaxQuads * 4, BufferUsage.Dynamic);
			_writer = new CopyBufferWriter(buffer);
			_allocator = new BufferAllocator(1);
			stateManager.AddBatch(this);
		}

		/// <summary>
		/// Quads waiting to be drawn.
		/// </summary>
		public int Count
		{
			get { return _quads; }
		}

		/// <summary>
		/// Makes room for quadCount quads of the texture; what is pending of another texture is
		/// drawn first.
		/// </summary>
		public void BeginBatch(Texture2D texture, int quadCount)
		{
			if (_quads > 0 && (texture != _texture || !_allocator.CheckCapacity(quadCount * 4))) Flush();
			_texture = texture;
			if (!_writing)
			{
				_allocator.SetBufferChunk(_writer.BeginWrite());
				_writing = true;
			}
		}

		VertexPosition2DColorTexture* AllocQuad()
		{
			if (!_writing) BeginBatch(_texture, 1);
			if (!_allocator.CheckCapacity(4))
			{
				var texture = _texture;
				Flush();
				BeginBatch(texture, 1);
			}
			_quads++;
			return (VertexPosition2DColorTexture*)_allocator.Alloc(4);
		}

		static void Corner(VertexPosition2DColorTexture* v, float x, float y, ref Vector2D origin, ref Matrix2D transform,
			float px, float py, Color color, float u, float tv)
		{
			var local = new Vector2D(x - origin.X, y - origin.Y);
			Matrix2D.Multiply(ref transform, ref local, out local);
			v->Position = new Vector2D(px + local.X, py + local.Y);
			v->Color = color;
			v->TextureCoordinates = new Vector2D(u, tv);
		}

		/// <summary>
		/// A quad of the texture's source rectangle (all of it when empty), drawn at the
		/// destination's position with its size, turned by the transform around the origin.
		/// </summary>
		public void AddTexture(Texture2D texture, RectangleF destination, Rectangle source, Vector2D origin, Matrix2D transform, Color color)
		{
			if (source.Width == 0 || source.Height == 0) source = new Rectangle(0, 0, texture.Width, texture.Height);
			float u0 = source.X * texture.InverseWidth, v0 = source.Y * texture.InverseHeight;
			float u1 = source.Right * texture.InverseWidth, v1 = source.Bottom * texture.InverseHeight;
			AddQuad(destination.X, destination.Y, destination.Width, destination.Height, origin, transform, color, u0, v0, u1, v1);
		}

		/// <summary>
		/// A quad of the given size at position, with texture coordinates (u0, v0)-(u1, v1).
		/// </summary>
		public void AddQuad(float x, float y, float width, float height, Vector2D origin, Matrix2D transform, Color color,
			float u0, float v0, float u1, float v1)
		{
			var v = AllocQuad();
			Corner(v, 0, height, ref origin, ref transform, x, y, color, u0, v1);
			Corner(v + 1, 0, 0, ref origin, ref transform, x, y, color, u0, v0);
			Corner(v + 2, width, 0, ref origin, ref transform, x, y, color, u1, v0);
			Corner(v + 3, width, height, ref origin, ref transform, x, y, color, u1, v1);
		}

		/// <summary>
		/// A quad over the destination rectangle, with texture coordinates (u0, v0)-(u1, v1).
		/// </summary>
		public void AddQuad(RectangleF destination, float u0, float v0, float u1, float v1, Vector2D origin, Matrix2D transform, Color color)
		{
			AddQuad(destination.X, destination.Y, destination.Width, destination.Height, origin, transform, color, u0, v0, u1, v1);
		}

		/// <summary>
		/// quadCount quads given four vertices each, placed at position and turned by the
		/// transform around the origin.
		/// </summary>
		public void AddQuads(VertexPosition2DTexture[] vertices, int quadCount, Vector2D position, Vector2D origin, Matrix2D transform, Color color)
		{
			for (int q = 0; q < quadCount; q++)
			{
				var v = AllocQuad();
				for (int i = 0; i < 4; i++)
				{
					var src = vertices[q * 4 + i];
					Corner(v + i, src.Position.X, src.Position.Y, ref origin, ref transform, position.X, position.Y, color,
						src.TextureCoordinates.X, src.TextureCoordinates.Y);
				}
			}
		}

		/// <summary>
		/// Draws the pending quads with the states in force.
		/// </summary>
		public void Flush()
		{
			if (!_writing) return;
			_writing = false;
			int quads = _quads;
			_quads = 0;
			var buffer = (VertexBuffer)_writer.EndWrite(quads * 4);
			if (quads == 0) return;

			var effect = _stateManager.ApplyStates();
			_device.Textures[0] = _texture;
			if (effect != null) effect.Begin();
			_device.SetVertexBuffer(buffer);
			_device.Indices = _indices.IndexBuffer;
			_device.DrawIndexedPrimitives(PrimitiveType.TriangleList, LayoutPosition2DColorTexture.Description, 0, quads * 2);
			if (effect != null) effect.End();

			var statistic = _device.FrameStatistic;
			if (statistic != null)
			{
				statistic.Batches++;
				statistic.Vertices += quads * 4;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _writer.Dispose();
		}
	}

	/// <summary>
	/// Draws indexed triangle meshes of one texture.
	/// </summary>
	public class MeshBatch : Disposable, IBatch
	{
		readonly IGraphicsDevice _device;
		readonly BatchStateManager _stateManager;

		public MeshBatch(IGraphicsDevice device, BatchStateManager stateManager)
		{
			_device = device;
			_stateManager = stateManager;
			stateManager.AddBatch(this);
		}

		/// <summary>
		/// Meshes are drawn as they come, so nothing waits here.
		/// </summary>
		public void Flush()
		{
		}

		public void Draw(Texture2D texture, VertexPosition2DColorTexture[] vertices, int vertexCount, ushort[] indices, int indexCount)
		{
			if (vertexCount == 0 || indexCount == 0) return;
			_stateManager.Flush();
			var effect = _stateManager.ApplyStates();
			using (var vb = _device.CreateVertexBuffer(Marshal.SizeOf(typeof(VertexPosition2DColorTexture)), vertexCount, BufferUsage.Stream))
			using (var ib = _device.CreateIndexBuffer(IndexSize.UnsignedShort, indexCount, BufferUsage.Stream))
			{
				vb.SetData(vertices, vertexCount);
				ib.SetData(indices, indexCount);
				_device.Textures[0] = texture;
				if (effect != null) effect.Begin();
				_device.SetVertexBuffer(vb);
				_device.Indices = ib;
				_device.DrawIndexedPrimitives(PrimitiveType.TriangleList, LayoutPosition2DColorTexture.Description, 0, indexCount / 3);
				if (effect != null) effect.End();
			}
			var statistic = _device.FrameStatistic;
			if (statistic != null)
			{
				statistic.Batches++;
				statistic.Vertices += vertexCount;
			}
		}

		protected override void Dispose(bool disposing)
		{
		}
	}
}
