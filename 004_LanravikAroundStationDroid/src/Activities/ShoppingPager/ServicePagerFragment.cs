/*
 * Lists the station's services in one pager page and opens a service's detail when an item is
 * tapped. The list shows whichever of the view model's Services or FilteredServices last raised
 * CollectionChanged. A change to FilteredServices switches the list to the results, and a change
 * to Services switches it back. The handlers are attached in OnCreateView and detached in
 * OnDestroyView.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Droid.Infrastructure;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Views;
using Android.Content;
using Android.Graphics;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Droid.Adapters;
using Android.Net;
using System.Collections.Specialized;
using Android.Support.V4.View;
using Android.Views.InputMethods;

namespace Lanravik.AroundStation.Droid.Activities.ShoppingPager
{
	public class ServicePagerFragment : Android.Support.V4.App.Fragment
	{
		ShoppingViewModel viewModel;
		ServiceListAdapter servicesAdapter;
		ListView listView;

		/// <summary>
		/// A fragment that the system recreates on its own takes the shared view model from the
		/// locator.
		/// </summary>
		public ServicePagerFragment() : this(App.Locator.Shopping)
		{
		}

		public ServicePagerFragment(ShoppingViewModel vm)
		{
			viewModel = vm;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.shopping_service_listview, container, false);

			// The handlers are attached before LoadServices so they see the loaded items. They are
			// attached again each time the view is created, and detached when it is destroyed.
			viewModel.Services.CollectionChanged += Services_CollectionChanged;
			viewModel.FilteredServices.CollectionChanged += FilteredServices_CollectionChanged;

			viewModel.LoadServices();

			servicesAdapter = new ServiceListAdapter(Activity);
			servicesAdapter.List = viewModel.Services;

			listView = view.FindViewById<ListView>(Resource.Id.listView);
			listView.ItemClick += listView_ItemClick;
			listView.Adapter = servicesAdapter;

			return view;
		}

		public override void OnDestroyView()
		{
			viewModel.Services.CollectionChanged -= Services_CollectionChanged;
			viewModel.FilteredServices.CollectionChanged -= FilteredServices_CollectionChanged;
			base.OnDestroyView();
		}

		/// <summary>
		/// On the first creation, events raised by LoadServices arrive while servicesAdapter is
		/// still null; the check skips them, and the adapter gets Services directly once it is
		/// built.
		/// </summary>
		void Services_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if(servicesAdapter != null)
				servicesAdapter.List = viewModel.Services;

		}

		void FilteredServices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (servicesAdapter != null)
				servicesAdapter.List = viewModel.FilteredServices;

		}

		/// <summary>
		/// Takes the item from the adapter's current list, so a tap in filtered results selects the
		/// filtered item at that position; it becomes the current service before the detail command
		/// runs.
		/// </summary>
		void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			viewModel.CurrentService = servicesAdapter.List[e.Position];
			viewModel.GotoServiceDetailCommand.Execute(null);
		}
	}
}
