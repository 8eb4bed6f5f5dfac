/*
 * Drives the detail page for the train selected in the detail view model. OnCreate wires the
 * buttons to view-model commands, binds the suggestion list and reads whether the page was opened
 * from an alert. OnStart starts a background loop that every 30 seconds refreshes the clock, the
 * train labels, a countdown text and the suggestions, posting each view change to the UI thread.
 * OnStop and OnDestroy end the loop by clearing isRunning. When the view model has no current
 * train, the loop sends the user to the list instead.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Linq;
using System.Collections.Specialized;
using System;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using Flurry.Analytics;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Infrastructure;
using System.Threading;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "SYMEDORDetailsActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SYMEDORDetailsActivity : FragmentActivityBase
	{
        private TextView alertOffButton;
        private ImageButton backButton;
        private TextView timeLabel;
        private TextView hourLabel;
        private TextView infoLabel;
        private TextView stationLabel;
        private TextView trainNumberLabel;
        private TextView trackNumberLabel;
        private TextView suggestionTextLabel;
        private LinearLayout infoStopsButton;
        private TextView infoStopsButtonLabel;

        private ListView listView;
        private SuggestionListAdapter suggestionAdapter;

        /// <summary>
        /// Set only when the navigation parameter is the string "fromAlert" (alone or first in an
        /// array), and passed to the back command so it knows the page was opened from an alert.
        /// </summary>
        private bool fromAlert = false;

        /// <summary>
        /// Casts the registered navigation service to the fragment implementation, so the
        /// registered service must be a FragmentNavigationService or the cast throws.
        /// </summary>
        public FragmentNavigationService Nav => (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>();

        private SYMEDORDetailViewModel viewModel => App.Locator.SYMEDORDetail;
        
        protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			FlurryAgent.LogEvent("SYMEDORDetailPage");
            
			SetContentView(Resource.Layout.SYMEDORDetail);

            BackButton.Click += BackButton_Click;

            this.InfoStopsButtonLabel.Text = this.viewModel.InfoStopsLabel;

            AlertOffButton.SetCommand("Click", this.viewModel.RemoveAlertCommand);
			InfoStopsButton.SetCommand("Click", this.viewModel.GoToTrainStopListCommand);

			// The adapter receives the view model's Suggestions collection and is handed it again
			// on each change, so list positions match indexes into that collection.
			suggestionAdapter = new SuggestionListAdapter(this);
            listView = FindViewById<ListView>(Resource.Id.listView);
            this.viewModel.Suggestions.CollectionChanged += Suggestions_CollectionChanged;
            listView.Adapter = suggestionAdapter;
            suggestionAdapter.List = viewModel.Suggestions;
            listView.ItemClick += listView_ItemClick;

            // The parameter may be null, a string or a string array; any other value leaves
            // fromAlert false.
            var o = Nav.GetAndRemoveParameter(this.Intent);
            // An alert sends the string as the first item of an array.
            if (o is string[] items && items.Length > 0)
                o = items[0];
            if (o != null && o.GetType() == typeof(string))
                fromAlert = o == (object)"fromAlert";
        }

        protected override void OnStart()
        {
            base.OnStart();

            // The loop sleeps between passes, so it runs on a pool thread to keep the UI thread
            // free; every view change inside it goes through RunOnUiThread. A loop left from an
            // earlier start ends when it wakes.
            isRunning = true;
            // Example: a stop and restart within 30 seconds leaves loop 1 asleep while loop 2
            // starts; when loop 1 wakes, refreshLoop is 2, so loop 1 leaves.
            var loop = ++refreshLoop;
            ThreadPool.QueueUserWorkItem(o => RefreshData(loop));
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The loop only sees this after its current sleep, so up to 30 seconds can pass before
            // it exits.
            isRunning = false;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            isRunning = false;
            this.viewModel.Suggestions.CollectionChanged -= Suggestions_CollectionChanged;
        }

        /// <summary>
        /// Both fields are set on the UI thread and read on the pool thread at the top of each
        /// pass.
        /// </summary>
        private bool isRunning = true;
        private int refreshLoop;
        /// <summary>
        /// Each pass reads CurrentTrain once and uses that snapshot for every label, so a change
        /// made mid-pass only shows on the next pass.
        /// </summary>
        private void RefreshData(int loop)
        {
            while (isRunning && loop == refreshLoop)
            {
                RunOnUiThread(() =>
                {
                    TimeLabel.Text = System.DateTime.Now.ToString(@"HH.mm");
                });

                var currentTrain = this.viewModel.CurrentTrain;
                // With no current train, the page runs the go-to-list command, and repeats it on
                // every pass while the loop lasts.
                if (currentTrain == null)
                {
                    RunOnUiThread(() =>
                    {
                        viewModel.GoToListCommand.Execute(null);
                    });
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        HourLabel.Text = currentTrain.Time;
                    });

                    RunOnUiThread(() =>
                    {
                        InfoLabel.Text = !string.IsNullOrEmpty(currentTrain.Delay) && currentTrain.Delay.Trim() != "0" ? $@"Ritardo: {currentTrain.Delay} min" : string.Empty;
                    });

                    RunOnUiThread(() =>
                    {
                        StationLabel.Text = currentTrain.Locality;
                    });

                    RunOnUiThread(() =>
                    {
                        TrainNumberLabel.Text = currentTrain.TrainCategory + " " + currentTrain.TrainNumber;
                    });

                    RunOnUiThread(() =>
                    {
                        TrackNumberLabel.Text = currentTrain.Track ?? "-";
                    });

                    RunOnUiThread(() =>
                    {
                        // Stops are hidden for arrivals (they have none) and when the list is null,
                        // empty, or holds a single unnamed entry.
                        InfoStopsButton.Visibility =
                            currentTrain.Type == TrainType.ARRIVAL || 
                            currentTrain.TrainStops == null || 
                            currentTrain.TrainStops.Count() == 0 || 
                            currentTrain.TrainStops.Count() == 1 && string.IsNullOrEmpty(currentTrain.TrainStops.First().Name) ? ViewStates.Gone : ViewStates.Visible;
                    });

                    // Time must parse as a TimeSpan such as "14:30", and Date must be in Italian
                    // day-first form, because Parse throws otherwise; Delay must be empty or an
                    // integer.
                    TimeSpan currentTime = TimeSpan.Parse(currentTrain.Time);
                    DateTime trainTrip = DateTime.Parse(currentTrain.Date, new System.Globalization.CultureInfo("it-IT")).Add(currentTime);
                    int _currentTrainDelay = string.IsNullOrEmpty(currentTrain.Delay) ? 0 : int.Parse(currentTrain.Delay);
                    // This is the minutes until departure, truncated, plus the delay plus one. A
                    // 14:30 train with Delay "5" at 14:20:00 gives 10 + 5 + 1 = 16. With no delay,
                    // 0.4 minutes left truncates to 0 and gives 1; half a minute past also
                    // truncates to 0 and gives 1; one full minute past gives -1 + 1 = 0.
                    int _currentTrain_diff_withNowTime = (int)trainTrip.Subtract(System.DateTime.Now).TotalMinutes + _currentTrainDelay + 1;

                    // A value above 1 places the minute count between the two suggestion labels,
                    // exactly 1 uses the single-minute label, and 0 or less shows the train as
                    // gone.
                    if (_currentTrain_diff_withNowTime > 0)
                    {
                        if (_currentTrain_diff_withNowTime != 1)
                        {
                            RunOnUiThread(() =>
                            {
                                SuggestionTextLabel.Text = viewModel.SuggestionLabel1 + _currentTrain_diff_withNowTime + viewModel.SuggestionLabel2;
                            });
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                SuggestionTextLabel.Text = viewModel.SuggestionLabel3;
                            });
                        }
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            SuggestionTextLabel.Text = viewModel.TrainLeftLabel;
                        });
                    }

                    // Suggestions are reloaded on every pass, on the UI thread.
                    RunOnUiThread(() =>
                    {
                        viewModel.LoadSuggestions();
                    });
                }

                System.Threading.Thread.Sleep(1000 * 30);
            }
        }

		private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
            // e.Position indexes the same Suggestions collection that was given to the adapter.
            Suggestion suggestionClicked = viewModel.Suggestions[e.Position];
            viewModel.CurrentSuggestion = suggestionClicked;
            viewModel.GoToDetailCommand.Execute(null);
        }

        private void Suggestions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The update is applied on the UI thread, because the adapter backs a visible list.
            this.RunOnUiThread(() =>
            {
                suggestionAdapter.List = this.viewModel.Suggestions;
            });
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            viewModel.GoBackCommand.Execute(this.fromAlert);
        }

        /// <summary>
        /// These view lookups are cached on first read and must come after SetContentView.
        /// </summary>
        public TextView AlertOffButton => alertOffButton ?? (alertOffButton = FindViewById<TextView>(Resource.Id.detailAlertOff));
        public ImageButton BackButton => backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton));
        public TextView TimeLabel => timeLabel ?? (timeLabel = FindViewById<TextView>(Resource.Id.timeLabel));
        public TextView HourLabel => hourLabel ?? (hourLabel = FindViewById<TextView>(Resource.Id.hourLabel));
        public TextView InfoLabel => infoLabel ?? (infoLabel = FindViewById<TextView>(Resource.Id.infoLabel));
        public TextView StationLabel => stationLabel ?? (stationLabel = FindViewById<TextView>(Resource.Id.stationLabel));
        public TextView TrainNumberLabel => trainNumberLabel ?? (trainNumberLabel = FindViewById<TextView>(Resource.Id.trainNumberLabel));
        public TextView TrackNumberLabel => trackNumberLabel ?? (trackNumberLabel = FindViewById<TextView>(Resource.Id.trackNumberLabel));
        public TextView SuggestionTextLabel => suggestionTextLabel ?? (suggestionTextLabel = FindViewById<TextView>(Resource.Id.suggestionTextLabel));
        public LinearLayout InfoStopsButton => infoStopsButton ?? (infoStopsButton = FindViewById<LinearLayout>(Resource.Id.infoStopsButton));
        public TextView InfoStopsButtonLabel => infoStopsButtonLabel ?? (infoStopsButtonLabel = FindViewById<TextView>(Resource.Id.infoStopsButtonLabel));
    }
}
