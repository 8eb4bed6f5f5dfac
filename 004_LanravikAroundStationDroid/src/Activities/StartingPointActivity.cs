/*
 * Lets the user pick a starting point from the station's elements, then opens the map with an
 * origin and a destination. A destination passed in by navigation goes in slot 1 of a two-item
 * array. The tapped element goes in slot 0, and the array is passed to GoToMapCommand. The search
 * box filters through the view model on every text change, on the keyboard's search action and on
 * the arrow button. A pool thread refreshes the on-screen clock until OnDestroy cancels it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Text;

using GalaSoft.MvvmLight.Views;
using Lanravik.Statistics;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;
using CommonServiceLocator;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "StartingPointActivity", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class StartingPointActivity : FragmentActivityBase
    {
        /// <summary>
        /// Read from App.Locator on each access, so every use gets the shared instance.
        /// </summary>
        private ViewModels.StartingPointViewModel viewModel { get { return App.Locator.StartingPoint; } }
        public FragmentNavigationService Nav { get { return ServiceLocator.Current.GetInstance<INavigationService>() as FragmentNavigationService; } }

        /// <summary>
        /// Slot 0 is the origin and slot 1 the destination. Slot 1 stays null when no destination
        /// was passed, and the same array is reused on every tap.
        /// </summary>
        private StationElement[] originAndDestinationStationElements = new StationElement[2];

        private StartingPointListAdapter startingPointAdapter;
        private ListView listView;

        /// <summary>
        /// Cancelled in OnDestroy; this ends the clock loop and stops queued UI updates.
        /// </summary>
        private readonly CancellationTokenSource clockCancellation = new CancellationTokenSource();

        #region Lazy loaded activity components
        private ImageButton backButton;
        public ImageButton BackButton { get { return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton)); } }

        private EditText cercaText;
        public EditText CercaText { get { return cercaText ?? (cercaText = FindViewById<EditText>(Resource.Id.cercaText)); } }

        private ImageButton endSearchButton;
        public ImageButton EndSearchButton { get { return endSearchButton ?? (endSearchButton = FindViewById<ImageButton>(Resource.Id.EndSearchButton)); } }

        private ImageButton searchTextArrowButton;
        public ImageButton SearchTextArrowButton { get { return searchTextArrowButton ?? (searchTextArrowButton = FindViewById<ImageButton>(Resource.Id.searchTextArrowButton)); } }

        private TextView timeText;
        public TextView TimeText { get { return timeText ?? (timeText = FindViewById<TextView>(Resource.Id.TimeText)); } }

        private TextView label;
        public TextView Label { get { return label ?? (label = FindViewById<TextView>(Resource.Id.label)); } }
        #endregion
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.StartingPointLayout);

            // Runs after SetContentView, so the lazy view lookups find their views.
            Label.Text = viewModel.SelectNearPointLabel;
            CercaText.Hint = viewModel.SearchLabel;

            StationElement destination = Nav.GetAndRemoveParameter<StationElement>(this.Intent);
            if (destination != null)
            {
                originAndDestinationStationElements[1] = destination;
            }
            listView = FindViewById<ListView>(Resource.Id.listView);

            startingPointAdapter = new StartingPointListAdapter(this);

            // Subscribed before the load, so a load that fills the collection also updates the
            // adapter; OnDestroy removes it.
            viewModel.StationElements.CollectionChanged += StationElements_CollectionChanged;
            viewModel.LoadStationElements();

            listView.Adapter = startingPointAdapter;
            // The adapter's list is always the StationElements collection, and the item-click
            // handler relies on that for indexing.
            startingPointAdapter.List = viewModel.StationElements;
            
            listView.ItemClick += listView_ItemClick;
            BackButton.Click += BackButton_Click;
            
            SearchTextArrowButton.Click += SearchTextButton_Click;
            EndSearchButton.Click += EndSearchButton_Click;
            CercaText.EditorAction += CercaText_EditorAction;
            CercaText.TextChanged += CercaText_TextChanged;

            // Updates the clock every 5 seconds in a loop that ends when the activity is destroyed.
            // Text is set through RunOnUiThread because views may only
            // be changed on the UI thread.
            CancellationToken clockToken = clockCancellation.Token;
            ThreadPool.QueueUserWorkItem(o => 
            {
                while (!clockToken.IsCancellationRequested)
                {
                    // Checked again on the UI thread, because a callback queued before
                    // cancellation can run after OnDestroy; "HH.mm" is 24-hour, e.g. 9:05 pm shows
                    // as 21.05.
                    this.RunOnUiThread(() => { if (!clockToken.IsCancellationRequested) TimeText.Text = DateTime.Now.ToString("HH.mm"); });
                    // The token's wait handle is signalled on cancel, so the wait ends at once
                    // instead of after the full 5000 ms.
                    clockToken.WaitHandle.WaitOne(5000);
                }
            });
        }

        protected override void OnDestroy()
        {
            // Cancels first, so the clock loop stops before the activity is torn down.
            clockCancellation.Cancel();
            viewModel.StationElements.CollectionChanged -= StationElements_CollectionChanged;
            base.OnDestroy();
        }

        private void SearchTextButton_Click(object sender, EventArgs e)
        {
            // Hides the soft keyboard before filtering, so the results are not covered.
            InputMethodManager imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.HideSoftInputFromWindow(CercaText.WindowToken, 0);

            viewModel.FilterStationElements(CercaText.Text);
        }

        private void EndSearchButton_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which filters again with an empty string.
            CercaText.Text = String.Empty;
        }

        private void CercaText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            InputMethodManager imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.HideSoftInputFromWindow(CercaText.WindowToken, 0);

            // The keyboard is hidden on any editor action, but the filter runs only for the search
            // action.
            if (e.ActionId == ImeAction.Search)
            {
                viewModel.FilterStationElements(CercaText.Text);
            }
        }

        void CercaText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Filters on every edit, so the button and the search action repeat a filter the text
            // has already applied.
            viewModel.FilterStationElements(CercaText.Text);
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Row position indexes StationElements, which is the adapter's list.
            originAndDestinationStationElements[0] = viewModel.StationElements[e.Position];
            viewModel.GoToMapCommand.Execute(originAndDestinationStationElements);
        }

        void StationElements_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Assigns the same collection again on each change.
            startingPointAdapter.List = viewModel.StationElements;
        }

        void BackButton_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }
    }
}
