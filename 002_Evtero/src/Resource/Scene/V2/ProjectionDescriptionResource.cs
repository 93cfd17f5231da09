/*
 * Projection settings read from JSON; the parallel rectangle starts as Rectangle.Empty.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class ProjectionDescriptionResource
    {
        [JsonMember("parallel")]
        public Rectangle ParallelProjection;

        public ProjectionDescriptionResource()
        {
            ParallelProjection = Rectangle.Empty;
        }
    }
}
