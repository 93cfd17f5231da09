/*
 * Scene nodes that apply a mask to their subtree. MultiMaskModelSceneObject owns one MaskModel
 * held in slot 0 of a MultiMaskModel and exposes the mask's transform and mode as properties. In
 * ProcessCustomModels it merges any multi-mask coming from above with its own before passing the
 * models on. MultiMaskTextureSceneObject adds a mask texture that is loaded by name on
 * initialization and cleared on deinitialization.
 */
namespace Evtero.Scene.V2;

using System;
using Components;
using Content;
using Graphics;
using Models;
using Utils;

public class MultiMaskModelSceneObject : SceneObject
{
    /// <summary>
    /// Scratch array sized to the registered model count and reused on every call, so the array
    /// returned by ProcessCustomModels is overwritten on the next call.
    /// </summary>
    private readonly AbstractModel[] _customModels;

    public readonly MultiMaskModel MultiMaskModel;
    public readonly MaskModel MaskModel;

    public MultiMaskModelSceneObject(Game game)
        : base(game)
    {
        _customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
        MaskModel     = new MaskModel();
        MultiMaskModel = new MultiMaskModel();
        // Slot 0 holds this node's own mask.
        MultiMaskModel.MaskModels[0] = MaskModel;
    }

    public new static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

    public override PropertyMap GetPropertyMap()
    {
        return PropertyMap;
    }

    protected new static PropertyMap RegisterProperties(PropertyMap map)
    {
        map.Register<MultiMaskModelSceneObject, Single>("MaskAngle", (o, v) => o.MaskModel.Angle = v,
            o => o.MaskModel.Angle, 0);
        map.Register<MultiMaskModelSceneObject, Vector2D>("MaskOrigin", (o, v) => o.MaskModel.Origin = v,
            o => o.MaskModel.origin, default(Vector2D));
        map.Register<MultiMaskModelSceneObject, Vector2D>("MaskPosition", (o, v) => o.MaskModel.Position = v,
            o => o.MaskModel.position, default(Vector2D));
        map.Register<MultiMaskModelSceneObject, Vector2D>("MaskSkew", (o, v) => o.MaskModel.Skew = v,
            o => o.MaskModel.skew, default(Vector2D));
        map.Register<MultiMaskModelSceneObject, Vector2D>("MaskScale", (o, v) => o.MaskModel.Scale = v,
            o => o.MaskModel.scale, Vector2D.One);
        // The mode is stored in the map as an Int32 and cast to and from the MaskMode enum.
        map.Register<MultiMaskModelSceneObject, Int32>("MaskMode", (o, v) => o.MultiMaskModel.MaskMode = (MaskMode)v,
            o => (Int32)o.MultiMaskModel.MaskMode, 0);
        map.Register<MultiMaskModelSceneObject, Boolean>("MaskEnable", (o, v) => o.MaskModel.Enable = v,
            o => o.MaskModel.Enable, false);
        map.Register<MultiMaskModelSceneObject, Boolean>("MaskNearest", (o, v) => o.MaskModel.Nearest = v,
            o => o.MaskModel.Nearest, false);
        
        return SceneObject.RegisterProperties(map);
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();

        // The OR keeps any other flags that are already set.
        MaskModel.Flags |= MaskModelFlags.Dirty;
    }

    protected override void OnActiveChanged()
    {
        MaskModel.Flags |= MaskModelFlags.Dirty;

        base.OnActiveChanged();
    }

    protected override AbstractModel[] ProcessCustomModels(AbstractModel[] customModels)
    {
        // The mask's world parameters are derived from this node's transform before merging.
        MaskModel.CalculateWorldParams(TransformModel);

        // The scratch array is filled from the incoming models, and the slot replacement below
        // writes only into the scratch array.
        _customModels.CopyFrom(customModels);

        // Resetting the count to 1 drops masks appended on earlier calls, leaving only the own
        // mask before merging.
        MultiMaskModel.ModelsCount = 1;
        {
            // The slot at IntType holds an ancestor's multi-mask if one exists. Example: with
            // parent mask A above, AppendFrom yields this node's mask followed by A's masks, and
            // replacing the slot lets descendants see both.
            var customModel = (MultiMaskModel)_customModels[MultiMaskModel.IntType];

            if (customModel != null)
                MultiMaskModel.AppendFrom(customModel);

            _customModels[MultiMaskModel.IntType] = MultiMaskModel;
        }

        return _customModels;
    }
}

public class MultiMaskTextureSceneObject : MultiMaskModelSceneObject
{
    public readonly IContentManager ContentManager;

    public String TextureName;

    public MultiMaskTextureSceneObject(Game game, IContentManager manager)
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
        map.Register<MultiMaskTextureSceneObject, String>("TextureName", (o,v)=> o.TextureName = v, 
            o=> o.TextureName, null);

        return MultiMaskModelSceneObject.RegisterProperties(map);
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();

        if (!String.IsNullOrEmpty(TextureName))
            MaskModel.MaskTexture = ContentManager.Load<Texture2D>(TextureName);
    }

    protected override void OnDeinitialize()
    {
        base.OnDeinitialize();

        MaskModel.MaskTexture = null;
    }
}
