/*
 * Supplies FitterLayoutElement's real size from the public RealSize field.
 */
namespace Evtero.Layouts
{
    public class SizeLayoutElement : FitterLayoutElement
    {
        public Size RealSize;

        protected override Size GetRealSize()
        {
            return RealSize;
        }
    }
}
