/*
 * Holds a texture name and the frames of a sprite; the name can be reassigned, but the frame array
 * reference cannot.
 */
namespace Evtero.Resource.Sprite
{
    public class SpriteResource
    {
        public string TextureName;
        public readonly SpriteFrameResource[] Frames;

        public SpriteResource(string textureName, SpriteFrameResource[] frames)
        {
            TextureName = textureName;
            Frames = frames;
        }
    }
}
