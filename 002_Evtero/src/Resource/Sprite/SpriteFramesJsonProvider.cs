/*
 * Turns a parsed JSON dictionary into a SpriteResource. JsonDeserializer maps the dictionary onto
 * SpriteFramesDescription, then each frame description is copied field by field into a
 * SpriteFrameResource. The texture name from the meta section becomes the resource name. A null
 * dictionary gives null instead of a resource.
 */
using Evtero.Json;
using System.Collections.Generic;

namespace Evtero.Resource.Sprite
{
    public static class SpriteFramesJsonProvider
    {
        public static SpriteResource GetSpriteResource(Dictionary<string, object> dict)
        {
            if (dict == null)
                return null;

            var framesDescr = JsonDeserializer.Deserialize <SpriteFramesDescription> (dict);
            var spriteName = framesDescr.MetaInfo.TextureName;
            var animFrames = framesDescr.SpriteFrames;
            var framesCount = animFrames.Length;
            // The result has exactly one entry per described frame, in the same order; an empty
            // frames array gives a resource with no frames.
            var framesArr = new SpriteFrameResource[framesCount];
            for (int iFrames = 0; iFrames < framesCount; iFrames++)
            {
                var animFrame = animFrames [iFrames];
                var frame = new SpriteFrameResource() {
                SourceRectangle = new Rectangle (
                    animFrame.SourceRectangle.X,
                    animFrame.SourceRectangle.Y,
                    animFrame.SourceRectangle.Width,
                    animFrame.SourceRectangle.Height
                ),
                Offset = new Point (
                    animFrame.Offset.X,
                    animFrame.Offset.Y
                ),
                Dimension = new Size (
                    animFrame.Dimension.Width, 
                    animFrame.Dimension.Height
                ),
                NinePatch = new Rectangle(
                    animFrame.NinePatch.X,
                    animFrame.NinePatch.Y,
                    animFrame.NinePatch.Width,
                    animFrame.NinePatch.Height
                    )
            };
                framesArr [iFrames] = frame;
            }
            return new SpriteResource(spriteName, framesArr);
        }
    }
}
