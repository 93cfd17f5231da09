/*
 * Table-driven CRC-32 using the reflected polynomial 0xEDB88320, continuing from a running value
 * supplied by the caller.
 */
namespace Evtero.Utils
{
    public static class Crc32
    {
        const uint Polynomial = 0xEDB88320;
        static readonly uint[] LookUpTable = CreateLookUpTable();

        static uint[] CreateLookUpTable()
        {
            var lookUp = new uint[256];
            for (uint i = 0; i <= 255; ++i)
            {
                uint crc = i;
                for (uint j = 0; j < 8; ++j)
                {
                    // The negated low bit is either all ones or zero, so the polynomial is XORed
                    // in only when the bit shifted out was set.
                    crc = (uint) ((crc >> 1) ^ (-(long) (crc & 1) & Polynomial));
                }
                lookUp[i] = crc;
            }
            return lookUp;
        }

        public static uint Calculate(byte[] buffer, int length, uint crc)
        {
            for (int i = 0; i < length; ++i)
            {
                // No inversion is applied, so passing the previous result back in continues the
                // same checksum across chunks.
                crc = unchecked((uint) (LookUpTable[(byte) (crc ^ buffer[i])] ^ (crc >> 8)));
            }
            return crc;
        }
    }
}
