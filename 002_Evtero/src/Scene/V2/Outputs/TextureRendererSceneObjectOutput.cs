/*
 * Output endpoint that receives a Texture2D and sets it as the texture drawn by the given
 * TextureRendererSceneObject's TextureRenderer.
 */
using Evtero.Graphics;
using Evtero.Scene.Outputs;

namespace Evtero.Scene.V2.Outputs
{
    public class TextureRendererSceneObjectOutput : IOutput<Texture2D>
    {
        private readonly TextureRendererSceneObject _sceneObject;

        public TextureRendererSceneObjectOutput(TextureRendererSceneObject sceneObject)
        {
            _sceneObject = sceneObject;
        }

        public void SetData(Texture2D data)
        {
            _sceneObject.TextureRenderer.Texture = data;
        }
    }
}
