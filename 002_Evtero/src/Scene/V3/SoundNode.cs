/*
 * Sound player node that builds its own SoundPlayer from the game's audio support and game thread
 * environment, and on initialization loads the named sound resource through its content manager
 * into that player. SoundName has to be set, for example through the property map, before
 * initialization for it to take effect, because this class only reads it in OnInitialize.
 */
using Evtero.Audio;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.AudioPlayers;

namespace Evtero.Scene.V3
{
    /// <summary>
    /// Audio player node
    /// </summary>
    public class SoundNode : SoundPlayerNode
    {
        /// <summary>
        /// Chains to SoundPlayerNode's registration so the base player properties share this map.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties( new PropertyMap() );

        /// <summary>
        /// Content manager
        /// </summary>
        public readonly IContentManager ContentManager;

        /// <summary>
        /// Sound name
        /// </summary>
        public string SoundName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="game"></param>
        /// <param name="contentManager"></param>
        /// <param name="mode"></param>
        public SoundNode( Game game, IContentManager contentManager, ComponentLifeMode mode )
            :
            base( game, new SoundPlayer( game.AudioSupport, game.Platform.GameThreadEnvironment ), mode )
        {
            ContentManager = contentManager;
        }

        /// <summary>
        /// Get PropertyMap
        /// </summary>
        /// <returns></returns>
        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// Register base properties
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        protected static PropertyMap RegisterProperties( PropertyMap map )
        {
            map.Register<SoundNode, string>(
                "SoundName",
                delegate( SoundNode o, string v )
                {
                    o.SoundName = v;
                },
                delegate( SoundNode o )
                {
                    return o.SoundName;
                }
                );

            return SoundPlayerNode.RegisterProperties( map );
        }

        public SoundPlayer SoundPlayer
        {
            // The as cast gives null if Player is not a SoundPlayer; the constructor passes a
            // SoundPlayer.
            get { return Player as SoundPlayer; }
        }

        /// <summary>
        /// OnIntiailze event handler
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            // A null or empty name skips loading and leaves the player's resource as it was.
            if ( !string.IsNullOrEmpty( SoundName ) )
            {
                SoundPlayer.SoundResource = ContentManager.Load<SoundResource>( SoundName );
            }
        }
    }
}
