/*
 * Shows the detail screen for one promotion held by the shared shopping view model, with its text,
 * an image pager, date rows and a floor map of its store. OnCreate picks the promotion, either
 * looked up by a navigation id or already set as CurrentPromotion, and fills every view and
 * handler. If no promotion is found, it runs the go-home command and wires nothing. The
 * zoomed-image overlay and the map overlay each hide the scrolling detail view and the map button
 * when opened, and bring both back when closed. Views are found lazily on first access, so none
 * may be read before SetContentView.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Views;
using Koush;
using Lanravik.AroundStation.Droid.Activities.GalleryImageSlider;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Droid.ComponentsUtility;
using Lanravik.AroundStation.Droid.Helper;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.TableItems;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;

using Java.IO;
using CommonServiceLocator;
using FloorMap = Lanravik.AroundStation.Model.Floor;
    
namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "ShopPromotionDetailActivity", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class ShopPromotionDetailActivity : FragmentActivityBase
    {
        private GalleryImageSliderPagerAdapter galleryPagerAdapter;
        private ViewPager viewPager;

        /// <summary>
        /// Rows behind InfoListView, in display order; the item-click handler indexes this list by
        /// row position, so it must match the list given to the adapter.
        /// </summary>
        private List<InfoTableItem> tableInfoItems;

        /// <summary>
        /// Built only when a promotion is found; the map button handlers move it between floors and
        /// add or remove its markers.
        /// </summary>
        private StationMap stationMap;

        #region Lazy loaded activity components

        /// <summary>
        /// Each property below looks up its view on first access and caches it in the backing
        /// field; before the layout is set the lookup yields null and is retried on the next
        /// access.
        /// </summary>
        private TextView titleTextView;
        public TextView TitleTextView { get { return titleTextView ?? (titleTextView = FindViewById<TextView>(Resource.Id.TitleTextView)); } }

        private TextView subtitleTextView;
        public TextView SubTitleTextView { get { return subtitleTextView ?? (subtitleTextView = FindViewById<TextView>(Resource.Id.SubTitleTextView)); } }

        private TextView descriptionTextView;
        public TextView DescriptionTextView { get { return descriptionTextView ?? (descriptionTextView = FindViewById<TextView>(Resource.Id.DescriptionTextView)); } }

        private ListView infoListView;
        public ListView InfoListView { get { return infoListView ?? (infoListView = FindViewById<ListView>(Resource.Id.ListViewInfoItems)); } }

        private ImageButton backButton;
        public ImageButton BackButton { get { return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton)); } }

        private ImageButton closeOverlay;
        public ImageButton CloseOverlay { get { return closeOverlay ?? (closeOverlay = FindViewById<ImageButton>(Resource.Id.closeOverlay)); } }

        private IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch imageDetailView;
        public IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch ImageDetailView { get { return imageDetailView ?? (imageDetailView = FindViewById<IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch>(Resource.Id.ImageDetailView)); } }

        private ImageButton closeOverlayGallery;
        public ImageButton CloseOverlayGallery { get { return closeOverlayGallery ?? (closeOverlayGallery = FindViewById<ImageButton>(Resource.Id.closeOverlayGallery)); } }

        private ImageButton closeOverlayFloor;
        /// <summary>
        /// Resolves the same closeOverlay id as CloseOverlay; this is the button handed to
        /// StationMap.
        /// </summary>
        public ImageButton CloseOverlayFloor { get { return closeOverlayFloor ?? (closeOverlayFloor = FindViewById<ImageButton>(Resource.Id.closeOverlay)); } }

        private RelativeLayout overlayLayout;
        public RelativeLayout OverlayLayout { get { return overlayLayout ?? (overlayLayout = FindViewById<RelativeLayout>(Resource.Id.OverlayLayout)); } }

        private RelativeLayout currentFloorButton;
        public RelativeLayout CurrentFloorButton { get { return currentFloorButton ?? (currentFloorButton = FindViewById<RelativeLayout>(Resource.Id.imgViewCurrentFloor)); } }

        private TextView currentFloorText;
        public TextView CurrentFloorText { get { return currentFloorText ?? (currentFloorText = FindViewById<TextView>(Resource.Id.currentFloor)); } }

        private ImageButton closeMap;
        public ImageButton CloseMap { get { return closeMap ?? (closeMap = FindViewById<ImageButton>(Resource.Id.closeMap)); } }

        private RelativeLayout overlayMap;
        public RelativeLayout OverlayMap { get { return overlayMap ?? (overlayMap = FindViewById<RelativeLayout>(Resource.Id.OverlayMap)); } }

        private RelativeLayout overlayLayoutMap;
        public RelativeLayout OverlayLayoutMap { get { return overlayLayoutMap ?? (overlayLayoutMap = FindViewById<RelativeLayout>(Resource.Id.OverlayLayoutMap)); } }

        private IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch imageMap;
        public IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch ImageMap { get { return imageMap ?? (imageMap = FindViewById<IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch>(Resource.Id.myImageMap)); } }

        private ImageButton goToMapButton;
        public ImageButton GoToMapButton { get { return goToMapButton ?? (goToMapButton = FindViewById<ImageButton>(Resource.Id.GoToMapPromotion)); } }

        private TextView goToStoreLink;
        public TextView GoToStoreLink { get { return goToStoreLink ?? (goToStoreLink = FindViewById<TextView>(Resource.Id.GoToStoreLink)); } }

        private ScrollView detailView;
        public ScrollView DetailView { get { return detailView ?? (detailView = FindViewById<ScrollView>(Resource.Id.detailView)); } }

        #endregion
        
        /// <summary>
        /// Resolved from the service locator on every access; the as cast gives null if the
        /// registered service is not a FragmentNavigationService.
        /// </summary>
        public FragmentNavigationService Nav { get { return ServiceLocator.Current.GetInstance<INavigationService>() as FragmentNavigationService; } }
        /// <summary>
        /// The shared instance from App.Locator, the same one PromotionPagerFragment sets
        /// CurrentPromotion on before navigating here.
        /// </summary>
        public ShoppingViewModel ViewModel { get { return App.Locator.Shopping; } }

        #region overridden methods
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Must run before any lazy view property is read, or those lookups return null.
            SetContentView(Resource.Layout.ShopPromotionDetailFragment);
            
            string promotionId = Nav.GetAndRemoveParameter<string>(this.Intent);

            // With an id, promotions are reloaded and searched by id; without one, whatever
            // CurrentPromotion the caller already set is kept.
            if (promotionId != null)
            {
                ViewModel.LoadPromotions();
                // An id that matches no promotion leaves CurrentPromotion null, which sends the
                // user home below.
                ViewModel.CurrentPromotion = ViewModel.Promotions.Where(x => x.Id == promotionId).FirstOrDefault();
            }

            if (ViewModel.CurrentPromotion == null)
            {
                ViewModel.GotoHomePageCommand.Execute(null);
            }
            else
            {
                // Only the promotion's first store is used. A null or empty StoreList gives a null
                // promoStore, and the lambda then matches no store.
                PromotionStore promoStore = ViewModel.CurrentPromotion.StoreList?.FirstOrDefault();
                var store = ViewModel.Stores.Where(x => promoStore != null && x.Id == promoStore.Id).FirstOrDefault();

                string floorId;

                if (store != null)
                {
                    floorId = store.FloorId;
                }
                else
                {
                    // With no matching store, the map starts on the first map's floor.
                    floorId = ViewModel.Maps.FirstOrDefault().Id;
                }

                // Built once with the floor chosen above; GoToMapButton_Click later moves it to
                // the store's floor and refreshes markers before the overlay is shown.
                stationMap = new StationMap(
                    this,
                    ViewModel.Services,
                    ViewModel.Promotions,
                    ViewModel.Stores,
                    ViewModel.Maps,
                    ViewModel.GotoPromotionDetailCommand,
                    ViewModel.GotoServiceDetailCommand,
                    ViewModel.GotoStoreDetailCommand,
                    this,
                    OverlayMap,
                    ImageMap,
                    OverlayLayoutMap,
                    CurrentFloorText,
                    CurrentFloorButton,
                    CloseOverlayFloor,
                    StationMap.IndicationTypes.Stores,
                    floorId,
                    global::Android.Content.Res.Resources.System.DisplayMetrics.Density,
                    Resource.Drawable.arrow_pointer_green,
                    Resource.Drawable.store_location_icon,
                    null,
                    null,
                    true,
                    string.Empty,
                    string.Empty);

                // For a null StoreList, null > 0 is false, so the link text is empty; otherwise it
                // is the first store's name.
                GoToStoreLink.Text = ViewModel.CurrentPromotion.StoreList?.Count() > 0 ? ViewModel.CurrentPromotion.StoreList.FirstOrDefault().Name : string.Empty;
                GoToStoreLink.Click += GoToStoreLink_Click;

                // The pager gets a one-item list, so it shows a single page with the promotion's
                // main image; tapping it calls viewPager_Click.
                List<string> list = new List<string>();
                list.Add(ViewModel.CurrentPromotion.ImageUrl);

                galleryPagerAdapter = new GalleryImageSliderPagerAdapter(SupportFragmentManager, list, viewPager_Click);

                viewPager = FindViewById<ViewPager>(Resource.Id.gallery_pager);
                viewPager.Adapter = galleryPagerAdapter;

                TitleTextView.Text = ViewModel.CurrentPromotion.Title;
                SubTitleTextView.Text = ViewModel.CurrentPromotion.SubTitle;
                DescriptionTextView.Text = ViewModel.CurrentPromotion.Description;

                // Zero to two rows: start date first, then expiry date, each only when it has a
                // value and formatted day-month-year.
                tableInfoItems = new List<InfoTableItem>();

                if (ViewModel.CurrentPromotion.EntryDate.HasValue)
                {
                    if (ViewModel.CurrentPromotion.EntryDate.HasValue)
                    {
                        tableInfoItems.Add
                            (new InfoTableItem()
                            {
                                Type = InfoType.CALENDAR,
                                Subtitle = ViewModel.CurrentPromotion.EntryDate.Value.ToString("dd-MM-yyyy"),
                                Title = "Data Inizio Promozione"
                            });
                    }
                }

                if (ViewModel.CurrentPromotion.ExpirationDate.HasValue)
                {
                    if (ViewModel.CurrentPromotion.ExpirationDate.HasValue)
                    {
                        tableInfoItems.Add
                            (new InfoTableItem()
                            {
                                Type = InfoType.CALENDAR,
                                Subtitle = ViewModel.CurrentPromotion.ExpirationDate.Value.ToString("dd-MM-yyyy"),
                                Title = "Data Scadenza"
                            });
                    }
                }

                InfoListView.Adapter = new InfoListAdapter(this, tableInfoItems);
                // Passes the backing field, which the InfoListView access on the line above has
                // already filled; it runs after the adapter is set so the helper sees the rows.
                ListViewHelper.SetListViewHeightBasedOnChildren(infoListView);

                InfoListView.ItemClick += InfoListView_ItemClick;
                BackButton.Click += BackButton_Click;
                
                // Closing the zoomed image brings back the detail view and the map button.
                CloseOverlayGallery.Click += CloseOverlay_Click;

                GoToMapButton.Click += GoToMapButton_Click;

                CloseMap.Click += closeMap_Click;
            }
        }
        #endregion

        #region actions on events

        private void GoToStoreLink_Click(Object sender, EventArgs e)
        {
            // Guards a missing or empty store list, since the link stays clickable with empty text.
            if (ViewModel.CurrentPromotion.StoreList?.Count() > 0)
            {
                ViewModel.GotoStoreDetailCommand.Execute(ViewModel.CurrentPromotion.StoreList.FirstOrDefault().Id);
            }
        }

        void InfoListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Row position indexes tableInfoItems directly, because the adapter was built from
            // that same list.
            InfoTableItem infoItem = tableInfoItems[e.Position];
            InfoItemAction.Action(infoItem.Type, infoItem.Title, this);
        }

        void BackButton_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        /// <summary>
        /// Undoes GoToMapButton_Click: markers are removed, then the map overlay is hidden and the
        /// detail view and map button are shown again.
        /// </summary>
        private void closeMap_Click(object sender, EventArgs e)
        {
            stationMap.RemoveMarkers();
            OverlayMap.Visibility = ViewStates.Gone;
            DetailView.Visibility = ViewStates.Visible;
            GoToMapButton.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Repeats the store lookup from OnCreate; if the promotion's first store is not in
        /// ViewModel.Stores, the tap does nothing.
        /// </summary>
        private void GoToMapButton_Click(object sender, EventArgs e)
        {
            PromotionStore promoStore = ViewModel.CurrentPromotion.StoreList?.FirstOrDefault();
            Store store = ViewModel.Stores.Where(x => promoStore != null && x.Id == promoStore.Id).FirstOrDefault();
            if (store != null)
            {
                stationMap.SetCurrentFloor(store.FloorId);
                stationMap.UpdateMarkers();
                OverlayMap.Visibility = ViewStates.Visible;
                DetailView.Visibility = ViewStates.Gone;
                GoToMapButton.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Hides the zoomed-image overlay opened by viewPager_Click and restores the detail view
        /// and map button.
        /// </summary>
        void CloseOverlay_Click(object sender, EventArgs e)
        {
            OverlayLayout.Visibility = ViewStates.Gone;
            DetailView.Visibility = ViewStates.Visible;
            GoToMapButton.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Callback given to the pager adapter with the tapped image URL; it opens the zoom overlay
        /// and loads that URL, showing the placeholder drawable until the image arrives.
        /// </summary>
        public void viewPager_Click(String currentImageUrl)
        {
            OverlayLayout.Visibility = ViewStates.Visible;
            DetailView.Visibility = ViewStates.Gone;
            GoToMapButton.Visibility = ViewStates.Gone;
            UrlImageViewHelper.SetUrlDrawable(ImageDetailView, currentImageUrl, Resource.Drawable.brand_placeholder);
        }
        #endregion
    }
}
