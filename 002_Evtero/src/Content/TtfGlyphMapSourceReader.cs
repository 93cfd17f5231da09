/*
 * Loads the TtfResource under the same resource name through the content manager and wraps it,
 * together with the platform, in a new TtfGlyphMapSource; a null resource gives a null result.
 */
using Evtero.TtfFont;
using Evtero.Text;
using Evtero.Platform;

namespace Evtero.Content
{
	public class TtfGlyphMapSourceReader: IContentTypeReader<TtfGlyphMapSource>
	{
		#region Constructors

		public TtfGlyphMapSourceReader ()
		{
		}

		#endregion

		#region IContentTypeReader implementation

		public object ReadObject (TypeReaderContext context, object instance)
		{
			return ReadType(context, instance);
		}

		public TtfGlyphMapSource ReadType (TypeReaderContext context, object instance)
		{
			TtfResource ttf = context.Support.ContentManager.Load<TtfResource>(context.ResourceInfo.Name);
			return ttf != null? new TtfGlyphMapSource(ttf, context.Support.Platform): null;
		}

		#endregion
	}
}
