/*
 * Container node that places its children at an edge, corner or centre of the default parallel
 * projection rectangle. Update compares the current projection with the one it saw last and marks
 * its private model dirty on a change; the alignment setters also mark it. When that model or the
 * incoming transform is dirty, it copies color, transform and origin from the incoming model and
 * replaces the position with the aligned point, and the children then receive this model.
 * CalculateTransformModel applies the same alignment on demand by walking up the parent chain.
 */
using Evtero.Components;
using Evtero.Models;
using Evtero.Renderers;
using Evtero.Content;
using Evtero.Audio;

namespace Evtero.Scene.V3
{
    public class ScreenAlignmentNode : ContainerNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties( new PropertyMap() );

        /// <summary>
        /// Model given to the children in place of the incoming transform; bit 1 of Dirty is set by
        /// the alignment setters and by a projection change, and cleared after the position is
        /// recomputed.
        /// </summary>
        private readonly TransformModel _model;
        /// <summary>
        /// Last projection rectangle seen by Update, compared on every call to detect a change.
        /// </summary>
        private RectangleF _projection;
        private HAlignment _hAlignment;
        private VAlignment _vAlignment;

        public ScreenAlignmentNode( Game game, int capacity = 0 )
            :
            base( game, capacity )
        {
            _model = new TransformModel();

            _model.worldPosition = CalculateAlignment( RenderSupport.DefaultProjectionState.Description.ParallelProjection,
                                                       TransformModel.Identity );
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties( PropertyMap map )
        {
            map.Register<ScreenAlignmentNode, int>(
                "HAlignment",
                delegate( ScreenAlignmentNode o, int v ) { o.HAlignment = ( HAlignment ) v; },
                delegate( ScreenAlignmentNode o ) { return ( int ) o._hAlignment; },
                0
                );

            map.Register<ScreenAlignmentNode, int>(
                "VAlignment",
                delegate( ScreenAlignmentNode o, int v ) { o.VAlignment = ( VAlignment ) v; },
                delegate( ScreenAlignmentNode o ) { return ( int ) o._vAlignment; },
                0
                );

            return AbstractNode.RegisterProperties( map );
        }

        public HAlignment HAlignment
        {
            get { return _hAlignment; }
            set
            {
                _hAlignment = value;
                // The position is not recomputed here; the next Update picks up the dirty bit.
                _model.Dirty |= 1;
            }
        }

        public VAlignment VAlignment
        {
            get { return _vAlignment; }
            set
            {
                _vAlignment = value;
                _model.Dirty |= 1;
            }
        }

        public override TransformModel CalculateTransformModel()
        {
            TransformModel parentModel = TransformModel.Identity;

            if ( Parent != null )
                parentModel = Parent.CalculateTransformModel();
            // The parent's world position is replaced by the aligned point, and the node's own
            // TransformModel is then applied on top of it.
            parentModel.worldPosition = CalculateAlignment( RenderSupport.DefaultProjectionState.Description.ParallelProjection, parentModel );

            // Working on a copy leaves the node's TransformModel untouched by this on-demand
            // query.
            TransformModel tempModel = new TransformModel( TransformModel );
            tempModel.CalculateWorldParams( parentModel );
            return tempModel;
        }

        /// <summary>
        /// Y comes from VAlignment and X from HAlignment, each on its own, and None keeps the
        /// parent's coordinate on that axis. Centre adds half the size, truncated to an int before
        /// the shift: with X = 0 and Width = 801.5 the value is (int)801.5 &gt;&gt; 1 = 400. An
        /// enum value not listed leaves that coordinate at 0.
        /// </summary>
        private Vector2D CalculateAlignment( RectangleF coordSystem, TransformModel parentModel )
        {
            float x = 0;
            float y = 0;

            switch ( VAlignment )
            {
                case VAlignment.Top:    { y = coordSystem.Y;                               break; }
                case VAlignment.Center: { y = coordSystem.Y + ( ( int ) coordSystem.Height >> 1 );  break; }
                case VAlignment.Bottom: { y = coordSystem.Y + coordSystem.Height;                  break; }
                case VAlignment.None: { y = parentModel.worldPosition.Y;                     break; }
            }

            switch ( HAlignment )
            {
                case HAlignment.Left:   { x = coordSystem.X;                               break; }
                case HAlignment.Center: { x = coordSystem.X + ( ( int ) coordSystem.Width >> 1 );   break; }
                case HAlignment.Right:  { x = coordSystem.X + coordSystem.Width;                   break; }
                case HAlignment.None: { x = parentModel.worldPosition.X;                     break; }
            }

            return new Vector2D( x, y );
        }

        public override void Update( GameTime time, TransformModel transformModel, AbstractModel[] customModels )
        {
            RectangleF projection = RenderSupport.DefaultProjectionState.Description.ParallelProjection;
            if ( !_projection.Equals( projection ) )
            {
                _projection = projection;
                _model.Dirty |= 1;
            }

            // The children see the model as dirty when either this node's alignment or the
            // incoming world transform changed.
            _model.WorldDirty = ( byte ) ( _model.Dirty | transformModel.WorldDirty );
            if ( _model.WorldDirty != 0 )
            {
                // Color, transform and origin follow the incoming model, and only the position is
                // replaced by the aligned point.
                _model.worldColor = transformModel.worldColor;
                _model.worldTransform = transformModel.worldTransform;
                _model.origin = transformModel.origin;
                _model.worldPosition = CalculateAlignment( _projection, transformModel );
                _model.Dirty = 0;
            }

            base.Update( time, _model, customModels );
        }
    }
}
