/*
 * Plays a sound resource loaded by name. The constructor gives the base player object a
 * SoundPlayer, and initialization loads SoundName through the content manager into that player.
 */
using Evtero.AudioPlayers;
using Evtero.Audio;
using Evtero.Components;
using Evtero.Content;

namespace Evtero.Scene.V2
{
    public class SoundSceneObject : SoundPlayerSceneObject
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected new static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SoundSceneObject, string>("SoundName", (o, v) => o.SoundName = v, o => o.SoundName, null);

            return SoundPlayerSceneObject.RegisterProperties(map);
        }

        public readonly IContentManager ContentManager;
        /// <summary>
        /// Read only in OnInitialize, so it must be set before initialization to take effect.
        /// </summary>
        public string SoundName;

        public SoundSceneObject(Game game, IContentManager contentManager, ComponentLifeMode mode)
            : base(game, new SoundPlayer(game.AudioSupport, game.Platform.GameThreadEnvironment), mode)
        {
            ContentManager = contentManager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public SoundPlayer SoundPlayer
        {
            // Non-null here, since the constructor passes a SoundPlayer to the base.
            get { return Player as SoundPlayer; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SoundPlayer.SoundResource = ContentManager.Load<SoundResource>(SoundName);
        }
    }
}
