/*
 * Keeps several sets of textures, one texture per requested size in each set, and cycles through
 * the sets in ring order. Each SetTextureData call moves to the next set and uploads new pixel
 * data into it. GetTextures then returns that same set, so a set just uploaded is not overwritten
 * until the ring comes back around. All textures are created up front and disposed together.
 */
using System;

namespace Evtero.Graphics
{
    public class BufferedTexturesManager : Disposable
    {
        private readonly Texture2D[][] _textures;

        private readonly int _bufferingLevel;

        private readonly Size[] _sizes;

        private int _currentTextureSet;

        public BufferedTexturesManager(IGraphicsDevice device, int bufferingLevel, SurfaceFormat format, bool premultipliedAlpha, params Size[] sizes)
        {
            _bufferingLevel = bufferingLevel;
            // Starts at -1 so the first SetTextureData lands on set 0. GetTextures called before
            // any upload would index -1 and throw.
            _currentTextureSet = -1;
            _textures = new Texture2D[bufferingLevel][];
            _sizes = sizes;
            for (int i = 0; i < bufferingLevel; ++i)
            {
                _textures[i] = new Texture2D[_sizes.Length];
                for (int j = 0; j < _sizes.Length; ++j)
                {
                    Size size = _sizes[j];
                    _textures[i][j] = device.CreateTexture<Texture2D>(format, size.Width, size.Height, premultipliedAlpha, IntPtr.Zero);
                }
            }
        }

        public Texture2D[] GetTextures()
        {
            return _textures[_currentTextureSet];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Texture2D[] textureGroup in _textures)
                {
                    foreach (Texture2D texture in textureGroup)
                    {
                        texture.Dispose();
                    }
                }
            }
        }

        public void SetTextureData(params IntPtr[] textureData)
        {
            // Advances modulo the buffering level. With a level of 3 the sets used are 0, 1, 2, 0
            // and so on. textureData needs one pointer per size, in the same order as the
            // constructor's sizes.
            _currentTextureSet = (_currentTextureSet + 1)%_bufferingLevel;
            for (int i = 0; i < _textures[_currentTextureSet].Length; i++)
            {
                _textures[_currentTextureSet][i].SetSubData(textureData[i], 0, 0, _sizes[i].Width, _sizes[i].Height);
            }
        }
    }
}
