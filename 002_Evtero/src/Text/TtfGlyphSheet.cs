/*
 * Caches rasterized TrueType glyphs in a texture atlas. TtfGlyphMapSource keeps up to two sheets
 * per font resource, one for each premultiplied-alpha setting, and pairs a sheet with the font in
 * a TtfGlyphMap. On a sheet, WarmUp rasterizes all missing characters of a string as one bitmap,
 * places it in a free KdTree region of the texture and records one Glyph per character. GetGlyphs
 * later reads these back from the dictionary. When space runs out, the texture grows, every cached
 * glyph is dropped and Changed is raised so users can rebuild.
 */
using System;
using System.Collections.Generic;
using Evtero.Graphics;
using Evtero.Platform;
using Evtero.TtfFont;
using Evtero.Utils;

namespace Evtero.Text
{
    public class TtfGlyphMapSource : DisposableResource
    {
        readonly IPlatform _platform;
        readonly object _syncObject = new object();
        readonly TtfGlyphSheet[] _glyphSheets = new TtfGlyphSheet[2];
        public static Size DefaultTextureSize = new Size(512, 512);
        readonly TtfResource _ttfResource;

        public TtfGlyphMapSource(TtfResource ttfResource, IPlatform platform)
        {
			_platform = platform;
            _ttfResource = ttfResource;
            _ttfResource.AddReference();
			TextureSize = DefaultTextureSize;
        }

        public Size TextureSize;

        public TtfGlyphMap GetGlyphMap(bool premultAlpha)
        {
            // Slot 1 holds the premultiplied-alpha sheet and slot 0 the plain one.
            int i = premultAlpha ? 1 : 0;
            TtfGlyphSheet glyphSheet;
            // The lock makes concurrent callers share one lazily created sheet per slot.
            lock (_syncObject)
            {
                glyphSheet = _glyphSheets[i];
	            if (glyphSheet == null)
	            {
	                glyphSheet = new TtfGlyphSheet(SurfaceFormat.Alpha, TextureSize.Width, TextureSize.Height, premultAlpha, _platform);
                    glyphSheet.AddReference();
                    _glyphSheets[i] = glyphSheet;
	            }
            }
		    return new TtfGlyphMap(glyphSheet, _ttfResource);
        }

	    /// <summary>
	    /// Releases the reference taken on each sheet at its creation and the one taken on the font
	    /// resource in the constructor.
	    /// </summary>
	    protected override void Dispose(bool disposing)
        {
	        if (disposing)
	        {
                if (_glyphSheets[0] != null) _glyphSheets[0].Release();
                if (_glyphSheets[1] != null) _glyphSheets[1].Release();
                _ttfResource.Release();
	        }
	        base.Dispose(disposing);
        }
    }

    public class TtfGlyphSheet : GraphicsObject
    {
		readonly IThreadEnvironment _threadEnv;
		/// <summary>
		/// Keyed by character, font size and bold flag packed into one int. The dictionary also
		/// serves as the lock for cache reads and writes.
		/// </summary>
		readonly Dictionary<int, Glyph> _glyphs;
		Texture2D _texture;
        KdTree _root;

        public TtfGlyphSheet(SurfaceFormat format, int width, int height, bool premultAlpha, IPlatform platform): base(platform.GraphicsDevice)
		{
			_threadEnv = platform.GameThreadEnvironment;
			_glyphs = new Dictionary<int, Glyph>();
			_texture = GraphicsDevice.CreateTexture<Texture2D>(format, width, height, premultAlpha);
			_root = new KdTree(new Rectangle(0, 0, _texture.Width, _texture.Height));
		}

	    public event Action Changed;

        public Texture2D Texture
	    {
	        get { return _texture; }
	    }

	    protected override void Dispose(bool disposing)
        {
	        if (disposing)
	        {
		        _texture.Dispose();
	        }
	        base.Dispose(disposing);
        }

        public int GetGlyphs(string text, ITtfFont ttfFont, Glyph[] outGlyphs)
		{
            int size = ttfFont.Size, bold = ttfFont.Bold ? 1 : 0;
		    lock(_glyphs)
		    {
		        int resultCount = 0;
                // Stops when the output array is full. Characters not yet warmed up are skipped,
                // so the count can be lower than both lengths.
                for (int i = 0; i < text.Length && resultCount < outGlyphs.Length; ++i)
		        {
                    char c = text[i];
		            // Packs the character into the high 16 bits, the size shifted left by one, and
		            // bold into bit 0. For example, 'A' (65) at size 16 bold gives 65<<16 | 32 | 1
		            // = 4259873. Sizes must stay below 32768 or they overlap the character bits.
		            int key = (c << 16) | (size << 1) | bold;
		            if (_glyphs.TryGetValue(key, out outGlyphs[resultCount]))
			            ++resultCount;
		        }
		        return resultCount;
			}
		}

