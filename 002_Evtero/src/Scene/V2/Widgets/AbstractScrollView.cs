/*
 * A scrolling view that creates item views only for the indexes currently visible. On scroll,
 * initialization, model, binding or size-mode changes, UpdateContent asks the subclass for the
 * visible indexes, reuses item contexts already shown, creates missing ones through the binding
 * and returns the rest to the binding's cache. Two linked lists swap roles on each pass: one holds
 * the shown contexts and the other collects the next set. Subclasses supply the geometry through
 * UpdateGeometry, VisibleIndexes, VisualRect and SetContentSize, bracketed by BeginUpdateContent
 * and EndUpdateContent. Data changes over a range of indexes are pushed into existing items
 * through Binding.SetData; items that cannot be updated this way are recreated.
 */
namespace Evtero.Scene.V2.Widgets {
	using Evtero.Components;
	using Evtero.Graphics;
	using Evtero.MVC;
	using Index = Evtero.MVC.Index;
	using Evtero.Utils;
	using OpenTK;
	using System;
	using System.Collections.Generic;
	using System.Linq;


	public abstract class AbstractScrollView : ScrollArea {
		#region Variables

		protected IDataModel AbstractModel;


		private SizeMode _sizeMode;


		/// <summary>
		/// Contexts whose views are currently in ContentView; after each pass it holds exactly the
		/// visible ones, in VisibleIndexes order.
		/// </summary>
		private LinkedList<ScrollItemContext> _currentList;
		/// <summary>
		/// A scratch list that is empty between passes: the leftovers are flushed from the current
		/// list before the two lists swap.
		/// </summary>
		private LinkedList<ScrollItemContext> _tempList;

		private IDataViewBinding _binding;

		#endregion


		#region Events

		public event Action<Index> IndexTouch;
		public event Action<Index> IndexTouchUp;

		#endregion

		#region Constructors

		protected AbstractScrollView(Game game, IDataViewBinding binding)
			: base(game, Evtero.Size.Empty) {
			// Assigned through the property so the size-change subscription is made;
			// OnBindingChanged does nothing yet because the view is not initialized.
			Binding = binding;
			_currentList = new LinkedList<ScrollItemContext>();
			_tempList = new LinkedList<ScrollItemContext>();
			// Every scroll reruns the pass and repositions the reused items.
			Scroll += (Vector2D offset) => UpdateContent(true);
		}

		#endregion


		#region SceneObject

		protected override void OnInitialize() {
			base.OnInitialize();
			UpdateGeometry();
			UpdateContent(true);
		}


		protected override void OnDeinitialize() {
			// Shown contexts are handed back to the binding's cache before the binding is
			// deinitialized.
			FlushCache();
			if (Binding != null) {
				Binding.Deinitialize();
			}
			base.OnDeinitialize();
		}

		#endregion


		public void AddContent(IScrollItem itemView) {
			if (itemView != null) {
				// Each item may own several views; each one is added separately and must be a
				// SceneObject for the cast to succeed.
				for (int i = 0; i < itemView.Views.Count; ++i) {
					ContentView.AddChild((SceneObject)itemView.Views[i]);
				}
			}
		}


		public void RemoveContent(IScrollItem itemView, ComponentRemoveMode mode) {
			if (itemView != null) {
				for (int i = 0; i < itemView.Views.Count; ++i) {
					ContentView.RemoveChild((SceneObject)itemView.Views[i], mode);
				}
			}
		}


		#region Properties

		public abstract List<VisualIndex> VisibleIndexes();


		public abstract RectangleF VisualRect(Index index);


		protected abstract void BeginUpdateContent();


		protected abstract void EndUpdateContent();


		protected abstract void UpdateGeometry();


		protected abstract void SetContentSize(Size size, Index index);


		public SizeMode SizeMode {
			get { return _sizeMode; }
			set {
				if (_sizeMode != value) {
					_sizeMode = value;
					if (IsInitialized) {
						UpdateGeometry();
						UpdateContent(true);
					}
				}
			}
		}


		public virtual IDataModel DataModel {
			get { return AbstractModel; }
			set {
				// The old model is unsubscribed first so its later changes no longer reach this
				// view; OnModelChanged runs even when the same model is assigned again.
				if (AbstractModel != null) {
					AbstractModel.DataChanged -= OnModelChanged;
				}
				AbstractModel = value;
				if (AbstractModel != null) {
					AbstractModel.DataChanged += OnModelChanged;
				}
				OnModelChanged();
			}
		}


		public IDataViewBinding Binding {
			get { return _binding; }
			set {
				if (_binding != null) {
					// The cache is flushed while the old binding is still assigned, so contexts
					// return to the binding that created them.
					FlushCache();
					_binding.ItemSizeChanged -= OnObjectSizeChanged;
				}
				_binding = value;
				if (_binding != null) {
					_binding.ItemSizeChanged += OnObjectSizeChanged;
				}
				OnBindingChanged();
			}
		}

		#endregion


