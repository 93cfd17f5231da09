using System.IO;
using Evtero.Utils;

namespace Evtero.Zip
{
	/// <summary>
	/// How an archive reads its headers and decodes its entries.
	/// </summary>
	public interface IZipStrategy
	{
		AbstractZipReader GetZipReader(Stream input);
		Stream GetDecodedStream(Stream input, CompressionMethod method);
		IZipEntryTest GetEntryTest();
	}

	public interface IZipEntryTest
	{
		bool CheckEntry(ZipArchiveEntry entry);
	}

	/// <summary>
	/// Compression method field of the zip headers.
	/// </summary>
	public enum CompressionMethod
	{
		Store = 0,
		Deflate = 8
	}

	/// <summary>
	/// Host system, the high byte of a central directory entry's version-made-by field.
	/// </summary>
	public enum HostSystem
	{
		MsDos = 0,
		Amiga = 1,
		OpenVms = 2,
		Unix = 3,
		VmCms = 4,
		AtariSt = 5,
		Os2 = 6,
		Macintosh = 7,
		ZSystem = 8,
		Cpm = 9,
		WindowsNT = 10,
		Mvs = 11,
		Vse = 12,
		AcornRisc = 13,
		Vfat = 14,
		AlternateMvs = 15,
		BeOs = 16,
		Tandem = 17,
		Os400 = 18,
		OsX = 19
	}

	/// <summary>
	/// Decodes the entry and compares its size and CRC-32 with the central directory's.
	/// </summary>
	internal class ZipEntryTest : IZipEntryTest
	{
		public bool CheckEntry(ZipArchiveEntry entry)
		{
			if (entry.IsDirectory) return true;

			var buffer = new byte[4096];
			uint crc = 0xFFFFFFFF;
			long size = 0;
			using (var stream = entry.OpenStream())
			{
				int len;
				while ((len = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					crc = Crc32.Calculate(buffer, len, crc);
					size += len;
				}
			}
			return size == (uint)entry.CentralDirEntry.UncompressedSize && ~crc == (uint)entry.CentralDirEntry.Crc;
		}
	}
}
