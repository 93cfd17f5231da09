// Stand-in for Android.Views and Android.Widget: a view tree that lays out and draws nothing.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }

		public IViewParent Parent { get; internal set; }
	}

	public interface IViewParent : global::Android.Runtime.IJavaObject
	{
	}

	public class ViewGroup : View, IViewParent
	{
		private readonly List<View> _children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		public int ChildCount
		{
			get { return _children.Count; }
		}

		public View GetChildAt(int index)
		{
			return _children[index];
		}

		public virtual void AddView(View child)
		{
			_children.Add(child);
			child.Parent = this;
		}

		public virtual void RemoveView(View view)
		{
			if (_children.Remove(view))
				view.Parent = null;
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		public void SetImageResource(int resId)
		{
		}
	}
}
