/*
 * Mutable pair of a node array and a current index into it.
 */
namespace Evtero.Scene.V3.Builders.V3
{
    public class NodeArray
    {
        public AbstractNode[] Nodes;
        public int CurrentIndex;
    }
}
