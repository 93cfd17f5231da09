/*
 * Parses a state machine resource from the content stream through the resource provider in the
 * media providers. The result is returned as parsed, and the instance argument is not used.
 */
using Evtero.Media;
using Evtero.Resource.Scene.V2;

namespace Evtero.Content
{
    public class StateMachineResourceReader : IContentTypeReader<StateMachineResource>
    {
        public StateMachineResourceReader()
        {
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public StateMachineResource ReadType(TypeReaderContext context, object instance)
        {
            MediaProviders mediaProviders = context.Support.MediaProviders;
            IResourceProvider provider = mediaProviders.GetProvider<IResourceProvider>();
            return provider.GetStateMachineResource(context.Stream);
        }
    }
}
