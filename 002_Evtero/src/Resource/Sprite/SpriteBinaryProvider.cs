/*
 * Reads a sprite from a binary stream. IsCompatible checks the 8-byte identifier at the current
 * position. GetSpriteResource reads the identifier again, then a length-prefixed UTF-8 name, a
 * frame count and one length-prefixed record per frame. IsCompatible advances the stream, so the
 * position must be moved back to the identifier before calling GetSpriteResource. Disposing the
 * BinaryReader also closes the stream.
 */
using System.IO;
using System.Text;

namespace Evtero.Resource.Sprite
{
    public static class SpriteBinaryProvider
    {
        const int IdLength = 8;
        /// <summary>
        /// Size of a frame record before its optional nine-patch part, not counting the record's
        /// own length field. It covers four rectangle ints, two point ints and two size ints (32
        /// bytes), two single bytes, and the Int16 skip length.
        /// </summary>
        const int CommonPartSize = 36;

        public static bool IsCompatible(Stream st)
        {
            var id = new byte[] { 0x42, 0x49, 0x4E, 0x46, 0x53, 0x50, 0x52, 0x46 };
            var temp = new byte[IdLength];
            st.Read(temp, 0, IdLength);
            for (int i = 0; i < IdLength; i++)
            {
                if (temp[i] != id[i])
                    return false;
            }
            return true;
        }

        public static SpriteResource GetSpriteResource(Stream st)
        {
            using (var reader = new BinaryReader(st, Encoding.UTF8))
			{
                reader.ReadBytes(IdLength);
                var offset = IdLength;
                // Length requires a seekable stream; offset is compared against it so reading
                // stops before the end.
                var size = (int)st.Length;
                var len = reader.ReadInt16();
                var sBuf = new byte[(int)len];
                reader.Read(sBuf, 0, (int)len);
                var spriteName = Encoding.UTF8.GetString(sBuf, 0, sBuf.Length);
                var numFrames = reader.ReadInt16();
                var framesArr = new SpriteFrameResource[numFrames];
                // Counts the name bytes plus the two Int16 fields that hold the name length and
                // the frame count.
                offset += len + 4;

                // If the end of the stream comes before numFrames records, the remaining array
                // entries stay null.
                for (int i = 0; i < numFrames && offset < size; i++)
                {
                    var specLength = reader.ReadInt16();
                    var sourceRect = new Rectangle(reader.ReadInt32(), reader.ReadInt32(),
                        reader.ReadInt32(), reader.ReadInt32());
                    var offsetPoint = new Point(reader.ReadInt32(), reader.ReadInt32());
                    var dimension = new Size(reader.ReadInt32(), reader.ReadInt32());
                    var ntRot = reader.ReadByte();
                    var ntCull = reader.ReadByte();
                    int ntPosLength = reader.ReadInt16();
                    // A zero skip length means the rest of the record after the common part is
                    // skipped, which also rules out the nine-patch read below. For example,
                    // specLength 53 makes 17 bytes skipped.
                    if (ntPosLength == 0)
                        ntPosLength = specLength - CommonPartSize;
                    if (ntPosLength > 0)
                        reader.ReadBytes(ntPosLength);
                    var ninepatchRect = Rectangle.Invalid;
                    // Example: specLength 57 with a skip length of 4 leaves 57 - 40 = 17 bytes,
                    // read as one flag byte and four ints. With specLength 36 nothing is left, and
                    // the frame keeps Rectangle.Invalid.
                    if (specLength > ntPosLength + CommonPartSize)
                    {
                        bool hasNp = reader.ReadBoolean();
                        if (hasNp)
                            ninepatchRect = new Rectangle(reader.ReadInt32(), reader.ReadInt32(),
                                reader.ReadInt32(), reader.ReadInt32());
                    }

                    var frame = new SpriteFrameResource {
                        SourceRectangle = sourceRect,
                        Offset = offsetPoint,
                        Dimension = dimension,
                        NinePatch = ninepatchRect
                    };

                    framesArr [i] = frame;
                    // The extra 2 is the Int16 record length field itself.
                    offset += specLength + 2;
                }

                return new SpriteResource(spriteName, framesArr);
            }
        }
    }
}
