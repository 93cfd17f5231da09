/*
 * Extends LightModelNode with normal and specular/AO texture names, exposed as properties. At
 * initialization the named textures are loaded through the injected content manager and assigned
 * to the light model. A texture is loaded only if its name was set before initialization runs.
 */
using Evtero.Content;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using System;

namespace Evtero.Scene.V3
{
    public class LightContentNode : LightModelNode
    {
        public readonly IContentManager ContentManager;

        public LightContentNode(Game game, IContentManager manager, int capacity = 0) : base(game, capacity)
        {
            ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            // The defaults are null, and the loader treats null as "no texture".
            map.Register<LightContentNode, string>("NormalName",
                (o, v) => o.NormalTextureName = v,
                o => o.NormalTextureName, null);
            map.Register<LightContentNode, string>("SpecularAoName",
                (o, v) => o.SpecularAoTextureName = v,
                o => o.SpecularAoTextureName, null);

            return LightModelNode.RegisterProperties(map);
        }

        public string NormalTextureName;
        public string SpecularAoTextureName;

        /// <summary>
        /// The base initialization runs first. Each texture is then loaded only when its name is
        /// non-empty. If a name is null or empty, the matching LightModel map is left as it was.
        /// Changing the name fields later does not reload anything in this class.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (!String.IsNullOrEmpty(NormalTextureName))
                LightModel.Normal = ContentManager.Load<Texture2D>(NormalTextureName);

            if (!String.IsNullOrEmpty(SpecularAoTextureName))
                LightModel.SpecularAo = ContentManager.Load<Texture2D>(SpecularAoTextureName);
        }
    }
}
