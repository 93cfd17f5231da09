/*
 * Maps content types to reader instances. The constructor creates one reader per built-in type and
 * registers a function that returns that same instance, so repeated lookups for a type give the
 * same reader. GetReader returns null for types with no registration. AddReader can register new
 * types but never replaces one already present. A shared DefaultManager is created when the type
 * is initialized.
 */
using System;
using System.Collections.Generic;
using Evtero.Content;
using Evtero.Graphics;

namespace Evtero.Content
{
    public class ContentTypeReaderManager : IContentTypeReaderManager
    {
        /// <summary>
        /// Functions are stored rather than readers, so each lookup invokes the function. Every
        /// built-in entry returns the reader held in its field.
        /// </summary>
        private readonly Dictionary<Type, Func<IContentTypeReader>> _readerFuncs;
        private readonly TextureReader _textureReader;
        private readonly SpriteFrameSheetReader _spriteReader;
        private readonly ByteArrayReader _byteArrayReader;
        private readonly AbstractGlyphMapReader _abstractGlyphMapReader;
        private readonly GlyphMapReader _glyphMapReader;
        private readonly SoundReader _soundReader;
        private readonly TtfResourceReader _ttfResourceReader;
        private readonly TtfGlyphMapSourceReader _ttfGlyphMapSourceReader;
        private readonly TtfGlyphMapReader _ttfGlyphMapReader;
        private readonly ImageReader _imageReader;
        private readonly PolylineSheetReader _polylineReader;

        private readonly SceneObjectReader _sceneObjectReader;
        private readonly SceneResourceReader _sceneResourceReader;
        private readonly ActionsResourceReader _actionsResourceReader;
        private readonly StateMachineResourceReader _machineResourceReader;

        /// <summary>
        /// The field is not readonly, so assigning it replaces the shared manager for every caller
        /// that reads it afterwards.
        /// </summary>
        public static ContentTypeReaderManager DefaultManager = new ContentTypeReaderManager();

        public ContentTypeReaderManager()
        {
            _textureReader = new TextureReader();
            _spriteReader = new SpriteFrameSheetReader();
            _byteArrayReader = new ByteArrayReader();
            _soundReader = new SoundReader();

            _abstractGlyphMapReader = new AbstractGlyphMapReader();
            _glyphMapReader = new GlyphMapReader();

            _ttfResourceReader = new TtfResourceReader();
            _ttfGlyphMapSourceReader = new TtfGlyphMapSourceReader();
            _ttfGlyphMapReader = new TtfGlyphMapReader();

            _imageReader = new ImageReader();
            _polylineReader = new PolylineSheetReader();

            _sceneObjectReader = new SceneObjectReader();
            _sceneResourceReader = new SceneResourceReader();
            _actionsResourceReader = new ActionsResourceReader();
            _machineResourceReader = new StateMachineResourceReader();

            // Both the abstract and the bitmap glyph map types are registered.
            // AbstractGlyphMapReader asks this manager for the BitmapGlyphMap and TtfGlyphMap
            // readers, so all three entries are needed for abstract glyph maps to load.
            _readerFuncs = new Dictionary<Type, Func<IContentTypeReader>>()
				{
					//object
                    { typeof(Texture2D), () => _textureReader },
                    { typeof(SpriteFrameSheet), () => _spriteReader },
                    { typeof(byte[]), () => _byteArrayReader },

                    //glyphMap
                    { typeof(Text.AbstractGlyphMap), () => _abstractGlyphMapReader },
                    { typeof(Text.BitmapGlyphMap), () => _glyphMapReader },

                    //sound
                    { typeof(Audio.SoundResource), () => _soundReader },

                    //ttfFont
                    { typeof(TtfFont.TtfResource), () => _ttfResourceReader },
                    { typeof(Text.TtfGlyphMapSource), () => _ttfGlyphMapSourceReader },
                    { typeof(Text.TtfGlyphMap), () => _ttfGlyphMapReader },

                    //image
                    { typeof(Images.Image), () => _imageReader },
                    { typeof(PolylineSheet), () => _polylineReader },

                    //sceneObject
                    { typeof(Scene.V2.SceneObject), () => _sceneObjectReader },
                    { typeof(Resource.Scene.V2.SceneResource), () => _sceneResourceReader },
                    { typeof(Resource.Scene.V2.ActionsResource), () => _actionsResourceReader },
                    { typeof(Resource.Scene.V2.StateMachineResource), () => _machineResourceReader },
				};
        }

        /// <summary>
        /// Lookup is by exact Type, so a base or derived type of a registered type is not matched.
        /// A missing entry gives null, not an exception.
        /// </summary>
        public virtual IContentTypeReader GetReader(Type t)
        {
            Func<IContentTypeReader> readerFunc;
            _readerFuncs.TryGetValue(t, out readerFunc);
            return readerFunc == null ? null : readerFunc();
        }

        /// <summary>
        /// An unregistered T gives null, because casting null succeeds. A reader registered for T
        /// that does not implement IContentTypeReader&lt;T&gt; makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public IContentTypeReader<T> GetReader<T>()
        {
            return (IContentTypeReader<T>)GetReader(typeof(T));
        }

        /// <summary>
        /// The first registration for a type wins, and a duplicate is silently ignored. This
        /// includes the built-in entries, so they cannot be replaced through this method.
        /// </summary>
        public void AddReader(Type t, IContentTypeReader reader)
        {
            if (!_readerFuncs.ContainsKey(t))
                _readerFuncs.Add(t, () => reader);
        }

        public void AddReader<T>(IContentTypeReader<T> reader)
        {
            AddReader(typeof(T), reader);
        }
    }
}
