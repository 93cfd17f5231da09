/*
 * Base for layout-element scene objects that carry one content object of type T, either as a real
 * child or only as a reference, and pass it to the element through SetContentInternal.
 */
using System;
using Evtero.Layouts;

namespace Evtero.Scene.V2.Layout
{
    public interface ILayoutElementContentHolder
    {
        void SetContent(SceneObject sceneObject);
    }
    public abstract class LayoutElementContentSceneObject<T, U> : LayoutElementSceneObject<U>, ILayoutElementContentHolder 
        where T : SceneObject
        where U : TransformLayoutElement
    {
        protected T Content;

        protected LayoutElementContentSceneObject(Game game, U layoutElement) : base (game, layoutElement)
        {
            // The element writes into this object's own TransformModel.
            LayoutElement.TransformModel = TransformModel;
        }

        public void SetContentAsChild(T content)
        {
            if (content == null)
            {
                throw new InvalidOperationException();
            }
            // The previous content child is removed in Deinitialize mode before the new one is
            // added and handed to the element.
            RemoveChild(Content, Components.ComponentRemoveMode.Deinitialize);
            Content = content;
            AddChild(Content);
            SetContent(Content);
        }
        public void SetContent(SceneObject sceneObject)
        {
            // The cast throws InvalidCastException when sceneObject is not a T; null passes
            // through.
            Content = (T) sceneObject;
            SetContentInternal(Content);
        }
        protected abstract void SetContentInternal(T content);
    }
}
