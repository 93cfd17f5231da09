/*
 * Each update, shifts the default parallel projection by the node's world position and gives the
 * result to every child as its bounding rect, then runs the usual container update.
 */
using System.Drawing; 
using Evtero; 
using Evtero.Models; 
using OpenTK; 
using OpenTK.Graphics; 
using OpenTK.Graphics.ES20; 
using Android.Graphics; 

namespace Evtero.Scene.V3 
{ 
	public class ProjectionBoundsNode : ContainerNode
	{
		public ProjectionBoundsNode (Game game, int capacity = 0) : base (game, capacity)
		{
		}
		
		public override void Update (GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			RectangleF projection = RenderSupport.DefaultProjectionState.Description.ParallelProjection;
				
			// Called before the offset below reads the static TransformModel.worldPosition.
			TransformModel.CalculateWorldParams (transformModel);
		
			// For example, a projection X of 0 and a world X of 100 give a rect X of -100; the int
			// casts truncate fractions.
			Rectangle worldProjection = new Rectangle (
				(int)(projection.X - TransformModel.worldPosition.X),
				(int)(projection.Y - TransformModel.worldPosition.Y),
				(int)projection.Width, (int)projection.Height);
			
			foreach (AbstractNode child in Children)
				child.BoundingRect = worldProjection;
			
			base.Update (time, transformModel, customModels);	
		}
	}
}
