/*
 * Lists promotions from the shared shopping view model in a ListView. The view subscribes to the
 * promotions collection, loads it only when it is empty, and hands the collection to the adapter
 * again on each change. Tapping a row sets CurrentPromotion before the detail command runs, so the
 * detail screen can use it.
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
    public class PromotionPagerFragment : Android.Support.V4.App.Fragment
    {
        private ShoppingViewModel viewModel;

        private PromotionListAdapter promotionsAdapter;

        private ListView listView;

        /// <summary>
        /// Android re-creates fragments through a public parameterless constructor, which here
        /// falls back to the shared view model.
        /// </summary>
        public PromotionPagerFragment() : this(App.Locator.Shopping)
        {
        }

        public PromotionPagerFragment(ShoppingViewModel vm)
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

            // Subscribes before loading, so a load that fills the collection is passed on to the
            // adapter. The subscription is removed when the view is destroyed.
            viewModel.Promotions.CollectionChanged += Promotions_CollectionChanged;

            if (viewModel.Promotions == null || viewModel.Promotions.Count == 0)
            {
                viewModel.LoadPromotions();
            }

            // Created after the load, so change events raised during the load are skipped by the
            // null check in the handler, and the line below supplies the loaded list.
            promotionsAdapter = new PromotionListAdapter(Activity, "Scadenza:");
            promotionsAdapter.List = viewModel.Promotions;

            listView = view.FindViewById<ListView>(Resource.Id.promotionListView);
            listView.ItemClick += listView_ItemClick;

            listView.Adapter = promotionsAdapter;
            return view;
        }

        public override void OnDestroyView()
        {
            // Removes the handler added in OnCreateView, so handlers do not pile up each time the
            // view is re-created.
            viewModel.Promotions.CollectionChanged -= Promotions_CollectionChanged;
            base.OnDestroyView();
        }

        #endregion


        #region action for events

        private void Promotions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (promotionsAdapter != null)
            {
                // Passes the collection again on each change; the check skips events raised before
                // the adapter exists.
                promotionsAdapter.List = viewModel.Promotions;
            }
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Row position indexes Promotions directly, because that collection is the adapter's
            // list.
            viewModel.CurrentPromotion = viewModel.Promotions[e.Position];
            viewModel.GotoPromotionDetailCommand.Execute(null);
        }

        #endregion
    }
}
