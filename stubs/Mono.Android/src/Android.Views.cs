// Stands in for the Android host (Mono.Android): Android.Views (+ .InputMethods, .Animations).
// Views keep their plain state (id, visibility, enabled, size, position, layout parameters,
// children); their events are CLR events. Layout inflation is the device's (DeviceHost.Inflate).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum SoftInput
	{
		StateHidden = 2,
		AdjustResize = 16,
		AdjustPan = 32,
	}

	[Flags]
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
		Mask = 255,
	}

	[Flags]
	public enum MetaKeyStates
	{
		None = 0,
		AltLeftOn = 16,
	}

	public interface IViewParent : IJavaObject, IDisposable
	{
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		ViewStates visibility = ViewStates.Visible;
		ViewGroup.LayoutParams layoutParameters;
		IOnTouchListener touchListener;
		Binder windowToken;

		public View (Context context)
		{
			Context = context;
		}

		public View (Context context, IAttributeSet attrs) : this (context)
		{
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; private set; }

		public virtual int Id { get; set; } = -1;
		public IViewParent Parent { get; internal set; }

		public virtual ViewStates Visibility {
			get { return visibility; }
			set { visibility = value; }
		}

		public virtual bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }

		public virtual ViewGroup.LayoutParams LayoutParameters {
			get { return layoutParameters; }
			set { layoutParameters = value; }
		}

		public Resources Resources {
			get { return Context != null ? Context.Resources : Resources.System; }
		}

		public int Top { get; set; }
		/// <summary>
		/// Width and Height have no setter, so here they stay 0 for every view. On Android they
		/// hold the size set by the last layout pass.
		/// </summary>
		public int Width { get; }
		public int Height { get; }
		public float X { get; set; }
		public float Y { get; set; }
		public float TranslationY { get; set; }
		public float ScaleX { get; set; } = 1f;
		public float ScaleY { get; set; } = 1f;

		public void SetX (float x) => X = x;
		public void SetY (float y) => Y = y;

		/// <summary>
		/// Padding is not kept because the body is empty, unlike Android, where the padding
		/// properties read back what was set and layout uses it.
		/// </summary>
		public virtual void SetPadding (int left, int top, int right, int bottom) { }

		public int MeasuredHeight { get; private set; }

		/// <summary>Measures the view: a fixed height in its layout parameters, else its laid-out height.</summary>
		public void Measure (int widthMeasureSpec, int heightMeasureSpec)
		{
			var lp = LayoutParameters;
			// Both measure specs are ignored, and Height is always 0, so a view without a positive
			// fixed height in its layout parameters measures 0. Android works out the height from
			// the specs and the view's content.
			MeasuredHeight = lp != null && lp.Height > 0 ? lp.Height : Height;
		}

		public virtual void SetBackgroundResource (int resid) { }

		public virtual void SetBackgroundColor (Color color) { }

		public IBinder WindowToken {
			get { return windowToken ?? (windowToken = new Binder ()); }
		}

		public ViewPropertyAnimator Animate ()
		{
			return new ViewPropertyAnimator (this);
		}

		// Events -------------------------------------------------------------------------------

		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<LayoutChangeEventArgs> LayoutChange;

		public void SetOnTouchListener (IOnTouchListener l)
		{
			touchListener = l;
		}

		/// <summary>Clicks the view: the Click handlers run; false when it has none.</summary>
		public virtual bool PerformClick ()
		{
			var h = Click;
			if (h == null)
				return false;
			h (this, EventArgs.Empty);
			return true;
		}

		/// <summary>A touch reaches the touch listener, then the Touch handlers, then OnTouchEvent.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (touchListener != null && Enabled && touchListener.OnTouch (this, e))
				return true;
			var h = Touch;
			if (h != null) {
				var args = new TouchEventArgs (true, e);
				h (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			return false;
		}

		// Tree -----------------------------------------------------------------------------------

		public virtual View FindViewById (int id)
		{
			return Id == id ? this : null;
		}

		public T FindViewById<T> (int id) where T : View
		{
			return FindViewById (id) as T;
		}

		public bool Post (Action action)
		{
			DeviceHost.Current.Post (this, action, 0);
			return true;
		}

		public virtual void RequestLayout () { }

		[Register ("android/view/View$OnTouchListener")]
		public interface IOnTouchListener : IJavaObject, IDisposable
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; private set; }
		}

		public class LayoutChangeEventArgs : EventArgs
		{
		}
	}

	/// <summary>Sets the property at once (no animation frames on the stand-in).</summary>
	public sealed class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;

		internal ViewPropertyAnimator (View view)
		{
			this.view = view;
		}

		public ViewPropertyAnimator TranslationY (float value)
		{
			view.TranslationY = value;
			return this;
		}
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount => children.Count;

		public View GetChildAt (int index)
		{
			return index >= 0 && index < children.Count ? children [index] : null;
		}

		public virtual void AddView (View child)
		{
			AddView (child, -1);
		}

		public virtual void AddView (View child, int index)
		{
			// A child that already has a parent is quietly moved here. Android instead throws
			// IllegalStateException and requires removeView on the old parent first.
			if (child.Parent is ViewGroup old)
				old.RemoveView (child);
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
			child.Parent = this;
		}

		public virtual void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView (child, -1);
		}

		public virtual void RemoveView (View view)
		{
			if (view != null && children.Remove (view))
				view.Parent = null;
		}

		/// <summary>Searches this view, then its children depth first.</summary>
		public override View FindViewById (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children.ToList ()) {
				var found = child.FindViewById (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public class ChildViewAddedEventArgs : EventArgs
		{
			public View Child { get; }
		}

		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		[Register ("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}

	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public class LayoutInflater : Java.Lang.Object
	{
		protected LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }

		public static LayoutInflater From (Context context)
		{
			return new LayoutInflater (context);
		}

		public View Inflate (int resource, ViewGroup root)
		{
			return Inflate (resource, root, root != null);
		}

		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			return DeviceHost.Current.Inflate (Context, resource, root, attachToRoot);
		}
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : Java.Lang.Object
	{
		float x;

		MotionEvent () { }

		MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
		{
			return new MotionEvent { Action = action, x = x, RawY = y };
		}

		public MotionEventActions Action { get; set; }
		public float RawY { get; private set; }
		public float GetX () => x;
	}

	[Register ("android/view/GestureDetector", DoNotGenerateAcw = true)]
	public class GestureDetector : Java.Lang.Object
	{
		protected GestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/view/GestureDetector$OnGestureListener")]
		public interface IOnGestureListener : IJavaObject, IDisposable
		{
		}

		[Register ("android/view/GestureDetector$SimpleOnGestureListener", DoNotGenerateAcw = true)]
		public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
		{
			public SimpleOnGestureListener () { }
			protected SimpleOnGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}

	[Register ("android/view/ScaleGestureDetector", DoNotGenerateAcw = true)]
	public class ScaleGestureDetector : Java.Lang.Object
	{
		protected ScaleGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/view/ScaleGestureDetector$OnScaleGestureListener")]
		public interface IOnScaleGestureListener : IJavaObject, IDisposable
		{
		}

		[Register ("android/view/ScaleGestureDetector$SimpleOnScaleGestureListener", DoNotGenerateAcw = true)]
		public class SimpleOnScaleGestureListener : Java.Lang.Object, IOnScaleGestureListener
		{
			public SimpleOnScaleGestureListener () { }
			protected SimpleOnScaleGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	public enum ImeAction
	{
		ImeNull = 0,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
	}

	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public sealed class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			DeviceHost.Current.HideSoftInput (windowToken);
			return true;
		}
	}
}

namespace Android.Views.Animations
{
	/// <summary>Named only in using lines.</summary>
	public class Animation : Java.Lang.Object
	{
	}
}
