/*
 * Spinner adapter over a city list whose first entry can be a placeholder row: a City with an
 * empty Code whose Name is the prompt text. It keeps the views it has produced, so
 * UpdatePlaceholder and UpdateTextColor can restyle the first one directly. Drawing the closed
 * spinner view clears and disposes that list, except when the list holds exactly one city. An
 * empty list renders the current placeholder text.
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
	public class CityListAdapter : BaseAdapter, ISpinnerAdapter {

		readonly Activity _context;
		readonly IList<City> _cities;
		string currentPlaceholder;
		readonly IList<View> _views = new List<View>();
		
		/// <summary>
		/// A null list is replaced by an empty one, so later indexing, First() and Insert calls
		/// work on a real list.
		/// </summary>
		public CityListAdapter(Activity context, IList<City> cities, string placeholderText) {
			_context = context;
			_cities = cities;
			currentPlaceholder = placeholderText;
			if (_cities == null) {
				_cities = new List<City>();
			}
		}

		public City GetItemAtPosition(int position) {
			return _cities[position];
		}

		/// <summary>
		/// When the first city's Code is "EE", the list is left as is and only the first tracked
		/// view's text changes. Otherwise a placeholder City is kept at index 0; for example, [A,
		/// B] becomes [P, A, B], and a later call with Q gives [Q, A, B], not [Q, P, A, B].
		/// </summary>
		public void UpdatePlaceholder (string placeholder)
		{
			
			if (_cities.Count > 0 && _cities.First().Code == "EE") {
				var textView = _views.Count > 0 ? _views[0].FindViewById<TextView>(Resource.Id.text) : null;
				if (textView != null) {
					textView.Text = placeholder;
				}
				currentPlaceholder = placeholder;
			} else {

				// Only an entry with an empty Code counts as an earlier placeholder, so a real
				// first city is never removed here.
				if (_cities.Count > 0 && _cities.First().Code == string.Empty) {
					_cities.RemoveAt (0);				
				}
				_cities.Insert (0, new City() { Name = placeholder, Code = string.Empty , Province = string.Empty});
				// No view text is changed when no view has been tracked yet.
				var textView = _views.Count > 0 ? _views[0].FindViewById<TextView>(Resource.Id.text) : null;
				if (textView != null) {
					textView.Text = placeholder;
				}
				currentPlaceholder = placeholder;
			}
		}

		/// <summary>
		/// Position 0 is the placeholder, shown gray; any chosen city turns the first tracked view
		/// white. At least one view must already be tracked.
		/// </summary>
		public void UpdateTextColor (int position)
		{
			var textView = _views[0]. FindViewById<TextView> (Resource.Id.text);
			if (textView != null) {
				if (position == 0) {
					textView.SetTextColor (Color.ParseColor("#808080"));
				} else {
					textView.SetTextColor (Color.ParseColor("#FFFFFF"));
				}
			}
		}

		/// <summary>
		/// Matches by Name only and returns the first matching index; an unknown name makes First()
		/// throw InvalidOperationException.
		/// </summary>
		public int GetPositionByItem (City city) {
			return _cities.IndexOf (_cities.First(p => p.Name == city.Name));
		}

		/// <summary>
		/// Always null; callers get cities through GetItemAtPosition.
		/// </summary>
		public override Java.Lang.Object GetItem(int position) {
			return null;
		}

		public override long GetItemId(int id) {
			return id;
		}

		public override int Count {
			get { return _cities == null ? 0 : _cities.Count; }
		}

		public override View GetDropDownView(int position, View convertView, ViewGroup parent) {
			return GetCustomView(position, convertView, parent, dropdown: true);
		}

		public override View GetView(int position, View convertView, ViewGroup parent) {
			return GetCustomView(position, convertView, parent, dropdown: false);
		}		

		private View GetCustomView(int position, View convertView, ViewGroup parent, bool dropdown) {

			// The closed view and the empty list both reset the tracked views, unless exactly one
			// city exists.
			if (!dropdown || _cities.Count == 0) {				
				if (_cities.Count != 1) {
					ClearViews ();
				}
			}

			LayoutInflater inflater = LayoutInflater.From(_context);
			
			var customView = convertView ?? inflater.Inflate(dropdown ? Resource.Layout.spinner_item_dropdown : Resource.Layout.spinner_item, parent, false);
			
			var textView = customView.FindViewById<TextView> (Resource.Id.text);						
			if (textView != null) {		
				// With no cities the row shows currentPlaceholder, whatever the position.
				textView.Text = _cities.Count > 0 ? _cities [position].Name : currentPlaceholder;

			}

			// ContainsText only compares with the first tracked view that has a text label. The
			// new view is added unless its text equals that view's text.
			if (!ContainsText (textView.Text))
			{
				_views.Add(customView);
			}

			return customView;
		}
		/// <summary>
		/// Disposes each tracked view's managed peer before dropping the references.
		/// </summary>
		private void ClearViews()
		{
			foreach (var view in _views)
			{
				view.Dispose();
			}

			_views.Clear();
		}
		
		
		private bool ContainsText(string text){
			foreach (var view in _views) {
				var textView = view.FindViewById<TextView>(Resource.Id.text);
				if(textView != null) {
					return textView.Text == text;
				}
			}
			return false;
		}


		protected override void Dispose(bool disposing)
		{
			ClearViews();
			base.Dispose(disposing);
		}
	}
}
