/*
 * Tries Android's native decoder first for streams recognised as JPEG, PNG or GIF. The base
 * provider handles anything else, and also handles recognised streams when native decoding returns
 * null.
 */
using System.IO;
using Evtero.Images;
using Evtero.Media;

namespace Evtero.Platform.Android
{
    class AndroidImageProvider : DefaultImageProvider
    {
        public AndroidImageProvider(ImageConversionTable table) : base(table)
        {
        }

        public override Image Decode(Stream stream, ImageOption option)
        {
            stream.Seek(0, SeekOrigin.Begin);
            if (Image.JpegCompatible(stream) ||
                Image.PngCompatible(stream) ||
                Image.GifCompatible(stream))
            {
                // The format probes may have read from the stream, so it is rewound again before
                // decoding.
                stream.Seek(0, SeekOrigin.Begin);
                Image im = AndroidImage.CreateImage(stream, option);
                if (im != null)
                    return im;
            }

            return base.Decode(stream, option);
        }
    }
}
