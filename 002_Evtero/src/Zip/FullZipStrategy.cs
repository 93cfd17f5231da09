/*
 * Pairs the full PedanticZipReader with the same Store and Deflate decoding as the fast strategy,
 * and supplies a ZipEntryTest so archives can be tested.
 */
using System.IO;
using Evtero.Zlib;

namespace Evtero.Zip
{
	/// <summary>
	/// Normal reader with entry headers control.
	/// </summary>
	public class FullZipStrategy : IZipStrategy
	{
        public AbstractZipReader GetZipReader(Stream input)
        {
            return new PedanticZipReader(input, true);
        }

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

        public IZipEntryTest GetEntryTest()
        {
            // Each call creates a new tester; ZipArchiveEntry.TestEntry asks for one per entry.
            return new ZipEntryTest();
        }
    }
}
