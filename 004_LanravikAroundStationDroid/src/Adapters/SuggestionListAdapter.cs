/*
 * Shows suggestions in recycled train-arrival rows, each with the suggestion's time followed by an
 * apostrophe and then its description. The list starts empty, and the List property replaces it
 * and refreshes the view.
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
	public class SuggestionListAdapter : BaseAdapter<Suggestion> {
		private Activity context;
		private ObservableCollection<Suggestion> list;
		
		public SuggestionListAdapter (Activity context) {
			this.context = context;
			list = new ObservableCollection<Suggestion>();
		}
		
		public override long GetItemId (int position) {
			return position;
		}

		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
		public override Suggestion this [int position] {
			get { return list [position]; }
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent) {
			
			var item = this [position];
			View view = convertView;

			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.TrainArrivalLayout, null);
			}
			
			// A Time of 12 shows as 12', and the text goes into the view with id PlatformLabel.
			view.FindViewById<TextView>(Resource.Id.PlatformLabel).Text = item.Time + "'";
			view.FindViewById<TextView>(Resource.Id.TrainStation).Text = item.Description;

			return view;
		}
		
		public ObservableCollection<Suggestion> List {
			get{ return list; }
			set {
				list = value;
				this.NotifyDataSetChanged ();
			}
		}
				
	}
}
