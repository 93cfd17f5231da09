/*
 * Render-states node that adds its own mask to the chain of masks handed down the scene tree
 * through the custom models array. It owns one MaskModel, kept in slot 0 of its own
 * MultiMaskModel. It exposes the mask's angle, origin, position, skew, scale, mode, enable flag
 * and nearest flag as registered properties. On Update it copies the incoming models, resets its
 * MultiMaskModel to its single mask, and appends any masks inherited from an ancestor. It then
 * puts its MultiMaskModel in that slot before updating the base, and finally computes the mask's
 * world parameters from the node's transform.
 */
using System;
using Evtero.Components;
using Evtero.Models;

namespace Evtero.Scene.V3
{
	public class MultiMaskModelNode: RenderStatesNode
	{
		/// <summary>
		/// Private copy of the incoming models array, sized to the registered model count, so that
		/// replacing the MultiMaskModel slot leaves the caller's array untouched.
		/// </summary>
		private readonly AbstractModel[] _customModels;
		public readonly MultiMaskModel MultiMaskModel;
		public readonly MaskModel MaskModel;
		
		public MultiMaskModelNode(Game game, int capacity = 0):
			base(game, capacity)
		{
			_customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
			MaskModel = new MaskModel();
			MultiMaskModel = new MultiMaskModel();
			// Slot 0 holds this node's own mask; Update relies on this by resetting ModelsCount to
			// 1 before appending inherited masks.
			MultiMaskModel.MaskModels[0] = MaskModel;
		}
		
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<MultiMaskModelNode, Single>(
				"MaskAngle",
				(o, v) => o.MaskModel.Angle = v,
				o => o.MaskModel.Angle,
				0
			);
			
			map.Register<MultiMaskModelNode, Vector2D>(
				"MaskOrigin",
				(o, v) => o.MaskModel.Origin = v,
				o => o.MaskModel.origin,
				default(Vector2D)
			);
			
			map.Register<MultiMaskModelNode, Vector2D>(
				"MaskPosition",
				(o, v) => o.MaskModel.Position = v,
				o => o.MaskModel.position,
				default(Vector2D)
			);
			
			map.Register<MultiMaskModelNode, Vector2D>(
				"MaskSkew",
				(o, v) => o.MaskModel.Skew = v,
				o => o.MaskModel.skew,
				default(Vector2D)
			);
			
			map.Register<MultiMaskModelNode, Vector2D>(
				"MaskScale",
				(o, v) => o.MaskModel.Scale = v,
				o => o.MaskModel.scale,
				Vector2D.One
			);
			
			// Stored as an integer and cast to and from Graphics.MaskMode; the default is 0.
			map.Register<MultiMaskModelNode, Int32>(
				"MaskMode",
				(o, v) => o.MultiMaskModel.MaskMode = (Graphics.MaskMode)v,
				o => (Int32)o.MultiMaskModel.MaskMode,
				0
			);
			
			map.Register<MultiMaskModelNode, Boolean>(
				"MaskEnable",
				(o, v) => o.MaskModel.Enable = v,
				o => o.MaskModel.Enable,
				false
			);
			
			map.Register<MultiMaskModelNode, Boolean>(
				"MaskNearest",
				(o, v) => o.MaskModel.Nearest = v,
				o => o.MaskModel.Nearest,
				false
			);
			
			return AbstractNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			
			// Sets the Dirty flag so the mask is treated as changed after initialization;
			// OnActiveChanged sets the same flag whenever the active state changes.
			MaskModel.Flags |= MaskModelFlags.Dirty;
		}

		protected override void OnActiveChanged()
		{
			MaskModel.Flags |= MaskModelFlags.Dirty;
			base.OnActiveChanged();
		}

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			_customModels.CopyFrom(customModels);
			// Example: if a parent passes a MultiMaskModel holding two masks, the count is first
			// reset to 1, AppendFrom adds the parent's masks, and descendants receive this node's
			// mask followed by the inherited ones.
			MultiMaskModel.ModelsCount = 1;
			var mm = (MultiMaskModel)_customModels[MultiMaskModel.IntType];
			if (mm != null)
			{
				MultiMaskModel.AppendFrom(mm);
			}
			_customModels[MultiMaskModel.IntType] = MultiMaskModel;
			
			base.Update(time, transformModel, _customModels);
			
			// Runs after base.Update and uses the node's TransformModel as it stands after that
			// call.
			MaskModel.CalculateWorldParams(TransformModel);
		}
	}
}
