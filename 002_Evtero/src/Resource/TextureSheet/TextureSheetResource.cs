/*
 * Wraps an array of texture frames in a read-only field set by the constructor.
 */
namespace Evtero.Resource.TextureSheet
{
    public class TextureSheetResource
    {
        public readonly TextureFrameResource[] TextureFrames;

        public TextureSheetResource(TextureFrameResource[] textureFrames)
        {
            TextureFrames = textureFrames;
        }
    }
}
