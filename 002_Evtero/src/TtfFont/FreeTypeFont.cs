/*
 * Wraps the FreeType library over font data held in unmanaged memory. FreeTypeResource owns the
 * font bytes and one FreeTypeHandle, and each CreateTtfFont call opens a new FreeTypeFont face
 * over those same bytes. The font sets its pixel size, derives line metrics and kerning from
 * FreeType's 26.6 fixed-point values, and returns native glyph batch buffers through
 * FreeGlyphBatch.
 */
using System;
using System.Runtime.InteropServices;
using Evtero.Internal.NativeBindings.FreeType;
using Evtero.Utils;

namespace Evtero.TtfFont
{
	public sealed partial class FreeTypeFont : Disposable, ITtfFont
	{
		FreeTypeHandle _freeTypeLib;
		readonly IntPtr _pFace;
		FaceRec _face;
		SizeRec _ftSize;
		OutlineType _outline;

	    public static int DefaultFontSize = 16;
        int _size;
        bool _isBold;
        int _baseOffset;
        float _outlineThickness = 1;

        public FreeTypeFont(FreeTypeHandle freeTypeLib, IntPtr fontData, int fontDataLen)
        {
			_freeTypeLib = freeTypeLib;
			_freeTypeLib.AddReference();
			// FreeType reads the font directly from this memory, which must stay valid until
			// FT_Done_Face. FreeTypeResource holds that memory and frees it in its Dispose.
			FT.FT_New_Memory_Face(freeTypeLib.Handle, fontData, fontDataLen, 0, out _pFace);
			// A managed snapshot of the face record; the Size setter reads its size pointer each
			// time.
			_face = (FaceRec) Marshal.PtrToStructure(_pFace, typeof(FaceRec));
			Size = DefaultFontSize;
        }

        public int Size
		{
            get { return _size; }
			set
			{
				_size = value;
				// The size is passed in 26.6 fixed point at 72 dpi, where a point equals a pixel.
				// Size 16 becomes 1024 and requests 16-pixel glyphs. A zero width and zero
				// horizontal resolution take the height values.
				FT.FT_Set_Char_Size(_pFace, 0, _size << 6, 0, 72);
				_ftSize = (SizeRec) Marshal.PtrToStructure(_face.size, typeof(SizeRec));
				// d is the line gap: the height minus the span from ascender to descender, where
				// the descender is negative. Example: height 1216, ascender 960 and descender -256
				// give d = 0, so the base offset is (960+0)>>6 = 15 pixels.
				int d = ((int) _ftSize.metrics.height) - (((int) _ftSize.metrics.ascender) - ((int) _ftSize.metrics.descender));
				_baseOffset = (((int) _ftSize.metrics.ascender) + d) >> 6;
			}
		}

	    public int LineHeight
	    {
	        get
	        {
                // The whole-pixel height scaled by the outline thickness: 19 pixels in bold gives
                // 28.5, truncated to 28.
                return (int) (((int) _ftSize.metrics.height >> 6) * _outlineThickness);
	        }
	    }

	    public int BaseOffset
	    {
            get { return _baseOffset; }
	    }

		public int GetKerningValue(int first, int second)
		{
			Vector pKerning;
			uint indexLeft = FT.FT_Get_Char_Index(_pFace, (uint) first);
			uint indexRight = FT.FT_Get_Char_Index(_pFace, (uint) second);
            FT.FT_Get_Kerning(_pFace, indexLeft, indexRight, Kerning_Mode.KERNING_DEFAULT, out pKerning);
			// Kerning comes back in 26.6 units and is shifted right by 6 to whole pixels.
			return pKerning.x >> 6;
		}

		public bool ContainsGlyphs(SetArray<uint> charSet)
		{
			return FT.FT_EX_ContainsGlyphs(_pFace, charSet.Array, charSet.Array.Length);
		}

		public bool Bold
		{
			get { return _isBold; }
			set
			{
				_isBold = value;
				if (_isBold)
				{
					_outline = OutlineType.Outside;
					_outlineThickness = 1.5F;
				}
				else
				{
                    _outline = OutlineType.None;
				    _outlineThickness = 1;
				}
			}
		}

		public void FreeGlyphBatch(GlyphBatch glyphBatch)
		{
			GlyphBitmapDescription glyphBitmapDescription = glyphBatch.BitmapDescription;
            // Rebuilds the native batch record from the managed description so the native done
            // call can release the batch's buffer.
            FT_EX_GlyphBatch struc = new FT_EX_GlyphBatch
				{
					Width = glyphBitmapDescription.Width,
					Rows = glyphBitmapDescription.Rows,
					Pitch = glyphBitmapDescription.Pitch,
					Buffer = glyphBitmapDescription.Buffer
				};
			FT.FT_EX_Done_GlyphBatch(ref struc);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				FT.FT_Done_Face(_pFace);
				_freeTypeLib.Release();
				_freeTypeLib = null;
			}
		}
	}

	public class FreeTypeHandle : IDisposable
	{
		readonly IntPtr _freeTypeLib;

		public FreeTypeHandle()
		{
			FT.FT_Init_FreeType(out _freeTypeLib);
		}

		public void Dispose()
		{
			FT.FT_Done_FreeType(_freeTypeLib);
		}

		public IntPtr Handle
		{
			get { return _freeTypeLib; }
		}
	}

	public sealed class FreeTypeResource : TtfResource
	{
		static readonly byte[] TtfMagicNumber = { 0, 1, 0, 0, 0 };
		static readonly byte[] OtfMagicNumber = { 0x4F, 0x54, 0x54, 0x4F, 0x00 };

		public static bool IsCompatible(System.IO.Stream st)
		{
			byte[] headerNumber = new byte[5];
			st.Read(headerNumber, 0, 5);
            // Matches when the first five bytes equal either of the fixed patterns.
            return IsCompatible(headerNumber, TtfMagicNumber) || IsCompatible(headerNumber, OtfMagicNumber);
		}

        static bool IsCompatible(byte[] header, byte[] pattern)
        {
            bool isCompatible = true;
            // The comparison runs in the loop increment, so the loop ends at the first mismatch or
            // after all pattern bytes.
            for (int i = 0; i < pattern.Length && isCompatible; isCompatible = pattern[i] == header[i], i++) ; // semicolon at end required
            return isCompatible;
        }

        public static FreeTypeResource FromStream(System.IO.Stream stream)
        {
            int length = (int) stream.Length;
            IntPtr buffer = Marshal.AllocHGlobal(length);
            // Reads the whole stream into unmanaged memory that the new resource owns.
            stream.Read(buffer, length, 0, length);
            return new FreeTypeResource(buffer, length);
        }

		readonly IntPtr _pointer;
		readonly int _size;
		readonly FreeTypeHandle _handle;

		public FreeTypeResource(IntPtr pointer, int size)
		{
			_handle = new FreeTypeHandle();
			_handle.AddReference();
			_pointer = pointer;
			_size = size;
		}

		public override ITtfFont CreateTtfFont()
		{
			return new FreeTypeFont(_handle, _pointer, _size);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_handle.Release();
				Marshal.FreeHGlobal(_pointer);
			}
			base.Dispose(disposing);
		}
	}
}
