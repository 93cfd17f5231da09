/*
 * Defines the end-of-central-directory record and the base for zip readers that share one stream
 * and a UTF-8 BinaryReader over it. Subclasses parse the records. The base finds the end record by
 * scanning backwards, and it disposes the stream unless told to leave it open.
 */
using System;
using System.IO;
using System.Text;
using Evtero.Utils;

namespace Evtero.Zip
{
    internal class EndOfCentralDir
    {
        public static int Signature { get { return 0x06054b50; } }

        public static int BaseSize { get { return 22; } } // without comment

        public int NumOfThisDisc { get; set; }
        public int StartCentralDirDisc { get; set; }
        public int EntriesOnThisDisc { get; set; }
        public int EntriesInCentralDir { get; set; }
        public int SizeOfCentralDir { get; set; }
        public long OffsetOfCentralDir { get; set; }
        public long OffsetOfFile { get; set; }
        public int CommentLength { get; set; }
        public string Comment { get; set; }
        public int SizeOf { get { return BaseSize + CommentLength; } }
    }

    public abstract class AbstractZipReader : Disposable
    {
        /// <summary>
        /// Zip comments are at most 65535 bytes, so the end record cannot start further back than
        /// this from its latest possible position.
        /// </summary>
        const int MaxVariableData = ushort.MaxValue; // 64K
        
        readonly bool _leaveOpen;

        protected readonly Stream BaseStream;
        protected readonly BinaryReader BinReader;

        abstract internal EndOfCentralDir ReadEndOfCentralDir();
        abstract internal CentralDirEntry ReadCentralDirEntry(long entryOffset);
        abstract internal LocalFileHeader ReadFileHeader(long fileOffset);

        protected AbstractZipReader(Stream input, bool leaveOpen)
        {
            BaseStream = input;
            _leaveOpen = leaveOpen;
            BinReader = new BinaryReader(BaseStream, Encoding.UTF8);
        }

        protected long FindCentralDir()
        {
            // Scans backwards from the latest possible start. For a 100-byte stream it starts at
            // 78 and reads four bytes at each offset down to limit 0. It returns -1 if the
            // signature never appears.
            var offset = BaseStream.Seek(0, SeekOrigin.End) - EndOfCentralDir.BaseSize;
            var limit = Math.Max(offset - MaxVariableData, 0);
            do
            {
                if (offset < limit)
                    return -1;

                BaseStream.Seek(offset--, SeekOrigin.Begin);
            } while (BinReader.ReadInt32() != EndOfCentralDir.Signature);
            // The loop decrements after each seek, so this undoes the last step: a match at 78
            // leaves offset 77, which is restored to 78.
            offset++;

            return offset;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_leaveOpen)
            {
                // Readers hold this same lock while seeking and reading, so disposal waits for any
                // read in progress.
                lock (BaseStream)
                {
                    BaseStream.Dispose();
                }
            }
        }
    }
}
