/*
 * Lists stores from the shared shopping view model, reusing the promotion pager layout and its
 * list id. The adapter shows either the full Stores collection or FilteredStores, depending on
 * which of the two raised a change last. Stores are reloaded each time the view is created. A tap
 * reads the store from the adapter's current list, so positions stay right when a filter is shown.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Java.Util;
using Java.Lang;

using EventArgs = System.EventArgs;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Droid.Activities.ShoppingPager
{
    public class ShoppingPagerFragment : Android.Support.V4.App.Fragment
    {
        private ShoppingViewModel viewModel;

        private ShoppingListAdapter shoppingAdapter;

        private ListView listView;

        /// <summary>
        /// Android re-creates fragments through a public parameterless constructor, which here uses
        /// the shared view model.
        /// </summary>
        public ShoppingPagerFragment() : this(App.Locator.Shopping)
        {
        }

        public ShoppingPagerFragment(ShoppingViewModel vm)
            : base()
        {
            viewModel = vm;
        }


        #region overriden methods

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.PromotionPagerFragment, container, false);

            // Both subscriptions are made before LoadStores, so changes made by the load reach the
            // handlers; OnDestroyView removes both.
            viewModel.Stores.CollectionChanged += Stores_CollectionChanged;
            viewModel.FilteredStores.CollectionChanged += FilteredStores_CollectionChanged;
            viewModel.LoadStores();

            // Created after LoadStores, so events raised during the load are skipped by the
            // handlers' null checks, and the line below sets the list.
            shoppingAdapter = new ShoppingListAdapter(Activity);
            shoppingAdapter.List = viewModel.Stores;

            listView = view.FindViewById<ListView>(Resource.Id.promotionListView);
            listView.ItemClick += listView_ItemClick;

            listView.Adapter = shoppingAdapter;
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.Stores.CollectionChanged -= Stores_CollectionChanged;
            viewModel.FilteredStores.CollectionChanged -= FilteredStores_CollectionChanged;
            base.OnDestroyView();
        }

        #endregion


        #region action for events

        private void Stores_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (shoppingAdapter != null)
            {
                // A change to the full list switches the adapter back to Stores, even if a
                // filtered list was showing.
                shoppingAdapter.List = viewModel.Stores;
            }
        }

        private void FilteredStores_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (shoppingAdapter != null)
            {
                // A change to the filtered list makes it the list shown, until Stores changes
                // again.
                shoppingAdapter.List = viewModel.FilteredStores;
            }
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Indexes the adapter's current list rather than Stores, so a tap on a filtered row
            // gets the right store.
            viewModel.CurrentStore = (Store)shoppingAdapter.List[e.Position];
            viewModel.GotoStoreDetailCommand.Execute(null);
        }

        #endregion
    }
}
