/*
 * Reads a TtfResource from the context stream by handing it to the IFontProvider found among the
 * context's media providers; the instance argument is ignored, so each call returns whatever the
 * provider builds.
 */
using System.IO;
using Evtero.TtfFont;
using Evtero.Media;
using Evtero.Platform;

namespace Evtero.Content
{
	public class TtfResourceReader: IContentTypeReader<TtfResource>
	{
		#region Constructors

		public TtfResourceReader ()
		{
		}

		#endregion

		#region IContentTypeReader implementation

		public object ReadObject (TypeReaderContext context, object instance)
		{
			return ReadType(context, instance);
		}

		public TtfResource ReadType (TypeReaderContext context, object instance)
		{
			MediaProviders media = context.Support.MediaProviders;
			IFontProvider fontProvider = media.GetProvider<IFontProvider>();
			return fontProvider.GetTtfResource(context.Stream);
		}

		#endregion
	}
}
