/*
 * Keeps a child list and an ElementInfoCollection in step, index for index, and delegates all
 * measuring and placement to the collection's strategy. Reading ElementInfo first pulls fresh info
 * from every child, then returns the combined needs. SetElementRect pushes the assigned size in,
 * reads back the computed rectangles and gives each child its rectangle shifted by the group's
 * position. The Tools properties forward to the collection, which decides what each change
 * invalidates.
 */
using System;
using Evtero.Layouts.Segments;

namespace Evtero.Layouts
{
    public class LayoutGroup : AbstractLayoutGroup
    {
        private readonly Elements.ElementInfoCollection _elementInfoCollection;

        public LayoutGroup(Elements.AbstractStrategy strategy)
        {
            // Starts with room for 5 rectangles, matching the base list's initial capacity; the
            // collection grows its array as needed.
            _elementInfoCollection = new Elements.ElementInfoCollection(5, strategy);
        }

        #region Tools

        public Rectangle Padding
        {
            get
            {
                return _elementInfoCollection.Padding;
            }
            set
            {
                _elementInfoCollection.Padding = value;
            }
        }

        public Size Spacing
        {
            get
            {
                return _elementInfoCollection.Spacing;
            }
            set
            {
                _elementInfoCollection.Spacing = value;
            }
        }    

        public SegmentAlignMode HorizontalAlign
        {
            get
            {
                return _elementInfoCollection.HAlignMode;
            }
            set
            {
                _elementInfoCollection.HAlignMode = value;
            }
        }

        public SegmentAlignMode VerticalAlign
        {
            get
            {
                return _elementInfoCollection.VAlignMode;
            }
            set
            {
                _elementInfoCollection.VAlignMode = value;
            }
        }
        
        public Elements.AbstractStrategy Strategy
        {
            get
            {
                return _elementInfoCollection.Strategy;
            }
            set
            {
                _elementInfoCollection.Strategy = value;
            }
        }

        public Size MaxSize
        {
            get
            {
                return _elementInfoCollection.MaxSize;
            }
            set
            {
                _elementInfoCollection.MaxSize = value;
            }
        }

        #endregion

        public override void AddElement(ILayoutElement element)
        {
            base.AddElement(element);
            // Each child's info is read once when it is added; later changes reach the collection
            // only through UpdateElementInfo.
            _elementInfoCollection.Add(element.ElementInfo);
        }

        public override void InsertElement(int index, ILayoutElement element)
        {
            base.InsertElement(index, element);
            // Inserting at the same index in both lists keeps child i paired with info i.
            _elementInfoCollection.Insert(index, element.ElementInfo);
        }

        public override void RemoveElementAt(int index)
        {
            base.RemoveElementAt(index);
            _elementInfoCollection.RemoveAt(index);
        }

        public override void ClearElements()
        {
            base.ClearElements();
            _elementInfoCollection.Clear();
        }

        /// <summary>
        /// Pushes each child's current info by index. Set dirties the caches only when an info
        /// actually changed, so repeated calls on unchanged children keep the cached layout.
        /// </summary>
        public override void UpdateElementInfo()
        {
            for (int i = 0; i < Elements.Count; i++)
            {
                _elementInfoCollection.Set(i, Elements[i].ElementInfo);
            }
        }

        public override Elements.ElementInfo ElementInfo
        {
            get
            {
                // Refreshing first lets nested groups report current needs: a child that is itself
                // a LayoutGroup refreshes its own children in turn.
                UpdateElementInfo();
                return _elementInfoCollection.OverallElementInfo;
            }
        }

        /// <summary>
        /// Returns the union of the computed child rectangles in the group's own coordinates,
        /// without the position passed to SetElementRect. With no children the loop never runs and
        /// the sentinels remain, so X and Y are float.MaxValue and the width and height become
        /// negative infinity.
        /// </summary>
        public RectangleF GetBounds()
        {
            float minX = float.MaxValue;
            float minY = float.MaxValue; 
            float maxX = float.MinValue;
            float maxY = float.MinValue;
            // Reading Elements may trigger a relayout using the current Size.
            var elements = _elementInfoCollection.Elements;

            // After growth the array can be longer than Count, so both bounds are checked.
            for (int i = 0; i < _elementInfoCollection.Count && i < elements.Length; i++)
            {
                var element = elements[i];

                minX = Math.Min(minX, element.Position.X);
                minY = Math.Min(minY, element.Position.Y);
                maxX = Math.Max(maxX, element.Position.X + element.Size.Width);
                maxY = Math.Max(maxY, element.Position.Y + element.Size.Height);
            }

            return new RectangleF(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// Uses the child infos currently stored in the collection, so call UpdateElementInfo or
        /// read ElementInfo first if children changed. Only the size goes into the collection;
        /// children are offset by the position afterwards, so moving the group without resizing
        /// reuses the cached rectangles.
        /// </summary>
        public override void SetElementRect(Vector2D position, SizeF size)
        {
            _elementInfoCollection.Size = size;
            var elements = _elementInfoCollection.Elements;

            for (int i = 0; i < Elements.Count; i++)
            {
                var element = elements[i];
                Elements[i].SetElementRect(new Vector2D(position.X + element.Position.X,
                                                        position.Y + element.Position.Y), element.Size); 
            }

            Dirty = false;
        }
    }
}
