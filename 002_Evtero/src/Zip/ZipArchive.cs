/*
 * Opens a zip archive from a stream and looks up entries by name. ZipArchive<T> defers all parsing
 * to a Lazy<ZipInfo>. On first use, it asks strategy T for a reader, locates the central directory
 * and fills a dictionary of entries. Each entry then reads its own local header and decoded stream
 * through the same strategy and base stream. The non-generic ZipArchive uses the fast strategy.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Evtero.Utils;

namespace Evtero.Zip
{
    public class ZipArchive : ZipArchive<FastZipStrategy>
    {
        public ZipArchive(Stream input, bool caseSensitive = true, bool leaveOpen = false)
            : base(input, caseSensitive, leaveOpen)
        { }
    }
    public class ZipArchive<T> : Disposable, System.Collections.Generic.IEnumerable<ZipArchiveEntry> where T : IZipStrategy, new()
    {
        readonly T _zipStrategy;
        readonly Stream _baseStream;
        readonly bool _leaveOpen;

        readonly Lazy<ZipInfo> _zipInfo;

        /// <summary>
        /// Nothing is read here. A malformed archive throws on the first member that touches the
        /// lazy value, and Lazy rethrows that same exception on later accesses.
        /// </summary>
        public ZipArchive(Stream input, bool caseSensitive = true, bool leaveOpen = false)
        {
            _baseStream = input;
            _leaveOpen = leaveOpen;

            _zipStrategy = new T();
            _zipInfo = new Lazy<ZipInfo>(() => new ZipInfo(this, caseSensitive));
        }

        public bool ContainsEntry(string name)
        {
            return _zipInfo.Value.Entries.ContainsKey(name);
        }

        /// <summary>
        /// Returns null for an unknown name, as OpenStream does.
        /// </summary>
        public ZipArchiveEntry GetEntry(string name)
        {
            ZipArchiveEntry entry;

            _zipInfo.Value.Entries.TryGetValue(name, out entry);
            return entry;
        }

        public Stream OpenStream(string name)
        {
            Stream result = null;
            ZipArchiveEntry entry;

            if (_zipInfo.Value.Entries.TryGetValue(name, out entry))
            {
                result = entry.OpenStream();
            }
            return result;
        }

        /// <summary>
        /// Stops at the first entry that fails and returns false; an empty archive returns true.
        /// </summary>
        public bool TestArchive()
        {
            var result = true;

            using (var enumerator = GetEnumerator())
            {
                enumerator.Reset();
                while (enumerator.MoveNext() && result)
                {
                    result = enumerator.Current.TestEntry();
                }
            }
            return result;
        }

        public int Count
        {
            get { return _zipInfo.Value.Entries.Count; }
        }

        internal T ZipStrategy { get { return _zipStrategy; } }
        internal Stream BaseStream { get { return _baseStream; } }
        internal long OffsetBeforZipfile { get { return _zipInfo.Value.OffsetBeforZipfile; } }

        public System.Collections.Generic.IEnumerator<ZipArchiveEntry> GetEnumerator()
        {
            return _zipInfo.Value.Entries.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Checking IsValueCreated first means disposing an archive that was never queried
                // does not trigger parsing.
                if (_zipInfo.IsValueCreated)
                {
                    _zipInfo.Value.Entries.Clear();
                }

                if (!_leaveOpen)
                {
                    _baseStream.Dispose();
                }
            }
        }

		class ZipInfo
        {
            readonly ZipArchive<T> _zipArchive;

            internal readonly Dictionary<string, ZipArchiveEntry> Entries;
            internal long OffsetBeforZipfile;

            public ZipInfo(ZipArchive<T> zipArchive, bool caseSensitive)
            {
                _zipArchive = zipArchive;
                // Case-insensitive archives map "A.txt" and "a.txt" to one key, so such a pair
                // makes Entries.Add throw.
                var stringComparer = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
                Entries = new Dictionary<string, ZipArchiveEntry>(stringComparer);
                Open();
            }

            private void Open()
            {
                using (var reader = _zipArchive.ZipStrategy.GetZipReader(_zipArchive.BaseStream))
                {
                    var dir = reader.ReadEndOfCentralDir();
                    // Counts the bytes placed before the archive. For example, the end record is
                    // found at 1300, the directory is 200 bytes and it records offset 1000: then
                    // 1300 - 200 - 1000 = 100 bytes precede the archive, and the first header is
                    // read at 1100.
                    OffsetBeforZipfile = dir.OffsetOfFile - dir.SizeOfCentralDir - dir.OffsetOfCentralDir;
                    var headerOffset = OffsetBeforZipfile + dir.OffsetOfCentralDir;
                    for (var index = 0; index < dir.EntriesOnThisDisc; index++)
                    {
                        var entry = reader.ReadCentralDirEntry(headerOffset);
                        // Each entry starts where the previous full record ends, so the offset
                        // advances by SizeOf.
                        headerOffset += entry.SizeOf;
                        var item = new ZipArchiveEntry<T>(_zipArchive, entry);
                        // Duplicate names throw ArgumentException and abort parsing.
                        Entries.Add(item.Name, item);
                    }
                }
            }
        }
    }
}
