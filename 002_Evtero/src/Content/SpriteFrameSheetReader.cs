/*
 * Builds sprite frame sheets in two ways. ReadType parses a sprite description through the
 * resource provider, makes its texture name relative to the description's directory, and passes it
 * to BuildType. BuildType loads the texture and creates one frame per frame record. ReadTexture
 * instead decodes a plain image into a texture and wraps it with SpriteFrameSheet.Create.
 * BuildType is static and is also called by PackageContentManager.
 */
using System.IO;
using Evtero.Graphics;
using Evtero.Images;
using Evtero.Media;
using Evtero.Platform;
using Evtero.Resource.Sprite;

namespace Evtero.Content
{
	public class SpriteFrameSheetReader : IContentTypeReader<SpriteFrameSheet>
	{
        public SpriteFrameSheetReader()
		{
		}


        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public SpriteFrameSheet ReadType(TypeReaderContext context, object instance)
        {
            MediaProviders mediaProviders = context.Support.MediaProviders;
            IResourceProvider provider = mediaProviders.GetProvider<IResourceProvider>();
            SpriteResource resource = provider.GetSpriteResource(context.Stream);
            if (resource != null)
            {
                IContentManager manager = context.Support.ContentManager;
                string dirName = manager.GetDirectoryName(context.ResourceInfo.Name);
                // For example, a sheet named ui/buttons.sprite whose description names buttons.png
                // gets the directory of ui/buttons.sprite combined with buttons.png.
                resource.TextureName = manager.CombinePath(dirName, resource.TextureName);
                return BuildType(resource, manager);
            }
            return null;
        }

        public static SpriteFrameSheet BuildType(SpriteResource resource, IContentManager manager)
        {
            if (resource != null)
            {
                SpriteFrameResource[] frameResources = resource.Frames;
                Texture2D texture = manager.Load<Texture2D>(resource.TextureName);
                if (texture != null)
                {
                    SpriteFrame[] frames = new SpriteFrame[frameResources.Length];
                    for (int i = 0; i < frameResources.Length; i++)
                    {
                        SpriteFrameResource frameResource = frameResources[i];
                        // Frames whose nine-patch data is invalid become plain SpriteFrames, and
                        // all others become NinePatchFrames that carry that data. Frame i always
                        // comes from resource frame i.
                        if (frameResource.NinePatch.IsInvalid)
                        {
                            frames[i] = new SpriteFrame(frameResource.SourceRectangle, frameResource.Offset, frameResource.Dimension, texture.InverseWidth, texture.InverseHeight);
                        }
                        else
                        {
                            frames[i] = new NinePatchFrame(frameResource.SourceRectangle, frameResource.Offset, frameResource.Dimension, frameResource.NinePatch, texture.InverseWidth, texture.InverseHeight);
                        }
                    }
                    return new SpriteFrameSheet(texture, frames);
                }
            }
            return null;
        }

        public static SpriteFrameSheet ReadTexture(Stream stream, IImageProvider provider, IPlatform platform)
        {
            SpriteFrameSheet result = null;
            if (provider != null)
            {
                // The decoded image is disposed at the end of the using block, whether or not a
                // texture came out of it.
                using (Image image = provider.Decode(stream))
                {
                    Texture2D texture = TextureReader.ReadTexture(image, platform);

                    if (texture != null)
                    {
                        result = SpriteFrameSheet.Create(texture);
                    }
                }
            }
            // Null is returned when no image provider is given or when texture creation yields
            // null.
            return result;
        }
    }
}
