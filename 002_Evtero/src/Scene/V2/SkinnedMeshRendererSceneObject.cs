/*
 * Scene node that owns a SkinnedMeshRenderer and exposes its interpolator's position and UV start
 * and end indices and blend amounts as named properties. It draws with only the world color and
 * the shared mesh batch. The static map is built once per class, and GetPropertyMap returns the
 * class's own map so that lookups match the runtime type. RegisterProperties adds six entries and
 * then chains to SceneObject.
 */
namespace Evtero.Scene.V2;

using System;
using Components;
using Renderers;
using Graphics;
using Scene;
using Content;

public class SkinnedMeshRendererSceneObject : SceneObject
{
    /// <summary>
    /// The "new" modifier hides the base map. The field is initialized with the type, so
    /// RegisterProperties works without any instance.
    /// </summary>
    public new static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

    public readonly SkinnedMeshRenderer SkinnedMeshRenderer;

    public SkinnedMeshRendererSceneObject(Game game)
        : base(game)
    {
        SkinnedMeshRenderer = new SkinnedMeshRenderer();
    }

    public override PropertyMap GetPropertyMap()
    {
        return PropertyMap;
    }

    protected new static PropertyMap RegisterProperties(PropertyMap map)
    {
        // Each entry pairs a setter and a getter on SkinnedMeshInterpolator with a default of 0.
        map.Register<SkinnedMeshRendererSceneObject, Int32>("StartPosition", 
            (o, v) => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.StartPosition = v,
            o => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.StartPosition, 0);
        map.Register<SkinnedMeshRendererSceneObject, Int32>("EndPosition", 
            (o, v) => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.EndPosition = v,
            o => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.EndPosition, 0);
        map.Register<SkinnedMeshRendererSceneObject, Single>("AmountPosition", 
            (o, v) => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.AmountPosition = v,
            o => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.AmountPosition, 0);

        map.Register<SkinnedMeshRendererSceneObject, Int32>("StartUv", 
            (o, v) => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.StartUv = v,
            o => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.StartUv, 0);
        map.Register<SkinnedMeshRendererSceneObject, Int32>("EndUv", 
            (o, v) => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.EndUv = v,
            o => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.EndUv, 0);
        map.Register<SkinnedMeshRendererSceneObject, Single>("AmountUv", 
            (o, v) => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.AmountUv = v,
            o => o.SkinnedMeshRenderer.SkinnedMeshInterpolator.AmountUv, 0);

        return SceneObject.RegisterProperties(map);
    }

    protected override void DrawSelf(GameTime time, RenderSupport renderSupport)
    {
        // Unlike MeshRendererSceneObject, no position, origin or transform is passed here, only
        // the world color.
        SkinnedMeshRenderer.Draw(TransformModel.worldColor, renderSupport.MeshBatch);
    }
}
