using System;

namespace Evtero.Graphics.Buffers
{
	/// <summary>
	/// Writes elements into a GPU buffer: BeginWrite starts a new batch of elements,
	/// ContinueWrite goes on after what was written, EndWrite hands over the buffer to draw.
	/// </summary>
	public interface IBufferWriter : IDisposable
	{
		BufferChunk BeginWrite();
		BufferChunk ContinueWrite();
		AbstractBuffer EndWrite(int writedElements);
	}

	public sealed partial class QuadIndices
	{
		/// <summary>
		/// Uploads the index pattern.
		/// </summary>
		void Init()
		{
			IndexBuffer.SetData(_indices, _indices.Length);
		}
	}

	public partial class QuadVertices
	{
		/// <summary>
		/// Uploads the unit quad.
		/// </summary>
		void Init()
		{
			VertexBuffer.SetData(_vertices, _vertices.Length);
		}
	}
}
