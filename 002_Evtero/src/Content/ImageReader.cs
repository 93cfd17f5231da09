/*
 * Decodes an image from the content stream using the image provider from the media providers. It
 * returns null when no image provider is returned, and ignores the instance argument.
 */
using System.IO;
using Evtero.Images;
using Evtero.Media;
using Evtero.Resource.Sprite;

namespace Evtero.Content
{
    public class ImageReader : IContentTypeReader<Image>
    {
        public ImageReader()
        {
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public Image ReadType(TypeReaderContext context, object instance)
        {
            MediaProviders mediaProviders = context.Support.MediaProviders;
            IImageProvider provider = mediaProviders.GetProvider<IImageProvider>();
            return provider == null ? null : provider.Decode(context.Stream);
        }
    }
}
