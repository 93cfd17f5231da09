/*
 * FastZipReader reads only the fields needed to list and open entries and seeks over the rest;
 * FastZipStrategy pairs it with Store and Deflate decoding. Each read method holds a lock on the
 * shared stream while it seeks and reads, so readers created for the same archive do not
 * interleave. No entry test is offered, so testing an archive with this strategy throws.
 */
using System.IO;
using Evtero.Zlib;

namespace Evtero.Zip
{
    /// <summary>
    /// Fast reader without versions of entry headers control.
    /// </summary>
    internal class FastZipReader : AbstractZipReader
    {
        public FastZipReader(Stream input, bool leaveOpen = true) : base(input, leaveOpen)
        {
        }

        internal override EndOfCentralDir ReadEndOfCentralDir()
        {
            var dir = new EndOfCentralDir();
            lock (BaseStream)
            {
                var centralDir = FindCentralDir();
                if (centralDir == -1)
                    throw new InvalidDataException("Could not found central dir");

                dir.OffsetOfFile = centralDir;

                // Skips the 4-byte signature and two 2-byte disk numbers to land on the
                // entries-on-this-disk count; the next seek skips the total-entries count, and the
                // comment text is not read.
                BaseStream.Seek(centralDir + 8, SeekOrigin.Begin);
                dir.EntriesOnThisDisc = BinReader.ReadUInt16();

                BaseStream.Seek(2, SeekOrigin.Current);

                dir.SizeOfCentralDir = BinReader.ReadInt32();
                dir.OffsetOfCentralDir = BinReader.ReadUInt32();
                dir.CommentLength = BinReader.ReadInt16();
            }
            return dir;
        }

        internal override CentralDirEntry ReadCentralDirEntry(long entryOffset)
        {
            var entry = new CentralDirEntry();
            lock (BaseStream)
            {
                // The name is the last thing read, so the extra field and comment stay unread; the
                // caller passes each entry's computed offset, and this seek steps over them.
                if (BaseStream.Position != entryOffset)
                    BaseStream.Seek(entryOffset, SeekOrigin.Begin);

                entry.ReadedSignature = BinReader.ReadInt32();
                entry.Version = BinReader.ReadInt16();
                entry.VersionNeeded = BinReader.ReadInt16();
                entry.Flag = BinReader.ReadInt16();
                entry.CompressionMethod = (CompressionMethod) BinReader.ReadInt16();
                entry.DosTime = BinReader.ReadInt32();
                entry.Crc = BinReader.ReadInt32();
                entry.CompressedSize = BinReader.ReadInt32();
                entry.UncompressedSize = BinReader.ReadInt32();
                entry.FileNameLength = BinReader.ReadInt16();
                entry.ExtraFieldLength = BinReader.ReadInt16();
                entry.CommentLength = BinReader.ReadInt16();
                entry.DiscStartNum = BinReader.ReadInt16();
                entry.InternalAttr = BinReader.ReadInt16();
                entry.ExternalAttr = BinReader.ReadInt32();
                entry.OffsetOfLocalHeader = BinReader.ReadUInt32();
                entry.FileName = System.Text.Encoding.UTF8.GetString(BinReader.ReadBytes(entry.FileNameLength), 0, entry.FileNameLength);
            }
            return entry;
        }

        internal override LocalFileHeader ReadFileHeader(long fileOffset)
        {
            var header = new LocalFileHeader();
            lock (BaseStream)
            {
                // Byte 26 of the local header holds the name length. Only the two lengths are
                // read, which is all Header.SizeOf needs to locate the entry data.
                BaseStream.Seek(fileOffset + 26, SeekOrigin.Begin);
                header.FileNameLength = BinReader.ReadInt16();
                header.ExtraFieldLength = BinReader.ReadInt16();
            }
            return header;
        }
    }

    /// <summary>
    /// Fast reader without versions of entry headers control.
    /// </summary>
    public class FastZipStrategy : IZipStrategy
    {
        public AbstractZipReader GetZipReader(Stream input)
        {
            // leaveOpen is true, so the using blocks that dispose these readers do not close the
            // archive stream.
            return new FastZipReader(input, true);
        }

        /// <summary>
        /// Store returns the bounded input itself, Deflate wraps it in an InflateStream, and any
        /// other method throws InvalidDataException.
        /// </summary>
        public Stream GetDecodedStream(Stream input, CompressionMethod method)
        {
            Stream result;
            switch (method)
            {
                case CompressionMethod.Store:
                result = input;
                break;

                case CompressionMethod.Deflate:
                result = new InflateStream(input, WindowBits.Deflate);
                break;

                default:
                    throw new InvalidDataException("Unsupported compression method");
            }
            return result;
        }

        /// <summary>
        /// Throws, so ZipArchive.TestArchive fails on its first entry when this strategy is used.
        /// </summary>
        public IZipEntryTest GetEntryTest()
        {
            throw new System.NotImplementedException("This archive not supported testing");
        }
    }
}
