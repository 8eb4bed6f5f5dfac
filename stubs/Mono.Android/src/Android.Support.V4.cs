// Stands in for the Android host (Mono.Android): the Android Support Library v4 parts the app
// calls (Android.Support.V4.App fragments, Android.Support.V4.View.ViewPager), plus one type in
// each support namespace named only in using lines.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
	/// <summary>
	/// Fragments run their lifecycle synchronously through FragmentManager.Add and Remove, which
	/// FragmentStatePagerAdapter calls as ViewPager makes and destroys pages around the current
	/// one.
	/// </summary>
	[Register ("android/support/v4/app/FragmentActivity", DoNotGenerateAcw = true)]
	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager fragmentManager;

		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentManager SupportFragmentManager {
			get { return fragmentManager ?? (fragmentManager = new FragmentManager (this)); }
		}
	}

	/// <summary>The fragments of one activity.</summary>
	[Register ("android/support/v4/app/FragmentManager", DoNotGenerateAcw = true)]
	public class FragmentManager : Java.Lang.Object
	{
		readonly List<Fragment> fragments = new List<Fragment> ();

		internal FragmentManager (FragmentActivity activity)
		{
			Activity = activity;
		}

		public FragmentActivity Activity { get; private set; }

		/// <summary>Attaches a fragment and runs it up to resumed: OnCreate, OnCreateView, OnStart, OnResume.</summary>
		internal void Add (Fragment fragment, ViewGroup container)
		{
			fragment.Attach (Activity);
			fragments.Add (fragment);
			// Unlike the support library, the fragment's lifecycle runs at once, with no
			// transaction, and OnCreate always gets a null saved state.
			fragment.OnCreate (null);
			fragment.View = fragment.OnCreateView (LayoutInflater.From (Activity), container, null);
			fragment.OnStart ();
			fragment.OnResume ();
		}

		/// <summary>Runs a fragment down: OnPause, OnStop, OnDestroyView, OnDestroy, and detaches it.</summary>
		internal void Remove (Fragment fragment)
		{
			if (!fragments.Remove (fragment))
				return;
			fragment.OnPause ();
			fragment.OnStop ();
			fragment.OnDestroyView ();
			fragment.OnDestroy ();
			fragment.Attach (null);
		}
	}

	[Register ("android/support/v4/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentActivity Activity { get; private set; }
		public Context Context => Activity;
		public Android.Views.View View { get; internal set; }

		internal void Attach (FragmentActivity activity)
		{
			Activity = activity;
		}

		public virtual void OnCreate (Bundle savedInstanceState) { }

		public virtual Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
	}

	/// <summary>Pages made of fragments: a page is made when shown and destroyed when dropped.</summary>
	[Register ("android/support/v4/app/FragmentStatePagerAdapter", DoNotGenerateAcw = true)]
	public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager fm;

		public FragmentStatePagerAdapter (FragmentManager fm)
		{
			this.fm = fm;
		}

		public abstract Fragment GetItem (int position);

		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			var fragment = GetItem (position);
			fm.Add (fragment, container);
			if (fragment.View != null && container != null)
				container.AddView (fragment.View);
			return fragment;
		}

		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			var fragment = @object as Fragment;
			if (fragment == null)
				return;
			if (fragment.View != null && container != null)
				container.RemoveView (fragment.View);
			// Unlike the support library's adapter, which saves a dropped fragment's state with
			// OnSaveInstanceState and restores it when the page is made again, this drops the
			// fragment without saving anything.
			fm.Remove (fragment);
		}

		public override bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object)
		{
			return @object is Fragment f && f.View == view;
		}
	}
}

namespace Android.Support.V4.View
{
	using View = Android.Views.View;

	[Register ("android/support/v4/view/PagerAdapter", DoNotGenerateAcw = true)]
	public abstract class PagerAdapter : Java.Lang.Object
	{
		readonly List<Android.Database.DataSetObserver> observers = new List<Android.Database.DataSetObserver> ();

		public PagerAdapter () { }
		protected PagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public const int PositionUnchanged = -1;
		public const int PositionNone = -2;

		public abstract int Count { get; }

		/// <summary>Where an item now is after a data change: PositionNone asks for the page to be made again.</summary>
		public virtual int GetItemPosition (Java.Lang.Object @object)
		{
			return PositionUnchanged;
		}

