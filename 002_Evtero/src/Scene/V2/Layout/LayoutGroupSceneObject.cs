/*
 * Holds a LayoutGroup and a list of scene objects kept index-for-index in step with the group's
 * elements. Adding or inserting an element puts it into both at the same position and then makes
 * it a child; when a listed child is removed, that index is dropped from both. The PropertyMap
 * exposes alignment, padding, spacing, maximum size and strategy.
 */
using System;
using System.Collections.Generic;
using Evtero.Layouts;
using Evtero.Layouts.Elements;
using Evtero.Layouts.Segments;
using Evtero.Components;

namespace Evtero.Scene.V2.Layout
{
    public class LayoutGroupSceneObject : AbstractLayoutGroupSceneObject
    {
        public static readonly PropertyMap PropertyMap =
            RegisterProperties(new PropertyMap());

        /// <summary>
        /// Parallel to the group's elements: position i here holds the scene object whose layout
        /// element sits at position i in the group.
        /// </summary>
        private readonly List<SceneObject> _sceneObjects;
        public readonly LayoutGroup LayoutGroup;

        public LayoutGroupSceneObject(Game game, Layouts.Elements.AbstractStrategy strategy)
            : base(game, new LayoutGroup(strategy))
        {
            _sceneObjects = new List<SceneObject>(5);
            // Same instance as AbstractLayoutGroup, kept with its concrete type so LayoutGroup
            // members need no cast.
            LayoutGroup = (LayoutGroup)AbstractLayoutGroup;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register("HLayoutAlign", (LayoutGroupSceneObject o, int v) => { o.LayoutGroup.HorizontalAlign = (SegmentAlignMode) v; }, (o) => (int)o.LayoutGroup.HorizontalAlign, 0);
            map.Register("VLayoutAlign", (LayoutGroupSceneObject o, int v) => { o.LayoutGroup.VerticalAlign = (SegmentAlignMode)v; }, (o) => (int)o.LayoutGroup.VerticalAlign, 0);

            map.Register("Padding", (LayoutGroupSceneObject o, Rectangle v) => { o.LayoutGroup.Padding = v; }, (o) => o.LayoutGroup.Padding, default(Rectangle));
            map.Register("Spacing", (LayoutGroupSceneObject o, Size v) => { o.LayoutGroup.Spacing = v; }, (o) => o.LayoutGroup.Spacing, default(Size));
            map.Register("MaxSize", (LayoutGroupSceneObject o, Size v) => { o.LayoutGroup.MaxSize = v; }, (o) => o.LayoutGroup.MaxSize, default(Size));
            // Strategy is set by index into DefaultStrategyCollection and read back through the
            // strategy's IntType, so setting 2 stores entry 2 and reading returns that entry's
            // IntType.
            map.Register("Strategy", (LayoutGroupSceneObject o, int v) => { o.LayoutGroup.Strategy = Evtero.Layouts.Elements.StrategyCollection.DefaultStrategyCollection[v]; }, (o) => o.LayoutGroup.Strategy.IntType, 0);
            return SceneObject.RegisterProperties(map);
        }
        protected override void OnChildRemoved(SceneObject node, ComponentRemoveMode mode)
        {
            int i = _sceneObjects.IndexOf(node);
            // Children added with plain AddChild are not in the list, give -1, and leave the group
            // untouched.
            if (i > -1)
            {
                _sceneObjects.RemoveAt(i);
                LayoutGroup.RemoveElementAt(i);
            }
            base.OnChildRemoved(node, mode);
        }

        public IReadOnlyList<SceneObject> LayoutElements
        {
            get { return _sceneObjects; }
        }

        public void AddLayoutElementAsChild<T>(T element) where T : SceneObject, ILayoutElementHolder
        {
            _sceneObjects.Add(element);
            LayoutGroup.AddElement(element.LayoutElementInterface);
            AddChild(element);
        }
        public void InsertLayoutElementAsChild<T>(int index, T element) where T : SceneObject, ILayoutElementHolder
        {
            // List<T>.Insert throws for an index outside 0..Count before the group or the children
            // are changed.
            _sceneObjects.Insert(index, element);
            LayoutGroup.InsertElement(index, element.LayoutElementInterface);
            AddChild(element);
        }
    }
}
