/*
 * Container node that wraps the drawing of its children in a set of render states, pushing them
 * onto the batch state manager before the children draw and popping them afterwards. Each state
 * property setter stores its value and keeps one bit of a flags field in step with whether that
 * value is non-null, so Draw can skip the push and pop when nothing is set. Update keeps the
 * custom models passed down to it, and Draw binds those models to the effect, if one is set,
 * before pushing. Draw therefore uses whatever models the most recent Update stored.
 */
using System;
using Evtero.Models;
using Evtero.Graphics;
using Evtero.Graphics.States;

namespace Evtero.Scene.V3
{

    public class RenderStatesNode : ContainerNode
    {
        /// <summary>
        /// One bit per state property; _statesFlags holds the OR of the bits whose fields are
        /// non-null, so setting BlendState and Effect gives 1 | 32 = 33.
        /// </summary>
        [Flags]
        protected enum States
        {
            BlendState = 1 << 0,
            SamplerState = 1 << 1,
            RasterContext = 1 << 2,
            StencilState = 1 << 3,
            ProjectionState = 1 << 4,
            Effect = 1 << 5,
        }

        /// <summary>
        /// Projection controller
        /// </summary>
        private ProjectionState _projectionState;

        /// <summary>
        /// Blend state for this node
        /// </summary>
        private BlendState _blendState;

        /// <summary>
        /// Sampler state for this node
        /// </summary>
        private SamplerState _samplerState;

        /// <summary>
        /// Rasterizer context
        /// </summary>
        private RasterizerContext _rasterContext;

        /// <summary>
        /// Stencil state for this node
        /// </summary>
        private StencilState _stencilState;

        /// <summary>
        /// Custom effect for this node
        /// </summary>
        private Effect _effect;

        /// <summary>
        /// Current state flags
        /// </summary>
        private States _statesFlags;

        /// <summary>
        /// Models captured by the latest Update and read by Draw for effect binding; it starts as
        /// EmptyModelCollection so a Draw before any Update still gets a non-null array.
        /// </summary>
        private AbstractModel[] _customModels;

        public RenderStatesNode( Game game, int capacity = 0 )
            :
                base( game, capacity )
        {
            // With no bits set, Draw passes straight through to the base class.
            _statesFlags = 0;

            _customModels = EmptyModelCollection;
        }

        public ProjectionState ProjectionState
        {
            get { return _projectionState; }

            set
            {
                // Each setter follows the same rule: a non-null value sets this property's bit and
                // null clears it, so the flags always match which fields are assigned.
                _projectionState = value;
                if ( value != null )
                    _statesFlags |= States.ProjectionState;
                else
                    _statesFlags &= ~States.ProjectionState;
            }
        }

        public BlendState BlendState
        {
            get { return _blendState; }

            set
            {
                _blendState = value;

                if ( value != null )
                    _statesFlags |= States.BlendState;
                else
                    _statesFlags &= ~States.BlendState;
            }
        }

        public SamplerState SamplerState
        {
            get { return _samplerState; }
            set
            {
                _samplerState = value;
                if ( value != null )
                    _statesFlags |= States.SamplerState;
                else
                    _statesFlags &= ~States.SamplerState;
            }
        }

        public RasterizerContext RasterizerContext
        {
            get { return _rasterContext; }
            set
            {
                _rasterContext = value;
                if ( value != null )
                    _statesFlags |= States.RasterContext;
                else
                    _statesFlags &= ~States.RasterContext;
            }
        }

        public StencilState StencilState
        {
            get { return _stencilState; }
            set
            {
                _stencilState = value;
                if ( value != null )
                    _statesFlags |= States.StencilState;
                else
                    _statesFlags &= ~States.StencilState;
            }
        }

        public Effect Effect
        {
            get
            {
                return _effect;
            }
            set
            {
                _effect = value;
                if ( value != null )
                    _statesFlags |= States.Effect;
                else
                    _statesFlags &= ~States.Effect;
            }
        }

        public override void Update( GameTime time, TransformModel transformModel, AbstractModel[] customModels )
        {
            base.Update( time, transformModel, customModels );
            _customModels = customModels;
        }

        public override void Draw( GameTime time, RenderSupport renderSupport )
        {
            // The push and pop only happen when at least one state is set; once any bit is on, all
            // six fields are passed to PushStates, including those that are null.
            if ( _statesFlags != 0 )
            {
                // Binding happens before the push so the effect carries the models recorded by
                // this node's last Update when the children draw with it.
                if ( _effect != null )
                    ModelEffectBinder.DefaultModelEffectBinder.ApplyModelsToEffect( _customModels, _effect );

                renderSupport.BatchStateManager.PushStates( _blendState, _samplerState, _rasterContext, _stencilState, _projectionState, _effect );
                base.Draw( time, renderSupport );

                // Each push on this path is matched by exactly one pop after the children have
                // drawn, which restores the states that were in place before this node.
                renderSupport.BatchStateManager.PopStates();
            }
            else
                base.Draw( time, renderSupport );
        }
    }

}
