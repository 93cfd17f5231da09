/*
 * Skinned mesh node that loads a SkinnedMesh named by MeshName through the content manager. The
 * name must be set before initialization, because only OnInitialize loads it.
 */
namespace Evtero.Scene.V2;

using System;
using Components;
using Content;
using Utils;
using Graphics;

public class SkinnerSceneObject : SkinnedMeshRendererSceneObject
{
    public readonly IContentManager ContentManager;

    public String MeshName;

    public SkinnerSceneObject(Game game, IContentManager manager)
        : base(game)
    {
        ContentManager = manager;
    }

    public new static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

    public override PropertyMap GetPropertyMap()
    {
        return PropertyMap;
    }

    protected new static PropertyMap RegisterProperties(PropertyMap map)
    {
        // This entry is registered before the base entries, and the chain ends with SceneObject's
        // registration.
        map.Register<SkinnerSceneObject, String>("MeshName", (o, v) => o.MeshName = v, o => o.MeshName, null);

        return SkinnedMeshRendererSceneObject.RegisterProperties(map);
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();

        // A null or empty name keeps whatever skinned mesh the interpolator already has.
        if (!String.IsNullOrEmpty(MeshName))
            SkinnedMeshRenderer.SkinnedMeshInterpolator.SkinnedMesh = ContentManager.Load<SkinnedMesh>(MeshName);
    }
}
