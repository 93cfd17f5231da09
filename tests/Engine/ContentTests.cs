/*
 * Tests loading from a zipped asset package through NullPlatform and the game's ContentManager.
 * Zip builds an archive in memory from name and data pairs and rewinds it for reading. The
 * byte-array test checks that an entry is read, that a second load returns the cached instance and
 * that a missing entry gives null. The font test zips a .fnt XML with a 24-byte PNG header for its
 * page; HeaderImageProvider turns that header into a blank image of the same size, and the test
 * checks line height, kerning and the layout of "AV". A separate test copies a stream into native
 * memory in two parts.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Evtero;
using Evtero.Graphics;
using Evtero.Images;
using Evtero.Media;
using Evtero.Text;
using Xunit;

namespace Tests.Engine
{
    public class ContentTests
    {
        sealed class TestGame : Evtero.Game
        {
            public TestGame(Evtero.Platform.IPlatform platform) : base(platform) { }
            protected override void OnInitialize() { }
        }

        static MemoryStream Zip(params (string name, byte[] data)[] entries)
        {
            var ms = new MemoryStream();
            // leaveOpen is true: disposing the archive writes the end of the zip but leaves ms
            // open, and it is then rewound so the reader starts at byte 0.
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                foreach (var e in entries)
                    using (var s = zip.CreateEntry(e.name).Open()) s.Write(e.data, 0, e.data.Length);
            }
            ms.Position = 0;
            return ms;
        }

        [Fact]
        public void PackageEntryIsReadAndCachedThroughTheContentManager()
        {
            var data = Encoding.UTF8.GetBytes("level data");
            using (var platform = new NullPlatform(Zip(("levels/one.bin", data))))
            using (var game = new TestGame(platform))
            {
                var first = game.ContentManager.Load<byte[]>("levels/one.bin");
                Assert.Equal(data, first);
                // Assert.Same checks instance identity, so the second load must come from the
                // cache, not a fresh read.
                Assert.Same(first, game.ContentManager.Load<byte[]>("levels/one.bin"));
                // A path with no entry in the package gives null, not an exception.
                Assert.Null(game.ContentManager.Load<byte[]>("levels/two.bin"));
            }
        }

        /// <summary>
        /// The platform's image decoder, standing in for the device's: an image of the size in a
        /// PNG header, its pixels blank.
        /// </summary>
        sealed class HeaderImageProvider : IImageProvider
        {
            sealed class BlankImage : Image
            {
                readonly int _w, _h;
                public BlankImage(int w, int h) { _w = w; _h = h; }
                public override bool PremultipliedAlpha { get { return true; } }
                public override SurfaceFormat GetFormat() { return SurfaceFormat.Rgba8888; }
                public override int GetWidth() { return _w; }
                public override int GetHeight() { return _h; }
                public override IntPtr GetData() { return IntPtr.Zero; }
            }

            public Image Decode(Stream stream) { return Decode(stream, new ImageOption()); }

            public Image Decode(Stream stream, ImageOption option)
            {
                var header = new byte[24];
                // A stream shorter than 24 bytes gives null. Width and height are read big-endian
                // at bytes 16 to 19 and 20 to 23, the offsets PngHeader writes them to; a width of
                // 128 is stored as 0, 0, 0, 128.
                if (stream.Read(header, 0, 24) < 24) return null;
                int w = header[16] << 24 | header[17] << 16 | header[18] << 8 | header[19];
                int h = header[20] << 24 | header[21] << 16 | header[22] << 8 | header[23];
                return new BlankImage(w, h);
            }
        }

        static byte[] PngHeader(int w, int h)
        {
            var b = new byte[24];
            // Fixed header bytes fill offsets 0 to 15, then width and height follow big-endian,
            // most significant byte first.
            new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52 }.CopyTo(b, 0);
            b[16] = (byte)(w >> 24); b[17] = (byte)(w >> 16); b[18] = (byte)(w >> 8); b[19] = (byte)w;
            b[20] = (byte)(h >> 24); b[21] = (byte)(h >> 16); b[22] = (byte)(h >> 8); b[23] = (byte)h;
            return b;
        }

        /// <summary>
        /// Two glyphs, codes 65 and 86 ("A" and "V"), on one 128 by 64 page, line height 20, and a
        /// kerning of −2 when 86 follows 65.
        /// </summary>
        const string Fnt = @"<?xml version=""1.0""?>
<font>
  <info face=""Test"" size=""16""/>
  <common lineHeight=""20"" base=""16"" scaleW=""128"" scaleH=""64"" pages=""1""/>
  <pages><page id=""0"" file=""test.png""/></pages>
  <chars count=""2"">
    <char id=""65"" x=""0"" y=""0"" width=""10"" height=""12"" xoffset=""1"" yoffset=""2"" xadvance=""11"" page=""0"" chnl=""15""/>
    <char id=""86"" x=""12"" y=""0"" width=""9"" height=""12"" xoffset=""0"" yoffset=""2"" xadvance=""10"" page=""0"" chnl=""15""/>
  </chars>
  <kernings count=""1""><kerning first=""65"" second=""86"" amount=""-2""/></kernings>
</font>";

        [Fact]
        public void MemoryStreamIsCopiedToNativeMemoryPartByPart()
        {
            var stream = new MemoryStream(new byte[] { 1, 2, 3, 4 });
            var buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            try
            {
                // Two reads of 2 bytes each, the second at offset 2 in the native block, carry on
                // where the stream stopped, so the block ends up holding 1, 2, 3, 4.
                Assert.Equal(2, Evtero.Utils.StreamExtension.Read(stream, buffer, 4, 0, 2));
                Assert.Equal(2, Evtero.Utils.StreamExtension.Read(stream, buffer, 4, 2, 2));
                var copied = new byte[4];
                System.Runtime.InteropServices.Marshal.Copy(buffer, copied, 0, 4);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, copied);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
        }

        [Fact]
        public void BitmapFontGlyphMapIsBuiltFromAFntFile()
        {
            var zip = Zip(("fonts/test.fnt", Encoding.UTF8.GetBytes(Fnt)), ("fonts/test.png", PngHeader(128, 64)));
            // The image provider is passed so the font's page, test.png, can be decoded;
            // NullPlatform hands it out from GetMediaProvider.
            using (var platform = new NullPlatform(zip, new HeaderImageProvider()))
            using (var game = new TestGame(platform))
            {
                var map = game.ContentManager.Load<BitmapGlyphMap>("fonts/test.fnt");
                Assert.NotNull(map);
                Assert.Equal(20, map.LineHeight);
                Assert.Equal(-2, map.GetKerningValue(65, 86));
                var line = "AV".StringToRenderGlyphLine(map);
                Assert.Equal(2, line.Count);
                // 21 is 11 + 10, the xadvance values of the two glyphs.
                Assert.Equal(21, line.Bounds.Width);
                // U1 of the second glyph is its x of 12 over the page width of 128, 0.09375,
                // compared to 4 decimal places.
                Assert.Equal(12f / 128f, line.RenderGlyphs[1].U1, 4);
            }
        }
    }
}
