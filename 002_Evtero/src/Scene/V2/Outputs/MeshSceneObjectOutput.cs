/*
 * Output sink that assigns each received texture to the wrapped node's mesh renderer, replacing
 * the previous one.
 */
namespace Evtero.Scene.V2.Outputs;

using Graphics;
using Scene.Outputs;

public class MeshSceneObjectOutput : IOutput<Texture2D> 
{
    private readonly MeshRendererSceneObject _node;

    public MeshSceneObjectOutput( MeshRendererSceneObject node )
    {
        _node = node;
    }

    public void SetData(Texture2D data)
    {
        _node.MeshRenderer.Texture = data;
    }
}
