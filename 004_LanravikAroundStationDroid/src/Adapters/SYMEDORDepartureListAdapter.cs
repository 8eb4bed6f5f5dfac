/*
 * Fills departure rows from Departure items and adds a destination note when a filter is set. One
 * row can expand into a stop list and an alert strip: the row matching the view model's
 * CurrentTrain, or, when there is no current train, the adapter's SelectedTrain. The expanded row
 * builds its stops as HTML and highlights the stops that match DestinationFilter. Tapping the
 * strip runs Alarm_Click, which copies the train, stops included, into a CurrentTrain. It awaits
 * SetCurrentTrain, logs an analytics event and runs the detail command.
 */
using System;
using Android.Widget;
using Android.App;
using System.Collections.ObjectModel;
using Lanravik.AroundStation.Model;
using System.Linq;
using Android.Graphics;
using Flurry.Analytics;
using System.Collections.Generic;
using Lanravik.AroundStation.ViewModels;
using System.Text;
using System.Globalization;
using Lanravik.AroundStation.Infrastructure;
using Android.Views;

namespace Lanravik.AroundStation.Droid.Adapters
{
    public class SYMEDORDepartureListAdapter : BaseAdapter<Departure>
	{
		Activity context;
        ObservableCollection<Departure> list;
		private SYMEDORViewModel viewModel;

		/// <summary>
		/// This row expands only while the view model has no CurrentTrain; assigning this property
		/// does not redraw the list.
		/// </summary>
		public Departure SelectedTrain { get; set; }

        public SYMEDORDepartureListAdapter(Activity context, SYMEDORViewModel vm)
		{
			this.context = context;
			this.list = new ObservableCollection<Departure>();
			viewModel = vm;
		}

		public override long GetItemId(int position) {
			return position;
		}
		
		public override Departure this[int position] {
			get {  return list[position]; }
		}
		
		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}
		
        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			Departure item = this[position];

			View view = convertView;
			// Recycled views are reused, so the destination note, the alert strip and the colours
			// are set in both branches for the new item.
			if (view == null) view = context.LayoutInflater.Inflate(Resource.Layout.Departure, null);
			view.FindViewById<TextView>(Resource.Id.txtDepartureHour).Text = item.Time;
			// A delay that is empty, or "0" with or without spaces, shows nothing; "5" shows the
			// delay label followed by ": 5 min".
			view.FindViewById<TextView>(Resource.Id.txtDelay).Text = (!string.IsNullOrEmpty(item.Delay) && item.Delay.Trim() != "0") ? string.Format("{0}: {1} min", viewModel.DelayLabel, item.Delay) : string.Empty;
			view.FindViewById<TextView>(Resource.Id.txtLocality).Text = item.Locality;
            view.FindViewById<TextView>(Resource.Id.txtTrainNumber).Text = item.TrainCategory + " "+ item.TrainNumber;
            view.FindViewById<TextView>(Resource.Id.txtTrack).Text = item.Track == null ? "-" : item.Track;

			// DestinationFilter is compared against upper-cased names, so it matches only if it is
			// itself upper case.
			string train = viewModel.DestinationFilter;
            // The note appears only when a filter is set and this train's locality does not
            // contain it; for example, the filter "GATE" with the locality "North Gate" hides the
            // note.
            if (!string.IsNullOrEmpty(train) && !item.Locality.ToUpper().Contains(train))
			{
				view.FindViewById<TextView>(Resource.Id.txtDestination).Visibility = ViewStates.Visible;
				view.FindViewById<TextView>(Resource.Id.txtDestination).Text = string.Format("{0}: {1}", viewModel.TrainStopLabel, train);
			}
			else
			{
				view.FindViewById<TextView>(Resource.Id.txtDestination).Visibility = ViewStates.Gone;
			}

