/*
 * Binds Service items to rows inflated from the Prize layout, showing a title, a floor, a zone and
 * a thumbnail loaded from ImageUrl. Recycled views are reused, so each field is set on every call.
 * Assigning List refreshes the list, while edits made inside the collection are not observed here.
 */
using System;
using System.Linq;
using Android.Widget;
using Android.App;
using Android.Views;
using System.Collections.ObjectModel;
using Lanravik.AroundStation.Model;
using Service = Lanravik.AroundStation.Model.Service;
using Koush;

namespace Lanravik.AroundStation.Droid.Adapters
{
    public class ServiceListAdapter : BaseAdapter<Service>
    {
		Activity context;
		ObservableCollection<Service> list;

        public ServiceListAdapter(Activity context)
        {
            this.context = context;
			this.list = new ObservableCollection<Service>();
        }

		/// <summary>
		/// Ids are positions, so an item's id changes when items move.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}
		
		public override Service this[int position] {
			get {  return list[position]; }
		}
		
		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			Service item = this[position];

			View view = convertView;
			if (view == null) view = context.LayoutInflater.Inflate(Resource.Layout.Prize, null);
			view.FindViewById<TextView>(Resource.Id.lblTitle).Text = item.Title;
            view.FindViewById<TextView>(Resource.Id.lblStorefloor).Text = item.FloorNumber;
			// A null zone label shows " - "; any other label is shown upper-cased.
			view.FindViewById<TextView>(Resource.Id.lblStoreZone).Text = item.StorePositionLabel != null ? item.StorePositionLabel.ToUpper() : " - ";

            // The error drawable is shown if the image fails to load.
            UrlImageViewHelper.SetUrlDrawable(view.FindViewById<ImageView>(Resource.Id.imgThumb), item.ImageUrl, Resource.Drawable.ImageErrorLoading);

			return view;
        }

		public ObservableCollection<Service> List {
			get { return list; }
			set { list = value; NotifyDataSetChanged(); }
		}
    }
}
