/*
 * Holds the fields of one central directory file header as read by a zip reader; SizeOf gives the
 * record's full length so the next entry's offset can be computed.
 */
using System;

namespace Evtero.Zip
{
	internal class CentralDirEntry
	{
		public static int Signature { get { return 0x02014b50; } }

		public static int BaseSize { get { return 46; } } // without name

        public int ReadedSignature { get; set; }
        public int Version { get; set; }
        public int VersionNeeded { get; set; }

		/// <summary>
		/// The host system is the upper byte of the version-made-by field; for example, 0x0314
		/// gives 3.
		/// </summary>
		public HostSystem HostSystem { get { return (HostSystem) ((Version >> 8) & 0x00ff); } }
        public int Flag { get; set; }
		public CompressionMethod CompressionMethod { get; set; }
        public int DosTime { get; set; }
        public int Crc { get; set; }
        public int CompressedSize { get; set; }
        public int UncompressedSize { get; set; }
        public int FileNameLength { get; set; }
        public int ExtraFieldLength { get; set; }
        public int CommentLength { get; set; }
        public int DiscStartNum { get; set; }
        public int InternalAttr { get; set; }
        public int ExternalAttr { get; set; }
        public long OffsetOfLocalHeader { get; set; }
        public string FileName { get; set; }
        public byte[] ExtraField { get; set; }
        public string Comment { get; set; }

		/// <summary>
		/// For example, a 10-byte name with no extra field or comment gives 56 bytes.
		/// </summary>
		public int SizeOf { get { return BaseSize + FileNameLength + ExtraFieldLength + CommentLength; } }

        public CentralDirEntry()
        {

        }
	}
}
