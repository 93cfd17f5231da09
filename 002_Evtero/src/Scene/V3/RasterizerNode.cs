/*
 * Render-states node that supplies a rasterizer context for its subtree, built from scissor
 * settings. Update recalculates the RasterizerModel from the node's transform. Draw builds a
 * description from the enclosing rasterizer context's viewport, or from the full current render
 * target when that context has no viewport. The model then applies its settings for the active
 * projection, and a new context is built only when the description differs from the cached one.
 */
using System;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Graphics.States;
using Evtero.Models;

namespace Evtero.Scene.V3
{
	public class RasterizerNode: RenderStatesNode
	{
		private RasterizerContextDescription _description;
		public readonly RasterizerModel RasterizerModel;
		
		public RasterizerNode(Game game, int capacity = 0):
			base(game, capacity)
		{
			RasterizerModel = new RasterizerModel();
			// Builds an initial context from a default description so that RasterizerContext is
			// already set before the first Draw.
			RasterizerContext = RenderSupport.RasterizerContextBuilder.Build(_description);
		}
		
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
		
		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<RasterizerNode, Boolean>(
				"ScissorEnable",
				(o, v) => o.RasterizerModel.ScissorEnable = v,
				o => o.RasterizerModel.ScissorEnable,
				false
			);

			map.Register<RasterizerNode, Rectangle>(
				"Scissor",
				(o, v) => o.RasterizerModel.Scissor = v,
				o => o.RasterizerModel.Scissor
			);
			
			return AbstractNode.RegisterProperties(map);
		}

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			base.Update(time, transformModel, customModels);
			RasterizerModel.Calculate(TransformModel);
		}

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			// Reads the states of the enclosing batch and falls back to the render support
			// defaults when the projection or rasterizer context is missing.
			var rs = renderSupport.BatchStateManager.PeekStates();
			var ps = rs.ProjectionState ?? renderSupport.DefaultProjectionState;
			var rc = rs.RasterizerContext ?? renderSupport.DefaultRasterizerContext;
			var descr = new RasterizerContextDescription();
			// Assigns inside the condition: it copies the parent's viewport-enable flag and
			// branches on it. Example: with the flag off and an 800x600 target, the viewport
			// becomes 0,0,800,600.
			if ((descr.ViewPortEnable = rc.State.Description.ViewPortEnable))
			{
				descr.ViewPort = rc.ViewPort;
			}
			else
			{
				var desc = renderSupport.GraphicsDevice.CurrentTargetView.Description;
				descr.ViewPort = new ViewPort(0, 0, desc.Width, desc.Height);
			}
			RasterizerModel.ApplyToDescription(ps.Description.ParallelProjection, ref descr);
			
			// Caching the description avoids building a new context every frame; a new one is
			// built only when some field changes.
			if (!descr.Equals(_description))
			{
				_description = descr;
				RasterizerContext = RenderSupport.RasterizerContextBuilder.Build(_description);
			}
			
			base.Draw(time, renderSupport);
		}
	}
}
