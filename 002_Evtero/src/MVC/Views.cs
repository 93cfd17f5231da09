using System;
using System.Collections.Generic;
using Evtero.Components;

namespace Evtero.MVC
{
    /// <summary>
    /// A view of one item of a model: the components it adds to a scroll view and its size.
    /// </summary>
    public interface IScrollItem
    {
        IReadOnlyList<GameComponent> Views { get; }
        Size ItemSize { get; }
    }

    /// <summary>
    /// An item view shown for an index, with the item type it was made as.
    /// </summary>
    public class ScrollItemContext
    {
        public readonly Index Index;
        public readonly IScrollItem ScrollItem;
        public readonly Type ItemType;

        public ScrollItemContext(Index index, IScrollItem scrollItem, Type itemType)
        {
            Index = index;
            ScrollItem = scrollItem;
            ItemType = itemType;
        }

        /// <summary>
        /// Draws the item's views in the given order.
        /// </summary>
        public void SetOrder(int order)
        {
            if (ScrollItem == null) return;
            var views = ScrollItem.Views;
            for (int i = 0; i < views.Count; i++) views[i].DrawOrder = order;
        }
    }

    /// <summary>
    /// Makes item views for a model's data and fills them; views that go out of sight are cached
    /// and used again for data of their type.
    /// </summary>
    public interface IDataViewBinding : IDisposable
    {
        event Action<IScrollItem, Size> ItemSizeChanged;
        ScrollItemContext CreateItemContext(Index index, object data);
        void CacheItemContext(ScrollItemContext context);
        bool SetData(Index index, IScrollItem item, object data, int role);
        Size SizeHint(Index index, Type dataType);
        void Deinitialize();
    }

    /// <summary>
    /// A binding that picks the item type for the data's type (DataTypeToItemType), makes items
    /// of it (CreateItemByType) and fills them (SetDataInternal).
    /// </summary>
    public abstract class DataViewBinding : IDataViewBinding
    {
        readonly Dictionary<Type, Stack<IScrollItem>> _cache = new Dictionary<Type, Stack<IScrollItem>>();

        public event Action<IScrollItem, Size> ItemSizeChanged;

        protected abstract Type DataTypeToItemType(Type type, Index index);
        protected abstract IScrollItem CreateItemByType(Type type);
        protected abstract void SetDataInternal(IScrollItem so, Index index, object data, int role);

        public virtual Size SizeHint(Index index, Type dataType)
        {
            return Size.Empty;
        }

        protected void OnItemSizeChanged(IScrollItem item, Size size)
        {
            if (ItemSizeChanged != null) ItemSizeChanged(item, size);
        }

        /// <summary>
        /// A context for index with an item of itemType, taken from the cache when one is there;
        /// no item for no type.
        /// </summary>
        public ScrollItemContext CreateContextByType(Type itemType, Index index)
        {
            IScrollItem item = null;
            if (itemType != null)
            {
                Stack<IScrollItem> cached;
                item = _cache.TryGetValue(itemType, out cached) && cached.Count > 0 ? cached.Pop() : CreateItemByType(itemType);
            }
            return new ScrollItemContext(index, item, itemType);
        }

        public ScrollItemContext CreateItemContext(Index index, object data)
        {
            var context = CreateContextByType(DataTypeToItemType(data != null ? data.GetType() : null, index), index);
            if (context.ScrollItem != null) SetDataInternal(context.ScrollItem, index, data, 0);
            return context;
        }

        public void CacheItemContext(ScrollItemContext context)
        {
            if (context.ScrollItem == null || context.ItemType == null) return;
            Stack<IScrollItem> cached;
            if (!_cache.TryGetValue(context.ItemType, out cached)) _cache.Add(context.ItemType, cached = new Stack<IScrollItem>());
            cached.Push(context.ScrollItem);
        }

        /// <summary>
        /// Fills item with data when the data is of a type the item is made for; false tells the
        /// view to make another item.
        /// </summary>
        public bool SetData(Index index, IScrollItem item, object data, int role)
        {
            var itemType = DataTypeToItemType(data != null ? data.GetType() : null, index);
            if (itemType == null || item == null || !itemType.IsInstanceOfType(item)) return false;
            SetDataInternal(item, index, data, role);
            return true;
        }

        /// <summary>
        /// Lets the cached items go, disposing those that can be.
        /// </summary>
        public virtual void Deinitialize()
        {
            foreach (var cached in _cache.Values)
            {
                foreach (var item in cached)
                {
                    var disposable = item as IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
            }
            _cache.Clear();
        }

        public virtual void Dispose()
        {
            Deinitialize();
        }
    }
}
