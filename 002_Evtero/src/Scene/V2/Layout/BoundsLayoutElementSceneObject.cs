/*
 * Fits one content SceneObject into a layout through a BoundsLayoutElement: setting the content
 * hands it to the element, which then measures itself from the content's bounding rectangle. The
 * PropertyMap adds preferred size, stretch and alignment settings on top of the entries registered
 * by LayoutElementSceneObject.
 */
using Evtero.Models;
using Evtero.Layouts;
using Evtero.Layouts.Elements;
using Evtero.Components;
using Evtero.Renderers;

namespace Evtero.Scene.V2.Layout
{
    public class BoundsLayoutElementSceneObject : LayoutElementContentSceneObject<SceneObject, BoundsLayoutElement>
    {
        public static readonly PropertyMap PropertyMap =
            RegisterProperties(new PropertyMap());

        public BoundsLayoutElementSceneObject(Game game)
            : base(game, new BoundsLayoutElement())
        {
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Each property writes straight into the BoundsLayoutElement; the lambdas capture
            // nothing, so the one static map serves every instance.
            map.Register("PreferredSize", (BoundsLayoutElementSceneObject o, Size v) => { o.LayoutElement.PrefferedSize = v; }, (o) => o.LayoutElement.PrefferedSize, default(Size));
            map.Register("PreferredFromReal", (BoundsLayoutElementSceneObject o, bool v) => { o.LayoutElement.PrefferedFromReal = v; }, (o) => o.LayoutElement.PrefferedFromReal, false);
            map.Register("StretchMode", (BoundsLayoutElementSceneObject o, StretchMode v) => { o.LayoutElement.StretchMode = v; }, (o) => o.LayoutElement.StretchMode, StretchMode.None);
            map.Register("StretchDirection", (BoundsLayoutElementSceneObject o, StretchDirection v) => { o.LayoutElement.StretchDirection = v; }, (o) => o.LayoutElement.StretchDirection, StretchDirection.Both);
            map.Register("HAlignment", (BoundsLayoutElementSceneObject o, HAlignment v) => { o.LayoutElement.HAlignment = v; }, (o) => o.LayoutElement.HAlignment, HAlignment.None);
            map.Register("VAlignment", (BoundsLayoutElementSceneObject o, VAlignment v) => { o.LayoutElement.VAlignment = v; }, (o) => o.LayoutElement.VAlignment, VAlignment.None);
            // Chaining here puts the MinSize, FreeSpacePart and MinimumFromPref entries into this
            // same map.
            return LayoutElementSceneObject<BoundsLayoutElement>.RegisterProperties(map);
        }


        protected override void SetContentInternal(SceneObject content)
        {
            // Reached from SetContent after the cast to SceneObject; a null content leaves the
            // element reporting an empty real size.
            LayoutElement.SceneObject = content;
        }
    }
}
