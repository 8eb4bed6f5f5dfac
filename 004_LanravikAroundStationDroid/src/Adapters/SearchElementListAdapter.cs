/*
 * Builds search result rows for several kinds of element. Stores and services show a floor,
 * promotions show an expiry date and news shows a date. Train arrivals and departures show a train
 * number, a track and a delay. Label texts come from the search view model on every row, and the
 * List property swaps the results and refreshes the view.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using Android.App;
using Android.Views;
using Android.Widget;

using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Adapters
{
	public class SearchElementListAdapter : BaseAdapter<SearchElement> {
		private Activity context;
		private ObservableCollection<SearchElement> list;
        private SearchViewModel viewModel;
		
		public SearchElementListAdapter (Activity context, SearchViewModel viewModel) {
			this.context = context;
			list = new ObservableCollection<SearchElement>();
            this.viewModel = viewModel;
		}
		
		public override long GetItemId (int position) {
			return position;
		}

		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
		public override SearchElement this [int position] {
			get { return list [position]; }
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent) {
            var item = this[position];

            // Inflating every time means containers shown, or delay views hidden, for an earlier
            // item never carry over to this row.
            View view = context.LayoutInflater.Inflate(Resource.Layout.SearchRowLayout, null);

            view.FindViewById<TextView>(Resource.Id.TitleText).Text = item.Title;

            // Labels are read from the view model as each row is built, so rows built after the
            // labels change show the new text.
            view.FindViewById<TextView>(Resource.Id.FloorLabel).Text = viewModel.FloorLabel;
            view.FindViewById<TextView>(Resource.Id.DataLabel).Text = viewModel.DataLabel;
            view.FindViewById<TextView>(Resource.Id.ExpiryLabel).Text = viewModel.ExpiryLabel;
            view.FindViewById<TextView>(Resource.Id.TrackLabel).Text = viewModel.TrackLabel;
            view.FindViewById<TextView>(Resource.Id.DelayLabel).Text = viewModel.DelayLabel;

            // Only the container that matches the item's type is made visible. A type that matches
            // no case keeps the layout's defaults and gets no type icon here.
            switch (item.Type)
			{
                case ElementTypeSearch.STORE:
                case ElementTypeSearch.SERVICE:
                    view.FindViewById<ImageView>(Resource.Id.ImageType).SetImageResource(Resource.Drawable.place2);
                    view.FindViewById<LinearLayout>(Resource.Id.FloorContainer).Visibility = ViewStates.Visible;
                    view.FindViewById<TextView>(Resource.Id.FloorText).Text = item.Floor;
				        break;

                case ElementTypeSearch.PROMOTION:
                    view.FindViewById<ImageView>(Resource.Id.ImageType).SetImageResource(Resource.Drawable.percent);
                    view.FindViewById<LinearLayout>(Resource.Id.ExpiryContainer).Visibility = ViewStates.Visible;
                    // A promotion with no expiry date shows " - ".
                    view.FindViewById<TextView>(Resource.Id.ExpiryDateText).Text = item.ExpiryDate.HasValue ? item.ExpiryDate.Value.ToString("dd/MM/yyyy") : " - ";
				        break;

                case ElementTypeSearch.NEWS:
                    view.FindViewById<ImageView>(Resource.Id.ImageType).SetImageResource(Resource.Drawable.email);
                    view.FindViewById<LinearLayout>(Resource.Id.DateContainer).Visibility = ViewStates.Visible;
                    view.FindViewById<TextView>(Resource.Id.DateText).Text = item.Date.ToString("dd/MM/yyyy");
				        break;

                case ElementTypeSearch.RFIARRIVAL:
                case ElementTypeSearch.RFIDEPARTURE:
                    view.FindViewById<ImageView>(Resource.Id.ImageType).SetImageResource(Resource.Drawable.train);
                    view.FindViewById<LinearLayout>(Resource.Id.DetailsContainer).Visibility = ViewStates.Visible;
                    view.FindViewById<TextView>(Resource.Id.TrainNumberText).Text = item.TrainNumber;
                    // An empty or null track shows "-".
                    view.FindViewById<TextView>(Resource.Id.TrackNumberText).Text = !string.IsNullOrEmpty(item.TrackNumber) ? item.TrackNumber : "-"; 

                    // A Delay of "5" shows as 5'. A null, empty or "0" delay hides both the delay
                    // label and its value, and Gone means they take no space.
                    if (!string.IsNullOrEmpty(item.Delay) && !item.Delay.Equals("0"))
                    {
                        view.FindViewById<TextView>(Resource.Id.DelayText).Text = string.Format("{0}'", item.Delay); 
                    }
                    else
                    {
                        view.FindViewById<TextView>(Resource.Id.DelayLabel).Visibility = ViewStates.Gone;
                        view.FindViewById<TextView>(Resource.Id.DelayText).Visibility = ViewStates.Gone;
                    }
				        break;
			}

			return view;
		}

		/// <summary>
		/// Only assigning a new collection refreshes the view; changes made inside the collection
		/// do not.
		/// </summary>
		public ObservableCollection<SearchElement> List {
			get{ return list; }
			set {
				list = value;
				this.NotifyDataSetChanged ();
			}
		}
				
	}
}
