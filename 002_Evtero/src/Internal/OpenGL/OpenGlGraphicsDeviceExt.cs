/*
 * Builds the device description for an OpenGL ES context. It reads the renderer name, the version
 * and the texture limits, then picks blend-equation, buffer-mapping, instancing and
 * vertex-attribute implementations. A client version 3 context gets the core implementations, and
 * any other version goes by the extension list. Detected buffer-mapping and instancing support is
 * masked by the requested capabilities before any implementation is created, so an unrequested
 * feature stays null.
 */
using System;
using Evtero.Graphics;
using Evtero.Internal.OpenGL.Extensions;
using OpenTK.Graphics.ES20;

namespace Evtero.Internal.OpenGL
{
    internal class OpenGlGraphicsDeviceExt : OpenGlAbstractGraphicsDevice
    {
        public OpenGlGraphicsDeviceExt(IOpenGlGameView adapter, GraphicsDeviceCapabilities capabilities)
            : base(adapter, capabilities)
        {}

        protected override GraphicsDeviceSpecific GetDeviceSpecific(GraphicsDeviceCapabilities useCapabilities)
        {
            var info = new GraphicsDeviceInfo();

            info.GpuName = GL.GetString(StringName.Renderer);
            info.Version = GL.GetString(StringName.Version);
            GL.GetInteger(GetPName.MaxTextureImageUnits, out info.MaxTextureUnit);
            GL.GetInteger(GetPName.MaxTextureSize, out info.MaxTextureSize);
            info.RenderingApi = RenderingApi.OpenGlEs;

            // These are the defaults when nothing better is found: the ES blend equation, no
            // instancing, no buffer mapping and the plain attribute factory.
            IGlBlendEquation blendEquation = new GlEsBlendEquation();
            IGlInstancedArrays instancedArrays = null;
            IGlMapBufferRange mapBufferRange = null;
            IOpenGlVertexAttributeFactory vertexAttributeFactory = new OpenGlVertexAttributeFactory();

            var capabilities = GraphicsDeviceCapabilities.None;

            if (GameView.OpenGLContextClientVersion == 3)
            {
                blendEquation = new GlBlendEquation();
                capabilities |= GraphicsDeviceCapabilities.MapBufferRange | GraphicsDeviceCapabilities.Instancing;
                // BlendMinMax is written straight into info.Capabilities, not into the local set,
                // so the later mask with useCapabilities never removes it.
                info.Capabilities |= GraphicsDeviceCapabilities.BlendMinMax;
            }
            else
            {
                // Matches are exact and case-insensitive. A repeated extension name only repeats
                // the same assignment.
                for (int i = 0; i < Extensions.Length; ++i)
                {
                    if (String.Compare(Extensions[i], "GL_EXT_blend_minmax", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        info.Capabilities |= GraphicsDeviceCapabilities.BlendMinMax;
                        blendEquation = new GlExtBlendEquation();
                    }
                    else if (String.Compare(Extensions[i], "GL_EXT_map_buffer_range", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        capabilities |= GraphicsDeviceCapabilities.MapBufferRange;
                    }
                    else if (String.Compare(Extensions[i], "GL_EXT_instanced_arrays", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        capabilities |= GraphicsDeviceCapabilities.Instancing;
                    }
                }
            }


            // Example: the extensions offer MapBufferRange and Instancing, and useCapabilities is
            // Instancing alone. The result is Instancing only, so mapBufferRange stays null.
            capabilities &= useCapabilities;

            // The same version test as above picks core or extension implementations, but only for
            // the features left after masking.
            if (GameView.OpenGLContextClientVersion == 3)
            {
                if ((capabilities & GraphicsDeviceCapabilities.MapBufferRange) != 0)
                {
                    mapBufferRange = new GlMapBufferRange();
                }
                if ((capabilities & GraphicsDeviceCapabilities.Instancing) != 0)
                {
                    instancedArrays = new GlInstancedArrays();
                }
            }
            else
            {
                if ((capabilities & GraphicsDeviceCapabilities.MapBufferRange) != 0)
                {
                    mapBufferRange = new GlExtBufferRange();
                }
                if ((capabilities & GraphicsDeviceCapabilities.Instancing) != 0)
                {
                    instancedArrays = new GlExtInstancedArrays();
                }
            }

            // The instanced attribute factory is used only when instancing survived the mask, and
            // it gets the chosen instancing implementation.
            if (instancedArrays != null)
                vertexAttributeFactory = new OpenGlInstancedVertexAttributeFactory(instancedArrays);

            // This merges the masked features into info, which may already hold BlendMinMax.
            info.Capabilities |= capabilities;

            return new GraphicsDeviceSpecific
                {
                    Info = info,
                    InstancedArrays = instancedArrays,
                    MapBufferRange = mapBufferRange,
                    BlendEquation = blendEquation,
                    VertexAttributeFactory = vertexAttributeFactory
                };
        }
    }
}
