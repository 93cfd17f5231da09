/*
 * Maps the JSON sprite sheet layout: a required meta object and a required frames array. Each
 * frame has a source rectangle, an offset and a size, and may have a nine-patch rectangle.
 */
using Evtero.Json;
using Evtero.Resource.CommonJson;

namespace Evtero.Resource.Sprite
{
    public class SpriteFrameDescription
    {
        [JsonMember("frame", IsRequired = true)]
        public RectangleDescription SourceRectangle;

        [JsonMember("spriteSourceSize", IsRequired = true)]
        public PointDescription Offset;

        [JsonMember("sourceSize", IsRequired = true)]
        public SizeDescription Dimension;

        [JsonMember("ninePatch", IsRequired = false)]
        public RectangleDescription NinePatch;

        public SpriteFrameDescription()
        {
            // Width and height start at -1, so a frame without a ninePatch key keeps a rectangle
            // with negative size.
            NinePatch = new RectangleDescription ()
            { X = 0, Y = 0, Width = -1, Height = -1 };
        }
    }

    public class SpriteFramesDescription
    {
        [JsonMember("meta", IsRequired = true)]
        public MetaInfo MetaInfo;

        [JsonMember("frames", IsRequired = true)]
        public SpriteFrameDescription[] SpriteFrames;
    }
}
