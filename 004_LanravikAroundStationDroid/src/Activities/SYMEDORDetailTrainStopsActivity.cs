/*
 * Shows the stops of the train currently selected in the detail view model. On creation it fills a
 * header with that train's place, category and number, time, track and delay, and binds a list
 * adapter to its stops. The data is read once, so this page does not follow later changes to the
 * train. The back button is bound to the view model's go-back command.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;
using Flurry.Analytics;
using System.Linq;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.Adapters;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "SYMEDORDetailTrainStopsActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SYMEDORDetailTrainStopsActivity : FragmentActivityBase
    {
        private ListView listView;
        private ImageButton backButton;
        private TextView currentTrainTimeLabel;
        private TextView currentTrainInfoLabel;
        private TextView currentTrainLocalityLabel;
        private TextView currentTrainNumberLabel;
        private TextView currentTrainTrackLabel;

        /// <summary>
        /// Both this page and the details page read App.Locator.SYMEDORDetail. CurrentTrain must be
        /// non-null when this page is created, because OnCreate uses it without a null check.
        /// </summary>
        private SYMEDORDetailViewModel viewModel => App.Locator.SYMEDORDetail;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            FlurryAgent.LogEvent("SYMEDORDetailStopsPage");

            // This must run before any label property is read, because those properties look up
            // their views in this layout.
            SetContentView(Resource.Layout.SYMEDORDetailStops);

            BackButton.SetCommand("Click", viewModel.GoBackCommand);

            #region viewModel

            var currentTrain = this.viewModel.CurrentTrain;

            this.CurrentTrainLocalityLabel.Text = currentTrain.Locality;
            this.CurrentTrainNumberLabel.Text = currentTrain.TrainCategory + " " + currentTrain.TrainNumber;
            this.CurrentTrainTimeLabel.Text = currentTrain.Time;
            // A missing track is shown as a dash.
            this.CurrentTrainTrackLabel.Text = currentTrain.Track ?? "-";
            // The delay line appears only for a non-empty delay that is not "0" after trimming.
            // For example, " 0 " gives an empty label, and "7" gives the delay label followed by
            // ": 7 min".
            this.CurrentTrainInfoLabel.Text = !string.IsNullOrEmpty(currentTrain.Delay) && currentTrain.Delay.Trim() != "0" ? 
                $@"{viewModel.DelayLabel}: {currentTrain.Delay} min" : string.Empty;

            #endregion

            listView = FindViewById<ListView>(Resource.Id.listView);
            // A null stop list is passed on as null; otherwise the stops are copied into a new
            // list for the adapter.
            listView.Adapter = new TrainStopsAdapter(this, currentTrain.TrainStops != null ? currentTrain.TrainStops.ToList() : null);
        }

        /// <summary>
        /// Each view property looks up its view once and caches it. A null result is not cached, so
        /// it is searched for again on the next read.
        /// </summary>
        public ImageButton BackButton => backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton));
        public TextView CurrentTrainTimeLabel => currentTrainTimeLabel ?? (currentTrainTimeLabel = FindViewById<TextView>(Resource.Id.hourLabel));
        public TextView CurrentTrainInfoLabel => currentTrainInfoLabel ?? (currentTrainInfoLabel = FindViewById<TextView>(Resource.Id.infoLabel));
        public TextView CurrentTrainLocalityLabel => currentTrainLocalityLabel ?? (currentTrainLocalityLabel = FindViewById<TextView>(Resource.Id.stationLabel));
        public TextView CurrentTrainNumberLabel => currentTrainNumberLabel ?? (currentTrainNumberLabel = FindViewById<TextView>(Resource.Id.trainNumberLabel));
        public TextView CurrentTrainTrackLabel => currentTrainTrackLabel ?? (currentTrainTrackLabel = FindViewById<TextView>(Resource.Id.trackNumberLabel));
    }
}
