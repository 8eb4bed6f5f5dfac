/*
 * Shows Station items as rows with a name and an icon loaded from a URL. A row whose Id is in
 * StationSelected gets the selected background. The selection list comes from the constructor and
 * can be replaced later, but replacing it does not redraw the list. Changes to the collection
 * created in the constructor call NotifyDataSetChanged through list_CollectionChanged, and
 * assigning List does so as well.
 */
using System;
using System.Linq;
using Android.Widget;
using Android.App;
using System.Collections.ObjectModel;
using Lanravik.AroundStation.Model;
using System.Collections.Specialized;
using System.Collections.Generic;
using Android.Text;
using Koush;

namespace Lanravik.AroundStation.Droid.Adapters
{
    public class StationListAdapter : BaseAdapter<Station>
	{
		Activity context;
		ObservableCollection<Station> list;

        public StationListAdapter(Activity _context, IList<string> selectedStations)
		{
			this.context = _context;
			this.list = new ObservableCollection<Station>();
			this.list.CollectionChanged += list_CollectionChanged;
			StationSelected = selectedStations;
		}

		/// <summary>
		/// Ids are compared as strings; a null or empty list means no row is highlighted.
		/// </summary>
		public IList<string> StationSelected { get; set; }

		public ObservableCollection<Station> List {
			get { return list; }
			set { list = value; NotifyDataSetChanged(); }
		}

		void list_CollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			this.NotifyDataSetChanged();
		}

		public override Station this[int position] {
			get {  return list[position]; }
		}

		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			// A fresh row is inflated on every call and convertView is ignored, so the highlight
			// set below never leaks into another station's row.
			var row = context.LayoutInflater.Inflate(Resource.Layout.StationItem, parent, false);
			Station station = this[position];
			row.FindViewById<TextView>(Resource.Id.txtName).Text = station.Name;

			if(StationSelected != null && StationSelected.Count > 0 && StationSelected.Contains(station.Id))
			{
				row.SetBackgroundResource(Resource.Drawable.selected_tag);
			}

			// The using block disposes the ImageView wrapper obtained here once the image load has
			// been started.
			using(var stationIcon = row.FindViewById<ImageView>(Resource.Id.imgStationIcon))
			{
                // The icon URL is run through Html.FromHtml to undo HTML entities such as "&amp;"
                // before it is loaded.
                string icon = Html.FromHtml(station.IconUrl).ToString();
                UrlImageViewHelper.SetUrlDrawable(stationIcon, icon, Resource.Drawable.ImageErrorLoading);
			}

			return row;
		}
    }
}
