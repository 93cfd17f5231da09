using System;
using System.Collections.Generic;
using Evtero.MVC;
using Index = Evtero.MVC.Index;
using Evtero.Media;
using Evtero.Models;
using Evtero.Scene;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Components;

namespace Evtero.Scene.V3.Widgets
{
	/// <summary>
	/// 滚动容器抽象类，继承和扩展于 Evtero.Scene.V3.Widgets.ScrollAreaNode。
	/// 所有滚动容器都是这个类的子类。
	/// <para>
	/// 所有的滚动面积类都是滚动容器的一种，所以滚动容器继承Evtero.Scene.V3.Widgets.ScrollAreaNode。
	/// 所有的滚动容器都有引用数据模型和数据视图绑定器。数据模型提供了数据的来源，
	/// 数据视图绑定器提供数据展现的方式，即表现的方式。
	/// 和ScrollAreaNode一样，类提供了内容管理的机制。滚动容器的内容是Evtero.MVC.ScrollItemNode。
	/// 滚动容器本身就是一个复数项的项，只是它需要管理自己的子项，所以无法像其他容器那样重用ScrollAreaNode。
	/// </para>
	/// </summary>
	public abstract class AbstractScrollItemNode : ScrollAreaNode
	{
		/// <summary>
		/// 缓冲区，一个显示区域内所有的数据视图
		/// </summary>
		LinkedList<ScrollItemContext> _currentList;
		/// <summary>
		/// 更新数据视图所在的暂存区域
		/// </summary>
		LinkedList<ScrollItemContext> _tempList;
		/// <summary>
		/// 数据绑定器
		/// </summary>
		private IDataViewBinding _binding;

		/// <summary>
		/// 数据模型
		/// </summary>
		protected IDataModel Model;
		/// <summary>
		/// 尺寸改变模式
		/// </summary>
		protected SizeMode sizeMode;

		/// <summary>
		/// 构造函数
		/// </summary>
		protected AbstractScrollItemNode(Game game, IDataViewBinding binding)
			: base(game, Size.Empty)
		{
			// Set through the property so the size-changed handler is hooked; the lists are still
			// null, which is safe only because no old binding exists to flush.
			Binding = binding;

			_currentList = new LinkedList<ScrollItemContext>();
			_tempList = new LinkedList<ScrollItemContext>();

			//滚动时更新显示
			Scroll += (Vector2D offset) =>
			{
				// Every scroll rebuilds the visible items and moves existing ones to their new
				// rectangles.
				UpdateContent(true);
			};
		}

		/// <summary>
		/// 索引触摸事件
		/// </summary>
		public event Action<Index> IndexTouch;
		/// <summary>
		/// 索引触摸离开事件
		/// </summary>
		public event Action<Index> IndexTouchUp;

		/// <summary>
		/// 可见的显示索引
		/// </summary>
		public abstract List<VisualIndex> VisibleIndexes();
		/// <summary>
		/// 索引的可视矩形
		/// </summary>
		public abstract RectangleF VisualRect(Index index);
		/// <summary>
		/// 开始更新内容
		/// </summary>
		protected abstract void BeginUpdateContent();
		/// <summary>
		/// 结束更新内容
		/// </summary>
		protected abstract void EndUpdateContent();
		/// <summary>
		/// 更新几何布局
		/// </summary>
		protected abstract void UpdateGeometry();
		/// <summary>
		/// 设置索引对应内容的尺寸
		/// </summary>
		protected abstract void SetContentSize(Size size, Index index);

		protected override void OnInitialize()
		{
			base.OnInitialize();

			UpdateGeometry(); //初始化的时候更新一次
			UpdateContent(true);
		}

		protected override void OnDeinitialize()
		{
			// Views must be returned to the binding's cache before the binding is deinitialized.
			FlushCache();

			if (Binding != null)
			{
				Binding.Deinitialize();
			}
			base.OnDeinitialize();
		}

		/// <summary>
		/// 添加内容
		/// </summary>
		public void AddContent(IScrollItem itemView)
		{
			if (itemView != null)
			{
				int i = 0, cnt = itemView.Views.Count;
				for (i = 0; i < cnt; i++)
				{
					ContentView.AddChild((AbstractNode)itemView.Views[i]);
				}
			}
		}

