// Stand-in for Android.Views (views, touch and key events), Android.Views.InputMethods (the soft keyboard, never
// shown), Android.Text (editable text) and Android.Widget: a view tree that lays out and draws nothing.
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

		/// <summary>
		/// Always null in this stub, even for a view in a shown layout; Android gives the window's
		/// token once the view is attached.
		/// </summary>
		public global::Android.OS.IBinder WindowToken
		{
			get { return null; }
		}
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3
	}

	public class MotionEvent : Java.Lang.Object
	{
		private readonly float _x;
		private readonly float _y;

		/// <summary>
		/// Android makes motion events only through MotionEvent.Obtain; this public constructor
		/// exists only in this stub.
		/// </summary>
		public MotionEvent(MotionEventActions action, float x, float y, long eventTime)
		{
			Action = action;
			_x = x;
			_y = y;
			EventTime = eventTime;
		}

		public MotionEventActions Action { get; private set; }

		public long EventTime { get; private set; }

		public float GetX()
		{
			return _x;
		}

		public float GetY()
		{
			return _y;
		}
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1
	}

	public enum Keycode
	{
		Back = 4,
		Enter = 66,
		Del = 67
	}

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; private set; }

		public Keycode KeyCode { get; private set; }

		public int UnicodeChar { get; set; }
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

		/// <summary>
		/// A child that already has a parent is added again and its parent replaced, where Android
		/// throws IllegalStateException.
		/// </summary>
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

namespace Android.OS
{
	public interface IBinder : global::Android.Runtime.IJavaObject
	{
	}
}

namespace Android.Text
{
	[System.Flags]
	public enum InputTypes
	{
		ClassText = 0x1,
		ClassNumber = 0x2,
		TextVariationEmailAddress = 0x20,
		TextVariationPassword = 0x80
	}

	public interface IEditable : global::Android.Runtime.IJavaObject
	{
		IEditable Append(string text);
		IEditable Append(char text);
		void Clear();
		IEditable Delete(int st, int en);
		int Length();
	}

	public class SpannableStringBuilder : Java.Lang.Object, IEditable
	{
		private readonly System.Text.StringBuilder _text = new System.Text.StringBuilder();

		public IEditable Append(string text)
		{
			_text.Append(text);
			return this;
		}

		public IEditable Append(char text)
		{
			_text.Append(text);
			return this;
		}

		public void Clear()
		{
			_text.Clear();
		}

		public IEditable Delete(int st, int en)
		{
			_text.Remove(st, en - st);
			return this;
		}

		public int Length()
		{
			return _text.Length;
		}

		public override string ToString()
		{
			return _text.ToString();
		}
	}

	public static class Selection
	{
		public static void SetSelection(IEditable text, int index)
		{
		}
	}
}

namespace Android.Views.InputMethods
{
	public enum ShowFlags
	{
		Implicit = 1,
		Forced = 2
	}

	public enum HideSoftInputFlags
	{
		None = 0
	}

	public class BaseInputConnection : Java.Lang.Object
	{
		public BaseInputConnection(View targetView, bool fullEditor)
		{
		}

		public virtual global::Android.Text.IEditable Editable
		{
			get { return null; }
		}

		public virtual bool EndBatchEdit()
		{
			return false;
		}

		public virtual bool SendKeyEvent(KeyEvent e)
		{
			return false;
		}
	}

	public class InputMethodManager : Java.Lang.Object
	{
		public static InputMethodManager FromContext(Context context)
		{
			return (InputMethodManager)context.GetSystemService(Context.InputMethodService);
		}

		public void RestartInput(View view)
		{
		}

		public bool ShowSoftInput(View view, ShowFlags flags)
		{
			return false;
		}

		public bool HideSoftInputFromWindow(global::Android.OS.IBinder windowToken, HideSoftInputFlags flags)
		{
			return false;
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
