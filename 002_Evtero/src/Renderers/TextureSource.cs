using System;

namespace Evtero.Graphics
{
    /// <summary>
    /// Something that makes textures (a render target, a video frame) and tells when one is ready.
    /// </summary>
    public interface ITextureSource
    {
        event Action<Texture2D> TextureReady;
    }

    public interface ITextureSourceHolder
    {
        ITextureSource TextureSource { get; }
    }
}
