/*
 * Holds the render parameters (stretch, alignment, target size, clip flags) for a derived
 * provider, and raises the Params dirty flag only when a setter really changes a value. Derived
 * providers check _dirtyFlags to decide whether to rebuild their cached render output, and reset
 * it to None afterwards. The constructor starts dirty, so the first request always builds.
 */
using System;

namespace Evtero.Text
{
	public class BaseRenderGlyphProvider
	{
		[Flags]
		internal enum DirtyFlags
		{
			None = 0,
			Params = 1,
		}

		/// <summary>
		/// A mutable struct field, so the setters change it in place; reading it through a property
		/// would only change a copy.
		/// </summary>
		internal RenderGlyphLineParameters _parameters;
		internal DirtyFlags _dirtyFlags;

		protected BaseRenderGlyphProvider()
		{
			_dirtyFlags = DirtyFlags.Params;
		}

		public Renderers.StretchMode StretchMode
		{
			get { return _parameters.StretchMode; }
			set
			{
				// Assigning the current value leaves the flags alone, so a redundant set does not
				// force a rebuild.
				if (_parameters.StretchMode != value)
				{
					_dirtyFlags |= DirtyFlags.Params;
					_parameters.StretchMode = value;
				}
			}
		}
		public Renderers.StretchDirection StretchDirection
		{
			get { return _parameters.StretchDirection; }
			set
			{
				if (_parameters.StretchDirection != value)
				{
					_dirtyFlags |= DirtyFlags.Params;
					_parameters.StretchDirection = value;
				}
			}
		}
		public Renderers.VAlignment VerticalAlignment
		{
			get { return _parameters.VAlignment; }
			set
			{
				if (_parameters.VAlignment != value)
				{
					_dirtyFlags |= DirtyFlags.Params;
					_parameters.VAlignment = value;
				}
			}
		}
		public Renderers.HAlignment HorizontalAlignment
		{
			get { return _parameters.HAlignment; }
			set
			{
				if (_parameters.HAlignment != value)
				{
					_dirtyFlags |= DirtyFlags.Params;
					_parameters.HAlignment = value;
				}
			}
		}
		public Size Size
		{
			get { return _parameters.Size; }
			set
			{
				if (!_parameters.Size.Equals(value))
				{
					_dirtyFlags |= DirtyFlags.Params;
					_parameters.Size = value;
				}
			}
		}
		public bool HorizontalClip
		{
			get { return _parameters.Clip.HasFlag(RenderGlyphLineParameters.ClipFlags.Horizontal); }
			set
			{
				// Compares through the getter, so only a real change to the Horizontal bit marks
				// Params dirty; the Vertical bit is left untouched.
				if (HorizontalClip != value)
				{
					_dirtyFlags |= DirtyFlags.Params;
					if (value)
						_parameters.Clip |= RenderGlyphLineParameters.ClipFlags.Horizontal;
					else
						_parameters.Clip &= ~RenderGlyphLineParameters.ClipFlags.Horizontal;
				}
			}
		}
		public bool VerticalClip
		{
			get { return _parameters.Clip.HasFlag(RenderGlyphLineParameters.ClipFlags.Vertical); }
			set
			{
				if (VerticalClip != value)
				{
					_dirtyFlags |= DirtyFlags.Params;
					if (value)
						_parameters.Clip |= RenderGlyphLineParameters.ClipFlags.Vertical;
					else
						_parameters.Clip &= ~RenderGlyphLineParameters.ClipFlags.Vertical;
				}
			}
		}
	}
}
