/*
 * Mesh renderer node that loads its mesh by name through the content manager during
 * initialization. MeshName, for example set through the "MeshName" property, must be assigned
 * before OnInitialize runs, because only that method loads the mesh.
 */
namespace Evtero.Scene.V2;

using System;
using Components;
using Content;
using Graphics;

public class MeshSceneObject : MeshRendererSceneObject
{
    public readonly IContentManager ContentManager;

    public String MeshName;

    public MeshSceneObject(Game game, IContentManager manager)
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
        map.Register<MeshSceneObject, String>("MeshName", (o, v) => o.MeshName = v, o => o.MeshName, null);

        return MeshRendererSceneObject.RegisterProperties(map);
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();

        // A null or empty name leaves the interpolator's current mesh untouched.
        if (!String.IsNullOrEmpty(MeshName))
            MeshRenderer.MeshInterpolator.Mesh = ContentManager.Load<Mesh>(MeshName);
    }
}
