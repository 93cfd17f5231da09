/*
 * A scene node that draws a MeshRenderer with its own world position, origin, transform and colour
 * through the mesh batch. Its property map exposes the renderer interpolator's start index, end
 * index and blend amount for positions and for UVs by name, with reads and writes going straight
 * to the interpolator. Each registration lists zero as its default.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
	public class MeshRendererNode : AbstractNode
	{
		#region Property map

		/// <summary>
		/// Built once per type; GetPropertyMap returns this map so lookups by name use the
		/// most-derived class's map.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		/// <summary>
		/// Hides the base static method: it registers this class's entries first, then passes the
		/// same map to AbstractNode, so one map holds both sets.
		/// </summary>
		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<MeshRendererNode, int>("StartPosition", (o, v) => o.MeshRenderer.MeshInterpolator.StartPosition = v, o => o.MeshRenderer.MeshInterpolator.StartPosition, 0);
			map.Register<MeshRendererNode, int>("EndPosition", (o, v) => o.MeshRenderer.MeshInterpolator.EndPosition = v, o => o.MeshRenderer.MeshInterpolator.EndPosition, 0);
			map.Register<MeshRendererNode, float>("AmountPosition", (o, v) => o.MeshRenderer.MeshInterpolator.AmountPosition = v, o => o.MeshRenderer.MeshInterpolator.AmountPosition, 0);
			map.Register<MeshRendererNode, int>("StartUv", (o, v) => o.MeshRenderer.MeshInterpolator.StartUv = v, o => o.MeshRenderer.MeshInterpolator.StartUv, 0);
			map.Register<MeshRendererNode, int>("EndUv", (o, v) => o.MeshRenderer.MeshInterpolator.EndUv = v, o => o.MeshRenderer.MeshInterpolator.EndUv, 0);
			map.Register<MeshRendererNode, float>("AmountUv", (o, v) => o.MeshRenderer.MeshInterpolator.AmountUv = v, o => o.MeshRenderer.MeshInterpolator.AmountUv, 0);
			return AbstractNode.RegisterProperties(map);
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		#endregion

		/// <summary>
		/// Created once in the constructor and never replaced, so the property lambdas can always
		/// reach the interpolator through it.
		/// </summary>
		public readonly MeshRenderer MeshRenderer; 


		#region ( Ctors )

		public MeshRendererNode(Game game)
			: base(game)
		{
			MeshRenderer = new MeshRenderer();
		}

		#endregion

		#region ( AbstractTransformNode redefinition )

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			MeshRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, renderSupport.MeshBatch);
		}

		#endregion
	}
}
