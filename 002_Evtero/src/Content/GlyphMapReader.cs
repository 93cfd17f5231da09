/*
 * Builds a bitmap-font glyph map. ReadType parses the font description through the font provider,
 * makes its texture name relative to the font file's directory, and hands it to BuildType.
 * BuildType loads the texture and turns the glyph and sub-glyph records into runtime objects.
 * BuildType is public and static, so PackageContentManager calls it directly on resources read
 * from a package.
 */
using System.Collections.Generic;
using Evtero.BitmapFont;
using Evtero.Graphics;
using Evtero.Media;
using Evtero.Resource.Sprite;
using Evtero.Text;

namespace Evtero.Content
{
    public class GlyphMapReader : IContentTypeReader<BitmapGlyphMap>
    {
        public GlyphMapReader()
        {
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public BitmapGlyphMap ReadType(TypeReaderContext context, object instance)
        {
            MediaProviders providers = context.Support.MediaProviders;
            IFontProvider provider = providers.GetProvider<IFontProvider>();
            // A null resource makes ReadType return null. AbstractGlyphMapReader treats that null
            // as its cue to try the TTF reader.
            Evtero.BitmapFont.BitmapFontResource resource = provider.GetBitmapFontResource(context.Stream);
            if (resource != null)
            {
                IContentManager contentManager = context.Support.ContentManager;
                string dirName = contentManager.GetDirectoryName(context.ResourceInfo.Name);
                // For example, a font named fonts/main.fnt whose description names main.png gets
                // the directory of fonts/main.fnt combined with main.png, so the texture is looked
                // up beside the font.
                resource.TextureName = contentManager.CombinePath(dirName, resource.TextureName);
                return BuildType(resource, contentManager);
            }
            return null;
        }

        public static BitmapGlyphMap BuildType(BitmapFontResource resource, IContentManager manager)
        {
            if (resource != null)
            {
                // The texture is loaded through the given content manager. If it loads as null, no
                // glyph map is built and null is returned.
                Texture2D texture = manager.Load<Texture2D>(resource.TextureName);
                if (texture != null)
                {
                    GlyphResource[] glyphsRes = resource.Glyphs;
                    SubGlyphResource[,] subGlyphsRes = resource.SubGlyphs;
                    Dictionary<int, int> glyphLinks = new Dictionary<int, int>(glyphsRes.Length);
                    Glyph[] glyphs = new Glyph[glyphsRes.Length];
                    // The sub-glyph array copies both dimensions of the resource's two-dimensional
                    // array and is filled cell by cell below.
                    SubGlyph[,] subGlyphs = new SubGlyph[subGlyphsRes.GetLength(0), subGlyphsRes.GetLength(1)];
                    for (int i = 0; i < glyphsRes.Length; i++)
                    {
                        GlyphResource res = glyphsRes[i];
                        // glyphLinks maps each glyph id to its index in glyphs. If an id appears
                        // more than once, it keeps the index of its last occurrence.
                        glyphLinks[res.Id] = i;
                        // Each glyph's size pairs its own horizontal advance with the font-wide
                        // line height. It also receives the texture's inverse width and height.
                        glyphs[i] = new Glyph(res.Id, res.SourceRectangle, res.Offset,
                                              new Size(res.XAdvance, resource.LineHeight),
                                              texture.InverseWidth, texture.InverseHeight);
                    }
                    for (int x = 0; x < subGlyphsRes.GetLength(0); x++)
                    {
                        for (int y = 0; y < subGlyphsRes.GetLength(1); y++)
                        {
                            SubGlyphResource res = subGlyphsRes[x, y];
                            subGlyphs[x, y] = new SubGlyph(res.SourceRectangle, res.Offset,
                                                           texture.InverseWidth, texture.InverseHeight);
                        }
                    }
                    return new BitmapGlyphMap(texture, glyphLinks, glyphs, subGlyphs, resource.Kernings, resource.BaseLine, resource.LineHeight);
                }
            }
            return null;
        }
    }
}
