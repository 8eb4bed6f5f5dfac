/*
 * Fills arrival rows from Arrival items and lets one row expand into an alert strip. A row expands
 * when its TrainNumber matches the view model's CurrentTrain, or, when there is no current train,
 * the adapter's SelectedTrain. Tapping the strip runs Alarm_Click, which builds a CurrentTrain
 * from the matching arrival and awaits SetCurrentTrain on the view model. It then logs an
 * analytics event and runs the detail navigation command. Setting SelectedTrain does not redraw
 * the list, so the caller must refresh it for a new highlight to show.
 */
using System;
using System.Linq;
using Android.Widget;
using Android.App;
using System.Collections.ObjectModel;
using Lanravik.AroundStation.Model;
using Flurry.Analytics;
using System.Collections.Generic;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Infrastructure;
using Android.Views;

namespace Lanravik.AroundStation.Droid.Adapters
{
    public class SYMEDORArrivalListAdapter : BaseAdapter<Arrival>
    {
		Activity context;
		ObservableCollection<Arrival> list;
		/// <summary>
		/// The view model supplies the delay label, the current train and the detail command; it is
		/// assigned only in the constructor.
		/// </summary>
		private SYMEDORViewModel viewModel;

		/// <summary>
		/// This is consulted only while the view model has no CurrentTrain.
		/// </summary>
		public Arrival SelectedTrain { get; set; }

        public SYMEDORArrivalListAdapter(Activity context, SYMEDORViewModel vm)
        {
            this.context = context;
			this.list = new ObservableCollection<Arrival>();
			viewModel = vm;
        }

		public override long GetItemId(int position)
		{
			return position;
		}

		public override Arrival this[int position] {
			get {  return list[position]; }
		}

		public override int Count {
			get { return list != null ? list.Count() : 0; }
		}

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			Arrival item = this[position];

			View view = convertView;
			// Recycled views are reused, so both branches below set the alert strip and the
			// background colours again for the new item.
			if (view == null) view = context.LayoutInflater.Inflate(Resource.Layout.Arrival, null);
			view.FindViewById<TextView>(Resource.Id.txtDepartureHour).Text = item.Time;
			// Example: a Delay of "5" gives the delay label followed by ": 5 min"; a null or empty
			// delay, or " 0 " (which trims to "0"), leaves the field empty.
			view.FindViewById<TextView>(Resource.Id.txtDelay).Text = (!string.IsNullOrEmpty(item.Delay) && item.Delay.Trim() != "0") ? string.Format("{0}: {1} min", viewModel.DelayLabel, item.Delay) : string.Empty;
			view.FindViewById<TextView>(Resource.Id.txtLocality).Text = item.Locality;
            view.FindViewById<TextView>(Resource.Id.txtTrainNumber).Text = item.TrainCategory + " " + item.TrainNumber;
            // A null track shows "-"; an empty string is shown as is.
            view.FindViewById<TextView>(Resource.Id.txtTrack).Text = item.Track == null ? "-" : item.Track;

            // Because && binds tighter than ||, this reads: the row is the current train, or there
            // is no current train and the row is the selected one.
            if (
                viewModel.CurrentTrain!= null && viewModel.CurrentTrain.TrainNumber == item.TrainNumber
                || 
                (viewModel.CurrentTrain == null && SelectedTrain != null && SelectedTrain.TrainNumber == item.TrainNumber)
               )
            {
                LinearLayout llAlarm = view.FindViewById<LinearLayout>(Resource.Id.llAlarm);
                llAlarm.Visibility = ViewStates.Visible;
                ViewGroup.LayoutParams parms = llAlarm.LayoutParameters;
                float value = 80F;
                // The 80 is in density-independent units scaled to pixels: at a density of 2.0 the
                // height is 160 pixels.
                parms.Height = (int)(value * Android.Content.Res.Resources.System.DisplayMetrics.Density);

                view.FindViewById<LinearLayout>(Resource.Id.rootLayout).SetBackgroundColor(Android.Graphics.Color.ParseColor("#F5EED5"));
                view.FindViewById<LinearLayout>(Resource.Id.llFirstPart).SetBackgroundColor(Android.Graphics.Color.ParseColor("#F7F2E3"));
                llAlarm.Click -= Alarm_Click;
                // Removing the handler before adding it leaves exactly one Alarm_Click handler on
                // a recycled strip that passes through here again.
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
                llAlarm.Visibility = ViewStates.Invisible;
                ViewGroup.LayoutParams parms = llAlarm.LayoutParameters;
                parms.Height = 0;

                view.FindViewById<LinearLayout>(Resource.Id.rootLayout).SetBackgroundColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                view.FindViewById<LinearLayout>(Resource.Id.llFirstPart).SetBackgroundColor(Android.Graphics.Color.ParseColor("#F2F2F2")); 
            }

			return view;
        }

        /// <summary>
        /// Uses the row matching the existing alert's train when an alert exists, otherwise
        /// SelectedTrain, since those are the only rows that can be expanded.
        /// </summary>
        async void Alarm_Click(object sender, EventArgs e)
        {
            var current = viewModel.CurrentTrain;
            // The train is looked up again by number in the current list, not taken from the
            // tapped row. If the alerted train is no longer listed, the result is null and the tap
            // does nothing.
            var train = current != null ? list.FirstOrDefault(a => a.TrainNumber == current.TrainNumber) : SelectedTrain;
            if (train == null) return;
            // The call is awaited before logging and navigating, so the detail screen opens only
            // after the view model holds the new current train.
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
                Type = TrainType.ARRIVAL
            });

            string eventName = "SYMEDORSetAlarmEvent";

            Dictionary<String, String> articleParams = new Dictionary<String, String>();
            // Category and number are joined without a space, so "IC" and "42" give "IC42".
            articleParams.Add("SYMEDORDetailTrainNumber", string.Format("{0}{1}", train.TrainCategory, train.TrainNumber));
            FlurryAgent.LogEvent(eventName, articleParams);

            viewModel.GoToSYMEDORDetailCommand.Execute(null);
        }

		public ObservableCollection<Arrival> List {
			get { return list; }
			set { list = value; NotifyDataSetChanged(); }
		}
    }
}
