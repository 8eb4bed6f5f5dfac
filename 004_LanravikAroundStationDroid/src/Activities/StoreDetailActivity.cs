/*
 * Shows one store's detail page from the shared shopping view model. OnCreate loads the stores and
 * maps when needed and picks the store from the navigation parameter, or sends the user home if no
 * store is set. For that store it builds an image gallery with page dots, a promotions list, an
 * info list and a hidden station map. Three full-screen modes share the layout: the detail scroll
 * view, a zoomable gallery image overlay and the map overlay. Opening either overlay hides the
 * detail view and both map buttons, and the matching close handler shows them again. The back
 * button clears the screen's references and returns either to the home page or to the previous
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Animation;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using IT.Norlarix.Android.Library.Imagezoom;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Droid.Bootstrap;
using Android.Support.V4.View;
using GalaSoft.MvvmLight.Helpers;
using Lanravik.AroundStation.Droid.Helper;
using System.Threading.Tasks;
using Android.Graphics;
using Lanravik.AroundStation.Droid.TableItems;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Model;
using Android.Graphics.Drawables;
using Lanravik.AroundStation.Droid.Activities.GalleryImageSlider;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.ComponentsUtility;
using IT.Norlarix.Android.Library.Imagezoom.Utils;
using Koush;
using ProgressIndicatorSample.Code;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "StoreDetailActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]
    public class StoreDetailActivity : FragmentActivityBase
    {
        /// <summary>
        /// Gallery, map and list state built in OnCreate; the list fields are indexed by the click
        /// handlers, and BackButton_Click drops these references.
        /// </summary>
        GalleryImageSliderPagerAdapter galleryPagerAdapter;
        ViewPager viewPager;
        List<InfoTableItem> tableInfoItems;
        List<PromotionTableItem> promotionItems;
        StationMap stationMap;
        /// <summary>
        /// One dot image per gallery page, handed to the page-change listener.
        /// </summary>
        ImageView[] pageIndex;
        /// <summary>
        /// Holds the full-size decoded image shown in the gallery overlay, so the previous one can
        /// be disposed before the next decode.
        /// </summary>
        Bitmap imageBitmap;
        /// <summary>
        /// True only when the screen was opened with a two-element parameter whose second entry is
        /// "fromAlert"; it changes where the back button leads.
        /// </summary>
        Boolean fromAlert = false;

        private TextView titleTextView;
        /// <summary>
        /// Each view property finds its view on first read and caches it; a null result is not
        /// cached, so reads must happen after SetContentView.
        /// </summary>
        public TextView TitleTextView
        {
            get
            {
                return this.titleTextView ?? (this.titleTextView = FindViewById<TextView>(Resource.Id.titleTextView));
            }
        }

        private TextView descriptionTextView;
        public TextView DescriptionTextView
        {
            get
            {
                return this.descriptionTextView ?? (this.descriptionTextView = FindViewById<TextView>(Resource.Id.descriptionTextView));
            }
        }

        private ImageViewTouch imageDetailView;
        public ImageViewTouch ImageDetailView
        {
            get
            {
                return this.imageDetailView ?? (this.imageDetailView = FindViewById<ImageViewTouch>(Resource.Id.imageDetailView));
            }
        }

        private ImageView brandImageView;
        public ImageView BrandImageView
        {
            get
            {
                return this.brandImageView ?? (this.brandImageView = FindViewById<ImageView>(Resource.Id.storeBrandImageView));
            }
        }

        private ListView infoListView;
        public ListView InfoListView
        {
            get
            {
                return this.infoListView ?? (this.infoListView = FindViewById<ListView>(Resource.Id.infoListView));
            }
        }
        private ListView promotionListView;
        public ListView PromotionListView
        {
            get
            {
                return this.promotionListView ?? (this.promotionListView = FindViewById<ListView>(Resource.Id.promotionListView));
            }
        }

        private ImageButton backButton;
        public ImageButton BackButton
        {
            get
            {
                return this.backButton ?? (this.backButton = FindViewById<ImageButton>(Resource.Id.backButton));
            }
        }

        private ImageButton closeOverlayGallery;
        public ImageButton CloseOverlayGallery
        {
            get
            {
                return this.closeOverlayGallery ?? (this.closeOverlayGallery = FindViewById<ImageButton>(Resource.Id.closeOverlayButton));
            }
        }
        private ImageButton closeOverlayFloor;
        public ImageButton CloseOverlayFloor
        {
            get
            {
                return this.closeOverlayFloor ?? (this.closeOverlayFloor = FindViewById<ImageButton>(Resource.Id.closeOverlay));
            }
        }

        private RelativeLayout overlayLayout;
        public RelativeLayout OverlayLayout
        {
            get
            {
                return this.overlayLayout ?? (this.overlayLayout = FindViewById<RelativeLayout>(Resource.Id.LayoutOverlay));
            }
        }
        private RelativeLayout currentFloorButton;
        public RelativeLayout CurrentFloorButton
        {
            get
            {
                return this.currentFloorButton ?? (this.currentFloorButton = FindViewById<RelativeLayout>(Resource.Id.currentFloorButton));
            }
        }
        private TextView currentFloorText;
        public TextView CurrentFloorText
        {
            get
            {
                return this.currentFloorText ?? (this.currentFloorText = FindViewById<TextView>(Resource.Id.currentFloorText));
            }
        }

        private ImageButton closeMap;
        public ImageButton CloseMap
        {
            get
            {
                return this.closeMap ?? (this.closeMap = FindViewById<ImageButton>(Resource.Id.closeButton));
            }
        }

        private RelativeLayout overlayMap;
        public RelativeLayout OverlayMap
        {
            get
            {
                return this.overlayMap ?? (this.overlayMap = FindViewById<RelativeLayout>(Resource.Id.mapOverlay));
            }
        }
        private RelativeLayout overlayLayoutMap;
        public RelativeLayout OverlayLayoutMap
        {
            get
            {
                return this.overlayLayoutMap ?? (this.overlayLayoutMap = FindViewById<RelativeLayout>(Resource.Id.LayoutMap));
            }
        }
        private ImageViewTouch imageMap;
        public ImageViewTouch ImageMap
        {
            get
            {
                return this.imageMap ?? (this.imageMap = FindViewById<ImageViewTouch>(Resource.Id.map));
            }
        }

        private ImageButton goToMapButton;
        public ImageButton GoToMapButton
        {
            get
            {
                return this.goToMapButton ?? (this.goToMapButton = FindViewById<ImageButton>(Resource.Id.gotoMapButton));
            }
        }

        private ImageButton goToPlanButton;
        public ImageButton GoToPlanButton
        {
            get
            {
                return this.goToPlanButton ?? (this.goToPlanButton = FindViewById<ImageButton>(Resource.Id.goToPlanButton));
            }
        }

        private ScrollView detailView;

        public ScrollView DetailView
        {
            get
            {
                return this.detailView ?? (this.detailView = FindViewById<ScrollView>(Resource.Id.scrollView));
            }
        }

        private LinearLayout pagerController;

        public LinearLayout PagerController
        {
            get
            {
                return this.pagerController ?? (this.pagerController = FindViewById<LinearLayout>(Resource.Id.viewPagerCountDots));
            }
        }

        /// <summary>
        /// Resolves the navigation service from the common service locator on every access and
        /// casts it, so the registered INavigationService must be a FragmentNavigationService or
        /// the cast throws.
        /// </summary>
        public FragmentNavigationService Nav
        {
            get
            {
                return (FragmentNavigationService)CommonServiceLocator.ServiceLocator.Current.GetInstance<INavigationService>();
            }
        }

        /// <summary>
        /// The shared shopping view model from the locator; stores, maps, promotions and the
        /// current store all live there and outlive this screen.
        /// </summary>
        public ShoppingViewModel ViewModel
        {
            get
            {
                return App.Locator.Shopping;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Flurry.Analytics.FlurryAgent.LogEvent("StoreDetailPage");

            this.SetContentView(Resource.Layout.StoreDetailLayout);
            // Loads stores when none are held yet, so the station check below has data to compare.
            if (ViewModel.Stores == null || ViewModel.Stores.Count() == 0)
            {
                ViewModel.LoadStores();
            }

            // Reloads stores and maps when the first store belongs to a different station than the
            // current one; an empty list yields null here, which also forces a reload unless the
            // current station id is null too.
            if (ViewModel.Stores.FirstOrDefault()?.StationId != ViewModel.CurrentStation.Id)
            {
                ViewModel.LoadStores();
                ViewModel.LoadMaps();
            }

            // The navigation parameter is either a plain store id or a string array of store id
            // and origin marker.
            var parameter = Nav.GetAndRemoveParameter(Intent);
            // A string parameter is taken as the store id; no match leaves CurrentStore null.
            if (parameter != null && parameter is string)
                ViewModel.CurrentStore = ViewModel.Stores.Where(x => x.Id == parameter.ToString()).FirstOrDefault();
            // A string array needs at least two entries, the id and the marker; a string is never
            // a string array, so at most one of these branches runs.
            if (parameter != null && parameter.GetType() == typeof(string[]))
            {
                ViewModel.CurrentStore = ViewModel.Stores.Where(x => x.Id == ((string[])parameter)[0]).FirstOrDefault();
                fromAlert = ((string[])parameter)[1] == "fromAlert";
                Console.WriteLine("Param[0]: " + ((string[])parameter)[0] + ", Param[1]: " + ((string[])parameter)[1]);
            }
            // With no parameter, CurrentStore keeps the view model's previous value; when it ends
            // up null the user is sent home and all setup below, including the click handlers, is
            // skipped.
            if (ViewModel.CurrentStore == null)
            {
                ViewModel.GotoHomePageCommand.Execute(null);
            }
            else
            {
                Console.WriteLine("quarto");
                // Records which store was opened, as a parameter of the analytics event.
                Dictionary<String, String> flurryParam = new Dictionary<String, String>();
                flurryParam.Add("StoreId", ViewModel.CurrentStore?.Id);
                Flurry.Analytics.FlurryAgent.LogEvent("ReadStoreEvent", flurryParam);

                // StationMap receives the maps list, so it is loaded here if still empty.
                if (ViewModel.Maps == null || ViewModel.Maps.Count == 0)
                {
                    ViewModel.LoadMaps();
                }

                // The map helper is built now but stays hidden until GoToMapButton_Click; it is
                // set to show stores, starts on the store's floor, scales by screen density and
                // marks the store's coordinates.
                stationMap = new StationMap(this,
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
                                            ViewModel.CurrentStore.FloorId,
                                            Resources.System.DisplayMetrics.Density,
                                            Resource.Drawable.pin_blue,
                                            Resource.Drawable.pin_orange,
                                            ViewModel.CurrentStore.CoordinateX,
                                            ViewModel.CurrentStore.CoordinateY,
                                            false,
                                            String.Empty,
                                            String.Empty);

                // Gallery sources in order of preference: the store's gallery list, else the cover
                // image, else the store image URL. Without a gallery list there is always exactly
                // one page.
                List<string> listImages = new List<string>();
                if (ViewModel.CurrentStore.GalleryList != null)
                {
                    listImages = ViewModel.CurrentStore.GalleryList.ToList();
                }
                else
                {
                    if (!String.IsNullOrEmpty(ViewModel.CurrentStore.CoverImage))
                        listImages.Add(ViewModel.CurrentStore.CoverImage);
                    else
                        listImages.Add(ViewModel.CurrentStore.ImageUrl);
                }
                // viewPager_Click is passed to the adapter as the callback that opens the
                // full-screen overlay for an image URL.
                galleryPagerAdapter = new GalleryImageSliderPagerAdapter(SupportFragmentManager, listImages, viewPager_Click);

                viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
                viewPager.Adapter = galleryPagerAdapter;

                // One dot per adapter page; an empty gallery list gives no pages and no dots.
                pageIndex = new ImageView[galleryPagerAdapter.Count];

                for (int i = 0; i < pageIndex.Length; i++)
                {
                    pageIndex[i] = new ImageView(this);
                    // The first dot starts selected because the pager opens on page 0.
                    if (i == 0)
                    {
                        pageIndex[i].SetImageResource(Resource.Drawable.slideshowselected);
                    }
                    else
                    {
                        pageIndex[i].SetImageResource(Resource.Drawable.slideshowdeselected);
                    }
                    // Padding is in raw pixels, 10 on each side of every dot.
                    pageIndex[i].SetPadding(10, 0, 10, 0);

                    PagerController.AddView(pageIndex[i]);
                }

                // The listener receives the same dot views added to the controller above.
                viewPager.SetOnPageChangeListener(new PageControllerOnPageChangeListner(this, pageIndex));

                TitleTextView.Text = ViewModel.CurrentStore.Title;
                DescriptionTextView.Text = ViewModel.CurrentStore.SubTitle;
                // Loads the brand logo from its URL, with the design placeholder drawable passed
                // alongside.
                UrlImageViewHelper.SetUrlDrawable(BrandImageView, ViewModel.CurrentStore.ImageUrl, Resource.Drawable.designimage);

                promotionItems = new List<PromotionTableItem>();
                // Promotions are reloaded each time the screen opens, then filtered down to this
                // store.
                ViewModel.LoadPromotions();
                foreach (Promotion item in ViewModel.Promotions.ToList())
                {
                    if (item.StoreList != null)
                    {
                        // Only a promotion's first listed store is compared, so a promotion
                        // appears here only when this store is first in its list.
                        PromotionStore promotionStore = item.StoreList.FirstOrDefault();
                        if (promotionStore != null && ViewModel.CurrentStore.Id == promotionStore.Id)
                        {
                            promotionItems.Add(new PromotionTableItem()
                            {
                                PromotionId = item.Id,
                                PromotionText = item.Title,
                                Image = item.PreviewUrl,
                            });
                        }
                    }
                }
                PromotionListView.Adapter = new ShopPromotionListAdapter(this, promotionItems);
                // Sets the list height to 110 density-independent units per row in pixels; for
                // example, 3 promotions at density 2.0 give 3 × 110 × 2.0 = 660 px, and none give
                // 0.
                PromotionListView.LayoutParameters.Height = (int)(promotionItems.Count * 110 * Resources.System.DisplayMetrics.Density);
                PromotionListView.ItemClick += PromotionListView_ItemClick;            

                // Info rows are added in a fixed order: one clock row per opening time, then
                // place, contacts, web and payments. The click handler relies on this list
                // matching the adapter's positions.
                tableInfoItems = new List<InfoTableItem>();
                if (ViewModel.CurrentStore.TimeList != null)
                {
                    foreach (Time item in ViewModel.CurrentStore.TimeList)
                    {
                        tableInfoItems.Add(new InfoTableItem
                        {
                            Type = InfoType.CLOCK,
                            Title = item.Hour,
                            Subtitle = item.Day
                        });
                    }
                }
                if (!String.IsNullOrEmpty(ViewModel.CurrentStore.StorePositionLabel))
                {
                    tableInfoItems.Add(new InfoTableItem
                    {
                        Type = InfoType.PLACE,
                        Title = ViewModel.PlaceLabel,
                        Subtitle = ViewModel.CurrentStore.StorePositionLabel
                    });
                }
                if (ViewModel.CurrentStore.ContactList != null)
                {
                    foreach (Contact item in ViewModel.CurrentStore.ContactList)
                    {
                        if (!String.IsNullOrEmpty(item.Value))
                        {
                            // Type matching is exact and case-sensitive: only "email", "tel" and
                            // "fax" add rows, and contacts with an empty value are skipped.
                            if (item.Type.Equals("email"))
                                tableInfoItems.Add(new InfoTableItem
                                {
                                    Type = InfoType.EMAIL,
                                    Title = item.Value,
                                });
                            else if (item.Type.Equals("tel"))
                                tableInfoItems.Add(new InfoTableItem
                                {
                                    Type = InfoType.TEL,
                                    Title = String.Format("{0} {1}", item.Type, item.Value),
                                });
                            else if (item.Type.Equals("fax"))
                                tableInfoItems.Add(new InfoTableItem
                                {
                                    Type = InfoType.FAX,
                                    Title = String.Format("{0} {1}", item.Type, item.Value),
                                });
                        }
                    }
                }
                if (!String.IsNullOrEmpty(ViewModel.CurrentStore.Web))
                {
                    tableInfoItems.Add(new InfoTableItem
                    {
                        Type = InfoType.WEB,
                        Title = ViewModel.CurrentStore.Web
                    });
                }
                if (ViewModel.CurrentStore.PaymentList != null)
                {
                    List<string> paymentTypes = new List<string>();
                    foreach (Payment item in ViewModel.CurrentStore.PaymentList)
                    {
                        paymentTypes.Add(item.Type);
                    }
                    // All payment types are gathered into a single PAY row instead of one row
                    // each.
                    tableInfoItems.Add(new InfoTableItem
                    {
                        Type = InfoType.PAY,
                        PaymentTypes = paymentTypes
                    });
                }
                InfoListView.Adapter = new InfoListAdapter(this, tableInfoItems);
                // Uses the backing field directly; it is non-null only because the InfoListView
                // getter on the previous line has just cached it.
                ListViewHelper.SetListViewHeightBasedOnChildren(infoListView);
                InfoListView.ItemClick += InfoListView_ItemClick;

                // These handlers are attached only when a store exists, since each of them reads
                // CurrentStore or stationMap.
                BackButton.Click += BackButton_Click;
                CloseOverlayGallery.Click += CloseOverlay_Click;
                GoToMapButton.Click += GoToMapButton_Click;
                CloseMap.Click += closeMap_Click;
                GoToPlanButton.Click += GoToPlanButton_Click;
            }
        }

        void PromotionListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The click position indexes promotionItems, the same list given to the adapter, so
            // rows and ids line up.
            ViewModel.GotoPromotionDetailCommand.Execute(promotionItems[e.Position].PromotionId);
        }

        private void GoToPlanButton_Click(object sender, EventArgs e)
        {
            // Passes the store's position, floor and title as a station element to the
            // starting-point command.
            ViewModel.GoToStartingPointCommand.Execute(
                new StationElement
                {
                    CoordinateX = this.ViewModel.CurrentStore.CoordinateX,
                    CoordinateY = this.ViewModel.CurrentStore.CoordinateY,
                    FloorId = this.ViewModel.CurrentStore.FloorId,
                    FloorNumber = this.ViewModel.CurrentStore.FloorNumber,
                    Name = this.ViewModel.CurrentStore.Title
                });
        }

        void closeMap_Click(object sender, EventArgs e)
        {
            // Undoes GoToMapButton_Click: removes the map markers, hides the overlay and brings
            // back the detail view and both buttons.
            stationMap.RemoveMarkers();
            OverlayMap.Visibility = ViewStates.Gone;
            DetailView.Visibility = ViewStates.Visible;
            GoToMapButton.Visibility = ViewStates.Visible;
            this.GoToPlanButton.Visibility = ViewStates.Visible;
        }

        private void GoToMapButton_Click(object sender, EventArgs e)
        {
            // Floor and zoom are set before the overlay becomes visible, so the map opens on the
            // store's floor.
            stationMap.SetCurrentFloor(this.ViewModel.CurrentStore.FloorId);
            stationMap.ZoomToSinglePointWhenRender();
            // Simulate a click to set focus in the current model.
            var now2 = SystemClock.UptimeMillis();
            // Builds an Up event at (0, 0) with the Alt-left meta state; its down time is now and
            // its event time is about 100 ms later.
            var evente2 = MotionEvent.Obtain(now2, SystemClock.UptimeMillis() + 100, MotionEventActions.Up, 0, 0, MetaKeyStates.AltLeftOn);
            ImageMap.DispatchTouchEvent(evente2);
            // End simulate a click to set focus in the current model.

            OverlayMap.Visibility = ViewStates.Visible;
            DetailView.Visibility = ViewStates.Gone;
            GoToMapButton.Visibility = ViewStates.Gone;
            this.GoToPlanButton.Visibility = ViewStates.Gone;
        }

        private void CloseOverlay_Click(object sender, EventArgs e)
        {
            OverlayLayout.Visibility = ViewStates.Gone;
            DetailView.Visibility = ViewStates.Visible;
            GoToMapButton.Visibility = ViewStates.Visible;
            this.GoToPlanButton.Visibility = ViewStates.Visible;
        }

        public void viewPager_Click(String currentImageUrl)
        {
            OverlayLayout.Visibility = ViewStates.Visible;
            DetailView.Visibility = ViewStates.Gone;
            GoToMapButton.Visibility = ViewStates.Gone;
            this.GoToPlanButton.Visibility = ViewStates.Gone;
            // Frees the previous full-size bitmap before a new one is decoded, so only one is held
            // at a time.
            if (imageBitmap != null)
            {
                imageBitmap.Dispose();
            }
            // Shows the placeholder right away while the real image is decoded off the UI thread.
            ImageDetailView.SetImageResource(Resource.Drawable.designimage);
            Task.Run(() =>
            {
                // ImageManager.GetUrlImage maps the URL to a file path for BitmapFactory; the
                // field is assigned on the worker thread.
                imageBitmap = BitmapFactory.DecodeFile(ImageManager.GetUrlImage(this, currentImageUrl));
                // View updates must happen on the UI thread, so the decoded bitmap is posted back
                // before it is set.
                RunOnUiThread(() =>
                {
                    ImageDetailView.SetImageBitmap(imageBitmap);
                    // Matrix scale type makes the view draw through its image matrix, which the
                    // zoomable view controls.
                    ImageDetailView.SetScaleType(ImageView.ScaleType.Matrix);
                });
            });
        }

        void InfoListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The click position indexes tableInfoItems, which is the same list the adapter shows;
            // the action gets the row's type and title.
            var infoTableItem = tableInfoItems[e.Position];
            InfoItemAction.Action(
                infoTableItem.Type,
                infoTableItem.Title,
                this);
        }

        void BackButton_Click(object sender, EventArgs e)
        {
            // Drops the map, gallery and list references, then forces a garbage collection before
            // leaving.
            stationMap = null;
            galleryPagerAdapter = null;
            viewPager = null;
            tableInfoItems = null;
            pageIndex = null;
            GC.Collect ();
            // A screen opened with the "fromAlert" marker goes to the home page; any other opening
            // uses the normal back navigation.
            if (fromAlert)
            {
                this.ViewModel.GotoHomePageCommand.Execute(null);
            }
            else
            {
                OnBackPressed();
            }
        }
    }
}
