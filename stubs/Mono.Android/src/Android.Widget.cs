// Stands in for the Android host (Mono.Android): Android.Widget. Widgets keep their state (text,
// hint, checked, images, adapters, selection); events are CLR events. Drawing and row rendering
// are the device's: it reads Adapter and calls GetView when it shows the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : View
	{
		string text = "";

		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<TextChangedEventArgs> TextChanged;
		/// <summary>
		/// Nothing in this stub raises EditorAction; on Android it fires when the keyboard's action
		/// key, such as Done or Send, is pressed.
		/// </summary>
		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>Setting the text raises TextChanged (as Android's TextWatcher does for any set).</summary>
		public string Text {
			get { return text; }
			set {
				text = value ?? "";
				TextChanged?.Invoke (this, new TextChangedEventArgs ());
			}
		}

		public ICharSequence TextFormatted {
			get { return new Java.Lang.String (text); }
			set { Text = value == null ? null : value.ToString (); }
		}

		public string Hint { get; set; }
		public float TextSize { get; set; }
		public PaintFlags PaintFlags { get; set; }
		public InputTypes InputType { get; set; }

		/// <summary>
		/// The colour is ignored here; Android's TextView redraws its text in the given colour.
		/// </summary>
		public void SetTextColor (Color color) { }

		/// <summary>
		/// The typeface and style are ignored here, where Android's TextView changes its font.
		/// </summary>
		public void SetTypeface (Typeface tf, TypefaceStyle style) { }

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, ImeAction actionId)
			{
				Handled = handled;
				ActionId = actionId;
			}

			public bool Handled { get; set; }
			public ImeAction ActionId { get; private set; }
		}
	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Moves the cursor (the stand-in has no cursor to show).</summary>
		public void SetSelection (int index)
		{
		}
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public class Button : TextView
	{
		public Button (Context context) : base (context) { Clickable = true; }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract class CompoundButton : Button
	{
		protected CompoundButton (Context context) : base (context) { }
		protected CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Setting Checked raises no event here; on Android a change fires the CheckedChange
		/// listener, also when it comes from Toggle or a click.
		/// </summary>
		public bool Checked { get; set; }

		public void Toggle ()
		{
			Checked = !Checked;
		}

		/// <summary>A click toggles the check before the Click handlers run.</summary>
		public override bool PerformClick ()
		{
			Toggle ();
			return base.PerformClick ();
		}
	}

	[Register ("android/widget/CheckBox", DoNotGenerateAcw = true)]
	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected CheckBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Matrix ImageMatrix { get; set; } = new Matrix ();

		/// <summary>
		/// These image setters keep nothing, so the view shows no picture; Android's ImageView
		/// displays the given resource, bitmap or drawable.
		/// </summary>
		public virtual void SetImageResource (int resId) { }

		public virtual void SetImageBitmap (Bitmap bm) { }

		public virtual void SetImageDrawable (Drawable drawable) { }

		/// <summary>
		/// Scale type and bounds adjustment are ignored here; on Android they change how the image
		/// is fitted.
		/// </summary>
		public void SetScaleType (ScaleType scaleType) { }

		public void SetAdjustViewBounds (bool adjustViewBounds) { }

		[Register ("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
		public sealed class ScaleType : Java.Lang.Object
		{
			readonly string name;

			ScaleType (string name)
			{
				this.name = name;
			}

			/// <summary>
			/// Only MATRIX and FIT_CENTER exist here; Android's ScaleType also has CENTER,
			/// CENTER_CROP, CENTER_INSIDE, FIT_XY, FIT_START and FIT_END.
			/// </summary>
			public static readonly ScaleType Matrix = new ScaleType ("MATRIX");
			public static readonly ScaleType FitCenter = new ScaleType ("FIT_CENTER");

			public override string ToString () => name;
		}
	}

	[Register ("android/widget/ImageButton", DoNotGenerateAcw = true)]
	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { Clickable = true; }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ScrollView", DoNotGenerateAcw = true)]
	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Orientation Orientation { get; set; }

		[Register ("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (int width, int height, float weight) : base (width, height)
			{
				Weight = weight;
			}

			public float Weight { get; set; }
		}
	}

	public enum LayoutRules
	{
		AlignParentRight = 11,
		AlignParentBottom = 12,
		CenterInParent = 13,
		CenterHorizontal = 14,
	}

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/widget/RelativeLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : MarginLayoutParams
		{
			readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int> ();

			public LayoutParams (int width, int height) : base (width, height) { }

			public void AddRule (LayoutRules verb)
			{
				rules [verb] = -1;
			}

		}
	}

	// Adapters ----------------------------------------------------------------------------------

	public interface IAdapter : IJavaObject, IDisposable
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
		void RegisterDataSetObserver (DataSetObserver observer);
		void UnregisterDataSetObserver (DataSetObserver observer);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface ISpinnerAdapter : IAdapter
	{
		View GetDropDownView (int position, View convertView, ViewGroup parent);
	}

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver> ();

		public BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent)
		{
			return GetView (position, convertView, parent);
		}

		public void RegisterDataSetObserver (DataSetObserver observer)
		{
			lock (observers)
				observers.Add (observer);
		}

		public void UnregisterDataSetObserver (DataSetObserver observer)
		{
			lock (observers)
				observers.Remove (observer);
		}

		/// <summary>Tells the registered observers (the views showing this adapter) to show the rows again.</summary>
		public virtual void NotifyDataSetChanged ()
		{
			DataSetObserver[] now;
			lock (observers)
				now = observers.ToArray ();
			foreach (var o in now)
				o.OnChanged ();
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract T this [int position] { get; }

		public override Java.Lang.Object GetItem (int position)
		{
			return this [position] as Java.Lang.Object;
		}
	}

	public enum ChoiceMode
	{
		None = 0,
		Single = 1,
		Multiple = 2,
		MultipleModal = 3,
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		protected abstract IAdapter RawAdapter { get; }

		/// <summary>The most rows shown (made through GetView) at once.</summary>
		public const int MaxRows = 200;

		RowsObserver observer;
		bool rowsQueued;

		sealed class RowsObserver : DataSetObserver
		{
			readonly AdapterView view;

			public RowsObserver (AdapterView view)
			{
				this.view = view;
			}

			public override void OnChanged ()
			{
				view.RequestRows ();
			}
		}

		protected DataSetObserver Observer {
			get { return observer ?? (observer = new RowsObserver (this)); }
		}

		/// <summary>Asks for the rows to be made again from the adapter (on the UI thread, as the layout pass does).</summary>
		protected void RequestRows ()
		{
			if (rowsQueued)
				return;
			rowsQueued = true;
			DeviceHost.Current.Post (this, () => {
				rowsQueued = false;
				ShowRows ();
			}, 0);
		}

		/// <summary>The rows become the children: GetView for each (up to MaxRows). A spinner selects its first item.</summary>
		void ShowRows ()
		{
			while (ChildCount > 0)
				RemoveView (GetChildAt (0));
			var adapter = RawAdapter;
			int count = adapter == null ? 0 : Math.Min (adapter.Count, MaxRows);
			// convertView is always null here, so each row view is made afresh; Android passes a
			// recycled row when it has one and makes only the rows that fit on screen.
			for (int i = 0; i < count; i++)
				AddView (adapter.GetView (i, null, this));
			// As Android's AdapterView: with an empty view, either it or the list shows.
			if (EmptyView != null) {
				EmptyView.Visibility = count == 0 ? ViewStates.Visible : ViewStates.Gone;
				Visibility = count == 0 ? ViewStates.Gone : ViewStates.Visible;
			}
			if (this is Spinner && count > 0 && SelectedItemPosition < 0)
				SelectItem (0);
		}

		public int Count {
			get { return RawAdapter == null ? 0 : RawAdapter.Count; }
		}

		public View EmptyView { get; set; }

		/// <summary>The rows are shown from the first one on, so row 0 is the first visible.</summary>
		public int FirstVisiblePosition {
			// Fixed at 0 here; on Android it moves as the list scrolls.
			get { return 0; }
		}

		public int SelectedItemPosition { get; protected set; } = -1;

		public Java.Lang.Object GetItemAtPosition (int position)
		{
			var adapter = RawAdapter;
			// Past the last item this gives null; Android's AdapterView checks only for a missing
			// adapter or a negative position and hands any other position to the adapter's
			// GetItem.
			return adapter == null || position < 0 || position >= adapter.Count ? null : adapter.GetItem (position);
		}

		/// <summary>Clicks row N (the device's tap on a row): raises ItemClick; false when nobody listens.</summary>
		public bool PerformItemClick (View view, int position, long id)
		{
			// The id argument is dropped, since these event args carry only view and position;
			// Android's listener also gets the id, and Android plays the click sound first.
			var h = ItemClick;
			if (h == null)
				return false;
			h (this, new ItemClickEventArgs (view, position));
			return true;
		}

		/// <summary>The selection changes at once; as on a phone, ItemSelected comes later, from the UI queue.</summary>
		protected void SelectItem (int position)
		{
			SelectedItemPosition = position;
			DeviceHost.Current.Post (this, () => ItemSelected?.Invoke (this, new ItemSelectedEventArgs (position)), 0);
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (View view, int position)
			{
				View = view;
				Position = position;
			}

			public View View { get; private set; }
			public int Position { get; private set; }
		}

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (int position)
			{
				Position = position;
			}

			public int Position { get; private set; }
		}
	}

	public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		T adapter;

		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual T Adapter {
			get { return adapter; }
			set {
				if (adapter != null)
					adapter.UnregisterDataSetObserver (Observer);
				adapter = value;
				if (adapter != null)
					adapter.RegisterDataSetObserver (Observer);
				// As on a phone, a spinner's new adapter drops the old selection: its first item is selected.
				if (this is Spinner)
					SelectedItemPosition = -1;
				RequestRows ();
			}
		}

		protected override IAdapter RawAdapter => adapter;
	}

	[Register ("android/widget/AbsListView", DoNotGenerateAcw = true)]
	public abstract class AbsListView : AdapterView<IListAdapter>
	{
		protected AbsListView (Context context) : base (context) { }
		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ChoiceMode ChoiceMode { get; set; }
	}

	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int DividerHeight { get; set; }
	}

	[Register ("android/widget/GridView", DoNotGenerateAcw = true)]
	public class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected GridView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/Spinner", DoNotGenerateAcw = true)]
	public class Spinner : AdapterView<ISpinnerAdapter>
	{
		public Spinner (Context context) : base (context) { }
		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected Spinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Selects item N; a change of selection raises ItemSelected.</summary>
		public void SetSelection (int position)
		{
			if (position != SelectedItemPosition)
				SelectItem (position);
		}
	}

	[Register ("android/widget/DatePicker", DoNotGenerateAcw = true)]
	public class DatePicker : FrameLayout
	{
		public DatePicker (Context context) : base (context) { }
		protected DatePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// These start at 0 until UpdateDate is called; Android's DatePicker starts at the current
		/// date.
		/// </summary>
		public int Year { get; private set; }
		public int Month { get; private set; }
		public int DayOfMonth { get; private set; }

		public void UpdateDate (int year, int month, int dayOfMonth)
		{
			Year = year;
			Month = month;
			DayOfMonth = dayOfMonth;
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public class Toast : Java.Lang.Object
	{
		Toast (Context context, string text, ToastLength duration)
		{
			// The duration is not kept; Android's Toast stores it and shows the message for a
			// short or long time to match.
			Context = context;
			Text = text;
		}

		public Context Context { get; private set; }
		public string Text { get; private set; }

		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			return new Toast (context, text, duration);
		}

		public void Show ()
		{
			DeviceHost.Current.ShowToast (this);
		}
	}
}

namespace Android.Database
{
	/// <summary>Told when an adapter's data changes (BaseAdapter.NotifyDataSetChanged).</summary>
	public abstract class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged () { }
	}
}
