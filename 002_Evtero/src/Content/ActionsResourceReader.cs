/*
 * Parses an actions resource from the context stream by passing it to the resource provider found
 * in the context's media providers. The instance argument is not used.
 */
using Evtero.Media;
using Evtero.Resource.Scene.V2;

namespace Evtero.Content
{
    public class ActionsResourceReader : IContentTypeReader<ActionsResource>
    {
        public ActionsResourceReader()
        {
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public ActionsResource ReadType(TypeReaderContext context, object instance)
        {
            MediaProviders mediaProviders = context.Support.MediaProviders;
            IResourceProvider provider = mediaProviders.GetProvider<IResourceProvider>();
            return provider.GetActionsResource(context.Stream);
        }

    }
}
