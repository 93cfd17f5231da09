/*
 * Output sink that assigns each received texture to the wrapped node's skinned mesh renderer,
 * replacing whatever texture it held.
 */
namespace Evtero.Scene.V2.Outputs;

using Graphics;
using Scene.Outputs;

public class SkinnedMeshSceneObjectOutput : IOutput<Texture2D> 
{
    private readonly SkinnedMeshRendererSceneObject _node;

    public SkinnedMeshSceneObjectOutput( SkinnedMeshRendererSceneObject node )
    {
        _node = node;
    }

    public void SetData(Texture2D data)
    {
        _node.SkinnedMeshRenderer.Texture = data;
    }
}
