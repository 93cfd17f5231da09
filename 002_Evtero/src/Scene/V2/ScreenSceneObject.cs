/*
 * Pins a scene object to an edge or the centre of the screen's parallel projection on each axis
 * where an alignment is set. Both alignments are exposed through the static property map, in enum
 * and int form. Changing either alignment, or a projection change seen during Update, flags the
 * transform model dirty. Update caches the projection, computes world transform and colour from
 * the parent's models, overwrites the aligned world coordinates, then updates the active children
 * with the results.
 */
using System;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;

namespace Evtero.Scene.V2
{
    public class ScreenSceneObject : SceneObject
    {
        /// <summary>
        /// Built once by the static initializer; the chain adds this class's keys and then those of
        /// SceneObject.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected new static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<ScreenSceneObject, HAlignment>("PosHAlignment", (o, v) => o.HAlignment = v, o => o._hAlignment, HAlignment.None);
            map.Register<ScreenSceneObject, VAlignment>("PosVAlignment", (o, v) => o.VAlignment = v, o => o._vAlignment, VAlignment.None);
            // The int-typed keys cast the integer and write the same fields as the enum keys, so
            // either form sets the alignment.
            map.Register<ScreenSceneObject, int>("PosHAlignment2", (o, v) => o.HAlignment = (HAlignment)v, o => (int)o._hAlignment, 0);
            map.Register<ScreenSceneObject, int>("PosVAlignment2", (o, v) => o.VAlignment = (VAlignment)v, o => (int)o._vAlignment, 0);

            return SceneObject.RegisterProperties(map);
        }

        private HAlignment _hAlignment;
        private VAlignment _vAlignment;
        private RectangleF _projection;

        public ScreenSceneObject(Game game)
            : base(game)
        {
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public HAlignment HAlignment
        {
            get { return _hAlignment; }
            set
            {
                _hAlignment = value;
                // Raises the same dirty flag that Update sets on a projection change, so the new
                // alignment gets applied.
                TransformModel.Dirty |= 1;
            }
        }

        public VAlignment VAlignment
        {
            get { return _vAlignment; }
            set
            {
                _vAlignment = value;
                TransformModel.Dirty |= 1;
            }
        }

        public override TransformModel CalculateTransformModel()
        {
            var model = base.CalculateTransformModel();

            StickToScreenEdge(model);

            return model;
        }

        /// <summary>
        /// Replaces the base update entirely: base.Update is never called here.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel, AbstractModel[] customModels)
        {
            var projection = RenderSupport.DefaultProjectionState.Description.ParallelProjection;

            // Only a changed projection marks the transform dirty.
            if (!projection.Equals(_projection))
            {
                _projection = projection;
                TransformModel.Dirty |= 1;
            }

            TransformModel.CalculateWorldParams(transformModel);
            ColorCorrectionModel.CalculateWorldParams(colorModel);

            // Runs after CalculateWorldParams, so on aligned axes the edge coordinates are the
            // final world position.
            StickToScreenEdge(TransformModel);

            if (Pulser != null)
            {
                Game.PulserPass.Add(Pulser);
            }

            ProcessedCustomModels = ProcessCustomModels(customModels);

            var activeChildren = SortedChildren.ActiveComponents;
            var childArray = activeChildren.Collection;
            // The backing array may be longer than Count, so the loop is bounded by Count rather
            // than the array length.
            for (int i = 0; i < activeChildren.Count; i++)
            {
                childArray[i].Update(time, TransformModel, ColorCorrectionModel, ProcessedCustomModels);
            }
        }

        /// <summary>
        /// With None on an axis no case matches and that coordinate is left as computed. Example:
        /// projection X 0, width 800, Center gives X = 800 * 0.5 + 0 = 400; Y 0, height 600, Bottom
        /// gives Y = 600.
        /// </summary>
        private void StickToScreenEdge(TransformModel model)
        {
            switch (VAlignment)
            {
                case VAlignment.Top:
                    model.worldPosition.Y = _projection.Y;
                    break;
                case VAlignment.Center:
                    model.worldPosition.Y = _projection.Height * 0.5f + _projection.Y;
                    break;
                case VAlignment.Bottom:
                    model.worldPosition.Y = _projection.Height + _projection.Y;
                    break;
            }
            switch (HAlignment)
            {
                case HAlignment.Left:
                    model.worldPosition.X = _projection.X;
                    break;
                case HAlignment.Center:
                    model.worldPosition.X = _projection.Width * 0.5f + _projection.X;
                    break;
                case HAlignment.Right:
                    model.worldPosition.X = _projection.Width + _projection.X;
                    break;
            }
        }
    }
}
