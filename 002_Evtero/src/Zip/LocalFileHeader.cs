/*
 * Holds the fields of a zip local file header, which comes before each entry's stored data.
 */
namespace Evtero.Zip
{
	internal class LocalFileHeader
	{
		public static int Signature { get { return 0x04034b50; } }

		public static int BaseSize { get { return 30; } } // whithout name

        public int ReadedSignature { get; set; }
        public int VersionNeeded { get; set; }
        public int Flag { get; set; }
        public CompressionMethod CompressionMethod { get; set; }
        public int DosTime { get; set; }
        public int Crc { get; set; }
        public int CompressedSize { get; set; }
        public int UncompressedSize { get; set; }
        public int FileNameLength { get; set; }
        public int ExtraFieldLength { get; set; }
        public string FileName { get; set; }
        public byte[] ExtraField { get; set; }

        /// <summary>
        /// Gives the offset from the header start to the data: a 30-byte base, an 8-byte name and a
        /// 4-byte extra field give 42. FastZipReader fills only the two lengths.
        /// </summary>
        public int SizeOf { get { return BaseSize + FileNameLength + ExtraFieldLength; } }

        public LocalFileHeader()
		{
        }
	}
}
