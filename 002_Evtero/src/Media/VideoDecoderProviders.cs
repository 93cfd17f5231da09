using System.IO;
using Evtero.Video;
using Evtero.Video.Bink;

namespace Evtero.Media
{
	public interface IVideoDecoderProvider
	{
		/// <summary>
		/// Null when the stream is in no format the provider decodes, or it can't be opened.
		/// </summary>
		IVideoDecoder GetVideoDecoder(Stream stream);
	}

	/// <summary>
	/// Bink videos, read through an IO buffer of the given size.
	/// </summary>
	public class DefaultVideoDecoderProvider : IVideoDecoderProvider
	{
		readonly int _ioBufferSize;

		public DefaultVideoDecoderProvider(int ioBufferSize)
		{
			_ioBufferSize = ioBufferSize;
		}

		public IVideoDecoder GetVideoDecoder(Stream stream)
		{
			if (stream == null) return null;
			stream.Seek(0, SeekOrigin.Begin);
			if (!BinkVideoDecoderBase.IsCompatible(stream)) return null;
			stream.Seek(0, SeekOrigin.Begin);
			return BinkVideoDecoder.CreateVideoDecoder(stream, _ioBufferSize);
		}
	}
}
