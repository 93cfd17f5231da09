/*
 * Scene node that gives each direct child a bounding rectangle equal to the default parallel
 * projection shifted by this node's world position, and then updates normally.
 */
namespace Evtero.Scene.V2;

using System;
using Utils;
using Models;

public class ProjectionBoundsSceneObject : SceneObject
{
    public ProjectionBoundsSceneObject(Game game) 
        : base(game) { }

    public override void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel,
        AbstractModel[] customModels)
    {
        var v = RenderSupport.DefaultProjectionState.Description.ParallelProjection;

        TransformModel.CalculateWorldParams(transformModel);

        // Example: a projection at (0,0) sized 800x600 with the node at world (100,50) gives the
        // rectangle (-100,-50,800,600). Offsets are truncated to Int32.
        var r = new Rectangle((Int32)(v.X - TransformModel.worldPosition.X),
            (Int32)(v.Y - TransformModel.worldPosition.Y),
            (Int32)v.Width, (Int32)v.Height);

        var children = Children;

        for (int i = 0; i < children.Count; i++)
            children[i].BoundingRect = r;

        base.Update(time, transformModel, colorModel, customModels);
    }
}
