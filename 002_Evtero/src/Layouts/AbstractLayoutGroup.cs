/*
 * Base for layout containers that hold child ILayoutElement instances in an ordered list and leave
 * measuring and placement to subclasses. The mutators are virtual so a subclass can apply each
 * add, insert, remove or clear to its own per-index data as well. Dirty starts true until a
 * subclass clears it after placing the children.
 */
using System.Collections.Generic;

namespace Evtero.Layouts
{
    public abstract class AbstractLayoutGroup : ILayoutElement
    {
        protected readonly List<ILayoutElement> Elements;
        public bool Dirty;

        public abstract void UpdateElementInfo();

        #region ILayoutElement Members

        public abstract Elements.ElementInfo ElementInfo { get; }
        public abstract void SetElementRect(Vector2D position, SizeF size);

        #endregion

        protected AbstractLayoutGroup()
        {
            Elements = new List<ILayoutElement>(5);
            Dirty = true;
        }

        public IReadOnlyList<ILayoutElement> LayoutElements
        {
            get
            {
                return Elements;
            }
        }

        public virtual void AddElement(ILayoutElement element)
        {
            Elements.Add(element);
        }

        public virtual void InsertElement(int index, ILayoutElement element)
        {
            Elements.Insert(index, element);
        }

        public virtual void RemoveElementAt(int index)
        {
            Elements.RemoveAt(index);
        }

        public virtual void ClearElements()
        {
            Elements.Clear();
        }
    }
}
