using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Widget;
using Flurry.Analytics;
using GalaSoft.MvvmLight.Helpers;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.TableItems;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Activities
{
    /// <summary>
    /// Change-station screen: lists the stations with the current one marked; choosing another one
    /// asks the view model to switch (it may ask for confirmation) and then the Loading page opens.
    /// </summary>
    [Activity(Label = "ChangeStationActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangeStationActivity : FragmentActivityBase
    {
        private ChangeStationListAdapter stationListAdapter;

        public SelectCurrentStationViewModel ViewModel
        {
            get { return App.Locator.SelectCurrentStation; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            FlurryAgent.LogEvent("ChangeStationPage");

            SetContentView(Resource.Layout.ChangeStationList);

            TitleText.Text = ViewModel.SelectStationLabel;

            stationListAdapter = new ChangeStationListAdapter(this, getStationTableItems());
            StationListView.Adapter = stationListAdapter;
            StationListView.ItemClick += StationListView_ItemClick;

            // The view model loads its stations without waiting, so they may still be arriving
            // when the screen opens.
            ViewModel.Stations.CollectionChanged += Stations_CollectionChanged;

            ButtonBack.SetCommand("Click", ViewModel.GoBackCommand);

            // Paired with DehandleMessages in OnStop; OnRestart registers again.
            this.HandleMessages(ViewModel);
        }

        protected override void OnStop()
        {
            base.OnStop();
            this.DehandleMessages(ViewModel);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            this.HandleMessages(ViewModel);
        }

        protected override void OnDestroy()
        {
            ViewModel.Stations.CollectionChanged -= Stations_CollectionChanged;
            base.OnDestroy();
        }

        void Stations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            stationListAdapter.List = getStationTableItems();
        }

        /// <summary>
        /// One row per station, in the view model's order, so a row position is also the index of
        /// its station.
        /// </summary>
        private List<StationTableItem> getStationTableItems()
        {
            var currentStation = ViewModel.CurrentStation;
            return ViewModel.Stations.Select(station => new StationTableItem
            {
                Name = station.Name,
                IcnStationUrl = station.IconUrl,
                IsSelected = currentStation != null && currentStation.Id == station.Id
            }).ToList();
        }

        async void StationListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var station = ViewModel.Stations[e.Position];

            // Without a connection the view model shows its error message and the station stays.
            if (ViewModel.CanGoToSelectedStation(station, isConnected()))
            {
                await ViewModel.SetCurrentStation(station);
            }
        }

        /// <summary>
        /// Treats the device as offline when there is no active network or it is not connected.
        /// </summary>
        private bool isConnected()
        {
            ConnectivityManager cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
            NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
            return activeNetwork != null && activeNetwork.IsConnected;
        }

        public ListView StationListView
        {
            get { return stationListView ?? (stationListView = FindViewById<ListView>(Resource.Id.StationList)); }
        }

        private ListView stationListView;

        public TextView TitleText
        {
            get { return titleText ?? (titleText = FindViewById<TextView>(Resource.Id.titleText)); }
        }

        private TextView titleText;

        public ImageButton ButtonBack
        {
            get { return buttonBack ?? (buttonBack = FindViewById<ImageButton>(Resource.Id.backButton)); }
        }

        private ImageButton buttonBack;
    }
}
