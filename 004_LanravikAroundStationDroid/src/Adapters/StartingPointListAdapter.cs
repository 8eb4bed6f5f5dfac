/*
 * Lists station elements as starting points. Each row shows the element's name, its floor number
 * and the same point icon. The list starts empty and is replaced through the List property, which
 * refreshes the view, and rows are recycled through convertView.
 */
using System.Linq;
using System.Collections.ObjectModel;

using Android.App;
using Android.Views;
using Android.Widget;

using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Droid.Helper;

namespace Lanravik.AroundStation.Droid.Adapters
{
	public class StartingPointListAdapter : BaseAdapter<StationElement> {
		private Activity context;
		private ObservableCollection<StationElement> list;
		
		public StartingPointListAdapter (Activity context) {
			this.context = context;
			list = new ObservableCollection<StationElement>();
		}
		
		public override long GetItemId (int position) {
			return position;
		}

		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
		public override StationElement this [int position] {
			get { return list [position]; }
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent) {
			var item = this [position];
			View view = convertView;

			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.StartingPointRowLayout, null);
			}

            // Name and floor are rewritten on every call, so a recycled row shows nothing from its
            // earlier element.
            view.FindViewById<TextView>(Resource.Id.TitleLabel).Text = item.Name;
            view.FindViewById<TextView>(Resource.Id.FloorNumber).Text = item.FloorNumber;
			// Every row gets the point1 icon, whatever the element.
			view.FindViewById<ImageView>(Resource.Id.PointImage).SetImageResource(Resource.Drawable.point1);

			return view;
		}
		
		public ObservableCollection<StationElement> List {
			get{ return list; }
			set {
				list = value;
				this.NotifyDataSetChanged ();
			}
		}
				
	}
}
