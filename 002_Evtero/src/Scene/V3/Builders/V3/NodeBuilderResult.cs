namespace Evtero.Scene.V3.Builders.V3
{
    /// <summary>
    /// Nodes built for a scene, children before parents, and the root, which is built last.
    /// </summary>
    public class NodeBuilderResult
    {
        public AbstractNode[] Nodes = Evtero.Utils.EmptyArray<AbstractNode>.Instance;
        public AbstractNode Root;
    }
}
