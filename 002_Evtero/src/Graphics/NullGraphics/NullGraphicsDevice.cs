/*
 * Implements IGraphicsDevice without any rendering: draws, clears, render-target and vertex-buffer
 * binds do nothing. States, textures, render targets and buffers are created as null-backend
 * objects. The constructor subscribes to the game view's display-mode and end-frame events, then
 * runs Initialize. Initialize fixes the device limits, sizes the texture and sampler slot arrays
 * from them, and moves the status from Lost to Normal. A display-mode change only clears the
 * texture slots through Reset.
 */
using System;
using Evtero.Graphics.Buffers;
using Evtero.Graphics.States;
using Evtero.Graphics.VertexLayout;
using Evtero.Platform;

namespace Evtero.Graphics.NullGraphics
{
    internal sealed class NullGraphicsDevice : IGraphicsDevice
    {
        private readonly INullGameView _gameView;

        private Texture[] _textures;
        private SamplerState[] _samplerState;

        private GraphicsDeviceStatus _status;
        private GraphicsDeviceInfo _info;
        private FrameStatistic _statistic;

        private NullIndexBuffer _indexBuffer;

        public NullGraphicsDevice(INullGameView gameView)
        {
            // Starts as Lost, so Status reads Lost until Initialize has finished.
            _status = GraphicsDeviceStatus.Lost;
            _gameView = gameView;
            _gameView.DisplayModeChange += OnDisplayModeChange;
            _gameView.EndFrame += OnEndFrame;
            Initialize();
        }


        /// <summary>
        /// Picks the state class by comparing exactly against typeof(T), so a T derived from one of
        /// these states gets null, as does any other type. A description of the wrong type makes
        /// its cast throw.
        /// </summary>
        public T CreateState<T>(object description) where T : class
        {
            Type type = typeof(T);

            if (type == typeof(BlendState)) return new NullBlendState(this, (BlendDescription)description) as T;
            if (type == typeof(RasterizerState)) return new NullRasterizerState(this, (RasterizerDescription)description) as T;
            if (type == typeof(StencilState)) return new NullStencilState(this, (StencilDescription)description) as T;
            if (type == typeof(SamplerState)) return new NullSamplerState(this, (SamplerDescription)description) as T;
            // The projection state is the only one built without the device.
            if (type == typeof(ProjectionState)) return new NullProjectionState((ProjectionDescription)description) as T;

            return null;
        }

        private void Initialize()
        {
            // Order matters here: the slot arrays need MaxTextureUnit from _info, and Reset walks
            // those arrays.
            _info = GetInfo();
            _statistic = new FrameStatistic();

            _textures = new Texture[_info.MaxTextureUnit];
            _samplerState = new SamplerState[_info.MaxTextureUnit];

            Reset();

            // Status is set to Normal before the ready events fire, so handlers see a usable
            // device.
            _status = GraphicsDeviceStatus.Normal;
            if (DeviceReady != null)
                DeviceReady();

            if (GraphicsContextualReady != null)
                GraphicsContextualReady();
        }

        private void OnEndFrame()
        {
        }

        /// <summary>
        /// A display-mode change drops every texture binding; sampler states and the other bound
        /// states stay as they are.
        /// </summary>
        private void OnDisplayModeChange(DisplayMode mode)
        {
            Reset();
        }

        public event Action DeviceReady;
        public event Action DeviceLost;
        public event Action GraphicsContextualReady;
        public event Action GraphicsContextualLost;

        public GraphicsDeviceStatus Status { get { return _status; } }

        public ITargetView CurrentTargetView { get; set; }
        public AbstractProgram Program { get; set; }
        public ProjectionState ProjectionState { get; set; }
        public BlendState BlendState { get; set; }
        public StencilState StencilState { get; set; }
        public RasterizerContext RasterizerContext { get; set; }

        public FrameStatistic FrameStatistic
        {
            get { return _statistic; }
        }

        public Texture[] Textures
        {
            get { return _textures; }
        }

        public SamplerState[] SamplerStates
        {
            get { return _samplerState; }
        }

