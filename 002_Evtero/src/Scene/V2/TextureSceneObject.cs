/*
 * Loads the texture for a TextureRendererSceneObject by name from an IContentManager. TextureName
 * must be set before initialization, since OnInitialize loads it once and later changes are not
 * read until the next initialization. OnDeinitialize clears the renderer's texture reference.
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
    public class TextureSceneObject : TextureRendererSceneObject
    {
        new public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public readonly IContentManager ContentManager;
        public string TextureName;

        public TextureSceneObject(Game game, IContentManager manager)
            : base(game)
        {
            this.ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TextureSceneObject, string>("TextureName", (o, v) => o.TextureName = v, o => o.TextureName, null);

            return TextureRendererSceneObject.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // A null or empty name skips loading and leaves the renderer's texture unchanged.
            if (!String.IsNullOrEmpty(TextureName))
            {
                TextureRenderer.Texture = ContentManager.Load<Texture2D>(TextureName);
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Only the reference is dropped; the texture is not disposed here.
            TextureRenderer.Texture = null;
        }
    }
}
