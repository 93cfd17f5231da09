/*
 * Inserts a MaskModel into the custom model array passed down through the scene. The registered
 * properties write the mask's angle, origin, position, skew, scale, source offset and flags. The
 * mask is flagged dirty on initialization and whenever Active changes. ProcessCustomModels
 * computes the mask's world parameters from this object's transform. It then returns its own model
 * array, filled from the incoming one, with the mask placed in its type's slot.
 */
namespace Evtero.Scene.V2
{
	using Evtero.Components;
	using Evtero.Graphics;
	using Evtero.Models;

	public class MaskModelSceneObject : SceneObject
	{
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		private readonly AbstractModel[] _customModels;

		public readonly MaskModel MaskModel;

		public MaskModelSceneObject(Game game)
			: base(game)
		{
			// Sized to the registered model count, one slot per model type, and reused on every
			// ProcessCustomModels call.
			this._customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
			this.MaskModel = new MaskModel();
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<MaskModelSceneObject, float>(
				"MaskAngle",
				(o, v) => { o.MaskModel.Angle = v; },
				o => o.MaskModel.Angle,
				(float) 0.0f);

			map.Register<MaskModelSceneObject, Vector2D>(
				"MaskOrigin",
				(o, v) => { o.MaskModel.Origin = v; },
				o => o.MaskModel.origin,
				default(Vector2D));

			map.Register<MaskModelSceneObject, Vector2D>(
				"MaskPosition",
				(o, v) => { o.MaskModel.Position = v; },
				o => o.MaskModel.position,
				default(Vector2D));

			map.Register<MaskModelSceneObject, Vector2D>(
				"MaskSkew",
				(o, v) => { o.MaskModel.Skew = v; },
				o => o.MaskModel.skew,
				default(Vector2D));

			map.Register<MaskModelSceneObject, Vector2D>(
				"MaskScale",
				(o, v) => { o.MaskModel.Scale = v; },
				o => o.MaskModel.scale,
				Vector2D.One);

			// Only X and Y are kept, as the mask's SourcePosition. The getter truncates them to
			// int and reports zero width and height, so setting (10, 20, 64, 64) reads back as
			// (10, 20, 0, 0).
			map.Register<MaskModelSceneObject, Rectangle>(
				"MaskSourceFrame",
				(o, v) => { o.MaskModel.SourcePosition = new Vector2D(v.X, v.Y); },
				o => new Rectangle((int) o.MaskModel.SourcePosition.X, (int) o.MaskModel.SourcePosition.Y, 0, 0),
				default(Rectangle));

			map.Register<MaskModelSceneObject, bool>(
				"MaskEnable",
				(o, v) => { o.MaskModel.Enable = v; },
				o => o.MaskModel.Enable,
				false);

			map.Register<MaskModelSceneObject, bool>(
				"MaskNearest",
				(o, v) => { o.MaskModel.Nearest = v; },
				o => o.MaskModel.Nearest,
				false);

			return SceneObject.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// Flags the mask dirty after base initialization, as OnActiveChanged also does below.
			this.MaskModel.Flags |= MaskModelFlags.Dirty;
		}

		protected override void OnActiveChanged()
		{
			this.MaskModel.Flags |= MaskModelFlags.Dirty;
			base.OnActiveChanged();
		}

		protected override AbstractModel[] ProcessCustomModels(AbstractModel[] customModels)
		{
			// World parameters are computed from this object's TransformModel before the mask is
			// handed on.
			this.MaskModel.CalculateWorldParams(this.TransformModel);

			ArrayExtension.CopyFrom(this._customModels, customModels);
			// The mask takes the slot indexed by MaskModel.IntType in this object's array,
			// replacing any model of that type that came from the parent.
			this._customModels[MaskModel.IntType] = this.MaskModel;

			return this._customModels;
		}
	}
}
