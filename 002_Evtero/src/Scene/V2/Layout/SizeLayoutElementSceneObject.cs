/*
 * Wraps a SizeLayoutElement whose preferred and real sizes are set through properties instead of
 * being measured from content. The constructor shares this object's TransformModel with the
 * element, and the PropertyMap adds PreferredSize, RealSize and PrefferedFromReal to the entries
 * from LayoutElementSceneObject.
 */
using Evtero.Models;
using Evtero.Layouts;
using Evtero.Layouts.Elements;
using Evtero.Components;

namespace Evtero.Scene.V2.Layout
{
    public class SizeLayoutElementSceneObject : LayoutElementSceneObject<SizeLayoutElement>
    {
        public static readonly PropertyMap PropertyMap =
            RegisterProperties(new PropertyMap());

        public SizeLayoutElementSceneObject(Game game)
            : base(game, new SizeLayoutElement())
        {
            LayoutElement.TransformModel = TransformModel;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register("PreferredSize", (SizeLayoutElementSceneObject o, Size v) => { o.LayoutElement.PrefferedSize = v; }, (o) => o.LayoutElement.PrefferedSize, default(Size));
            map.Register("RealSize", (SizeLayoutElementSceneObject o, Size v) => { o.LayoutElement.RealSize = v; }, (o) => o.LayoutElement.RealSize, default(Size));
            map.Register("PrefferedFromReal", (SizeLayoutElementSceneObject o, bool v) => { o.LayoutElement.PrefferedFromReal = v; }, (o) => o.LayoutElement.PrefferedFromReal, false);
            // Chaining here also registers MinSize, FreeSpacePart and MinimumFromPref in this
            // class's map.
            return LayoutElementSceneObject<SizeLayoutElement>.RegisterProperties(map);
        }
    }
}
