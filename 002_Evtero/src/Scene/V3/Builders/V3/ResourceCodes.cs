using Evtero.Resource.Scene.V3;

namespace Evtero.Scene.V3.Builders.V3
{
	/// <summary>
	/// Node type ids of a binary scene, as the node builders' tables index them; TypeMax is the
	/// size of those tables. Camera, motion and content nodes have no builder of their own.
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
		public const int ContentNode = 21;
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

	/// <summary>
	/// Action kinds as the profiling descriptions name them, on the action resource codes; the
	/// particle effect actions have no record of their own.
	/// </summary>
	public static class ActionType
	{
		public const int Action = ActionResource.LinearInterpolateAction;
		public const int CurveAction = ActionResource.InterpolateAction;
		public const int MathActionFloat = ActionResource.DiscreteAction;
		public const int RepeatFixedNumber = ActionResource.RepeatAction;
		public const int MethodActionVoid = ActionResource.MethodAction;
		public const int ParticleFinishingEffect = ActionResource.ActionTypesCount;
		public const int ParticleFinishedEffect = ActionResource.ActionTypesCount + 1;
	}

	/// <summary>
	/// What a renderer's texture is put out to.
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
}
