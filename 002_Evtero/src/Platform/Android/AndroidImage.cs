/*
 * Decodes an image stream with Android's BitmapFactory and wraps the resulting bitmap as an engine
 * Image. When the options ask for scaling, CreateImage first reads only the bounds, then decodes
 * with a subsample factor and resizes to the exact output size. The constructor locks the bitmap's
 * pixels, so GetData can return a fixed pointer until Dispose unlocks them.
 */
using System;
using System.IO;
using Android.Graphics;
using Evtero.Graphics;
using Evtero.Images;
using Evtero.Renderers;

namespace Evtero.Platform.Android
{
    class AndroidImage : Image
    {
        private readonly Bitmap _bitmap;
        private readonly IntPtr _pointer;

        public AndroidImage(Bitmap bitmap)
        {
            _bitmap = bitmap;
            _pointer = bitmap.LockPixels();
        }

        public static AndroidImage CreateImage(Stream st, ImageOption option)
        {
            AndroidImage image = null;
            using (BitmapFactory.Options opt = new BitmapFactory.Options())
            {
                opt.InInputShareable = true;
                opt.InPurgeable = true;
                Bitmap bitmap;
                if ((option.Scale & ScaleOption.Scale) != 0)
                {
                    // This pass only fills opt.OutWidth and opt.OutHeight and allocates no pixels.
                    // It still reads the stream, which is why the stream is rewound before the
                    // real decode.
                    opt.InJustDecodeBounds = true;
                    BitmapFactory.DecodeStream(st, null, opt);

                    if ((option.Scale & ScaleOption.Proportional) != 0)
                    {
                        // The source size is multiplied by the scale from Stretch.CalculateScale
                        // in Fit mode, and the result replaces the requested output size. The
                        // image therefore keeps its aspect ratio inside the requested box.
                        Vector2D scale = Stretch.CalculateScale(StretchMode.Fit, StretchDirection.Both, new SizeF(option.OutWidth, option.OutHeight), new SizeF(opt.OutWidth, opt.OutHeight));
                        option.OutWidth = (int)(opt.OutWidth * scale.X);
                        option.OutHeight = (int)(opt.OutHeight * scale.Y);
                    }

                    // Integer ratios of source to target. Taking the smaller ratio keeps the
                    // subsampled bitmap at least as large as the target on both axes. For example,
                    // 1000x500 scaled to 200x200 gives ratios 5 and 2, so the sample size is 2 and
                    // the decode is about 500x250 before the exact resize.
                    int scaleX = opt.OutWidth/option.OutWidth;
                    int scaleY = opt.OutHeight/option.OutHeight;
                    opt.InSampleSize = (scaleX < scaleY) ? scaleX : scaleY;
                    opt.InJustDecodeBounds = false;

                    st.Seek(0, SeekOrigin.Begin);

                    Bitmap tmpBitmap = BitmapFactory.DecodeStream(st, null, opt);

                    // CreateScaledBitmap can return the same instance when the size already
                    // matches, so the temporary bitmap is disposed only when a different bitmap
                    // came back.
                    bitmap = (tmpBitmap == null) ? null : Bitmap.CreateScaledBitmap(tmpBitmap, option.OutWidth, option.OutHeight, false);
                    if (tmpBitmap != null && bitmap != tmpBitmap)
                        tmpBitmap.Dispose();
                }
                else
                {
                    bitmap = BitmapFactory.DecodeStream(st, null, opt);
                }

                if (bitmap != null)
                {
                    // A bitmap with a null config is disposed and null is returned, so images
                    // built here always have a config for GetFormat to map.
                    if (bitmap.GetConfig() != null)
                        image = new AndroidImage(bitmap);
                    else
                        bitmap.Dispose();
                }
            }

            return image;
        }

        public override bool PremultipliedAlpha
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Any config not listed below falls back to Rgba8888, the same format Argb8888 maps to.
        /// </summary>
        public override SurfaceFormat GetFormat()
        {
            SurfaceFormat retVal = SurfaceFormat.Rgba8888;
            Bitmap.Config config = _bitmap.GetConfig();
            if (config == Bitmap.Config.Argb8888)
                retVal = SurfaceFormat.Rgba8888;
            else if (config == Bitmap.Config.Argb4444)
                retVal = SurfaceFormat.Rgba4444;
            else if (config == Bitmap.Config.Rgb565)
                retVal = SurfaceFormat.Rgb565;
            else if (config == Bitmap.Config.Alpha8)
                retVal = SurfaceFormat.Alpha;

            return retVal;
        }

        public override int GetWidth()
        {
            return _bitmap.Width;
        }

        public override int GetHeight()
        {
            return _bitmap.Height;
        }

        public override IntPtr GetData()
        {
            return _pointer;
        }

        /// <summary>
        /// Pixels are unlocked before the bitmap is disposed, and this ends the validity of the
        /// pointer from GetData. When disposing is false, neither step runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _bitmap.UnlockPixels();
                _bitmap.Dispose();
            }

            base.Dispose(disposing);

        }
    }
}
