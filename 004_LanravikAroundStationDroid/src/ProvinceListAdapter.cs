/*
 * Spinner adapter over a province list that renders each name in a custom text row and tracks the
 * views it produces. UpdateTextColor and SetPlaceholderText work on that tracked list: colors go
 * to its first entry, and the placeholder is an extra detached view appended to it, not an item in
 * the list. Rendering the closed spinner view disposes and clears the tracked views first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;

namespace Lanravik.AroundStation.Droid
{
	public class ProvinceListAdapter : BaseAdapter, ISpinnerAdapter {
		readonly Activity _context;
		readonly IList<Province> _provinces;
		string currentPlaceholder;
		readonly IList<View> _views = new List<View>();

		/// <summary>
		/// The list is stored as given, so Count reports zero for null.
		/// </summary>
		public ProvinceListAdapter(Activity context, IList<Province> provinces, string placeholderText) {
			_context = context;
			_provinces = provinces;			
		}

		public Province GetItemAtPosition(int position) {
			return _provinces[position];
		}
		
		/// <summary>
		/// Matches by Name and returns the first matching index; an unknown name makes First()
		/// throw InvalidOperationException.
		/// </summary>
		public int GetPositionByItem (Province province) {
			return _provinces.IndexOf (_provinces.First(p => p.Name == province.Name));
		}

		/// <summary>
		/// Always null; callers use GetItemAtPosition instead.
		/// </summary>
		public override Java.Lang.Object GetItem(int position) {
			return null;
		}

		public override long GetItemId(int id) {
			return id;
		}

		public override int Count {
			get { return _provinces == null ? 0 : _provinces.Count; }
		}

		public override View GetDropDownView(int position, View convertView, ViewGroup parent) {
			return GetCustomView(position, convertView, parent, dropdown: true);
		}


		public override View GetView(int position, View convertView, ViewGroup parent) {
			return GetCustomView(position, convertView, parent, dropdown: false);
		}

		/// <summary>
		/// Gray for position 0 and white otherwise, applied to the first tracked view, which must
		/// exist.
		/// </summary>
		public void UpdateTextColor (int position)
		{
			var textView = _views[0].FindViewById<TextView>(Resource.Id.text);
			if (textView != null) {				
				if (position == 0) {
					textView.SetTextColor (Color.ParseColor("#808080"));
				} else {
					textView.SetTextColor (Color.ParseColor("#FFFFFF"));
				}
			}
		}
		
		/// <summary>
		/// Does nothing for an empty list. The inflated view has no parent; enabled makes its text
		/// white and disabled makes it gray.
		/// </summary>
		public void SetPlaceholderText (string placeholder, bool enabled)
		{
			if (_provinces.Count > 0) {			
				LayoutInflater inflater = LayoutInflater.From (_context);
				var customView = inflater.Inflate (Resource.Layout.spinner_item, null, false);				
				var textView = customView.FindViewById<TextView> (Resource.Id.text);				
				if (textView != null) {
					textView.Text = placeholder;			 
				}
				if (enabled) {				
					textView.SetTextColor (Color.ParseColor ("#FFFFFF"));
				} else {
					textView.SetTextColor (Color.ParseColor ("#808080"));
				}
				_views.Add (customView);
				currentPlaceholder = placeholder;
			}
		}

		private View GetCustomView(int position, View convertView, ViewGroup parent, bool dropdown) {
			var curCity = _provinces[position];

			if (!dropdown) {
				ClearViews();
			}

			LayoutInflater inflater = LayoutInflater.From(_context);

			var customView = convertView ?? inflater.Inflate(dropdown ? Resource.Layout.spinner_item_dropdown : Resource.Layout.spinner_item, parent, false);
			
			var textView = customView.FindViewById<TextView>(Resource.Id.text);

			if(textView != null) {
				textView.Text = curCity.Name;
			}

			// The check is by reference, so a recycled convertView is tracked only once.
			if (!_views.Contains(customView))
			{
				_views.Add(customView);
			}

			return customView;
		}

		private void ClearViews()
		{
			foreach (var view in _views)
			{
				view.Dispose();
			}

			_views.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			ClearViews();
			base.Dispose(disposing);
		}
	}
}
