/*
 * Builds, compiles and drives the engine's GLSL programs. ShaderSourceProvider returns one shared
 * vertex shader and picks a fragment source by program interface type, with one #define line per
 * set bit ahead of the body. OpenGlProgramFactory creates an OpenGlProgram, which compiles and
 * links in its constructor and again when the context comes back. It binds fixed attribute
 * locations, caches uniform locations, and gives setters for every program interface. Each setter
 * writes only the uniforms the linked shader has, since a missing uniform's location is negative
 * and is skipped. The device calls Use and SetProjection on it from Apply for every draw.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Evtero.Graphics;
using Evtero.Graphics.States;
using Evtero.Graphics.VertexLayout;
using OpenTK.Graphics.ES20;

namespace Evtero.Internal.OpenGL
{
	/// <summary>
	/// The GLSL of the engine's programs. Each program interface has its fragment shader; the
	/// defines switch parts of it on, one #define a set bit.
	/// </summary>
	public class ShaderSourceProvider
	{
		/// <summary>
		/// u_projection packs scale in xy and offset in zw (see SetProjection). v_world carries the
		/// untransformed position for the mask and light parts.
		/// </summary>
		const string Vertex = @"
attribute vec2 a_position;
attribute vec4 a_color;
attribute vec2 a_texcoord;
uniform vec4 u_projection;
varying vec4 v_color;
varying vec2 v_texcoord;
varying vec2 v_world;
void main()
{
	v_color = a_color;
	v_texcoord = a_texcoord;
	v_world = a_position;
	gl_Position = vec4(a_position * u_projection.xy + u_projection.zw, 0.0, 1.0);
}";

		/// <summary>
		/// One source that the defines trim down. Texture unit 1 serves MULTI_TEXTURE, MASK,
		/// MULTI_MASK and LIGHT alike. COLOR_ADD, COLOR_OFFSET and BRIGHTNESS scale the colour they
		/// add by alpha, so premultiplied colour stays premultiplied. The result is clamped to
		/// 0..1.
		/// </summary>
		const string Default = @"
uniform sampler2D u_texture0;
uniform sampler2D u_texture1;
uniform sampler2D u_texture2;
uniform sampler2D u_texture3;
uniform sampler2D u_texture4;
uniform vec4 u_colorOffset;
uniform vec4 u_colorParams;
uniform vec4 u_texFix;
uniform vec4 u_mask0;
uniform vec4 u_mask0Pos;
uniform vec4 u_mask0Src;
uniform vec4 u_mask1; uniform vec4 u_mask1Pos; uniform vec4 u_mask1Src;
uniform vec4 u_mask2; uniform vec4 u_mask2Pos; uniform vec4 u_mask2Src;
uniform vec4 u_mask3; uniform vec4 u_mask3Pos; uniform vec4 u_mask3Src;
uniform vec4 u_mask4; uniform vec4 u_mask4Pos; uniform vec4 u_mask4Src;
uniform vec3 u_lightPos;
uniform vec4 u_ambient;
uniform vec4 u_diffuse;
uniform vec4 u_specular;
varying vec4 v_color;
varying vec2 v_texcoord;
varying vec2 v_world;
vec2 maskUv(vec4 m, vec4 p, vec4 s)
{
	vec2 d = v_world - p.xy;
	return (vec2(dot(m.xy, d), dot(m.zw, d)) + p.zw + s.xy) * s.zw;
}
void main()
{
#ifdef NO_TEXTURE
	vec4 c = vec4(1.0);
#elif defined(YUV)
	float y = texture2D(u_texture0, v_texcoord).r;
	vec2 uv = v_texcoord * u_texFix.xy;
	float u = texture2D(u_texture1, uv).r - 0.5;
	float v = texture2D(u_texture2, uv).r - 0.5;
	vec4 c = vec4(y + 1.402 * v, y - 0.344 * u - 0.714 * v, y + 1.772 * u, 1.0);
#ifdef YUV_ALPHA
	c.a = texture2D(u_texture3, v_texcoord).r;
#endif
#else
	vec4 c = texture2D(u_texture0, v_texcoord);
#ifdef ALPHA_TEXTURE
	c = vec4(1.0, 1.0, 1.0, c.a);
#endif
#ifdef LUMINANCE_TEXTURE
	c = vec4(c.rrr, 1.0);
#endif
#endif
#ifdef MULTI_TEXTURE
	c *= texture2D(u_texture1, v_texcoord);
#endif
#ifdef COLOR_ADD
	c.rgb += v_color.rgb * c.a;
	c.a *= v_color.a;
#elif defined(COLOR_MODULATE) || defined(COLORING)
	c *= v_color;
#else
	c *= v_color.a;
#endif
#ifdef COLOR_OFFSET
	c.rgb += u_colorOffset.rgb * c.a;
	c.a += u_colorOffset.a;
#endif
#ifdef BRIGHTNESS
	c.rgb += u_colorParams.x * c.a;
#endif
#ifdef CONTRAST
	c.rgb = (c.rgb - 0.5 * c.a) * u_colorParams.y + 0.5 * c.a;
#endif
#ifdef SATURATION
	float l = dot(c.rgb, vec3(0.299, 0.587, 0.114));
	c.rgb = mix(vec3(l), c.rgb, u_colorParams.z);
#endif
#ifdef HUE
	float a = radians(u_colorParams.w);
	vec3 k = vec3(0.57735);
	c.rgb = c.rgb * cos(a) + cross(k, c.rgb) * sin(a) + k * dot(k, c.rgb) * (1.0 - cos(a));
#endif
#ifdef MASK
	c *= texture2D(u_texture1, maskUv(u_mask0, u_mask0Pos, u_mask0Src)).a;
#endif
#ifdef MULTI_MASK
	c *= texture2D(u_texture1, maskUv(u_mask1, u_mask1Pos, u_mask1Src)).a;
#endif
#ifdef LIGHT
	vec3 n = texture2D(u_texture1, v_texcoord).xyz * 2.0 - 1.0;
	vec3 l3 = normalize(u_lightPos - vec3(v_world, 0.0));
	float diff = max(dot(n, l3), 0.0);
	c.rgb *= u_ambient.rgb * u_ambient.a + u_diffuse.rgb * u_diffuse.a * diff;
#endif
	gl_FragColor = clamp(c, 0.0, 1.0);
}";

		/// <summary>
		/// Needs BLUR_RADIUS defined ahead of it. Taps are weighted linearly: with radius 2 the
		/// weights are 1, 2/3 and 1/3 on each side, summing to 3, which the total is divided by.
		/// Radius 0 returns the centre sample.
		/// </summary>
		const string Blur = @"
uniform sampler2D u_texture0;
uniform vec2 u_blurSize;
uniform vec4 u_blurColor;
uniform float u_alphaMultiplier;
varying vec4 v_color;
varying vec2 v_texcoord;
void main()
{
	vec4 sum = texture2D(u_texture0, v_texcoord);
	float weight = 1.0;
	for (int i = 1; i <= BLUR_RADIUS; i++)
	{
		float w = 1.0 - float(i) / float(BLUR_RADIUS + 1);
		sum += (texture2D(u_texture0, v_texcoord + u_blurSize * float(i)) + texture2D(u_texture0, v_texcoord - u_blurSize * float(i))) * w;
		weight += 2.0 * w;
	}
	vec4 c = sum / weight;
#ifdef REPLACE
	c = vec4(u_blurColor.rgb * c.a, c.a * u_blurColor.a);
#endif
	gl_FragColor = c * v_color.a * u_alphaMultiplier;
}";

		/// <summary>
		/// Falloff is 1 minus distance scaled by u_center.z and u_lightParams.y: distance 0.25 with
		/// both at 2 and 1 gives 0.5. Occluder alpha then dims it by u_lightParams.x.
		/// </summary>
		const string LightMap = @"
uniform sampler2D u_texture0;
uniform vec4 u_center;
uniform vec4 u_lightColor;
uniform vec4 u_lightParams;
varying vec4 v_color;
varying vec2 v_texcoord;
void main()
{
	float d = length(v_texcoord - u_center.xy) * u_center.z * u_lightParams.y;
	float fall = clamp(1.0 - d, 0.0, 1.0);
	float occ = texture2D(u_texture0, v_texcoord).a;
	gl_FragColor = u_lightColor * fall * (1.0 - occ * u_lightParams.x) * v_color.a;
}";

		/// <summary>
		/// Black with alpha 1 where the texture's alpha reaches u_center.z, else 0, times the
		/// vertex alpha.
		/// </summary>
		const string Occlusion = @"
uniform sampler2D u_texture0;
uniform vec4 u_center;
varying vec4 v_color;
varying vec2 v_texcoord;
void main()
{
	float a = texture2D(u_texture0, v_texcoord).a;
	gl_FragColor = vec4(0.0, 0.0, 0.0, step(u_center.z, a)) * v_color.a;
}";

		/// <summary>
		/// Used only for the default source; this order is the order of the #define lines.
		/// </summary>
		static readonly KeyValuePair<ProgramDefines, string>[] DefaultNames =
		{
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.AlphaTexture, "ALPHA_TEXTURE"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.LuminanceTexture, "LUMINANCE_TEXTURE"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.PremultAlpha, "PREMULT_ALPHA"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.NoTexture, "NO_TEXTURE"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.Coloring, "COLORING"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.ColorAdd, "COLOR_ADD"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.ColorModulate, "COLOR_MODULATE"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.ColorOffset, "COLOR_OFFSET"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.Brightness, "BRIGHTNESS"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.Contrast, "CONTRAST"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.Saturation, "SATURATION"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.Hue, "HUE"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.Mask, "MASK"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.MultiMask, "MULTI_MASK"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.Yuv, "YUV"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.YuvAlpha, "YUV_ALPHA"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.MultiTexture, "MULTI_TEXTURE"),
			new KeyValuePair<ProgramDefines, string>(ProgramDefines.Light, "LIGHT")
		};

		/// <summary>
		/// Every program type and define set gets the same vertex shader.
		/// </summary>
		public string GetVertexSource(Type type, ulong defines)
		{
			return "precision mediump float;\n" + Vertex;
		}

		/// <summary>
		/// Returns 0..7; for example, bits 1, 2 and 3 set give radius 3. Bit 0 and bits above 7 do
		/// not count.
		/// </summary>
		static int RadiusOf(ulong defines)
		{
			// Bits 1..7 hold one bit a radius step.
			int radius = 0;
			for (int bit = 1; bit <= 7; bit++)
				if ((defines & (1UL << bit)) != 0) radius++;
			return radius;
		}

		/// <summary>
		/// The #define lines must come before the body, since its #ifdef and BLUR_RADIUS read them;
		/// the precision line goes first.
		/// </summary>
		public string GetFragmentSource(Type type, ulong defines)
		{
			var sb = new StringBuilder("precision mediump float;\n");
			string body;
			if (type == typeof(IBlurProgram))
			{
				sb.Append("#define BLUR_RADIUS ").Append(RadiusOf(defines)).Append('\n');
				if ((defines & (ulong)BlurProgramDefines.Replace) != 0) sb.Append("#define REPLACE\n");
				body = Blur;
			}
			else if (type == typeof(ILightMapProgram))
			{
				body = LightMap;
			}
			else if (type == typeof(IOcclusionProgram))
			{
				body = Occlusion;
			}
			else
			{
				// These interface types force their own define, so IHueProgram with no defines
				// still compiles HUE.
				if (type == typeof(IBrightnessProgram)) defines |= (ulong)ProgramDefines.Brightness;
				if (type == typeof(IContrastProgram)) defines |= (ulong)ProgramDefines.Contrast;
				if (type == typeof(ISaturationProgram)) defines |= (ulong)ProgramDefines.Saturation;
				if (type == typeof(IHueProgram)) defines |= (ulong)ProgramDefines.Hue;
				if (type == typeof(ILightProgram)) defines |= (ulong)ProgramDefines.Light;
				foreach (var name in DefaultNames)
					if ((defines & (ulong)name.Key) != 0) sb.Append("#define ").Append(name.Value).Append('\n');
				body = Default;
			}
			return sb.Append(body).ToString();
		}
	}

	/// <summary>
	/// Makes the GL program of a program interface and defines.
	/// </summary>
	public class OpenGlProgramFactory : AbstractProgramFactory
	{
		readonly ShaderSourceProvider _sources;

		public OpenGlProgramFactory(ShaderSourceProvider sources)
		{
			_sources = sources;
		}

		/// <summary>
		/// Each call compiles a new GL program.
		/// </summary>
		public override AbstractProgram CreateProgram(IGraphicsDevice device, Type type, ulong defines)
		{
			return new OpenGlProgram(device, type, defines, _sources);
		}
	}

	/// <summary>
	/// A compiled and linked GL program; it takes the parameters of every program interface,
	/// each set on the uniforms its shader has.
	/// </summary>
	public class OpenGlProgram : AbstractProgram, IDefaultProgram, IBlurProgram, IBrightnessProgram, IContrastProgram, IHueProgram,
		ISaturationProgram, ILightProgram, ILightMapProgram, IOcclusionProgram
	{
		/// <summary>
		/// Bound before linking in Build, and returned by GetAttributeLocation, so the attribute
		/// factory and shader agree.
		/// </summary>
		public const int PositionLocation = 0;
		public const int ColorLocation = 1;
		public const int TextureCoordinateLocation = 2;

		readonly Type _type;
		readonly ShaderSourceProvider _sources;
		/// <summary>
		/// Locations belong to one program object, so Build empties the cache; missing names are
		/// cached as -1 as well.
		/// </summary>
		readonly Dictionary<string, int> _uniforms = new Dictionary<string, int>();
		int _program;
		/// <summary>
		/// Contrast 1 and saturation 1, with brightness and hue 0, leave colour unchanged in the
		/// shader.
		/// </summary>
		float _brightness, _contrast = 1, _saturation = 1, _hue;

		public OpenGlProgram(IGraphicsDevice device, Type type, ulong defines, ShaderSourceProvider sources)
			: base(device, defines)
		{
			_type = type;
			_sources = sources;
			Build();
		}

		/// <summary>
		/// For example, an IBlurProgram type gives "IBlurProgram.vert".
		/// </summary>
		public override string VertexProgramName { get { return _type.Name + ".vert"; } }
		public override string FragmentProgramName { get { return _type.Name + ".frag"; } }

		public override void Capabilities(List<string> capsList)
		{
		}

		/// <summary>
		/// A failed compile deletes the shader and throws with its log; a zero shader id returns 0
		/// without throwing.
		/// </summary>
		static int Compile(ShaderType type, string source)
		{
			int shader = GL.CreateShader(type);
			GL.ShaderSource(shader, source);
			GL.CompileShader(shader);
			int status;
			GL.GetShader(shader, ShaderParameter.CompileStatus, out status);
			if (shader != 0 && status == 0)
			{
				var log = GL.GetShaderInfoLog(shader);
				GL.DeleteShader(shader);
				throw new InvalidOperationException("Shader compile failed: " + log);
			}
			return shader;
		}

		/// <summary>
		/// Attribute locations take effect only at link, so they are bound first. Deleting the
		/// shaders after link only frees them once the program is gone. A failed link throws
		/// without deleting the program. The sampler uniforms are set to units 0..4 with this
		/// program current, since Uniform1 writes to the current program.
		/// </summary>
		void Build()
		{
			_uniforms.Clear();
			int vs = Compile(ShaderType.VertexShader, _sources.GetVertexSource(_type, Defines));
			int fs = Compile(ShaderType.FragmentShader, _sources.GetFragmentSource(_type, Defines));
			_program = GL.CreateProgram();
			GL.AttachShader(_program, vs);
			GL.AttachShader(_program, fs);
			GL.BindAttribLocation(_program, PositionLocation, "a_position");
			GL.BindAttribLocation(_program, ColorLocation, "a_color");
			GL.BindAttribLocation(_program, TextureCoordinateLocation, "a_texcoord");
			GL.LinkProgram(_program);
			int status;
			GL.GetProgram(_program, ProgramParameter.LinkStatus, out status);
			GL.DeleteShader(vs);
			GL.DeleteShader(fs);
			if (_program != 0 && status == 0)
				throw new InvalidOperationException("Program link failed: " + GL.GetProgramInfoLog(_program));
			GL.UseProgram(_program);
			for (int i = 0; i < 5; i++) GL.Uniform1(Uniform("u_texture" + i), i);
		}

		int Uniform(string name)
		{
			int location;
			if (!_uniforms.TryGetValue(name, out location))
			{
				location = GL.GetUniformLocation(_program, name);
				_uniforms[name] = location;
			}
			return location;
		}

		/// <summary>
		/// Makes this program current first, as setters can be called while another one is in use;
		/// it stays current afterwards.
		/// </summary>
		void Set(string name, float x, float y, float z, float w)
		{
			int location = Uniform(name);
			if (location < 0) return;
			GL.UseProgram(_program);
			GL.Uniform4(location, x, y, z, w);
		}

		/// <summary>
		/// Anything other than position or colour maps to the texture coordinate location, so this
		/// never returns a negative value.
		/// </summary>
		public int GetAttributeLocation(VertexUsage usage)
		{
			switch (usage)
			{
				case VertexUsage.Position: return PositionLocation;
				case VertexUsage.Color: return ColorLocation;
				default: return TextureCoordinateLocation;
			}
		}

		public void Use()
		{
			GL.UseProgram(_program);
		}

		/// <summary>
		/// Maps the projection's world rectangle onto the target; render targets are drawn upside
		/// down.
		/// </summary>
		public void SetProjection(ProjectionState projection, OpenGlAbstractTargetView view)
		{
			// With rect (0, 0, 800, 600) and scale 1, point (0, 0) maps to (-1, 1) and (800, 600)
			// to (1, -1), so the top-left is at the top. With scale -1, (0, 0) maps to (-1, -1). A
			// null projection or a zero-sized rectangle falls back to the whole view.
			RectangleF rect = projection != null ? projection.Description.ParallelProjection : new RectangleF(0, 0, view.Width, view.Height);
			if (rect.Width == 0 || rect.Height == 0) rect = new RectangleF(0, 0, view.Width, view.Height);
			float vs = view.VerticalScale;
			Set("u_projection", 2f / rect.Width, -2f / rect.Height * vs, -2f * rect.X / rect.Width - 1f, (2f * rect.Y / rect.Height + 1f) * vs);
		}

		/// <summary>
		/// One vec4 holds all four values, so each property setter rewrites all four.
		/// </summary>
		void SetColorParamsUniform()
		{
			Set("u_colorParams", _brightness, _contrast, _saturation, _hue);
		}

		public float Brightness
		{
			get { return _brightness; }
			set { _brightness = value; SetColorParamsUniform(); }
		}

		public float Contrast
		{
			get { return _contrast; }
			set { _contrast = value; SetColorParamsUniform(); }
		}

		public float Hue
		{
			get { return _hue; }
			set { _hue = value; SetColorParamsUniform(); }
		}

		public float Saturation
		{
			get { return _saturation; }
			set { _saturation = value; SetColorParamsUniform(); }
		}

		/// <summary>
		/// Read only when COLOR_OFFSET is compiled; the shader scales its rgb by alpha.
		/// </summary>
		public void SetColor(ref ColorF color)
		{
			Set("u_colorOffset", color.R, color.G, color.B, color.A);
		}

		public void SetColorParams(float brightness, float contrast, float saturation, float hue)
		{
			_brightness = brightness;
			_contrast = contrast;
			_saturation = saturation;
			_hue = hue;
			SetColorParamsUniform();
		}

		/// <summary>
		/// A zero determinant keeps the identity. The shader computes (inverse * (world - position)
		/// + origin + source) * inverseSize: identity, position (100, 50), zero origin and source,
		/// and inverseSize 1/64 map world (132, 82) to uv (0.5, 0.5).
		/// </summary>
		void SetMask(string prefix, Matrix2D transform, Vector2D position, Vector2D origin, Vector2D source, Vector2D inverseSize)
		{
			// The shader takes the inverse transform, turning world points into mask points.
			float det = transform.Determinant();
			Matrix2D inverse = Matrix2D.Identity;
			if (det != 0) Matrix2D.Invert(det, ref transform, out inverse);
			Set(prefix, inverse.M11, inverse.M12, inverse.M21, inverse.M22);
			Set(prefix + "Pos", position.X, position.Y, origin.X, origin.Y);
			Set(prefix + "Src", source.X, source.Y, inverseSize.X, inverseSize.Y);
		}

		public void SetMaskParameters(ref MaskParameters parameters)
		{
			SetMask("u_mask0", parameters.Transform, parameters.Position, parameters.Origin, parameters.SourcePosition, parameters.InverseSize);
		}

		/// <summary>
		/// Extra mask units pass a zero source offset.
		/// </summary>
		public void SetMaskUnit1Params(ref MaskUnitParameters parameters)
		{
			SetMask("u_mask1", parameters.Transform, parameters.Position, parameters.Origin, Vector2D.Zero, parameters.InverseSize);
		}

		public void SetMaskUnit2Params(ref MaskUnitParameters parameters)
		{
			SetMask("u_mask2", parameters.Transform, parameters.Position, parameters.Origin, Vector2D.Zero, parameters.InverseSize);
		}

		public void SetMaskUnit3Params(ref MaskUnitParameters parameters)
		{
			SetMask("u_mask3", parameters.Transform, parameters.Position, parameters.Origin, Vector2D.Zero, parameters.InverseSize);
		}

		public void SetMaskUnit4Params(ref MaskUnitParameters parameters)
		{
			SetMask("u_mask4", parameters.Transform, parameters.Position, parameters.Origin, Vector2D.Zero, parameters.InverseSize);
		}

		/// <summary>
		/// Scales texture coordinates for the second and third YUV planes.
		/// </summary>
		public void SetTexFixVector(ref Vector2D vector)
		{
			Set("u_texFix", vector.X, vector.Y, 0, 0);
		}

		/// <summary>
		/// u_alphaMultiplier is a float uniform, so it is set with Uniform1 after a check of its
		/// own.
		/// </summary>
		public void SetParameters(ref BlurReplaceParameters parameters)
		{
			Set("u_blurColor", parameters.Color.R, parameters.Color.G, parameters.Color.B, parameters.Color.A);
			int location = Uniform("u_alphaMultiplier");
			if (location >= 0)
			{
				GL.UseProgram(_program);
				GL.Uniform1(location, parameters.AlphaMultiplier);
			}
		}

		public void SetSize(ref Vector2D blurSize)
		{
			int location = Uniform("u_blurSize");
			if (location < 0) return;
			GL.UseProgram(_program);
			GL.Uniform2(location, blurSize.X, blurSize.Y);
		}

		/// <summary>
		/// u_lightPos is a vec3 and skips the four-component Set. Each colour carries its strength
		/// in w.
		/// </summary>
		public void SetParameters(ref LightParameters parameters)
		{
			int location = Uniform("u_lightPos");
			if (location >= 0)
			{
				GL.UseProgram(_program);
				GL.Uniform3(location, parameters.Position.X, parameters.Position.Y, parameters.Position.Z);
			}
			Set("u_ambient", parameters.AmbientColor.R, parameters.AmbientColor.G, parameters.AmbientColor.B, parameters.AmbientStrength);
			Set("u_diffuse", parameters.DiffuseColor.R, parameters.DiffuseColor.G, parameters.DiffuseColor.B, parameters.DiffuseStrength);
			Set("u_specular", parameters.SpecularColor.R, parameters.SpecularColor.G, parameters.SpecularColor.B, parameters.SpecularStrength);
		}

		/// <summary>
		/// InvLength goes in u_center.z, which the shader uses to scale distance; BlurDepth and
		/// SpotSize fill x and y of u_lightParams.
		/// </summary>
		public void SetParameters(ref LightMapParameters parameters)
		{
			Set("u_center", parameters.Center.X, parameters.Center.Y, parameters.InvLength, parameters.InvWidth);
			Set("u_lightColor", parameters.Color.R, parameters.Color.G, parameters.Color.B, parameters.Color.A);
			Set("u_lightParams", parameters.BlurDepth, parameters.SpotSize, 0, 0);
		}

		public void SetParameters(ref OcclusionParameters parameters)
		{
			// Edge is the alpha threshold the occlusion shader's step uses.
			Set("u_center", parameters.Center.X, parameters.Center.Y, parameters.Edge, 0);
		}

		/// <summary>
		/// The old id belongs to the lost context, so it is dropped rather than deleted, and
		/// Dispose then skips it.
		/// </summary>
		protected override void OnContextLost()
		{
			_program = 0;
		}

		protected override void OnContextReady()
		{
			// Recompiles with the same type and defines, and Build clears the uniform cache first.
			Build();
		}

		protected override void Dispose(bool disposing)
		{
			// Deletes only on an explicit dispose with a live id.
			if (disposing && _program != 0) GL.DeleteProgram(_program);
			base.Dispose(disposing);
		}
	}
}
