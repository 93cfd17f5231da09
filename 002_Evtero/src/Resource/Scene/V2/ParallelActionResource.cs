/*
 * Groups actions, each a string or an action resource; filled by the providers, not by JSON
 * mapping.
 */
namespace Evtero.Resource.Scene.V2
{
    public class ParallelActionResource
    {
        public object[] Actions;
    }
}
