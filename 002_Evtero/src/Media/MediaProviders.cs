using System;
using System.Collections.Generic;
using System.IO;
using Evtero.Audio;
using Evtero.BitmapFont;
using Evtero.Graphics;
using Evtero.Images;
using Evtero.Json;
using Evtero.Platform;
using Evtero.Resource.Polyline;
using Evtero.Resource.Scene.V2;
using Evtero.Resource.Sprite;
using Evtero.TtfFont;

namespace Evtero.Media
{
	/// <summary>
	/// Pixel formats the device can't take, and the format each is converted to on decoding.
	/// </summary>
	public class ImageConversionTable
	{
		readonly Dictionary<SurfaceFormat, SurfaceFormat> _table = new Dictionary<SurfaceFormat, SurfaceFormat>();

		public void SetInOutFormat(SurfaceFormat inFormat, SurfaceFormat outFormat)
		{
			_table[inFormat] = outFormat;
		}
	}

	/// <summary>
	/// Decoders of the media formats, by the interface they provide.
	/// </summary>
	public abstract class MediaProviders
	{
		/// <summary>
		/// Null when no provider of that interface is known.
		/// </summary>
		public abstract T GetProvider<T>() where T : class;
	}

	/// <summary>
	/// The engine's own providers (fonts, JSON resources, WAVE sound) and the platform's (images,
	/// video).
	/// </summary>
	public class DefaultMediaProviders : MediaProviders
	{
		readonly IPlatform _platform;
		readonly Dictionary<Type, object> _providers = new Dictionary<Type, object>();

		public DefaultMediaProviders(IPlatform platform)
		{
			_platform = platform;
			_providers[typeof(IFontProvider)] = new DefaultFontProvider();
			_providers[typeof(IResourceProvider)] = new DefaultResourceProvider();
			_providers[typeof(IAudioDecoderProvider)] = new WaveAudioDecoderProvider();
		}

		public void SetProvider<T>(T provider) where T : class
		{
			_providers[typeof(T)] = provider;
		}

		public override T GetProvider<T>()
		{
			object provider;
			if (_providers.TryGetValue(typeof(T), out provider)) return (T)provider;
			return _platform != null ? _platform.GetMediaProvider(typeof(T)) as T : null;
		}
	}

	public interface IImageProvider
	{
		/// <summary>
		/// Null when the stream is in no format the provider decodes.
		/// </summary>
		Image Decode(Stream stream);
		Image Decode(Stream stream, ImageOption option);
	}

	/// <summary>
	/// Base of the image providers: formats it does not know decode to null.
	/// </summary>
	public class DefaultImageProvider : IImageProvider
	{
		protected readonly ImageConversionTable ConversionTable;

		public DefaultImageProvider(ImageConversionTable table)
		{
			ConversionTable = table;
		}

		public Image Decode(Stream stream)
		{
			return Decode(stream, new ImageOption());
		}

		public virtual Image Decode(Stream stream, ImageOption option)
		{
			return null;
		}
	}

	public interface IFontProvider
	{
		/// <summary>
		/// Null when the stream is no bitmap font.
		/// </summary>
		BitmapFontResource GetBitmapFontResource(Stream stream);
		/// <summary>
		/// Null when the stream is no TrueType or OpenType font.
		/// </summary>
		TtfResource GetTtfResource(Stream stream);
	}

	/// <summary>
	/// Bitmap fonts in BMFont's XML format; TrueType and OpenType through FreeType.
	/// </summary>
	public class DefaultFontProvider : IFontProvider
	{
		public BitmapFontResource GetBitmapFontResource(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			if (!BmFontProvider.IsCompatible(stream)) return null;
			stream.Seek(0, SeekOrigin.Begin);
			return BmFontProvider.GetFontResource(stream);
		}

		public TtfResource GetTtfResource(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			if (!FreeTypeResource.IsCompatible(stream)) return null;
			stream.Seek(0, SeekOrigin.Begin);
			return FreeTypeResource.FromStream(stream);
		}
	}

	/// <summary>
	/// Resource descriptions: sprite sheets, scenes, actions, state machines and polylines.
	/// </summary>
	public interface IResourceProvider
	{
		SpriteResource GetSpriteResource(Stream stream);
		SceneResource GetSceneResource(Stream stream);
		ActionsResource GetActionsResource(Stream stream);
		StateMachineResource GetStateMachineResource(Stream stream);
		PolylineSheet GetPolylineSheet(Stream stream);
	}

	/// <summary>
	/// Reads the resources from JSON; sprite sheets also from their binary format.
	/// </summary>
	public class DefaultResourceProvider : IResourceProvider
	{
		readonly JsonSceneProvider _sceneProvider = new JsonSceneProvider();
		readonly JsonActionsProvider _actionsProvider = new JsonActionsProvider();
		readonly JsonStateMachineProvider _stateMachineProvider;

		public DefaultResourceProvider()
		{
			_stateMachineProvider = new JsonStateMachineProvider(_actionsProvider);
		}

		static Dictionary<string, object> ReadJson(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			return JsonParser.Parse(stream) as Dictionary<string, object>;
		}

		public SpriteResource GetSpriteResource(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			if (SpriteBinaryProvider.IsCompatible(stream))
			{
				stream.Seek(0, SeekOrigin.Begin);
				return SpriteBinaryProvider.GetSpriteResource(stream);
			}
			return SpriteFramesJsonProvider.GetSpriteResource(ReadJson(stream));
		}

		public SceneResource GetSceneResource(Stream stream)
		{
			return _sceneProvider.GetSceneResource(ReadJson(stream));
		}

		public ActionsResource GetActionsResource(Stream stream)
		{
			return _actionsProvider.GetActionsResource(ReadJson(stream));
		}

		public StateMachineResource GetStateMachineResource(Stream stream)
		{
			return _stateMachineProvider.GetStateMachineResource(ReadJson(stream));
		}

		public PolylineSheet GetPolylineSheet(Stream stream)
		{
			return PolylineSheetJsonProvider.GetPolylineSheet(ReadJson(stream));
		}
	}
}
