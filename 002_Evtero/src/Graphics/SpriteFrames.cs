using System;
using Evtero.Utils;

namespace Evtero.Graphics
{
	/// <summary>
	/// A frame of a sprite sheet: where it is on the texture (and its texture coordinates), the
	/// offset of the trimmed image in the frame, and the frame's full size.
	/// </summary>
	public class SpriteFrame
	{
		public readonly Rectangle SourceRectangle;
		public readonly Point Offset;
		public readonly Size Dimension;
		public readonly float U1;
		public readonly float V1;
		public readonly float U2;
		public readonly float V2;

		public SpriteFrame(Rectangle sourceRectangle, Point offset, Size dimension, float invTexWidth, float invTexHeight)
		{
			SourceRectangle = sourceRectangle;
			Offset = offset;
			Dimension = dimension;
			U1 = sourceRectangle.X * invTexWidth;
			V1 = sourceRectangle.Y * invTexHeight;
			U2 = sourceRectangle.Right * invTexWidth;
			V2 = sourceRectangle.Bottom * invTexHeight;
		}
	}

	/// <summary>
	/// A frame drawn as a nine-patch: NinePatch gives the stretchable middle part.
	/// </summary>
	public class NinePatchFrame : SpriteFrame
	{
		public readonly Rectangle NinePatch;

		public NinePatchFrame(Rectangle sourceRectangle, Point offset, Size dimension, Rectangle ninePatch, float invTexWidth, float invTexHeight)
			: base(sourceRectangle, offset, dimension, invTexWidth, invTexHeight)
		{
			NinePatch = ninePatch;
		}
	}

	/// <summary>
	/// Frames cut from one texture. The sheet holds a reference on the texture and releases it
	/// when disposed.
	/// </summary>
	public class SpriteFrameSheet : DisposableResource
	{
		public readonly Texture2D Texture;
		public readonly SpriteFrame[] FrameArray;

		public SpriteFrameSheet(Texture2D texture, SpriteFrame[] frames)
		{
			Texture = texture;
			FrameArray = frames;
			texture.AddReference();
		}

		public int Count
		{
			get { return FrameArray.Length; }
		}

		/// <summary>
		/// A sheet of one frame covering the whole texture.
		/// </summary>
		public static SpriteFrameSheet Create(Texture2D texture)
		{
			var rect = new Rectangle(0, 0, texture.Width, texture.Height);
			return new SpriteFrameSheet(texture, new[]
			{
				new SpriteFrame(rect, Point.Zero, rect.Size, texture.InverseWidth, texture.InverseHeight)
			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Texture.Release();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A frame of a texture sheet: a texture of its own and the part of it to show.
	/// </summary>
	public class TextureFrame
	{
		public readonly Texture2D Texture;
		public readonly Rectangle SourceRectangle;

		public TextureFrame(Texture2D texture, Rectangle sourceRectangle)
		{
			Texture = texture;
			SourceRectangle = sourceRectangle;
		}
	}

	/// <summary>
	/// Frames each on a texture of its own.
	/// </summary>
	public class TextureSheet : DisposableResource
	{
		public readonly TextureFrame[] FrameArray;

		public TextureSheet(TextureFrame[] frames)
		{
			FrameArray = frames;
			for (int i = 0; i < frames.Length; i++) frames[i].Texture.AddReference();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				for (int i = 0; i < FrameArray.Length; i++) FrameArray[i].Texture.Release();
			base.Dispose(disposing);
		}
	}
}
