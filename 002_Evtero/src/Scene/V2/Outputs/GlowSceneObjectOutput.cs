/*
 * Output sink that assigns each received texture to the glow object's renderer, replacing the
 * previous one.
 */
namespace Evtero.Scene.V2.Outputs;

using Graphics;
using Scene.Outputs;

public class GlowSceneObjectOutput : IOutput<Texture2D> 
{
    private readonly Glow2SceneObject _obj;

    public GlowSceneObjectOutput( Glow2SceneObject obj )
    {
        _obj = obj;
    }

    public void SetData(Texture2D data)
    {
        _obj.Renderer.Texture = data;
    }
}
