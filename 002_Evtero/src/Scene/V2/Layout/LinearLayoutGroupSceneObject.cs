/*
 * A scene object that wraps a LinearLayoutGroup. It keeps a list of layout children parallel to
 * the group's elements, so index-based inserts and removals stay in step. Its property map exposes
 * alignment, strategy, padding, spacing and maximum size for each axis. Children must be added
 * through AddLayoutElementAsChild or InsertLayoutElementAsChild to take part in layout.
 */
using System;
using System.Collections.Generic;
using Evtero.Components;
using Evtero.Layouts;
using Evtero.Layouts.Segments;
using Evtero.Scene.V2;

namespace Evtero.Scene.V2.Layout
{
    public class LinearLayoutGroupSceneObject : AbstractLayoutGroupSceneObject
    {
        /// <summary>
        /// Invariant: entry i is the scene object whose layout element is element i of
        /// LinearLayoutGroup.
        /// </summary>
        readonly List<SceneObject> _sceneObjects;

        public readonly LinearLayoutGroup LinearLayoutGroup;

        #region Properties

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Align modes are stored as ints and cast back to SegmentAlignMode on set.
            map.Register<LinearLayoutGroupSceneObject, int>("HLayoutAlign", (o, v) => o.LinearLayoutGroup.HorizontalAlign = (SegmentAlignMode)v, o => (int)o.LinearLayoutGroup.HorizontalAlign);
            map.Register<LinearLayoutGroupSceneObject, int>("VLayoutAlign", (o, v) => o.LinearLayoutGroup.VerticalAlign = (SegmentAlignMode)v, o => (int)o.LinearLayoutGroup.VerticalAlign);

            // The setter looks up a strategy by indexing DefaultStrategyCollection with the value,
            // and the getter reports that strategy's IntType.
            map.Register<LinearLayoutGroupSceneObject, int>("HStrategy", (o, v) => o.LinearLayoutGroup.HorizontalStrategy = StrategyCollection.DefaultStrategyCollection[v], o => o.LinearLayoutGroup.HorizontalStrategy.IntType);
            map.Register<LinearLayoutGroupSceneObject, int>("VStrategy", (o, v) => o.LinearLayoutGroup.VerticalStrategy = StrategyCollection.DefaultStrategyCollection[v], o => o.LinearLayoutGroup.VerticalStrategy.IntType);

            map.Register<LinearLayoutGroupSceneObject, Size>("HPadding", (o, v) => o.LinearLayoutGroup.HorizontalPadding = v, o => o.LinearLayoutGroup.HorizontalPadding);
            map.Register<LinearLayoutGroupSceneObject, Size>("VPadding", (o, v) => o.LinearLayoutGroup.VerticalPadding = v, o => o.LinearLayoutGroup.VerticalPadding);
            map.Register<LinearLayoutGroupSceneObject, int>("HSpacing", (o, v) => o.LinearLayoutGroup.HorizontalSpacing = v, o => o.LinearLayoutGroup.HorizontalSpacing);
            map.Register<LinearLayoutGroupSceneObject, int>("VSpacing", (o, v) => o.LinearLayoutGroup.VerticalSpacing = v, o => o.LinearLayoutGroup.VerticalSpacing);

            map.Register<LinearLayoutGroupSceneObject, int>("HMaxSize", (o, v) => o.LinearLayoutGroup.HorizontalMaxSize = v, o => o.LinearLayoutGroup.HorizontalMaxSize);
            map.Register<LinearLayoutGroupSceneObject, int>("VMaxSize", (o, v) => o.LinearLayoutGroup.VerticalMaxSize = v, o => o.LinearLayoutGroup.VerticalMaxSize);

            // The base SceneObject properties are added after the layout entries.
            return SceneObject.RegisterProperties(map);
        }

        #endregion

        #region Constructors

        public LinearLayoutGroupSceneObject(Game game, AbstractStrategy hStrategy, AbstractStrategy vStrategy) : base(game, new LinearLayoutGroup(hStrategy, vStrategy))
        {
            _sceneObjects = new List<SceneObject>(5);

            // The base constructor holds the group as AbstractLayoutGroup. The cast gives typed
            // access to the same instance.
            LinearLayoutGroup = (LinearLayoutGroup)AbstractLayoutGroup;
        }

        #endregion

        #region Interface Overrides

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        #endregion

        protected override void OnChildRemoved(SceneObject node, ComponentRemoveMode mode)
        {
            // Children added by plain AddChild are not in the list, give -1 here and only get the
            // base handling. Otherwise the same index is removed from both sides: removing the
            // second of three elements drops index 1 from each.
            int index = _sceneObjects.IndexOf(node);
            if (index > -1)
            {
                _sceneObjects.RemoveAt(index);
                this.LinearLayoutGroup.RemoveElementAt(index);
            }
            base.OnChildRemoved(node, mode);
        }

        public IReadOnlyList<SceneObject> LayoutElements => _sceneObjects;

        public void AddLayoutElementAsChild<T>(T element) where T : SceneObject, ILayoutElementHolder
        {
            // The child goes into the list and the group before AddChild, keeping both sequences
            // aligned.
            this._sceneObjects.Add(element);
            this.LinearLayoutGroup.AddElement(element.LayoutElementInterface);
            this.AddChild(element);
        }

        public void InsertLayoutElementAsChild<T>(int index, T element) where T : SceneObject, ILayoutElementHolder
        {
            // The same index is used on both sides: inserting at 0 puts the element first in the
            // list and in the group.
            this._sceneObjects.Insert(index, element);
            this.LinearLayoutGroup.InsertElement(index, element.LayoutElementInterface);
            this.AddChild(element);
        }
    }
}
