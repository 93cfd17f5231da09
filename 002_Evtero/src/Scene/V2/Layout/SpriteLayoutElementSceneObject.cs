/*
 * A layout element scene object whose content is a sprite scene object. Setting the content hands
 * the sprite to the SpriteLayoutElement for measuring and sizing.
 */
namespace Evtero.Scene.V2.Layout
{
    public class SpriteLayoutElementSceneObject : LayoutElementContentSceneObject<SpriteRendererSceneObject, SpriteLayoutElement>
    {
        public SpriteLayoutElementSceneObject(Game game) : base(game, new SpriteLayoutElement())
        {
        }

        protected override void SetContentInternal(SpriteRendererSceneObject content)
        {
            LayoutElement.SpriteRendererSceneObject = content;
        }
    }
}
