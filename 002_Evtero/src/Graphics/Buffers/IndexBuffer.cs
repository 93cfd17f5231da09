/*
 * Index buffer whose stride is the numeric value of its IndexSize, so the size enum doubles as the
 * byte width of each index.
 */
namespace Evtero.Graphics.Buffers
{
    public abstract class IndexBuffer : AbstractBuffer
    {
        public readonly IndexSize IndexSize;

        protected IndexBuffer(IGraphicsDevice device, IndexSize size, int indexCount, BufferUsage bufferUsage)
            : base(device, indexCount, (int)size, bufferUsage)
        {
            IndexSize = size;
        }
    }
}