        /// <summary>
        /// Reports every surface format as supported.
        /// </summary>
        public bool CheckFormatSupport(SurfaceFormat format)
        {
            return true;
        }

        public GraphicsDeviceInfo Info { get { return _info; } }


        /// <summary>
        /// Only a T equal to Texture2D is served, as a NullTexture2D. The data pointer is not
        /// passed on, so no pixel data is kept.
        /// </summary>
        public T CreateTexture<T>(SurfaceFormat format, int width, int height, bool premultipliedAlpha, IntPtr data)
            where T : Texture
        {
            var type = typeof(T);
            if (type == typeof(Texture2D)) return new NullTexture2D(this, format, width, height, premultipliedAlpha) as T;

            throw new NotImplementedException();
        }

        /// <summary>
        /// Uses Rgba8888 as the default format and delegates to the overload below.
        /// </summary>
        public T CreateRenderTarget<T>(int width, int height, bool premultiplied) where T : Texture
        {
            return CreateRenderTarget<T>(SurfaceFormat.Rgba8888, width, height, premultiplied);
        }

        public T CreateRenderTarget<T>(SurfaceFormat format, int width, int height, bool premultiplied) where T : Texture
        {
            var type = typeof(T);
            if (type == typeof(RenderTarget2D)) return new NullRenderTarget2D(this, format, width, height, false) as T;

            throw new NotImplementedException();
        }

        public IndexBuffer CreateIndexBuffer(IndexSize size, int indexCount, BufferUsage usage)
        {
            return new NullIndexBuffer(this, size, indexCount, usage);
        }

        public VertexBuffer CreateVertexBuffer(int stride, int vertexCount, BufferUsage usage)
        {
            return new NullVertexBuffer(this, stride, vertexCount, usage);
        }

        public InputLayout CreateInputLayout(LayoutDescription description, AbstractProgram program)
        {
            throw new NotImplementedException();
        }

        public void SetRenderTarget(RenderTarget2D renderTarget)
        {

        }

        /// <summary>
        /// Clears each texture slot up to Info.MaxTextureUnit. It relies on Initialize having
        /// allocated _textures with that same length.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < Info.MaxTextureUnit; ++i)
            {
                _textures[i] = null;
            }
        }

        /// <summary>
        /// The setter casts to NullIndexBuffer, so assigning an index buffer of another type throws
        /// InvalidCastException; null is accepted.
        /// </summary>
        public IndexBuffer Indices
        {
            get { return _indexBuffer; }
            set { _indexBuffer = (NullIndexBuffer)value; }
        }

        public void SetVertexBuffers(params VertexBuffer[] buffer)
        {
        }

        /// <summary>
        /// Forwards to the full overload with only the color plane and zero depth and stencil. Both
        /// overloads do nothing.
        /// </summary>
        public void Clear(Color color)
        {
            Clear(ClearPlane.Color, color, 0, 0);
        }

        public void Clear(ClearPlane plane, Color color, float depth, int stencil)
        {
        }

        public void SetVertexBuffer(VertexBuffer buffer)
        {
        }

        public void DrawPrimitives(PrimitiveType primitiveType, LayoutDescription description, int startVertex, int primitiveCount)
        {
        }

        public void DrawIndexedPrimitives(PrimitiveType primitiveType, LayoutDescription descriptionint, int startIndex,
            int primitiveCount)
        {
        }

        public void DrawIndexedInstancedPrimitives(PrimitiveType primitiveType, LayoutDescription description, int startIndex,
            int primitiveCountPerInstance, int instanceCount)
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Fixed limits of the null device: 8 texture units, a maximum texture size of 2048 and the
        /// Null rendering API. Initialize sizes both slot arrays from MaxTextureUnit.
        /// </summary>
        private static GraphicsDeviceInfo GetInfo()
        {
            var info = new GraphicsDeviceInfo
            {
                MaxTextureUnit = 8,
                MaxTextureSize = 2048,
                RenderingApi = RenderingApi.Null,
            };
            return info;
        }
    }
}
