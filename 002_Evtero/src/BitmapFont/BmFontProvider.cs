/*
 * Reads a bm-font XML description from a stream and turns it into a BitmapFontResource.
 * IsCompatible only checks that the document loads and that its root element is named "font", and
 * it turns any exception into false. GetFontResource calls LoadFont, which parses the info,
 * common, pages, kernings and chars elements into a FontFile; each section is null when its
 * element is absent. It then maps the characters to glyph records and the kerning pairs to a
 * dictionary keyed by both character ids. FontFile and FontPage only hold the parsed values.
 */
using Evtero.Xml;
using System.Collections.Generic;
using System.IO;

namespace Evtero.BitmapFont
{
    /// <summary>
    /// Provides access to bitmap font files in bm-font file format.
    /// </summary>
    public static class BmFontProvider
    {
        /// <summary>
        /// Determines if stream is compatible with bm-font file format
        /// </summary>
        /// <param name="st">Stream</param>
        /// <returns>True if compatible with bm-font file format</returns>
        public static bool IsCompatible(Stream st)
        {
            // The catch has no filter, so a malformed document, a failing stream read or a missing
            // root all report false rather than throwing.
            try
            {
                // The loaded document is disposed as soon as the root name has been compared.
                using (Xml.Xml xml = Xml.Xml.Load(st))
                {
                    return xml.Root.Name == "font";
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the font resource wrapped into bitmap resource
        /// </summary>
        /// <param name="st">Stream which contains font resource in bm-font format</param>
        /// <returns>Bitmap font resource</returns>
        public static BitmapFontResource GetFontResource(Stream st)
        {
            // The whole document is parsed up front, including the info section, which this method
            // never reads.
            FontFile fnt = LoadFont(st);
            List<FontChar> chars = fnt.Chars;
            // A document with no chars element yields null here, and the method then returns null
            // rather than an empty resource.
            if (chars != null)
            {
                // Only the first page's texture file name is passed on, and each character's Page
                // value is not consulted when building glyphs.
                string fn = fnt.Pages[0].File;
                // Line height and base come from the common element, where each attribute is read
                // with 0 as its fallback argument.
                int lineHeight = fnt.Common.LineHeight;
                int baseLine = fnt.Common.Base;
                // Glyphs keep the order of the char elements, so an array index is not a character
                // id; the id travels in Id.
                GlyphResource[] g = new GlyphResource[chars.Count];
                for (int i = 0; i < chars.Count; i++)
                {
                    FontChar c = chars[i];
                    // The source rectangle is the glyph's pixel area taken from x, y, width and
                    // height, and the offset and advance are copied unchanged from the char
                    // element.
                    var glyph = new GlyphResource
                        {
                            Id = c.Id,
                            SourceRectangle = new Rectangle(c.X, c.Y, c.Width, c.Height),
                            Offset = new Point(c.XOffset, c.YOffset),
                            XAdvance = c.XAdvance
                        };
                    g[i] = glyph;
                }
                Dictionary<uint, int> kernings = new Dictionary<uint, int>();
                if (fnt.Kernings != null)
                {
                    for (int i = 0; i < fnt.Kernings.Count; i++)
                    {
                        FontKerning fnk = fnt.Kernings[i];
                        // The key packs the first character id into the upper 16 bits and the
                        // second into the lower 16, e.g. first 65 and second 86 give (65 << 16) |
                        // 86 = 4,259,926. Dictionary.Add throws ArgumentException if the same pair
                        // appears twice.
                        kernings.Add((uint)((fnk.First << 16) | fnk.Second), fnk.Amount);
                    }
                }
                // An empty two-dimensional SubGlyphResource array is passed, so the resource
                // carries no sub-glyph data.
                return new BitmapFontResource(fn, g, new SubGlyphResource[,] { }, kernings, baseLine, lineHeight);
            }
            return null;
        }

        /// <summary>
        /// Every attribute value is copied into plain FontFile objects before the using block
        /// disposes the Xml instance, so the result does not depend on it.
        /// </summary>
        private static FontFile LoadFont(Stream st)
        {
            using (Xml.Xml xml = Xml.Xml.Load(st))
            {
                FontFile fontFile = new FontFile();
                fontFile.Info = ParseInfo(xml.Root.Element("info"));
                fontFile.Common = ParseCommon(xml.Root.Element("common"));
                fontFile.Pages = ParsePages(xml.Root.Element("pages"));
                fontFile.Kernings = ParseKernings(xml.Root.Element("kernings"));
                fontFile.Chars = ParseChars(xml.Root.Element("chars"));
                return fontFile;
            }
        }

        /// <summary>
        /// Each char element becomes one FontChar, with every numeric attribute read using 0 as its
        /// fallback argument; chars with the same id are kept as separate entries.
        /// </summary>
        private static List<FontChar> ParseChars(XmlNode element)
        {
            if (element == null)
            {
                return null;
            }
            List<FontChar> chars = new List<FontChar>();
            foreach (XmlNode charNode in element.Elements("char"))
            {
                FontChar c = new FontChar();
                c.X = charNode.ReadAttributeAsInt32("x", 0);
                c.Y = charNode.ReadAttributeAsInt32("y", 0);
                c.XOffset = charNode.ReadAttributeAsInt32("xoffset", 0);
                c.YOffset = charNode.ReadAttributeAsInt32("yoffset", 0);
                c.Width = charNode.ReadAttributeAsInt32("width", 0);
                c.Height = charNode.ReadAttributeAsInt32("height", 0);
                c.XAdvance = charNode.ReadAttributeAsInt32("xadvance", 0);
                c.Page = charNode.ReadAttributeAsInt32("page", 0);
                c.Channel = charNode.ReadAttributeAsInt32("chnl", 0);
                c.Id = charNode.ReadAttributeAsInt32("id", 0);
                chars.Add(c);
            }
            return chars;
        }

        /// <summary>
        /// Kerning pairs are collected in document order and are not merged here, so a repeated
        /// pair reaches the dictionary in GetFontResource unchanged.
        /// </summary>
        private static List<FontKerning> ParseKernings(XmlNode element)
        {
            if (element == null)
            {
                return null;
            }
            List<FontKerning> kernings = new List<FontKerning>();
            foreach (XmlNode kerningNode in element.Elements("kerning"))
            {
                FontKerning kerning = new FontKerning();
                kerning.First = kerningNode.ReadAttributeAsInt32("first", 0);
                kerning.Second = kerningNode.ReadAttributeAsInt32("second", 0);
                kerning.Amount = kerningNode.ReadAttributeAsInt32("amount", 0);
                kernings.Add(kerning);
            }
            return kernings;
        }

        /// <summary>
        /// Page ids are read, but the list keeps document order, so Pages[0] is the first page
        /// element rather than the page whose id is 0.
        /// </summary>
        private static List<FontPage> ParsePages(XmlNode element)
        {
            if (element == null)
            {
                return null;
            }
            List<FontPage> pages = new List<FontPage>();
            foreach (XmlNode pageNode in element.Elements("page"))
            {
                FontPage page = new FontPage();
                page.Id = pageNode.ReadAttributeAsInt32("id", 0);
                page.File = pageNode.ReadAttributeAsString("file");
                pages.Add(page);
            }
            return pages;
        }

        /// <summary>
        /// Reads the layout and channel attributes of the common element; GetFontResource uses only
        /// LineHeight and Base.
        /// </summary>
        private static FontCommon ParseCommon(XmlNode elt)
        {
            if (elt == null)
            {
                return null;
            }
            FontCommon c = new FontCommon();
            c.LineHeight = elt.ReadAttributeAsInt32("lineHeight", 0);
            c.Base = elt.ReadAttributeAsInt32("base", 0);
            c.ScaleW = elt.ReadAttributeAsInt32("scaleW", 0);
            c.ScaleH = elt.ReadAttributeAsInt32("scaleH", 0);
            c.Pages = elt.ReadAttributeAsInt32("pages", 0);
            c.Packed = elt.ReadAttributeAsInt32("packed", 0);
            c.AlphaChannel = elt.ReadAttributeAsInt32("alphaChnl", 0);
            c.RedChannel = elt.ReadAttributeAsInt32("redChnl", 0);
            c.GreenChannel = elt.ReadAttributeAsInt32("greenChnl", 0);
            c.BlueChannel = elt.ReadAttributeAsInt32("blueChnl", 0);
            return c;
        }

        /// <summary>
        /// Face, charset, padding and spacing are kept as raw strings with no parsing, and nothing
        /// in GetFontResource reads this section.
        /// </summary>
        private static FontInfo ParseInfo(XmlNode elt)
        {
            if (elt == null)
            {
                return null;
            }
            FontInfo i = new FontInfo();
            i.Face = elt.ReadAttributeAsString("face");
            i.Size = elt.ReadAttributeAsInt32("size", 0);
            i.Bold = elt.ReadAttributeAsInt32("bold", 0);
            i.Italic = elt.ReadAttributeAsInt32("italic", 0);
            i.CharSet = elt.ReadAttributeAsString("charset");
            i.Unicode = elt.ReadAttributeAsInt32("unicode", 0);
            i.StretchHeight = elt.ReadAttributeAsInt32("stretchH", 0);
            i.Smooth = elt.ReadAttributeAsInt32("smooth", 0);
            i.SuperSampling = elt.ReadAttributeAsInt32("aa", 0);
            i.Padding = elt.ReadAttributeAsString("padding");
            i.Spacing = elt.ReadAttributeAsString("spacing");
            i.OutLine = elt.ReadAttributeAsInt32("outline", 0);
            return i;
        }
    }

    /// <summary>
    /// Represents font file
    /// </summary>
    public class FontFile
    {
        /// <summary>
        /// Initializes new instance of FontFile class
        /// </summary>
        public FontFile()
        {
        }
        
        /// <summary>
        /// Gets or sets font info
        /// </summary>
        public FontInfo Info { get; set; }
        
        /// <summary>
        /// Gets or sets font common header
        /// </summary>
        public FontCommon Common { get; set; }
        
        /// <summary>
        /// Gets or sets font pages
        /// </summary>
        public List<FontPage> Pages { get; set; }
        
        /// <summary>
        /// Gets or sets characters
        /// </summary>
        public List<FontChar> Chars { get; set; }
        
        /// <summary>
        /// Gets or sets kernings
        /// </summary>
        public List<FontKerning> Kernings { get; set; }
    }

    /// <summary>
    /// Represents font page
    /// </summary>
    public class FontPage
    {
        /// <summary>
        /// Initializes new instance of FontPage
        /// </summary>
        public FontPage()
        {
        }
        
        /// <summary>
        /// Gets or sets page id
        /// </summary>
        public int Id { get; set; }
        
        /// <summary>
        /// Gets or sets file
        /// </summary>
        public string File { get; set; }
    }
}
