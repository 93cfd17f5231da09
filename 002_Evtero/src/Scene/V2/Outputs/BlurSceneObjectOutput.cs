/*
 * Output sink that assigns each received texture to the blur object's renderer, replacing the
 * previous one.
 */
namespace Evtero.Scene.V2.Outputs;

using Graphics;
using Scene.Outputs;

public class BlurSceneObjectOutput : IOutput<Texture2D> 
{
    private readonly Blur2SceneObject _obj;

    public BlurSceneObjectOutput( Blur2SceneObject obj )
    {
        _obj = obj;
    }

    public void SetData(Texture2D data)
    {
        _obj.Renderer.Texture = data;
    }
}