        public void WarmUp(string text, ITtfFont ttfFont)
        {
	        // All tree, texture and cache-insert work happens inside the delegate passed to the
	        // game thread environment's Marshal.
	        _threadEnv.Marshal(() => {
                // A null tree means the graphics context was lost, so nothing is generated until
                // OnContextReady rebuilds the tree.
                if (_root != null)
		        {
                    int size = ttfFont.Size, bold = ttfFont.Bold ? 1 : 0;
			        var requestedCharSet = new HashSet<uint>();
			        for (int i = 0; i < text.Length; i++) {
                        char c = text[i];

                        int key = (c << 16) | (size << 1) | bold;
                        if (!_glyphs.ContainsKey(key)) {
                            requestedCharSet.Add((uint) c);
			            }
			        }
			        if (requestedCharSet.Count > 0) {
				        uint[] charSetArray = new uint[requestedCharSet.Count];
				        requestedCharSet.CopyTo(charSetArray);
                        Glyph[] glyphs = GenerateGlyphs(charSetArray, ttfFont);
				        // Null means the batch was empty or did not fit. One retry follows after
				        // enlarging the texture, which also clears the cache, so afterwards only
				        // this batch's glyphs are present.
				        if (glyphs == null)
				        {
					        EnlargeTexture();
					        glyphs = GenerateGlyphs(charSetArray, ttfFont);
				        }

				        if (glyphs != null)
				        {
					        lock (_glyphs)
					        {
						        for (int i = 0; i < glyphs.Length; i++)
						        {
							        Glyph glyph = glyphs[i];
                                    int key = (glyph.Id << 16) | (size << 1) | bold;
                                    _glyphs.Add(key, glyph);
						        }
					        }
				        }
			        }
		        }
	        });
        }

        void EnlargeTexture()
        {
            int width = _texture.Width, height = _texture.Height;
	        // Doubles the smaller side, or the height when the texture is square: 512x512 becomes
	        // 512x1024, then 1024x1024.
	        if (width < height) width *= 2;
	        else height *= 2;

	        // Beyond 2048 nothing changes, so the retry in WarmUp gets the same free space as
	        // before.
	        if (width > 2048 || height > 2048)
	        {
		        return;
	        }

			SurfaceFormat format = _texture.Format;
			bool premult = _texture.PremultipliedAlpha;
			var oldTexture = _texture;
	        _threadEnv.MarshalAsync(oldTexture.Dispose);
            _texture = GraphicsDevice.CreateTexture<Texture2D>(format, width, height, premult);
            _root = new KdTree(new Rectangle(0, 0, width, height));
            // The cached glyph rectangles point into the old texture, so all of them are dropped.
            lock (_glyphs) _glyphs.Clear();
            if (Changed != null)
	            Changed.Invoke();
        }

        Rectangle? GetFreeFrame(Size frameSize)
        {
            KdNode node = _root.Insert(frameSize);
            return node == null ? (Rectangle?) null : node.Frame;
        }

        Glyph[] GenerateGlyphs(uint[] charSet, ITtfFont ttfFont)
        {
			// The font renders the whole character set into one bitmap no larger than the biggest
			// free region in the tree.
			GlyphBatch glyphBatch = ttfFont.RenderGlyphBatch(charSet, new Size(_root.MaxFreeNodeFrame.Width, _root.MaxFreeNodeFrame.Height));
            GlyphBitmapDescription bitmapDesc = glyphBatch.BitmapDescription;
            if (bitmapDesc.Pitch == 0 || bitmapDesc.Rows == 0) { ttfFont.FreeGlyphBatch(glyphBatch); return null; }
            Rectangle? freeFrame = GetFreeFrame(new Size(bitmapDesc.Pitch, bitmapDesc.Rows));
            if (!freeFrame.HasValue) { ttfFont.FreeGlyphBatch(glyphBatch); return null; }

            Rectangle frame = freeFrame.Value;
	        _texture.SetSubData(bitmapDesc.Buffer, frame.X, frame.Y, frame.Width, frame.Height);
            ttfFont.FreeGlyphBatch(glyphBatch);

            Glyph[] glyphs = new Glyph[glyphBatch.Glyphs.Length];
	        // Example: LineHeight 19 and BaseOffset 15 give 4, so a glyph Y offset of 12 is stored
	        // as 8.
	        int baseOffset = ttfFont.LineHeight - ttfFont.BaseOffset;
            for (int i = 0; i < glyphs.Length; i++) {

                GlyphDescription glyphDesc = glyphBatch.Glyphs[i];
                int charIndex = glyphDesc.CharIndex;
                // The atlas rectangle is the placed frame's origin plus the glyph's position
                // inside the batch bitmap.
                var glyph = new Glyph(
	                charIndex,
	                new Rectangle(
		                frame.X + glyphDesc.OffsetInBitmapX,
		                frame.Y + glyphDesc.OffsetInBitmapY,
		                glyphDesc.GlyphSizeWidth,
		                glyphDesc.GlyphSizeHeight
		                ),
                    new Point(
		                glyphDesc.GlyphOffsetX, 
		                glyphDesc.GlyphOffsetY - baseOffset
		                ),
	                new Size(
		                glyphDesc.GlyphDimensionWidth,
		                glyphDesc.GlyphDimensionHeight),
		            _texture.InverseWidth,
		            _texture.InverseHeight);
                glyphs[i] = glyph;
            }
			return glyphs;
        }

	    protected override void OnContextLost()
	    {
		    _root = null;
	    }

	    protected override void OnContextReady()
	    {
		    // On a new context, the cache and packing tree restart empty, and Changed tells
		    // holders to rebuild their glyphs.
		    lock (_glyphs) _glyphs.Clear();
			_root = new KdTree(new Rectangle(0, 0, _texture.Width, _texture.Height));
            _texture.ContextReady();
		    if (Changed != null)
			    Changed.Invoke();
	    }
    }
}
