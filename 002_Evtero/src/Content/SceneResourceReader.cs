/*
 * Parses a scene resource from the content stream through the resource provider in the media
 * providers. SceneObjectReader loads scene resources this way before building objects. The
 * instance argument is not used.
 */
using Evtero.Media;
using Evtero.Resource.Scene.V2;

namespace Evtero.Content
{
    public class SceneResourceReader : IContentTypeReader<SceneResource>
    {
        public SceneResourceReader()
        {
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public SceneResource ReadType(TypeReaderContext context, object instance)
        {
            MediaProviders mediaProviders = context.Support.MediaProviders;
            IResourceProvider provider = mediaProviders.GetProvider<IResourceProvider>();
            return provider.GetSceneResource(context.Stream);
        }

    }
}
