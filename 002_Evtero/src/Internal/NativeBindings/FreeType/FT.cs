using System;
using System.Runtime.InteropServices;

namespace Evtero.Internal.NativeBindings.FreeType
{
	/// <summary>
	/// FT_Vector: a point in 26.6 fixed point (FT_Pos is a C long).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Vector
	{
		nint _x;
		nint _y;

		public int x { get { return (int)_x; } }
		public int y { get { return (int)_y; } }
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Generic
	{
		public IntPtr data;
		public IntPtr finalizer;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BBox
	{
		public nint xMin, yMin, xMax, yMax;
	}

	/// <summary>
	/// The head of FT_FaceRec, up to the fields the engine reads.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct FaceRec
	{
		public nint num_faces;
		public nint face_index;
		public nint face_flags;
		public nint style_flags;
		public nint num_glyphs;
		public IntPtr family_name;
		public IntPtr style_name;
		public int num_fixed_sizes;
		public IntPtr available_sizes;
		public int num_charmaps;
		public IntPtr charmaps;
		public Generic generic;
		public BBox bbox;
		public ushort units_per_EM;
		public short ascender;
		public short descender;
		public short height;
		public short max_advance_width;
		public short max_advance_height;
		public short underline_position;
		public short underline_thickness;
		public IntPtr glyph;
		public IntPtr size;
		public IntPtr charmap;
	}

	/// <summary>
	/// FT_Size_Metrics: scaled metrics of the face at its current size, in 26.6 fixed point.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SizeMetrics
	{
		public ushort x_ppem;
		public ushort y_ppem;
		public nint x_scale;
		public nint y_scale;
		public nint ascender;
		public nint descender;
		public nint height;
		public nint max_advance;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct SizeRec
	{
		public IntPtr face;
		public Generic generic;
		public SizeMetrics metrics;
		public IntPtr @internal;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Bitmap
	{
		public uint rows;
		public uint width;
		public int pitch;
		public IntPtr buffer;
		public ushort num_grays;
		public byte pixel_mode;
		public byte palette_mode;
		public IntPtr palette;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct GlyphMetrics
	{
		public nint width, height, horiBearingX, horiBearingY, horiAdvance, vertBearingX, vertBearingY, vertAdvance;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Outline
	{
		public short n_contours;
		public short n_points;
		public IntPtr points;
		public IntPtr tags;
		public IntPtr contours;
		public int flags;
	}

	/// <summary>
	/// The head of FT_GlyphSlotRec, up to the outline.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GlyphSlotRec
	{
		public IntPtr library;
		public IntPtr face;
		public IntPtr next;
		public uint glyph_index;
		public Generic generic;
		public GlyphMetrics metrics;
		public nint linearHoriAdvance;
		public nint linearVertAdvance;
		public Vector advance;
		public uint format;
		public Bitmap bitmap;
		public int bitmap_left;
		public int bitmap_top;
		public Outline outline;
	}

	public enum Kerning_Mode : uint
	{
		KERNING_DEFAULT = 0,
		KERNING_UNFITTED = 1,
		KERNING_UNSCALED = 2
	}

	/// <summary>
	/// How glyphs are drawn: plain, or with an outline grown outside (bold).
	/// </summary>
	public enum OutlineType
	{
		None,
		Outside
	}

	/// <summary>
	/// A bitmap of rendered glyphs, 8-bit alpha, Pitch bytes a row.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct FT_EX_GlyphBatch
	{
		public int Width;
		public int Rows;
		public int Pitch;
		public IntPtr Buffer;
	}

	/// <summary>
	/// FreeType (Debian's libfreetype.so.6), and the engine's FT_EX_ helpers built on it.
	/// </summary>
	public static class FT
	{
		const string Lib = "libfreetype.so.6";

		public const int FT_LOAD_DEFAULT = 0;
		public const int FT_LOAD_RENDER = 1 << 2;
		public const int FT_LOAD_NO_BITMAP = 1 << 3;
		public const int FT_RENDER_MODE_NORMAL = 0;

		[DllImport(Lib)]
		public static extern int FT_Init_FreeType(out IntPtr alibrary);

		[DllImport(Lib)]
		public static extern int FT_Done_FreeType(IntPtr library);

		[DllImport(Lib)]
		public static extern int FT_New_Memory_Face(IntPtr library, IntPtr file_base, nint file_size, nint face_index, out IntPtr aface);

		[DllImport(Lib)]
		public static extern int FT_Done_Face(IntPtr face);

		[DllImport(Lib)]
		public static extern int FT_Set_Char_Size(IntPtr face, nint char_width, nint char_height, uint horz_resolution, uint vert_resolution);

		[DllImport(Lib)]
		public static extern uint FT_Get_Char_Index(IntPtr face, nuint charcode);

		[DllImport(Lib)]
		public static extern int FT_Get_Kerning(IntPtr face, uint left_glyph, uint right_glyph, Kerning_Mode kern_mode, out Vector akerning);

		[DllImport(Lib)]
		public static extern int FT_Load_Char(IntPtr face, nuint char_code, int load_flags);

		[DllImport(Lib)]
		public static extern int FT_Render_Glyph(IntPtr slot, int render_mode);

		[DllImport(Lib)]
		public static extern int FT_Outline_Embolden(IntPtr outline, nint strength);

		/// <summary>
		/// True when the face has a glyph for every character.
		/// </summary>
		public static bool FT_EX_ContainsGlyphs(IntPtr face, uint[] charSet, int count)
		{
			for (int i = 0; i < count; i++)
			{
				if (FT_Get_Char_Index(face, charSet[i]) == 0) return false;
			}
			return true;
		}

		/// <summary>
		/// Frees the bitmap of a glyph batch.
		/// </summary>
		public static void FT_EX_Done_GlyphBatch(ref FT_EX_GlyphBatch batch)
		{
			if (batch.Buffer != IntPtr.Zero) Marshal.FreeHGlobal(batch.Buffer);
			batch.Buffer = IntPtr.Zero;
		}
	}
}
