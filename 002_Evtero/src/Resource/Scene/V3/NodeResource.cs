using Evtero.Utils;

namespace Evtero.Resource.Scene.V3
{
    /// <summary>
    /// Node data as loaded from a scene package; PropertiesIndices and PropertiesValue are expected
    /// to line up index for index.
    /// </summary>
    public class NodeResource
    {
        /// <summary>
        /// The type of the node.
        /// </summary>
        public NodeTypeResource NodeType;

        /// <summary>
        /// Indices to the NodeProperty instances.
        /// </summary>
        public UnsafeIntArray PropertiesIndices;

        /// <summary>
        /// The default values of the properties.
        /// </summary>
        public object[] PropertiesValue;
    }

    /// <summary>
    /// Node that also lists child node indices.
    /// </summary>
    public class ContainerResource : NodeResource
    {
        /// <summary>
        /// Indices to the node's children.
        /// </summary>
        public UnsafeIntArray Children;
    }
}
