/*
 * Treats PCM formats as equal when their channel count and bit depth match, and ignores any other
 * field.
 */
using System.Collections.Generic;

namespace Evtero.Audio.Generation
{
    public class PcmChBitComparer : IEqualityComparer<PcmFormat>
    {
        public bool Equals(PcmFormat x, PcmFormat y)
        {
            return x.Channels == y.Channels &&
                   x.Bits == y.Bits;
        }

        public int GetHashCode(PcmFormat obj)
        {
            return obj.Bits ^ obj.Channels;
        }
    }
}
