/*
 * Draws tiles from a sprite frame sheet by passing a new TileRenderer to the sprite scene object
 * base. SpriteName is read once in OnInitialize and loaded from the IContentManager into the
 * renderer's frame sheet, so it must be set before initialization. The Offset property is
 * forwarded to the TileRenderer, and the SpriteName entry is registered ahead of the base sprite
 * properties.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;
using Evtero.Scene;
using Evtero.Utils;

namespace Evtero.Scene.V2
{
    public class TileSceneObject : SpriteRendererSceneObject
    {
        new public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public readonly IContentManager ContentManager;
        public string SpriteName;

        public TileSceneObject(Game game, IContentManager manager)
            : base(game, new TileRenderer())
        {
            this.ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TileSceneObject, string>("SpriteName", (o, v) => o.SpriteName = v, o => o.SpriteName, null);
            // Reaches the renderer through the TileRenderer cast below, so it relies on
            // SpriteRenderer being the renderer passed in by the constructor.
            map.Register<TileSceneObject, Vector2D>(
                "Offset",
                (o, v) => o.TileRenderer.Offset = v,
                o => o.TileRenderer.Offset,
                new Vector2D());

            return SpriteRendererSceneObject.RegisterProperties(map);
        }

        /// <summary>
        /// The cast holds because the constructor always passes a TileRenderer to the base.
        /// </summary>
        public TileRenderer TileRenderer { get { return (TileRenderer)SpriteRenderer; } }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // With a null or empty name nothing is loaded and the renderer keeps its current frame
            // sheet.
            if (!String.IsNullOrEmpty(SpriteName))
            {
                SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
            }
        }
    }
}
