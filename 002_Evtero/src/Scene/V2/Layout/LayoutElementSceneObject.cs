/*
 * Generic base that pairs a scene object with a layout element of type U and exposes it to layout
 * groups through ILayoutElementHolder. Each closed generic type gets its own static PropertyMap
 * with the MinSize, FreeSpacePart and MinimumFromPref entries plus SceneObject's; derived classes
 * call RegisterProperties on their own maps to inherit these entries.
 */
using Evtero.Layouts;
using Evtero.Components;

namespace Evtero.Scene.V2.Layout
{
    public abstract class LayoutElementSceneObject<U> : SceneObject, ILayoutElementHolder where U : LayoutElement
    {
        public static readonly PropertyMap PropertyMap =
            RegisterProperties(new PropertyMap());
        
        /// <summary>
        /// Fixed at construction; LayoutElementInterface hands this same instance to a layout
        /// group.
        /// </summary>
        public readonly U LayoutElement;

        protected LayoutElementSceneObject(Game game, U layoutElement) : base(game)
        {
            this.LayoutElement = layoutElement;
        }
        
        public override PropertyMap GetPropertyMap()
        {
            return LayoutElementSceneObject<U>.PropertyMap;
        }
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register("MinSize", (LayoutElementSceneObject<U> o, Size v) => { o.LayoutElement.MinimumSize = v; }, (o) => o.LayoutElement.MinimumSize, default(Size));
            map.Register("FreeSpacePart", (LayoutElementSceneObject<U> o, Size v) => { o.LayoutElement.FreeSpacePart = v; }, (o) => o.LayoutElement.FreeSpacePart, default(Size));
            map.Register("MinimumFromPref", (LayoutElementSceneObject<U> o, bool v) => { o.LayoutElement.MinimumFromPreffered = v; }, (o) => o.LayoutElement.MinimumFromPreffered, false);
            return SceneObject.RegisterProperties(map);
        }

        public ILayoutElement LayoutElementInterface
        {
            get { return (ILayoutElement)LayoutElement; }
        }
    }
}