		public abstract bool IsViewFromObject (View view, Java.Lang.Object @object);

		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			throw new NotSupportedException ("Required method instantiateItem was not overridden");
		}

		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			throw new NotSupportedException ("Required method destroyItem was not overridden");
		}

		public void RegisterDataSetObserver (Android.Database.DataSetObserver observer)
		{
			lock (observers)
				observers.Add (observer);
		}

		public void UnregisterDataSetObserver (Android.Database.DataSetObserver observer)
		{
			lock (observers)
				observers.Remove (observer);
		}

		public virtual void NotifyDataSetChanged ()
		{
			Android.Database.DataSetObserver[] now;
			lock (observers)
				now = observers.ToArray ();
			foreach (var o in now)
				o.OnChanged ();
		}
	}

	/// <summary>
	/// Shows one page of its adapter at a time; selecting a page tells the listeners. After a
	/// change (adapter, page, data) it makes the pages within OffscreenPageLimit of the current one
	/// on the UI thread and destroys the others, as its layout pass does.
	/// </summary>
	[Register ("android/support/v4/view/ViewPager", DoNotGenerateAcw = true)]
	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		int currentItem;
		IOnPageChangeListener listener;
		readonly Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object> ();
		bool populateQueued;
		PagerObserver observer;

		sealed class PagerObserver : Android.Database.DataSetObserver
		{
			readonly ViewPager pager;

			public PagerObserver (ViewPager pager)
			{
				this.pager = pager;
			}

			public override void OnChanged ()
			{
				pager.DataSetChanged ();
			}
		}

		void RequestPopulate ()
		{
			if (populateQueued)
				return;
			populateQueued = true;
			Android.Host.DeviceHost.Current.Post (this, () => {
				populateQueued = false;
				Populate ();
			}, 0);
		}

		void DestroyItems (PagerAdapter from, Func<int, Java.Lang.Object, bool> which)
		{
			foreach (var item in items.ToList ()) {
				if (!which (item.Key, item.Value))
					continue;
				items.Remove (item.Key);
				from.DestroyItem (this, item.Key, item.Value);
			}
		}

		void Populate ()
		{
			if (adapter == null)
				return;
			int count = adapter.Count;
			if (count > 0 && currentItem >= count)
				currentItem = count - 1;
			int limit = Math.Max (1, OffscreenPageLimit);
			int low = Math.Max (0, currentItem - limit), high = Math.Min (count - 1, currentItem + limit);
			DestroyItems (adapter, (position, item) => position < low || position > high);
			for (int position = low; position <= high; position++)
				if (!items.ContainsKey (position))
					items [position] = adapter.InstantiateItem (this, position);
		}

		void DataSetChanged ()
		{
			DestroyItems (adapter, (position, item) => adapter.GetItemPosition (item) == PagerAdapter.PositionNone);
			RequestPopulate ();
		}

		float downX;

		/// <summary>A drag of more than 50 pixels across the pager shows the next (leftward) or previous page.</summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			// Only the distance between down and up counts here; the real pager also uses touch
			// slop and fling velocity, and scrolls with the finger.
			switch (e.Action & MotionEventActions.Mask) {
			case MotionEventActions.Down:
				downX = e.GetX ();
				break;
			case MotionEventActions.Up:
				float dx = e.GetX () - downX;
				if (Math.Abs (dx) > 50)
					SetCurrentItem (currentItem + (dx < 0 ? 1 : -1), true);
				break;
			}
			return true;
		}

		/// <summary>For the device: the view of the page shown, or null.</summary>
		public View CurrentPageView {
			get {
				if (adapter == null || !items.TryGetValue (currentItem, out var item))
					return null;
				for (int i = 0; i < ChildCount; i++)
					if (adapter.IsViewFromObject (GetChildAt (i), item))
						return GetChildAt (i);
				return null;
			}
		}

		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public PagerAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter != null) {
					DestroyItems (adapter, (position, item) => true);
					adapter.UnregisterDataSetObserver (observer);
				}
				adapter = value;
				currentItem = 0;
				if (adapter != null)
					adapter.RegisterDataSetObserver (observer ?? (observer = new PagerObserver (this)));
				RequestPopulate ();
			}
		}

		/// <summary>
		/// Changing the limit does not repopulate here, unlike the real pager; the new limit takes
		/// effect at the next populate.
		/// </summary>
		public int OffscreenPageLimit { get; set; } = 1;
		/// <summary>
		/// This is only stored; nothing in this pager reads it, while the real pager puts this gap
		/// between pages.
		/// </summary>
		public int PageMargin { get; set; }

		public int CurrentItem {
			get { return currentItem; }
			set { SetCurrentItem (value, true); }
		}

		public void SetOnPageChangeListener (IOnPageChangeListener listener)
		{
			this.listener = listener;
		}

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count == 0)
				return;
			item = Math.Max (0, Math.Min (item, adapter.Count - 1));
			if (item == currentItem)
				return;
			currentItem = item;
			if (listener != null) {
				// smoothScroll is ignored, so the page switches at once. The listener gets a
				// single OnPageScrolled with zero offset and then OnPageSelected, with no
				// scroll-state changes.
				listener.OnPageScrolled (item, 0f, 0);
				listener.OnPageSelected (item);
			}
			PageSelected?.Invoke (this, new PageSelectedEventArgs (item));
			RequestPopulate ();
		}

		[Register ("android/support/v4/view/ViewPager$OnPageChangeListener")]
		public interface IOnPageChangeListener : IJavaObject, IDisposable
		{
			void OnPageScrollStateChanged (int state);
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position)
			{
				Position = position;
			}

			public int Position { get; private set; }
		}
	}
}

namespace Android.Support.V4.Content
{
	/// <summary>Named only in using lines.</summary>
	public class ContextCompat : Java.Lang.Object
	{
	}
}

namespace Android.Support.V4.Widget
{
	/// <summary>Named only in using lines.</summary>
	public class DrawerLayout : Android.Views.ViewGroup
	{
		public DrawerLayout (Context context) : base (context) { }
	}
}

namespace Android.Support.V4.Graphics.Drawable
{
	/// <summary>Named only in using lines.</summary>
	public static class DrawableCompat
	{
	}
}
