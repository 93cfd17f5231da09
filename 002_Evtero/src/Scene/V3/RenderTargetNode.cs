/*
 * Node that draws its children into a render target through a DrawableCollectionRenderer rather
 * than in the normal draw pass, and exposes that renderer as its texture source. Update computes
 * the node's own transform, updates the active children against a private transform model, copies
 * the blend state and effect onto the renderer, and adds the renderer to the game's render target
 * pass; Draw does nothing. Adding or removing a child, or calling Invalidate, marks the renderer
 * dirty. The renderer's lifetime follows the node: it is initialized through the loading thread
 * environment, removed from the pass and deinitialized on deinitialization, and added back when
 * the graphics context becomes ready while the root is in game.
 */
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Content;
using Evtero.Models;
using Evtero.Audio;
using Evtero.Components;

namespace Evtero.Scene.V3
{
    public class RenderTargetNode : RenderStatesNode, ITextureSourceHolder
    {
        /// <summary>
        /// Transform handed to the children instead of the node's own transform; its world params
        /// are computed once here with no parent, and nothing in this class recomputes them from
        /// the node's position.
        /// </summary>
        private readonly TransformModel _transformModel;
        public readonly DrawableCollectionRenderer<AbstractNode> Renderer;

        public RenderTargetNode( Game game, int capacity = 0 )
            :
            base( game, capacity )
        {
            _transformModel = new TransformModel();
            _transformModel.CalculateWorldParams();

            // The renderer draws SortedChildren, the same collection whose active members Update
            // walks.
            Renderer = new DrawableCollectionRenderer<AbstractNode>( RenderSupport, SortedChildren );

            // This handler is removed again in Dispose(true).
            GraphicsDevice.GraphicsContextualReady += GraphicsDevice_GraphicsContextualReady;
        }

        /// <summary>
        /// Both maps are built once per type; the registration chains go straight to AbstractNode's
        /// registration after adding this class's entries.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties( new PropertyMap() );
        public static readonly MethodMap MethodMap = RegisterMethods( new MethodMap() );

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        protected static PropertyMap RegisterProperties( PropertyMap map )
        {
            map.Register<RenderTargetNode, Rectangle>(
                "CoordinateSystem",
                delegate( RenderTargetNode o, Rectangle v )
                {
                    o.Renderer.CoordinateSystem = v;
                },
                delegate( RenderTargetNode o )
                {
                    return o.Renderer.CoordinateSystem;
                }
                );

            map.Register<RenderTargetNode, Size>(
                "Size",
                delegate( RenderTargetNode o, Size v )
                {
                    o.Renderer.Size = v;
                },
                delegate( RenderTargetNode o )
                {
                    return o.Renderer.Size;
                }
                );

            map.Register<RenderTargetNode, bool>(
                "Premultiplied",
                delegate( RenderTargetNode o, bool v )
                {
                    o.Renderer.Premultiplied = v;
                },
                delegate( RenderTargetNode o )
                {
                    return o.Renderer.Premultiplied;
                },
                true
                );

            // Mode and ClearMode cross the property map as ints and are cast to their enums
            // without a range check; both default to 0.
            map.Register<RenderTargetNode, int>(
                "Mode",
                delegate( RenderTargetNode o, int v )
                {
                    o.Renderer.Mode = ( RenderTargetRendererMode ) v;
                },
                delegate( RenderTargetNode o )
                {
                    return ( int ) o.Renderer.Mode;
                },
                0
                );

            map.Register<RenderTargetNode, int>(
                "ClearMode",
                delegate( RenderTargetNode o, int v )
                {
                    o.Renderer.ClearMode = ( ClearMode ) v;
                },
                delegate( RenderTargetNode o )
                {
                    return ( int ) o.Renderer.ClearMode;
                },
                0
                );

            map.Register<RenderTargetNode, Color>(
                "ClearColor",
                delegate( RenderTargetNode o, Color v )
                {
                    o.Renderer.ClearColor = v;
                },
                delegate( RenderTargetNode o )
                {
                    return o.Renderer.ClearColor;
                }
                );

            return AbstractNode.RegisterProperties( map );
        }

        protected static MethodMap RegisterMethods( MethodMap map )
        {
            map.Register<RenderTargetNode>(
                "Invalidate",
                delegate( RenderTargetNode node )
                {
                    node.Invalidate();
                } 
                );

            map.Register<RenderTargetNode>(
                "Clear",
                delegate( RenderTargetNode node )
                {
                    // Clear only raises a flag on the renderer; the renderer itself acts on it.
                    node.Renderer.ClearFrame = true;
                }
                );

            return AbstractNode.RegisterMethods( map );
        }

        void GraphicsDevice_GraphicsContextualReady()
        {
            // Re-registering only when the root is in game keeps a detached tree from putting its
            // renderer into the pass after a context ready event.
            if ( Root.InGame() )
                Game.RenderTargetPass.Add( Renderer );
        }

        public void Invalidate()
        {
            OnInvalidate();
        }

        protected virtual void OnInvalidate()
        {
            Renderer.Dirty = true;
        }

        protected override void OnChildAdded( AbstractNode node )
        {
            base.OnChildAdded( node );
            OnInvalidate();
        }

        protected override void OnChildRemoved( AbstractNode node, ComponentRemoveMode mode )
        {
            base.OnChildRemoved( node, mode );
            OnInvalidate();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Renderer initialization is handed to the platform's loading thread environment
            // instead of running inline on the calling thread.
            Game.Platform.LoadingThreadEnvironment.Marshal(
                delegate
                {
                    Renderer.Initialize();
                }
                );
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // The renderer leaves the pass before it is deinitialized, so the pass no longer holds
            // it afterwards.
            Game.RenderTargetPass.Remove( Renderer );
            Renderer.Deinitialize();
        }

        public override void Update( GameTime time, TransformModel transform, AbstractModel[] customModels )
        {
            // The node's own transform uses ParentTransformModel when there is one, otherwise the
            // transform passed in.
            TransformModel.CalculateWorldParams( ParentTransformModel ?? transform );
            
            var __activeChildren = SortedChildren.ActiveComponents;
            var __childrenCollection = __activeChildren.Collection;
            for ( int i = 0; i < __activeChildren.Count; i++ )
                __childrenCollection[ i ].Update( time, _transformModel, EmptyModelCollection );
            // WorldDirty is cleared only after every active child has read it during this Update.
            _transformModel.WorldDirty = 0;

            // Only BlendState and Effect from the base class reach the renderer here; the other
            // state properties are not forwarded.
            Renderer.BlendState = BlendState;
            Renderer.Effect = Effect;
            Game.RenderTargetPass.Add( Renderer );
        }

        /// <summary>
        /// Left empty on purpose: the children are drawn by the renderer in the render target pass,
        /// and skipping the base Draw means no states are pushed in the normal pass.
        /// </summary>
        public override void Draw( GameTime time, RenderSupport renderSupport )
        {
        }

        /// <summary>
        /// Consumers reading this node's texture get the renderer itself.
        /// </summary>
        public ITextureSource TextureSource
        {
            get { return Renderer; }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                GraphicsDevice.GraphicsContextualReady -= GraphicsDevice_GraphicsContextualReady;
            }
            base.Dispose( disposing );
        }
    }
}
