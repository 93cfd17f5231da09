/*
 * Ordered actions, each a string or an action resource, built from an 'actions' array.
 */
namespace Evtero.Resource.Scene.V2
{
    public class SequenceActionResource
    {
        public object[] Actions;
    }
}