            if (
                viewModel.CurrentTrain!= null && viewModel.CurrentTrain.TrainNumber == item.TrainNumber
                || 
                (viewModel.CurrentTrain == null && SelectedTrain != null && SelectedTrain.TrainNumber == item.TrainNumber)
               )
            {
                // trainCount starts at 1 so that a separator follows every stop except the last.
                // With 3 stops, the checks 1<3 and 2<3 add " - ", while 3<3 does not.
                var trainStopDescription = new StringBuilder();
                var trainCount = 1;

                trainStopDescription.Append(string.Format("<b>{0} : </b>", viewModel.TrainStopsLabel));
                // A list that holds a single stop with an empty name counts as having no stops, so
                // EmptyTrainStopsLabel is shown instead.
                if (item.TrainStops != null && item.TrainStops.Count() > 0
                    && !(item.TrainStops.Count() == 1 && string.IsNullOrEmpty(item.TrainStops.First().Name)))
                {
                    foreach (var trainStop in item.TrainStops)
                    {
                        // Names are title-cased for the current culture, so "NORTH GATE" becomes
                        // "North Gate".
                        var name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(trainStop.Name.ToLower());
                        var time = trainStop.Time;

                        // A stop matching the upper-case filter is shown in yellow along with its
                        // time; every other stop gets its time in light gray.
                        if (!string.IsNullOrEmpty(train) && name.ToUpper().Contains(train))
                        {
                            trainStopDescription.Append(string.Format("<font color='yellow'>{0} ({1})</font>", name, time));
                        }
                        else
                        {
                            trainStopDescription.Append(string.Format("{0} <font color='lightgray'>({1})</font>", name, time));
                        }

                        if (trainCount < item.TrainStops.Count())
                        {
                            trainStopDescription.Append(" - ");
                        }
                        trainCount++;
                    }
                }
                else
                {
                    trainStopDescription.Append(viewModel.EmptyTrainStopsLabel);
                }
                // The builder holds HTML markup, so FromHtml parses it into styled text rather
                // than setting it as plain text.
                view.FindViewById<TextView>(Resource.Id.txtTrainStop).TextFormatted = Android.Text.Html.FromHtml(trainStopDescription.ToString());

                LinearLayout llAlarm = view.FindViewById<LinearLayout>(Resource.Id.llAlarm);
                llAlarm.Visibility = ViewStates.Visible;
                ViewGroup.LayoutParams parms = llAlarm.LayoutParameters;
                
                view.FindViewById<LinearLayout>(Resource.Id.rootLayout).SetBackgroundColor(Android.Graphics.Color.ParseColor("#F5EED5"));
                view.FindViewById<LinearLayout>(Resource.Id.llFirstPart).SetBackgroundColor(Android.Graphics.Color.ParseColor("#F7F2E3"));
                llAlarm.Click -= Alarm_Click;
                // Removing the handler before adding it leaves exactly one Alarm_Click handler on
                // a recycled strip.
                llAlarm.Click += Alarm_Click;

                TextView lblAlarm = view.FindViewById<TextView>(Resource.Id.lblAlarm);
                ImageView imgAlarm = view.FindViewById<ImageView>(Resource.Id.imgAlarm);
                if (viewModel.CurrentTrain!= null && viewModel.CurrentTrain.TrainNumber == item.TrainNumber)
                {
                    imgAlarm.SetImageResource(Resource.Drawable.picto_alarme_on_black);
                    lblAlarm.Text = "Alert";
                }
                else
                {
                    imgAlarm.SetImageResource(Resource.Drawable.picto_alarme_black);
                    lblAlarm.Text = "Alert";
                }
            }
            else
            {
				LinearLayout llAlarm = view.FindViewById<LinearLayout>(Resource.Id.llAlarm);
				// Gone, unlike Invisible, makes the collapsed strip take no layout space.
				llAlarm.Visibility = ViewStates.Gone;
				ViewGroup.LayoutParams parms = llAlarm.LayoutParameters;

				view.FindViewById<LinearLayout>(Resource.Id.rootLayout).SetBackgroundColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                view.FindViewById<LinearLayout>(Resource.Id.llFirstPart).SetBackgroundColor(Android.Graphics.Color.ParseColor("#F2F2F2")); 
            }
			
			return view;
        }

        /// <summary>
        /// Reads the expanded train (the one with the alert, else SelectedTrain) and copies the
        /// stops so the detail screen can show them.
        /// </summary>
        async void Alarm_Click(object sender, EventArgs e)
        {
            // The train is looked up by number in the current list rather than taken from the
            // tapped row. A current train that is no longer listed gives null, and the tap then
            // does nothing.
            var train = viewModel.CurrentTrain != null
                ? list.FirstOrDefault(d => d.TrainNumber == viewModel.CurrentTrain.TrainNumber)
                : SelectedTrain;
            if (train == null) return;
            // The call is awaited so the view model holds the new train, including its TrainStops,
            // before the event is logged and the detail command runs.
            await viewModel.SetCurrentTrain(new CurrentTrain()
            {
                Canceled = train.Canceled,
                Carrier = train.Carrier,
                Delay = train.Delay,
                Info = train.Info,
                Locality = train.Locality,
                Time = train.Time,
                Date = train.Date,
                Track = train.Track,
                TrackConfirmed = train.TrackConfirmed,
                TrainCategory = train.TrainCategory,
                TrainNumber = train.TrainNumber,
                Type = TrainType.DEPARTURE,
                TrainStops = train.TrainStops
            });

            string eventName = "SYMEDORSetAlarmEvent";
            Dictionary<String, String> articleParams = new Dictionary<String, String>();
            // Category and number are joined without a space, so "IC" and "42" give "IC42".
            articleParams.Add("SYMEDORDetailTrainNumber", string.Format("{0}{1}", train.TrainCategory, train.TrainNumber));
            FlurryAgent.LogEvent(eventName, articleParams);

            viewModel.GoToSYMEDORDetailCommand.Execute(null);
        }

		public ObservableCollection<Departure> List {
			get { return list; }
			set { list = value; NotifyDataSetChanged(); }
        }
	}
}
