namespace Evtero.Resource.Scene.V3
{
	/// <summary>
	/// Codes of the value types of properties and actions in a binary scene.
	/// </summary>
	public static class ValueTypes
	{
		public const int Bool = 0;
		public const int Int = 1;
		public const int Float = 2;
		public const int Size = 3;
		public const int Color = 4;
		public const int ColorF = 5;
		public const int Vector2D = 6;
		public const int Rectangle = 7;
		public const int String = 8;
		public const int Count = 9;
	}

	/// <summary>
	/// Codes of the time functions of actions in a binary scene.
	/// </summary>
	public static class TimeFunctionTypes
	{
		public const int Linear = 0;
		public const int CubicBezier = 1;
		public const int QuadEaseIn = 2;
		public const int QuadEaseOut = 3;
		public const int ParametricEaseIn = 4;
		public const int ParametricEaseOut = 5;
	}

	/// <summary>
	/// Value codes of rule and signal parameters, as the package stores them (the same codes the
	/// V2 builder's signal translator table uses: bool 0, int 1, string 7); ValueMax is the size
	/// of a table indexed by them.
	/// </summary>
	public static class ParameterType
	{
		public const int Bool = 0;
		public const int Int = 1;
		public const int String = 7;
		public const int ValueMax = 13;
	}

	/// <summary>
	/// Codes of a texture renderer's outputs: what a rendered texture is handed to.
	/// </summary>
	public static class TextureOutputType
	{
		public const int RenderTarget = 0;
		public const int Mask = 1;
		public const int Blur = 2;
		public const int Glow = 3;
		public const int Mesh = 4;
		public const int SkinnedMesh = 5;
	}

	/// <summary>
	/// Node type codes of a binary scene, the slots of the node builders' tables (0 to 59).
	/// CameraNode and MotionNode have no builder; their codes are two of the unused slots.
	/// </summary>
	public static class NodeType
	{
		public const int AbstractNode = 0;
		public const int SoundNode = 1;
		public const int StreamingNode = 2;
		public const int TexturedMeshNode = 3;
		public const int SkinnerNode = 4;
		public const int SpriteNode = 5;
		public const int TileNode = 6;
		public const int NinePatchNode = 7;
		public const int TextureRendererNode = 8;
		public const int VideoSpriteNode = 9;
		public const int BitmapTextNode = 10;
		public const int TtfTextNode = 11;
		public const int MultilineBitmapText = 12;
		public const int MultilineTtfTextNode = 13;
		public const int ParticleNode = 14;
		public const int CameraNode = 15;
		public const int RendererNode = 17;
		public const int ScreenAlignmentNode = 18;
		public const int MotionNode = 19;
		public const int ColorCorrectionNode = 24;
		public const int MaskTextureNode = 25;
		public const int RenderTargetNode = 28;
		public const int BlurNode = 29;
		public const int GlowNode = 30;
		public const int WidgetsRootNode = 31;
		public const int TextureNode = 32;
		public const int SpriteButtonNode = 33;
		public const int TextButtonNode = 34;
		public const int TtfTextEditNode = 35;
		public const int BitmapTextEditNode = 36;
		public const int ProgressBarNode = 38;
		public const int LightContentNode = 39;
		public const int ContentNode = 40;
		public const int TextureOverlay2 = 41;
		public const int TextureOverlay3 = 42;
		public const int MultiMaskTexture = 43;
		public const int LinearLayoutGroupNode = 44;
		public const int LayoutElementWithSprite = 45;
		public const int LayoutElementWithText = 46;
		public const int LayoutElementWithSize = 47;
		public const int LayoutElementWithBounds = 48;
		public const int BlurTexture = 50;
		public const int GlowOutputTexture = 51;
		public const int MeshNode = 52;
		public const int LayoutGroupNode = 53;
		public const int RasterizerNode = 54;
		public const int SpriteScrollerNode = 55;
		public const int SpriteContentScrollerNode = 56;
		public const int TileScrollerNode = 57;
		public const int VertexColorModelNode = 58;
		public const int LayoutElementWithTextBlock = 59;
		public const int TypeMax = 60;
	}

	public enum RuleType
	{
		Parameter,
		Signal
	}

	/// <summary>
	/// Effect interfaces as a binary scene names them.
	/// </summary>
	public enum EffectInterfaceType
	{
		Brightness,
		VertexColor,
		Contrast,
		Hue,
		Mask,
		Saturation,
		YuvConversion,
		ColorOffset,
		MultiTexture,
		Blur,
		Light,
		MultiMask
	}
}

namespace Evtero.Resource.Scene.V3
{
	/// <summary>
	/// Codes of the action kinds in a binary scene, the same as ActionResource's constants;
	/// Count is the number of them.
	/// </summary>
	public static class ActionTypes
	{
		public const int Discrete = ActionResource.DiscreteAction;
		public const int LinearInterpolate = ActionResource.LinearInterpolateAction;
		public const int Interpolate = ActionResource.InterpolateAction;
		public const int Sequence = ActionResource.SequenceAction;
		public const int Parallel = ActionResource.ParallelAction;
		public const int Empty = ActionResource.EmptyAction;
		public const int Timed = ActionResource.TimedAction;
		public const int Repeat = ActionResource.RepeatAction;
		public const int Method = ActionResource.MethodAction;
		public const int Count = ActionResource.ActionTypesCount;
	}

	/// <summary>
	/// The action codes as the profiling description of connected actions names them: 0 and 1
	/// set a property, 2 tweens one from StartValue to EndValue, 3 and 4 carry no member, 7
	/// repeats and 8 calls a method.
	/// </summary>
	public static class ActionType
	{
		public const int Action = 0;
		public const int CurveAction = 1;
		public const int MathActionFloat = 2;
		public const int ParticleFinishingEffect = 3;
		public const int ParticleFinishedEffect = 4;
		public const int RepeatFixedNumber = 7;
		public const int MethodActionVoid = 8;
	}
}