		/// <summary>
		/// 移除内容
		/// </summary>
		public void RemoveContent(IScrollItem itemView, ComponentRemoveMode mode)
		{
			if (itemView != null)
			{
				int i = 0, cnt = itemView.Views.Count;
				for (i = 0; i < cnt; i++)
				{
					ContentView.RemoveChild((AbstractNode)itemView.Views[i], mode);
				}
			}
		}

		/// <summary>
		/// 尺寸改变模式
		/// </summary>
		public SizeMode SizeMode
		{
			get
			{
				return sizeMode;
			}
			set
			{
				if (sizeMode != value)
				{
					sizeMode = value;

					if (IsInitialized)
					{
						UpdateGeometry();
						UpdateContent(true);
					}
				}
			}
		}

		/// <summary>
		/// 刷新显示内容
		/// </summary>
		/// <param name="setNewPositions">whether update position from Evtero.MVC.DataViewBinding.SetItemPosition function</param>
		protected void UpdateContent(bool setNewPositions)
		{
			// Without both a model and a binding nothing is shown and the lists stay as they are.
			if (DataModel != null && Binding != null)
			{
				BeginUpdateContent();

				var vec = VisibleIndexes();
				int i, cnt = vec.Count;

				for (i = 0; i < cnt; i++)
				{
					var viewedItem = vec[i];

					// Linear search per visible index, so the cost grows with visible count
					// squared.
					var node = _currentList.First; LinkedListNode<ScrollItemContext> currentNode = null;

					while (node != null)
					{
						if (node.Value.Index == viewedItem.Index)
						{
							currentNode = node;
							break;
						}
						node = node.Next;
					}

					ScrollItemContext context;
					if (currentNode == null)
					{
						//create new
						var index = viewedItem.Index;
						context = Binding.CreateItemContext(index, DataModel.Data(index));

						if (context.ScrollItem != null)
						{
							// Model is read directly here; it is the same field DataModel returns.
							context.SetOrder(Model.OrderRole(index));
							var views = context.ScrollItem.Views;
							int j, viewCount = views.Count;
							for (j = 0; j < viewCount; j++)
							{
								var view = (AbstractNode)views[j];
								view.TransformModel.Position = new Vector2D(viewedItem.VisualRect.X, viewedItem.VisualRect.Y);
							}

							if (sizeMode == SizeMode.Automatic)
							{
								var itemSize = context.ScrollItem.ItemSize;
								SetContentSize(itemSize, index);
							}

							AddContent(context.ScrollItem);
						}
					}
					else
					{
						context = currentNode.Value;
						if (context.ScrollItem != null && setNewPositions)
						{
							var views = context.ScrollItem.Views;
							int j, viewCount = views.Count;
							for (j = 0; j < viewCount; j++)
							{
								var view = (AbstractNode)views[j];
								view.TransformModel.Position = new Vector2D(viewedItem.VisualRect.X, viewedItem.VisualRect.Y);
							}
						}

						// Contexts still visible are taken out of _currentList so that FlushCache
						// later caches only the ones scrolled away.
						_currentList.Remove(currentNode);
					}

					_tempList.AddLast(context);
				}

				// Whatever remains in _currentList is no longer visible and goes back to the
				// cache.
				FlushCache();

				// Swapping keeps both lists allocated; the old current list, now empty, becomes
				// the next temp list.
				var tmp = _tempList; _tempList = _currentList; _currentList = tmp;

				EndUpdateContent();
			}
		}

		protected void OnObjectSizeChanged(IScrollItem so, Size size)
		{
			var node = _currentList.First;
			while (node != null)
			{
				var item = node.Value.ScrollItem;
				// Only the first matching item is resized.
				if (item != null && item.Equals(so))
				{
					BeginUpdateContent();
					SetContentSize(size, node.Value.Index);
					EndUpdateContent();
					break;
				}

				node = node.Next;
			}
		}

