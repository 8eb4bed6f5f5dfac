/*
 * Shows the arrivals tab of the station board. It inflates a list, binds an arrival adapter to the
 * view model's Arrivals collection, and loads arrivals only when that collection is empty. While
 * the view exists, it follows changes to the collection by handing the adapter the list again. A
 * tap marks the tapped train on the adapter and redraws the rows.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Infrastructure;
using System.Collections.Specialized;

namespace Lanravik.AroundStation.Droid.Activities.SYMEDORPager
{
    /// <summary>
    /// Arrivals tab of the station board pager. It shares the SYMEDOR view model given by the pager
    /// adapter.
    /// </summary>
    public class ArrivalPagerFragment : Android.Support.V4.App.Fragment
    {
        private SYMEDORViewModel viewModel;

        private SYMEDORArrivalListAdapter symedorArrivalAdapter;

        private ListView listView;

        /// <summary>
        /// Used when Android recreates the fragment through its parameterless constructor; it takes
        /// the SYMEDOR view model from the locator instead of the one passed by the pager.
        /// </summary>
        public ArrivalPagerFragment() : this(App.Locator.SYMEDOR)
        {
        }

        public ArrivalPagerFragment(ViewModels.SYMEDORViewModel vm)
        {
            viewModel = vm;
        }

        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SYMEDORList, container, false);

            // Any change raised before the adapter below exists finds the adapter null and is
            // skipped; the adapter then receives the list directly.
            viewModel.Arrivals.CollectionChanged += Arrivals_CollectionChanged;

            if (viewModel.Arrivals == null || viewModel.Arrivals.Count == 0)
            {
                viewModel.LoadArrivals();
            }

            symedorArrivalAdapter = new SYMEDORArrivalListAdapter(Activity, viewModel);
            symedorArrivalAdapter.List = viewModel.Arrivals;

            listView = view.FindViewById<ListView>(Resource.Id.symedorListView);
            listView.ItemClick += listView_ItemClick;

            listView.Adapter = symedorArrivalAdapter;

            return view;
        }

        public override void OnDestroyView()
        {
            // The view model outlives the screen: its list stops updating this page's adapter.
            viewModel.Arrivals.CollectionChanged -= Arrivals_CollectionChanged;
            base.OnDestroyView();
        }

        private void Arrivals_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Covers the gap between subscribing and creating the adapter in OnCreateView.
            if (symedorArrivalAdapter != null)
            {
                symedorArrivalAdapter.List = viewModel.Arrivals;
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Positions match indexes into Arrivals, because that collection is the adapter's
            // list.
            Arrival clickedTrain = viewModel.Arrivals[e.Position];

            symedorArrivalAdapter.SelectedTrain = clickedTrain;

            viewModel.SetCurrentTrain(null);

            // Makes the list rebind its rows so the new SelectedTrain is drawn.
            symedorArrivalAdapter.NotifyDataSetChanged();
        }
    }
}
