/*
 * Produces a glyph map by loading the TtfGlyphMapSource stored under the same resource name and
 * asking it for a map inside the loading thread environment. Premultiplied alpha comes from the
 * resource info when that is a TtfResourceInfo and is true otherwise.
 */
using Evtero.Text;
using Evtero.Platform;
using Evtero.Media;

namespace Evtero.Content
{
	public class TtfGlyphMapReader: IContentTypeReader<TtfGlyphMap>
	{
		#region Constructors

		public TtfGlyphMapReader ()
		{
		}

		#endregion

		#region IContentTypeReader implementation

		public object ReadObject (TypeReaderContext context, object instance)
		{
			return ReadType(context, instance);
		}

		public TtfGlyphMap ReadType (TypeReaderContext context, object instance)
		{
			bool premultAlpha = true;
			IThreadEnvironment env = context.Support.Platform.LoadingThreadEnvironment;
			TtfResourceInfo ri = context.ResourceInfo as TtfResourceInfo;
			if(ri != null)
			{
				premultAlpha = ri.PremultAlpha;
			}
			TtfGlyphMapSource source = context.Support.ContentManager.Load<TtfGlyphMapSource>(context.ResourceInfo.Name);
			TtfGlyphMap glyphMap = null;
			env.Marshal(
				() => 
					{
						// A null source yields a null glyph map rather than an exception.
						glyphMap = source != null? source.GetGlyphMap(premultAlpha): null;
					}
			);
			context.ResourceInfo.DisableCaching();
			return glyphMap;
		}

		#endregion
	}
}
