/*
 * Pairs the horizontal and vertical size needs of one element; Equals compares both axes so
 * unchanged infos can be detected.
 */
using Evtero.Layouts.Segments;

namespace Evtero.Layouts.Elements
{
    public struct ElementInfo
    {
        public SegmentInfo Width, Height;


        public bool Equals(ElementInfo info)
        {
            return Width.Equals(info.Width) && Height.Equals(info.Height);
        }
    }
}
