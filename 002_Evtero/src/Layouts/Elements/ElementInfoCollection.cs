/*
 * Caches the measured needs and computed rectangles of a group's children behind two dirty flags,
 * so the strategy runs only when its inputs change. Edits to the info list, padding, spacing or
 * strategy invalidate both the combined info and the rectangles; alignment, Size and MaxSize
 * invalidate only the rectangles. OverallElementInfo recomputes lazily through GetElementInfo and
 * caps the preferred size at MaxSize. Elements recomputes the rectangles lazily and also hands the
 * strategy the combined info. Set Size before reading Elements, because the rectangles are laid
 * out inside it.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Layouts.Elements
{
    public class ElementInfoCollection
    {
        /// <summary>
        /// Independent bits: ElementInfo marks the combined info stale and Element marks the
        /// rectangles stale, so clearing one leaves the other set.
        /// </summary>
        [Flags]
        private enum DirtyFlags
        {
            ElementInfo = 1 << 0,
            Element = 1 << 1,
            All = ElementInfo | Element
        }

        private readonly List<ElementInfo> _elementInfos;
        private AbstractStrategy _strategy;
        private ElementInfo _elementInfo;
        private Element[] _elements;
        private Segments.SegmentAlignMode _hAlignMode, _vAlignMode;
        private SizeF _size;
        private Rectangle _padding;
        private Size _spacing;
        /// <summary>
        /// Defaults to the largest int on both axes, so no capping and no alignment offset happen
        /// until a smaller limit is set.
        /// </summary>
        private Size _maxSize = new Size(int.MaxValue, int.MaxValue);
        private DirtyFlags _dirty;

        public ElementInfoCollection(int capacity, AbstractStrategy strategy)
        {
            _strategy = strategy;
            _elementInfos = new List<ElementInfo>(capacity);
            // Starts with capacity slots; the Elements getter replaces this array with a larger
            // one once the info count outgrows it.
            _elements = new Element[capacity];
            _dirty = DirtyFlags.All;
        }

        public Rectangle Padding
        {
            get
            {
                return _padding;
            }
            set
            {
                _padding = value;
                _dirty |= DirtyFlags.All;
            }
        }

        public Size Spacing
        {
            get
            {
                return _spacing;
            }
            set
            {
                _spacing = value;
                _dirty |= DirtyFlags.All;
            }
        }

        public Segments.SegmentAlignMode HAlignMode
        {
            get
            {
                return _hAlignMode;
            }
            set
            {
                _hAlignMode = value;
                _dirty |= DirtyFlags.Element;
            }
        }

        public Segments.SegmentAlignMode VAlignMode
        {
            get
            {
                return _vAlignMode;
            }
            set
            {
                _vAlignMode = value;
                _dirty |= DirtyFlags.Element;
            }
        }

        public AbstractStrategy Strategy
        {
            get
            {
                return _strategy;
            }
            set
            {
                _strategy = value;
                _dirty |= DirtyFlags.All;
            }
        }

        public SizeF Size
        {
            get
            {
                return _size;
            }
            set
            {
                // Only a real change dirties the rectangles, so repeated SetElementRect calls with
                // the same size reuse the cached array.
                if (!_size.Equals(value))
                {
                    _size = value;
                    _dirty |= DirtyFlags.Element;
                }
            }
        }

        public Size MaxSize
        {
            get
            {
                return _maxSize;
            }
            set
            {
                if (!_maxSize.Equals(value))
                {
                    _maxSize = value;
                    _dirty |= DirtyFlags.Element;
                }
            }
        }

        public int Count
        {
            get
            {
                return _elementInfos.Count;
            }
        }

        public void Add(ElementInfo info)
        {
            // Raises the preferred size to at least the minimum, so the range that the strategies
            // interpolate over is never negative. For example, minimum 40 with preferred 30
            // becomes preferred 40.
            info.Width.PrefferedSize = Math.Max(info.Width.MinimumSize, info.Width.PrefferedSize);
            info.Height.PrefferedSize = Math.Max(info.Height.MinimumSize, info.Height.PrefferedSize);
            _elementInfos.Add(info);
            _dirty = DirtyFlags.All;
        }

        public void Insert(int index, ElementInfo info)
        {
            info.Width.PrefferedSize = Math.Max(info.Width.MinimumSize, info.Width.PrefferedSize);
            info.Height.PrefferedSize = Math.Max(info.Height.MinimumSize, info.Height.PrefferedSize);
            _elementInfos.Insert(index, info);
            _dirty = DirtyFlags.All;
        }

        public void RemoveAt(int index)
        {
            _elementInfos.RemoveAt(index);
            _dirty = DirtyFlags.All;
        }

        public void Set(int index, ElementInfo info)
        {
            info.Width.PrefferedSize = Math.Max(info.Width.MinimumSize, info.Width.PrefferedSize);
            info.Height.PrefferedSize = Math.Max(info.Height.MinimumSize, info.Height.PrefferedSize);

            // The comparison happens after clamping, so an info whose only difference is a
            // preferred size below its minimum counts as unchanged and the caches are kept.
            if (!_elementInfos[index].Equals(info))
            {
                _elementInfos[index] = info;
                _dirty = DirtyFlags.All;
            }
        }

        public void Clear()
        {
            _elementInfos.Clear();
            _dirty = DirtyFlags.All;
        }

        public ElementInfo OverallElementInfo
        {
            get
            {
                var elementInfo = GetElementInfo();

                // Only the preferred size is capped; the minimum passes through even when it
                // exceeds MaxSize.
                if (elementInfo.Width.PrefferedSize > _maxSize.Width)
                    elementInfo.Width.PrefferedSize = _maxSize.Width;

                if (elementInfo.Height.PrefferedSize > _maxSize.Height)
                    elementInfo.Height.PrefferedSize = _maxSize.Height;

                return elementInfo;
            }
        }

        private ElementInfo GetElementInfo()
        {
            // Recomputes only while the ElementInfo bit is set. The Elements getter also calls
            // this, so both paths share one cached result.
            if ((_dirty & DirtyFlags.ElementInfo) != 0)
            {
                _elementInfo = _strategy.CalculateOverallElementInfo(_padding, _spacing, _elementInfos);
                _dirty &= ~DirtyFlags.ElementInfo;
            }

            return _elementInfo;
        }

        public Element[] Elements
        {
            get
            {
                if ((_dirty & DirtyFlags.Element) != 0)
                {
                    // Grows the array to twice the count: 6 infos with 5 slots gives 12. The array
                    // can therefore be longer than Count, and slots past Count hold old or default
                    // rectangles, so readers must stop at Count.
                    if (_elements.Length < _elementInfos.Count)
                        _elements = new Element[_elementInfos.Count * 2];

                    var offset = Vector2D.Zero;
                    var size = _size;
                    // When the assigned size exceeds MaxSize, layout uses MaxSize instead.
                    // CalculateOffset then places that smaller box inside the full size according
                    // to the axis alignment mode.
                    if (size.Width > _maxSize.Width)
                    {
                        offset.X = Segments.SegmentAlignment.CalculateOffset(_hAlignMode, _size.Width, _maxSize.Width);
                        size.Width = _maxSize.Width;
                    }

                    if (size.Height > _maxSize.Height)
                    {
                        offset.Y = Segments.SegmentAlignment.CalculateOffset(_vAlignMode, _size.Height, _maxSize.Height);
                        size.Height = _maxSize.Height;
                    }

                    // The combined info comes from GetElementInfo rather than OverallElementInfo,
                    // so the strategy sees it without the MaxSize cap.
                    _strategy.CalculateElements(new StrategyParameters
                    {
                        Origin = offset,
                        HAlignMode = _hAlignMode,
                        VAlignMode = _vAlignMode,
                        Padding = _padding,
                        Spacing = _spacing,
                        Size = size
                    }, GetElementInfo(), _elementInfos, _elements);
                    _dirty &= ~DirtyFlags.Element;
                }

                return _elements;
            }
        }
    }
}