		protected void UpdateContent(Boolean setNewPositions) {
			if ((DataModel != null) && (Binding != null)) {
				BeginUpdateContent();

				// Each visible index is matched by a linear search of the shown list, so a pass
				// costs about visible × shown comparisons.
				var vindexes = VisibleIndexes();
				var count = vindexes.Count;
				for (int v = 0; v < count; ++v) {
					var vindex = vindexes[v];
					LinkedListNode<ScrollItemContext> lnode = null;
					lnode = _currentList.First;
					while (lnode != null) {
						if (lnode.Value.Index == vindex.Index) {
							break;
						}
						lnode = lnode.Next;
					}

					ScrollItemContext sic;
					// A new context is created from the model's data and placed at the top-left of
					// its visual rect; in FixedItemSize mode its size is reported to the subclass.
					if (lnode == null) {
						var index = vindex.Index;
						sic = Binding.CreateItemContext(index, DataModel.Data(index));
						// A context with a null ScrollItem is still tracked in the list but adds
						// no views.
						if (sic.ScrollItem != null) {
							sic.SetOrder(AbstractModel.OrderRole(index));
							var views = sic.ScrollItem.Views;
							for (int i = 0; i < views.Count; ++i) {
								var sceneObject = (SceneObject)views[i];
								sceneObject.TransformModel.Position = new Vector2D(vindex.VisualRect.X, vindex.VisualRect.Y);
							}
							if (_sizeMode == SizeMode.FixedItemSize) {
								var size = sic.ScrollItem.ItemSize;
								SetContentSize(size, index);
							}
							AddContent(sic.ScrollItem);
						}
					}
					else {
						sic = lnode.Value;
						// setNewPositions is false when called from the data-change handler, which
						// leaves the reused items where they are.
						if ((sic.ScrollItem != null) && setNewPositions) {
							var views = sic.ScrollItem.Views;
							for (int i = 0; i < views.Count; ++i) {
								var sceneObject = (SceneObject)views[i];
								sceneObject.TransformModel.Position = new Vector2D(vindex.VisualRect.X, vindex.VisualRect.Y);
							}
						}
						// Removing each reused node leaves only the no-longer-visible contexts
						// here, and FlushCache then returns those to the cache.
						_currentList.Remove(lnode);
					}
					_tempList.AddLast(sic);
				}

				// Example: shown {1,2,3}, visible {2,3,4}: 2 and 3 are moved across, 4 is created,
				// 1 is flushed, and after the swap the shown list is {2,3,4}.
				FlushCache();
				var t = _tempList;
				_tempList = _currentList;
				_currentList = t;

				EndUpdateContent();
			}
		}


		/// <summary>
		/// A new item size is applied only if that item is currently shown; otherwise the change is
		/// ignored.
		/// </summary>
		protected void OnObjectSizeChanged(IScrollItem so, Size size) {
			LinkedListNode<ScrollItemContext> ln = null;
			ln = _currentList.First;
			while (ln != null) {
				var ph = ln.Value.ScrollItem;
				// Reference match on the item view; entries with a null ScrollItem are skipped.
				if ((ph != null) && ph.Equals(so)) {
					BeginUpdateContent();
					SetContentSize(size, ln.Value.Index);
					EndUpdateContent();
					break;
				}
				ln = ln.Next;
			}
		}


		protected virtual void OnModelChanged(Index leftTop, Index rightBottom, int role) {
			// Ignored unless both corners are valid and belong to this view's current model.
			if (IsInitialized && leftTop.IsValid
				&& rightBottom.IsValid && (leftTop.Model == rightBottom.Model) && (leftTop.Model == DataModel)) {
				LinkedListNode<ScrollItemContext> ln = null;
				var rl = new List<LinkedListNode<ScrollItemContext>>();

				ln = _currentList.First;
				while (ln != null) {
					var i = ln.Value.Index;
					var ph = ln.Value;
					var so = ph.ScrollItem;
					// The range is inclusive: corners (row 2, col 0) and (row 4, col 0) cover rows
					// 2 to 4 of column 0.
					if ((i.Column >= leftTop.Column) && (i.Column <= rightBottom.Column) && (i.Row >= leftTop.Row) && (i.Row <= rightBottom.Row)) {
						// When the binding cannot update the item in place, the context is cached
						// and its views removed; UpdateContent then recreates it if it is still
						// visible.
						if ((so == null) || !Binding.SetData(i, so, DataModel.Data(i), role)) {
							Binding.CacheItemContext(ph);
							RemoveContent(so, ComponentRemoveMode.Remove);
							rl.Add(ln);
						}
						else if (_sizeMode == SizeMode.FixedItemSize) {
							var size = so.ItemSize;
							SetContentSize(size, i);
						}
					}
					ln = ln.Next;
				}
				var count = rl.Count;
				// Nodes are removed after the walk so the iteration over the list is not
				// disturbed.
				for (int i = 0; i < count; ++i) {
					_currentList.Remove(rl[i]);
				}

				UpdateContent(false);
			}
		}


		protected virtual void DoIndexTouch(Index index) {
			if (IndexTouch != null) {
				IndexTouch(index);
			}
		}


		protected virtual void DoIndexTouchUp(Index index) {
			if (IndexTouchUp != null) {
				IndexTouchUp(index);
			}
		}


		protected virtual void OnBindingChanged() {
			if (IsInitialized) {
				UpdateGeometry();
				UpdateContent(true);
			}
		}


		/// <summary>
		/// A full reset: every shown item is flushed, because old indexes may no longer match the
		/// new data.
		/// </summary>
		protected virtual void OnModelChanged() {
			if (IsInitialized) {
				FlushCache();
				UpdateGeometry();
				UpdateContent(true);
			}
		}


		/// <summary>
		/// Removes the views of every shown context and returns the context to the binding's cache;
		/// this needs Binding to be set whenever the list is not empty.
		/// </summary>
		private void FlushCache() {
			LinkedListNode<ScrollItemContext> ln = null;
			ln = _currentList.First;
			while (ln != null) {
				var ph = ln.Value;
				RemoveContent(ph.ScrollItem, ComponentRemoveMode.Remove);
				Binding.CacheItemContext(ph);
				ln = ln.Next;
			}
			_currentList.Clear();
		}



		protected override void Dispose(Boolean disposing) {
			if (disposing) {
				if (_binding != null) {
					// The view disposes its binding, so one binding should not be shared with
					// another view.
					_binding.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
