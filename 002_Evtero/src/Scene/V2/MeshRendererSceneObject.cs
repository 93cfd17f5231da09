/*
 * Scene node that owns a MeshRenderer, draws it with its world transform, and exposes the
 * renderer's interpolator fields as named, typed properties. The static PropertyMap is built once
 * per class. GetPropertyMap returns it so that lookups use the map for the runtime type.
 * RegisterProperties adds this class's six entries and then chains to SceneObject's registration,
 * so the base properties land in the same map.
 */
namespace Evtero.Scene.V2;

using System;
using Components;
using Renderers;
using Graphics;
using Utils;
using Models;

public class MeshRendererSceneObject : SceneObject
{
    /// <summary>
    /// The "new" modifier hides the base class's static map. It is built when the type initializes
    /// and is shared by every instance.
    /// </summary>
    public new static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

    public readonly MeshRenderer MeshRenderer;

    public MeshRendererSceneObject(Game game)
        : base(game)
    {
        MeshRenderer = new MeshRenderer();
    }

    public override PropertyMap GetPropertyMap()
    {
        return PropertyMap;
    }

    protected new static PropertyMap RegisterProperties(PropertyMap map)
    {
        // Each Register call takes a name, a setter, a getter and a default value, here 0. The
        // start and end indices and the blend amount all go to MeshInterpolator.
        map.Register<MeshRendererSceneObject, Int32>("StartPosition", 
            (o, v) => o.MeshRenderer.MeshInterpolator.StartPosition = v,
            o => o.MeshRenderer.MeshInterpolator.StartPosition, 0);
        map.Register<MeshRendererSceneObject, Int32>("EndPosition", 
            (o, v) => o.MeshRenderer.MeshInterpolator.EndPosition = v,
            o => o.MeshRenderer.MeshInterpolator.EndPosition, 0);
        map.Register<MeshRendererSceneObject, Single>("AmountPosition", 
            (o, v) => o.MeshRenderer.MeshInterpolator.AmountPosition = v,
            o => o.MeshRenderer.MeshInterpolator.AmountPosition, 0);

        map.Register<MeshRendererSceneObject, Int32>("StartUv", 
            (o, v) => o.MeshRenderer.MeshInterpolator.StartUv = v,
            o => o.MeshRenderer.MeshInterpolator.StartUv, 0);
        map.Register<MeshRendererSceneObject, Int32>("EndUv", 
            (o, v) => o.MeshRenderer.MeshInterpolator.EndUv = v,
            o => o.MeshRenderer.MeshInterpolator.EndUv, 0);
        map.Register<MeshRendererSceneObject, Single>("AmountUv", 
            (o, v) => o.MeshRenderer.MeshInterpolator.AmountUv = v,
            o => o.MeshRenderer.MeshInterpolator.AmountUv, 0);

        // Chaining here means the returned map also holds SceneObject's properties.
        return SceneObject.RegisterProperties(map);
    }

    protected override void DrawSelf(GameTime time, RenderSupport renderSupport)
    {
        MeshRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform,
            TransformModel.worldColor, renderSupport.MeshBatch);
    }
}
