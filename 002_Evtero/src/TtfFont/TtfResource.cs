/*
 * Base for font resources that can produce new ITtfFont instances.
 */
using Evtero.Utils;

namespace Evtero.TtfFont
{
    public abstract class TtfResource : DisposableResource
    {
        public abstract ITtfFont CreateTtfFont();
    }
}
