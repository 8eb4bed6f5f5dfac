/*
 * Shows the departures tab of the station board. It inflates a list, binds a departure adapter to
 * the view model's Departures collection, and loads departures only when the collection is empty.
 * While its view exists, the page re-feeds the adapter on every collection change. A tap stores
 * the tapped train as the adapter's selection and redraws the rows.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Droid.Adapters;
using System.Collections.Specialized;
using System.Collections.Generic;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation.Droid.Activities.SYMEDORPager
{
    /// <summary>
    /// Departures tab of the station board pager. It shares the SYMEDOR view model given by the pager
    /// adapter.
    /// </summary>
    public class DeparturePagerFragment : Android.Support.V4.App.Fragment
    {
        private SYMEDORViewModel viewModel;

        private SYMEDORDepartureListAdapter symedorDepartureAdapter;

        private ListView listView;

        /// <summary>
        /// Android uses this parameterless constructor when it rebuilds the fragment, so the view
        /// model then comes from the locator rather than from the pager.
        /// </summary>
        public DeparturePagerFragment() : this(App.Locator.SYMEDOR)
        {
        }

        public DeparturePagerFragment(ViewModels.SYMEDORViewModel vm)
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

            // A change raised before the adapter is created is skipped by the handler's null
            // check; the adapter gets the list directly a few lines below.
            viewModel.Departures.CollectionChanged += Departures_CollectionChanged;

            if (viewModel.Departures == null || viewModel.Departures.Count == 0)
            {
                viewModel.LoadDepartures();
            }

            symedorDepartureAdapter = new SYMEDORDepartureListAdapter(Activity, viewModel);
            symedorDepartureAdapter.List = viewModel.Departures;

            listView = view.FindViewById<ListView>(Resource.Id.symedorListView);
            listView.ItemClick += listView_ItemClick;

            listView.Adapter = symedorDepartureAdapter;

            return view;
        }

        public override void OnDestroyView()
        {
            // The view model outlives the screen: its list stops updating this page's adapter.
            viewModel.Departures.CollectionChanged -= Departures_CollectionChanged;
            base.OnDestroyView();
        }

        private void Departures_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The adapter is still null between the subscription and its creation in OnCreateView.
            if (symedorDepartureAdapter != null)
            {
                symedorDepartureAdapter.List = viewModel.Departures;
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The tapped position indexes Departures, which is the same collection the adapter
            // lists.
            Departure clickedTrain = viewModel.Departures[e.Position];

            symedorDepartureAdapter.SelectedTrain = clickedTrain;
            viewModel.SetCurrentTrain(null);

            // Rebinding all rows lets the adapter draw the new selection.
            symedorDepartureAdapter.NotifyDataSetChanged();
        }
    }
}
