/*
 * Reads a glyph map of either kind. It first tries the bitmap-font reader from the reader manager,
 * and if that returns null it rewinds the stream and tries the TTF glyph map reader.
 */
using Evtero.Text;

namespace Evtero.Content
{
    public class AbstractGlyphMapReader : IContentTypeReader<AbstractGlyphMap>
    {
        public AbstractGlyphMapReader()
        {
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public AbstractGlyphMap ReadType(TypeReaderContext context, object instance)
        {
            IContentTypeReaderManager readerManager = context.Support.TypeReaderManager;

            AbstractGlyphMap glyphMap = readerManager.GetReader<BitmapGlyphMap>().ReadType(context, instance);
            if (glyphMap == null)
            {
                // The bitmap attempt may have moved the stream position, so the stream is put back
                // at the start before the TTF reader parses it.
                context.Stream.Seek(0, System.IO.SeekOrigin.Begin);
                glyphMap = readerManager.GetReader<TtfGlyphMap>().ReadType(context, instance);
            }

            return glyphMap;
        }
    }
}
