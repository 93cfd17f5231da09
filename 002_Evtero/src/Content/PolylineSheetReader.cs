/*
 * Parses a polyline sheet from the content stream through the resource provider in the media
 * providers, and returns the parsed sheet without rewriting any names. The instance argument is
 * not used.
 */
using Evtero.Graphics;
using Evtero.Media;

namespace Evtero.Content
{
    public class PolylineSheetReader : IContentTypeReader<PolylineSheet>
    {
        public PolylineSheetReader()
        {
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public PolylineSheet ReadType(TypeReaderContext context, object instance)
        {
            MediaProviders mediaProviders = context.Support.MediaProviders;
            IResourceProvider provider = mediaProviders.GetProvider<IResourceProvider>();
            return provider.GetPolylineSheet(context.Stream);
        }

    }
}
