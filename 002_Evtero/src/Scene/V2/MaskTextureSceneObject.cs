/*
 * Loads a mask texture by name into the inherited MaskModel when the object initializes, and
 * clears it on deinitialize.
 */
namespace Evtero.Scene.V2
{
	using Evtero.Components;
	using Evtero.Content;

	public class MaskTextureSceneObject : MaskModelSceneObject
	{
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public readonly IContentManager ContentManager;

		public string TextureName;

		public MaskTextureSceneObject(Game game, IContentManager manager)
			: base(game)
		{
			this.ContentManager = manager;
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		/// <summary>
		/// Hides the base registration: adds TextureName, then chains to MaskModelSceneObject's
		/// properties, which in turn chain to SceneObject's.
		/// </summary>
		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<MaskTextureSceneObject, string>(
				"TextureName",
				(o, v) => { o.TextureName = v; },
				o => o.TextureName,
				null);

			return MaskModelSceneObject.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// A null or empty TextureName skips loading and leaves MaskModel.MaskTexture as it
			// was.
			if (!string.IsNullOrEmpty(this.TextureName))
			{
				this.MaskModel.MaskTexture = this.ContentManager.Load<Graphics.Texture2D>(this.TextureName);
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();

			// Cleared after base deinitialization; a later OnInitialize loads it again from
			// TextureName.
			this.MaskModel.MaskTexture = null;
		}
	}
}
