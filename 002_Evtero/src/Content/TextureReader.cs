/*
 * Builds Texture2D objects from an image stream. An image provider from the context's media
 * providers decodes the stream. The decoded pixels then either become a new texture created by the
 * graphics device, or are copied into an existing texture. Device work runs inside a thread
 * environment's Marshal call: the loading environment for new textures, the game-thread
 * environment for refilling an existing one.
 */
using System;
using System.IO;
using Evtero.Graphics;
using Evtero.Media;
using Evtero.Platform;
using Evtero.Images;

namespace Evtero.Content
{
	public class TextureReader: IContentTypeReader<Texture2D>
	{
		#region Constructors

		public TextureReader ()
		{
		}

		#endregion

		#region IContentTypeReader implementation

		public object ReadObject (TypeReaderContext context, object instance)
		{
			return ReadType(context, instance);
		}

			public Texture2D ReadType (TypeReaderContext context, object instance)
		{
			IPlatform platform = context.Support.Platform;
			Texture2D texture;
			MediaProviders media = context.Support.MediaProviders;
			IImageProvider imageProvider = media.GetProvider<IImageProvider>();
			// A null instance asks for a new texture; otherwise the passed object is refilled in
			// place and returned.
			if(instance == null)
			{
				texture = ReadTexture(context.Stream, imageProvider, platform);
			}
			else
			{
				texture =  ReadTexture(context.Stream, imageProvider, platform.GameThreadEnvironment, instance as Texture2D);
			}
			return texture;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Returns instance unchanged when there is no provider or decoding yields null; the pixel
		/// pointer reaches SetData through the game-thread environment.
		/// </summary>
		private static Texture2D ReadTexture(Stream stream, IImageProvider provider, IThreadEnvironment threadEnv, Texture2D instance)
		{
			if(provider != null)
			{
				using(Image image = provider.Decode(stream))
				{
					if(image != null)
					{
						IntPtr imageData = image.GetData();
						threadEnv.Marshal (
							() =>
								{
									instance.SetData(imageData);
								}
						);
					}
				}
			}
			return instance;
		}

			public static Texture2D ReadTexture(Stream stream, IImageProvider provider, IPlatform platform)
			{
				Texture2D texture = null;
				if(provider != null)
				{
					using(Image image = provider.Decode(stream))
					{
						texture = ReadTexture (image, platform);
					}
				}
				return texture;
			}
			
			public static Texture2D ReadTexture(Image image, IPlatform platform)
			{
				Texture2D texture = null;
				if(image != null)
				{
					int width = image.GetWidth();
					int height = image.GetHeight();
					IntPtr imageData = image.GetData();
					SurfaceFormat format = image.GetFormat();
					bool premultAlpha = image.PremultipliedAlpha;
					// texture is read after Marshal returns, so the result is non-null only if the
					// delegate has already run by then.
					IThreadEnvironment th = platform.LoadingThreadEnvironment;
					th.Marshal (
						() => 
							{
								IGraphicsDevice device = platform.GraphicsDevice;
								texture = device.CreateTexture<Texture2D>(format, width, height, premultAlpha, imageData);
							}
					);
				}
				return texture;
			}

		#endregion
	}
}
