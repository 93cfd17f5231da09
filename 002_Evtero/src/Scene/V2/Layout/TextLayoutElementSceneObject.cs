/*
 * A layout element scene object whose content is a text scene object, handed to its
 * TextLayoutElement.
 */
namespace Evtero.Scene.V2.Layout
{
    public class TextLayoutElementSceneObject : LayoutElementContentSceneObject<TextRendererSceneObject, TextLayoutElement>
    {
        public TextLayoutElementSceneObject(Game game) : base(game, new TextLayoutElement())
        {
        }

        protected override void SetContentInternal(TextRendererSceneObject content)
        {
            LayoutElement.TextRendererSceneObject = content;
        }
    }
}
