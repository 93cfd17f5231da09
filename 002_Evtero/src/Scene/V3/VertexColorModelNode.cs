/*
 * Render-states node that places its own VertexColorModel in the custom models passed to its
 * subtree. The texture function is exposed as an integer property with default 1 and cast to
 * TextureFunction. Update copies the incoming models into a private array and replaces the
 * vertex-color slot with this node's model. It then updates the base with that array, so
 * descendants see this node's setting instead of any ancestor's.
 */
using System;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;

namespace Evtero.Scene.V3
{
	public class VertexColorModelNode: RenderStatesNode
	{
		/// <summary>
		/// Private buffer, so the caller's array is not changed when the slot is replaced.
		/// </summary>
		private readonly AbstractModel[] _customModels;
		public readonly VertexColorModel VertexColorModel;
		
		public VertexColorModelNode(Game game, int capacity = 0):
			base(game, capacity)
		{
			VertexColorModel = new VertexColorModel();
			_customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<VertexColorModelNode, Int32>(
				"TextureFunction",
				(o, v) => o.VertexColorModel.TextureFunction = (TextureFunction)v,
				o => (Int32)o.VertexColorModel.TextureFunction,
				1
			);
			
			return AbstractNode.RegisterProperties(map);
		}

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			_customModels.CopyFrom(customModels);
			_customModels[VertexColorModel.IntType] = VertexColorModel;
			
			base.Update(time, transformModel, _customModels);
		}
	}
}
