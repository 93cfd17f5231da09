/*
 * Draws a texture through a TextureRenderer that this object owns, exposing its stretch mode,
 * stretch direction, source offset and source dimension as named properties. Update runs the base
 * update and then copies the object's Size into the renderer, and when DimensionFromSize is set it
 * also replaces the source dimension with that size. DrawSelf then draws with the world transform
 * data into the quad batch. The texture itself is left to derived classes such as the loaders and
 * video objects in this namespace.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;
using Evtero.Scene;
using Evtero.Utils;

namespace Evtero.Scene.V2
{
    public class TextureRendererSceneObject : SceneObject
    {
        new public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// When true, Update overwrites SourceDimension with Size each time, so a SourceDimension
        /// set through the property map lasts only until the next Update.
        /// </summary>
        private bool _dimensionFromSize;

        public readonly TextureRenderer TextureRenderer;

        public TextureRendererSceneObject(Game game)
            : base(game)
        {
            TextureRenderer = new TextureRenderer();
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TextureRendererSceneObject, StretchMode>(
                "DimensionSource",
                (o, v) => o.TextureRenderer.StretchMode = v,
                o => o.TextureRenderer.StretchMode,
                StretchMode.None);
            map.Register<TextureRendererSceneObject, StretchDirection>(
                "DimensionSourceScale",
                (o, v) => o.TextureRenderer.StretchDirection = v,
                o => o.TextureRenderer.StretchDirection,
                StretchDirection.Both);
            // Integer aliases of the stretch settings, cast to the enums without any range check.
            map.Register<TextureRendererSceneObject, int>(
                "DimensionSource2",
                (o, v) => o.TextureRenderer.StretchMode = (StretchMode)v,
                o => (int)o.TextureRenderer.StretchMode,
                0);
            map.Register<TextureRendererSceneObject, int>(
                "DimensionSourceScale2",
                (o, v) => o.TextureRenderer.StretchDirection = (StretchDirection)v,
                o => (int)o.TextureRenderer.StretchDirection,
                0);
            map.Register<TextureRendererSceneObject, Vector2D>(
                "Offset",
                (o, v) => o.TextureRenderer.SourceOffset = v,
                o => o.TextureRenderer.SourceOffset,
                new Vector2D());
            map.Register<TextureRendererSceneObject, Size>(
                "SourceDimension",
                (o, v) => o.TextureRenderer.SourceDimension = v,
                o => o.TextureRenderer.SourceDimension,
                new Size());
            // Only stores the flag; it has no effect until Update reads it.
            map.Register<TextureRendererSceneObject, bool>(
                "DimensionFromSize",
                (o, v) => o._dimensionFromSize = v,
                o => o._dimensionFromSize,
                false);

            return SceneObject.RegisterProperties(map);
        }

        public override void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel, AbstractModel[] customModels)
        {
            // The base update runs first, so the size copied below is the one left after it.
            base.Update(time, transformModel, colorModel, customModels);

            // Update the texture with the latest size. The size changes
            // seemingly without any notification, so we cannot expect
            // the texture renderer to notice the change and
            // compensate accordingly.
            // We need to do this constantly ourselves.
            TextureRenderer.Size = this.Size;
            if (_dimensionFromSize)
            {
                TextureRenderer.SourceDimension = this.Size;
            }
        }

        /// <summary>
        /// Draws with the size stored during the last Update; unlike the text object, nothing is
        /// resynced here.
        /// </summary>
        protected override void DrawSelf(GameTime time, Evtero.Graphics.RenderSupport renderSupport)
        {
            TextureRenderer.Draw(
                TransformModel.worldPosition,
                TransformModel.origin,
                TransformModel.worldTransform,
                TransformModel.worldColor,
                renderSupport.QuadBatch);
        }
    }
}
