/*
 * Represents one archive entry. The base class answers name and directory questions from the
 * central directory record. The generic subclass reads the entry's local header through the
 * archive's strategy before opening or testing its data. Opened streams are windows over the
 * archive's shared base stream, limited to the compressed size and then decoded.
 */
using System.IO;
using Evtero.Utils;

namespace Evtero.Zip
{
    /// <summary>
    /// Represents a single "object" (entry) stored in a <see cref="ZipArchive"/>.
    /// </summary>
    public abstract class ZipArchiveEntry
    {
        internal readonly CentralDirEntry CentralDirEntry;
        internal LocalFileHeader Header;

        public string Name { get { return CentralDirEntry.FileName; } }
        public bool IsDirectory
        {
            get
            {
                var length = Name.Length;
                // A trailing slash or backslash marks a directory, as does the DOS directory
                // attribute 0x10 on MS-DOS or Windows NT hosts.
                var result = (length > 0
                                && (Name[length - 1] == '/' || Name[length - 1] == '\\')) ||
                    HasDosAttributes(DirectoryAttribute);
                return result;
            }
        }

        internal ZipArchiveEntry(CentralDirEntry entry)
        {
            CentralDirEntry = entry;
        }

        public abstract Stream OpenStream();
        public abstract bool TestEntry();

        #region Helpers
        /// <summary>
        /// All requested bits must be set, and only entries made on MS-DOS or Windows NT hosts are
        /// considered.
        /// </summary>
        protected bool HasDosAttributes(int attributes)
        {
            return (CentralDirEntry.HostSystem == HostSystem.MsDos || CentralDirEntry.HostSystem == HostSystem.WindowsNT)
                   && ((CentralDirEntry.ExternalAttr & attributes) == attributes);
        }

        const int DirectoryAttribute = 0x10;
        #endregion
    }

    internal class ZipArchiveEntry<T> : ZipArchiveEntry where T : IZipStrategy, new()
    {
        readonly bool _hasHeader;
        readonly ZipArchive<T> _archive;

        public ZipArchive<T> Archive { get { return _archive; } }

        internal ZipArchiveEntry(ZipArchive<T> archive, CentralDirEntry entry) : base(entry)
        {
            _archive = archive;
            _hasHeader = false;
        }

        public override Stream OpenStream()
        {
            ReadHeader();

            // The data follows the local header. With OffsetBeforZipfile 0, a header at 0 and a
            // 38-byte header, data starts at 38; it must end within the stream, or
            // InvalidDataException is thrown.
            var offset = _archive.OffsetBeforZipfile + CentralDirEntry.OffsetOfLocalHeader + Header.SizeOf;
            if (offset < 0 || CentralDirEntry.CompressedSize < 0 ||
                offset + CentralDirEntry.CompressedSize > _archive.BaseStream.Length)
                throw new InvalidDataException("Entry data is out of archive bounds");
            Stream zipStream = new BoundedInputStream(_archive.BaseStream, offset, CentralDirEntry.CompressedSize);
            return _archive.ZipStrategy.GetDecodedStream(zipStream, CentralDirEntry.CompressionMethod);
        }

        public override bool TestEntry()
        {
            ReadHeader();
            var tester = _archive.ZipStrategy.GetEntryTest();
            return tester.CheckEntry(this);
        }

        protected void ReadHeader()
        {
            if (_hasHeader)
                return;

            // FastZipStrategy and FullZipStrategy both create readers with leaveOpen true, so
            // disposing this reader leaves the archive stream usable.
            using (var reader = _archive.ZipStrategy.GetZipReader(_archive.BaseStream))
            {
                Header = reader.ReadFileHeader(_archive.OffsetBeforZipfile + CentralDirEntry.OffsetOfLocalHeader);
            }
        }
    }
}
