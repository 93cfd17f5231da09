/*
 * Reads every field of each zip record in order, including the archive comment, entry extra fields
 * and comments, and the local header's name and extra data. Like the fast reader, each method
 * holds a lock on the shared stream while it seeks and reads. Signatures are stored as read in
 * ReadedSignature and are not compared here.
 */
using System;
using System.IO;

namespace Evtero.Zip
{
    /// <summary>
    /// Normal zip reader with strictly version compability testing.
    /// This may be uselfull for detail analisys.
    /// </summary>
    internal class PedanticZipReader : AbstractZipReader
    {
        public PedanticZipReader(Stream input, bool leaveOpen = true) : base(input, leaveOpen)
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

                // Starts just past the 4-byte signature and reads the remaining fields in record
                // order; entry counts are read unsigned, so counts up to 65535 stay positive.
                BaseStream.Seek(centralDir + 4, SeekOrigin.Begin);
                dir.NumOfThisDisc = BinReader.ReadInt16();
                dir.StartCentralDirDisc = BinReader.ReadInt16();
                dir.EntriesOnThisDisc = BinReader.ReadUInt16();
                dir.EntriesInCentralDir = BinReader.ReadUInt16();
                // EntriesInCentralDir is filled here, but ZipInfo loops over EntriesOnThisDisc.
                dir.SizeOfCentralDir = BinReader.ReadInt32();
                dir.OffsetOfCentralDir = BinReader.ReadUInt32();
                dir.CommentLength = BinReader.ReadInt16();
                dir.Comment = System.Text.Encoding.UTF8.GetString(BinReader.ReadBytes(dir.CommentLength), 0, dir.CommentLength);
            }
            return dir;
        }
 
        internal override CentralDirEntry ReadCentralDirEntry(long entryOffset)
        {
            var entry = new CentralDirEntry();
            lock (BaseStream)
            {
                // This reader consumes the whole record, including extra field and comment, so the
                // stream already sits at the next entry and consecutive reads skip the seek.
                if (BaseStream.Position != entryOffset)
                    BaseStream.Seek(entryOffset, SeekOrigin.Begin);

                entry.ReadedSignature = BinReader.ReadInt32();
                entry.Version = BinReader.ReadInt16();
                entry.VersionNeeded = BinReader.ReadInt16();
                entry.Flag = BinReader.ReadInt16();
                entry.CompressionMethod = (CompressionMethod) BinReader.ReadInt16();
                entry.DosTime = BinReader.ReadInt32();
                entry.Crc = BinReader.ReadInt32();
                // Sizes are read as signed 32-bit values, so entries of 2 GiB or more come out
                // negative; OpenStream rejects a negative CompressedSize.
                entry.CompressedSize = BinReader.ReadInt32();
                entry.UncompressedSize = BinReader.ReadInt32();
                entry.FileNameLength = BinReader.ReadInt16();
                entry.ExtraFieldLength = BinReader.ReadInt16();
                entry.CommentLength = BinReader.ReadInt16();
                entry.DiscStartNum = BinReader.ReadInt16();
                entry.InternalAttr = BinReader.ReadInt16();
                entry.ExternalAttr = BinReader.ReadInt32();
                // Read unsigned, so offsets above 2 GiB stay positive in the long field.
                entry.OffsetOfLocalHeader = BinReader.ReadUInt32();
                entry.FileName = System.Text.Encoding.UTF8.GetString(BinReader.ReadBytes(entry.FileNameLength), 0, entry.FileNameLength);
                entry.ExtraField = BinReader.ReadBytes(entry.ExtraFieldLength);
                entry.Comment = System.Text.Encoding.UTF8.GetString(BinReader.ReadBytes(entry.CommentLength), 0, entry.CommentLength);
            }
            return entry;
        }

        internal override LocalFileHeader ReadFileHeader(long fileOffset)
        {
            var header = new LocalFileHeader();
            lock (BaseStream)
            {
                if (BaseStream.Position != fileOffset)
                    BaseStream.Seek(fileOffset, SeekOrigin.Begin);

                header.ReadedSignature = BinReader.ReadInt32();
                header.VersionNeeded = BinReader.ReadInt16();
                header.Flag = BinReader.ReadInt16();
                header.CompressionMethod = (CompressionMethod) BinReader.ReadInt16();
                header.DosTime = BinReader.ReadInt32();
                header.Crc = BinReader.ReadInt32();
                // Local sizes are kept for inspection; ZipArchiveEntry.OpenStream takes the size
                // from the central directory entry instead.
                header.CompressedSize = BinReader.ReadInt32();
                header.UncompressedSize = BinReader.ReadInt32();
                header.FileNameLength = BinReader.ReadInt16();
                header.ExtraFieldLength = BinReader.ReadInt16();
                header.FileName = System.Text.Encoding.UTF8.GetString(BinReader.ReadBytes(header.FileNameLength), 0, header.FileNameLength);
                header.ExtraField = BinReader.ReadBytes(header.ExtraFieldLength);
            }
            return header;
        }
    }
}
