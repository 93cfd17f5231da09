/*
 * Scene node that builds a scissor and viewport rasterizer context for its subtree from its
 * RasterizerModel. Update computes the model from the node's transform after the base update has
 * run. Draw reads the currently pushed projection and rasterizer states and fills a description.
 * It then lets the model apply its settings against the projection and rebuilds RasterizerContext
 * only when the description differs from the cached one, before drawing through the base.
 */
namespace Evtero.Scene.V2;

using System;
using Components;
using Utils;
using Models;
using Graphics;
using Graphics.States;

public class RasterizerSceneObject : SceneObject
{
    public new static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

    /// <summary>
    /// Last description that was built. It starts as the default value and produces the initial
    /// context in the constructor.
    /// </summary>
    private RasterizerContextDescription _description;

    public readonly RasterizerModel RasterizerModel;

    public RasterizerSceneObject(Game game)
        : base(game)
    {
        RasterizerModel   = new RasterizerModel();
        RasterizerContext = RenderSupport.RasterizerContextBuilder.Build(_description);
    }

    public override PropertyMap GetPropertyMap()
    {
        return PropertyMap;
    }

    protected new static PropertyMap RegisterProperties(PropertyMap map)
    {
        map.Register<RasterizerSceneObject, Boolean>("ScissorEnable", (o, v) => o.RasterizerModel.ScissorEnable = v,
            o => o.RasterizerModel.ScissorEnable, false);
        map.Register<RasterizerSceneObject, Rectangle>("Scissor", (o, v) => o.RasterizerModel.Scissor = v,
            o => o.RasterizerModel.Scissor, default(Rectangle));

        return SceneObject.RegisterProperties(map);
    }

    public override void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel,
        AbstractModel[] customModels)
    {
        base.Update(time, transformModel, colorModel, customModels);

        RasterizerModel.Calculate(TransformModel);
    }

    public override void Draw(GameTime time, RenderSupport renderSupport)
    {
        var stateContent = renderSupport.BatchStateManager.PeekStates();

        var projectionState    = stateContent.ProjectionState ?? renderSupport.DefaultProjectionState;
        // Falls back to the defaults when the peeked states carry none.
        var rasterizerState    = stateContent.RasterizerContext ?? renderSupport.DefaultRasterizerContext;

        var description = new RasterizerContextDescription
        {
            ViewPort       = rasterizerState.ViewPort,
            ViewPortEnable = rasterizerState.State.Description.ViewPortEnable
        };

        // When the viewport is not enabled, the full current render target is used, for example
        // 0,0 with 1920x1080.
        if (!description.ViewPortEnable)
        {
            var viewportState = renderSupport.GraphicsDevice.CurrentTargetView.Description;

            description.ViewPort = new ViewPort(0, 0, viewportState.Width, viewportState.Height);
        }

        RasterizerModel.ApplyToDescription(projectionState.Description.ParallelProjection, ref description);

        // Comparing by value avoids rebuilding the context on every draw.
        if (!description.Equals(_description))
        {
            _description = description;
            RasterizerContext = RenderSupport.RasterizerContextBuilder.Build(_description);
        }

        base.Draw(time, renderSupport);
    }
}