		/// <summary>
		/// called when Evtero.MVC.IDataModel.ValueChanged raised.
		/// if item context is out of range, it will keep safe, and left it unchanged.
		/// </summary>
		protected virtual void OnModelChanged(Index leftTop, Index rightBottom, int role)
		{
			// Changes from another model or with invalid corners are ignored.
			if (IsInitialized && leftTop.IsValid && rightBottom.IsValid && leftTop.Model == rightBottom.Model && leftTop.Model == DataModel)
			{
				LinkedListNode<ScrollItemContext> node = null;
				List<LinkedListNode<ScrollItemContext>> nodesToRemove = new List<LinkedListNode<ScrollItemContext>>();

				node = _currentList.First;
				while (node != null)
				{
					var item = node.Value.ScrollItem;
					var index = node.Value.Index;
					var context = node.Value;

					if (index.Column >= leftTop.Column && index.Column <= rightBottom.Column
						&& index.Row >= leftTop.Row && index.Row <= rightBottom.Row)
					{
						// When the binding cannot update an item in place, the item is dropped and
						// recreated by UpdateContent below.
						if (item == null || !Binding.SetData(index, item, DataModel.Data(index), role))
						{
							Binding.CacheItemContext(context);
							RemoveContent(item, ComponentRemoveMode.Remove);
							nodesToRemove.Add(node);
						}
						else if (sizeMode == SizeMode.Automatic)
						{
							var size = item.ItemSize;
							SetContentSize(size, index);
						}
					}

					node = node.Next;
				}

				// Nodes are removed after the walk so the Next chain stays valid during iteration.
				int i, cnt = nodesToRemove.Count;
				for (i = 0; i < cnt; i++)
				{
					_currentList.Remove(nodesToRemove[i]);
				}

				// false keeps existing items where they are and only places newly created ones.
				UpdateContent(false);
			}
		}

		/// <summary>
		/// called when IndexTouch is raised.
		/// you can override this function if you want to do something else.
		/// </summary>
		protected virtual void DoIndexTouch(Index index)
		{
			if (IndexTouch != null)
			{
				IndexTouch(index);
			}
		}

		/// <summary>
		/// called when IndexTouchUp is raised.
		/// you can override this function if you want to do something else.
		/// </summary>
		protected virtual void DoIndexTouchUp(Index index)
		{
			if (IndexTouchUp != null)
			{
				IndexTouchUp(index);
			}
		}

		/// <summary>
		/// called when Binding is set.
		/// </summary>
		protected virtual void OnBindingChanged()
		{
			if (IsInitialized)
			{
				UpdateGeometry();
				UpdateContent(true);
			}
		}

		/// <summary>
		/// called when Model is set.
		/// </summary>
		protected virtual void OnModelChanged()
		{
			if (IsInitialized)
			{
				// A new model invalidates every visible item, so all are cached before rebuilding.
				FlushCache();
				UpdateGeometry();
				UpdateContent(true);
			}
		}

		/// <summary>
		/// clear and close all the views into cache
		/// </summary>
		private void FlushCache()
		{
			LinkedListNode<ScrollItemContext> node = null;

			node = _currentList.First;
			while (node != null)
			{
				var context = node.Value;
				RemoveContent(context.ScrollItem, ComponentRemoveMode.Remove);
				// The context is cached after its views are removed from the content view.
				Binding.CacheItemContext(context);
				node = node.Next;
			}
			_currentList.Clear();
		}

		/// <summary>
		/// get the data model. usually is Evtero.MVC.ListModel or Evtero.MVC.TableModel.
		/// </summary>
		public virtual IDataModel DataModel
		{
			set
			{
				if (Model != null)
				{
					// The old model is unsubscribed so its changes no longer reach this node.
					Model.DataChanged -= OnModelChanged;
				}

				Model = value;

				if (Model != null)
				{
					Model.DataChanged += OnModelChanged;
				}

				OnModelChanged();
			}
			get
			{
				return Model;
			}
		}

		/// <summary>
		/// get or set the binding to insert or remove Evtero.MVC.IScrollItem in ScrollItemNode.
		/// </summary>
		/// <value>The binding.</value>
		public IDataViewBinding Binding
		{
			get
			{
				return _binding;
			}
			set
			{
				if (_binding != null)
				{
					// Visible items are cached in the old binding before it is replaced, since
					// each binding owns its contexts.
					FlushCache();
					_binding.ItemSizeChanged -= OnObjectSizeChanged;
				}

				_binding = value;

				if (_binding != null)
				{
					_binding.ItemSizeChanged += OnObjectSizeChanged;
				}

				OnBindingChanged();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_binding != null)
				{
					// The node owns the binding and disposes it with itself.
					_binding.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}
