/*
 * Shows the detail screen for one promotion. OnCreate resolves the navigation parameter to a
 * promotion in the shared PromotionViewModel, or sends the user home when none matches. It then
 * fills the title, texts, an image pager and a date table, and builds a floor map around the first
 * store when the promotion lists stores. The click handlers switch between the scrolling detail
 * view and three overlays (full-screen image, map, share panel) by toggling visibility. The back
 * button drops the map, pager and image references before navigating. View lookups are cached
 * lazily in the properties at the end, so they resolve only after SetContentView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Content.PM;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Model.Url;
using Android.Preferences;
using Lanravik.AroundStation.Droid.TableItems;
using IT.Norlarix.Android.Library.Imagezoom;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Droid.Helper;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Droid.Infrastructure;
using Android.Support.V4.View;

using Lanravik.AroundStation.Droid.Activities.GalleryImageSlider;
using GalaSoft.MvvmLight.Helpers;
using Lanravik.AroundStation.Droid.ComponentsUtility;


namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity (Label = "PromotionDetailActivity", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar")]			
    public class PromotionDetailActivity : FragmentActivityBase
    {
        /// <summary>
        /// Casts the registered MvvmLight navigation service to the concrete
        /// FragmentNavigationService, because GetAndRemoveParameter used in OnCreate is reached
        /// through that type; the cast throws if a different implementation is registered.
        /// </summary>
        public FragmentNavigationService Nav
        {
            get
            {
                return (FragmentNavigationService)CommonServiceLocator.ServiceLocator.Current.GetInstance<GalaSoft.MvvmLight.Views.INavigationService>();
            }
        }

        /// <summary>
        /// State such as CurrentPromotion, Stores, Promotions and Maps is read from and written to
        /// this locator view model rather than kept in the activity.
        /// </summary>
        public PromotionViewModel ViewModel
        {
            get { return App.Locator.Promotion; }
        }

        /// <summary>
        /// Set only from the second element of a string[] parameter; BackButton_Click uses it to
        /// choose between going home and going one step back.
        /// </summary>
        private bool fromAlert = false;
        private GalleryImageSliderPagerAdapter galleryPagerAdapter;
        private ViewPager viewPager;
        private List<InfoTableItem> tableInfoItems; 
        /// <summary>
        /// Created only when the promotion lists at least one store and stays null otherwise;
        /// GoToMapButton_Click checks it before opening the map.
        /// </summary>
        private StationMap stationMap;
        /// <summary>
        /// Bitmap decoded on a worker thread for the full-screen image overlay; viewPager_Click
        /// disposes the previous one before decoding the next.
        /// </summary>
        private Bitmap imageBitmap;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Flurry.Analytics.FlurryAgent.LogEvent ("PromotionDetailPage");
           
            SetContentView(Resource.Layout.PromotionDetail);

            // Get the navigation parameter
            object parameter = Nav.GetAndRemoveParameter(Intent);

            // A plain string parameter is a promotion Id. Stores and promotions are loaded first
            // so the lookup sees them; an Id with no match sets CurrentPromotion to null.
            if (parameter != null && parameter is string)
            {
                ViewModel.LoadStores();
                ViewModel.LoadPromotions();
                ViewModel.CurrentPromotion = ViewModel.Promotions.Where(x => x.Id == (string)parameter).FirstOrDefault();

            }

            // A string[] parameter carries the Id at index 0 and a marker at index 1, e.g. {"p7",
            // "fromAlert"} selects promotion p7 and makes Back go home. The array needs at least
            // two elements, or the index 1 read throws.
            if (parameter != null && parameter.GetType() == typeof(string[]))
            {
                ViewModel.LoadStores();
                ViewModel.LoadPromotions();
                ViewModel.CurrentPromotion = ViewModel.Promotions.Where(x => x.Id == ((string[])parameter)[0]).FirstOrDefault();

                fromAlert = ((string[])parameter)[1] == "fromAlert" ? true : false;
            }
            
            // When the parameter is null or of another type neither branch runs, and
            // CurrentPromotion keeps whatever the view model already held. If it is null here the
            // page goes home and none of the setup or click handlers below run.
            if (ViewModel.CurrentPromotion == null)
            {
                ViewModel.GotoHomePageCommand.Execute(null);
            }
            else
            {
                Flurry.Analytics.FlurryAgent.LogEvent("ReadPromotionEvent", new Dictionary<string,string>() { { "PromotionId", ViewModel.CurrentPromotion.Id } });
                
                // Maps are needed both by the StationMap and by the fallback floor chosen below.
                ViewModel.LoadMaps();

                // Only the first store of the promotion positions the map.
                if (ViewModel.CurrentPromotion.StoreList != null && ViewModel.CurrentPromotion.StoreList.Count() > 0)
                {
                    PromotionStore store = ViewModel.CurrentPromotion.StoreList.FirstOrDefault();

                    string floorId;
                    string coordinateX = null;
                    string coordinateY = null;

                    Store promotionStore = ViewModel.Stores.Where(x => x.Id == store.Id).FirstOrDefault();

                    // A store found in the loaded list supplies its floor and coordinates;
                    // otherwise the first map's Id is used as the floor and both coordinates stay
                    // null.
                    if (promotionStore != null)
                    {
                        floorId = promotionStore.FloorId;
                        coordinateX = promotionStore.CoordinateX;
                        coordinateY = promotionStore.CoordinateY;
                    }
                    else
                    {
                        floorId = ViewModel.Maps.FirstOrDefault().Id;
                    }

                    // The map is built once here with the starting floor and optional coordinates;
                    // its overlay stays hidden until GoToMapButton_Click shows it.
                    stationMap = new StationMap(this, null, ViewModel.Promotions, ViewModel.Stores, ViewModel.Maps, ViewModel.GotoPromotionDetailCommand, null,
                                null, this, 
                                OverlayMap, ImageMap, OverlayLayoutMap, CurrentFloorText,
                                CurrentFloorButton, CloseOverlayFloor, StationMap.IndicationTypes.Promotions, floorId, Android.Content.Res.Resources.System.DisplayMetrics.Density,
                                Resource.Drawable.AmiciPuntiSelezionati, Resource.Drawable.AmiciPuntiOperativi, coordinateX, coordinateY, false, string.Empty, string.Empty);
                }
                
                // The pager gets a one-item list holding only the promotion's main image; tapping
                // it calls viewPager_Click with that URL.
                List<string> imageList = new List<string>();
                imageList.Add(ViewModel.CurrentPromotion.ImageUrl);
                galleryPagerAdapter = new GalleryImageSliderPagerAdapter(SupportFragmentManager, imageList, viewPager_Click);
                viewPager = FindViewById<ViewPager>(Resource.Id.galleryPager);
                viewPager.Adapter = galleryPagerAdapter;

                TitleTextView.Text = ViewModel.CurrentPromotion.Title;
                SubTitleTextView.Text = ViewModel.CurrentPromotion.SubTitle;
                DescriptionTextView.Text = ViewModel.CurrentPromotion.Description;

                // Each present date adds one calendar row formatted day-month-year with two-digit
                // day and month, so the table has zero, one or two rows, start date first.
                List<InfoTableItem> tableInfoItems = new List<InfoTableItem>();

                if (ViewModel.CurrentPromotion.EntryDate.HasValue)
                {
                    if (ViewModel.CurrentPromotion.EntryDate.HasValue)
                        tableInfoItems.Add(new InfoTableItem()
                            {
                                Type = InfoType.CALENDAR,
                                Subtitle = ViewModel.CurrentPromotion.EntryDate.Value.ToString("dd-MM-yyyy"),
                                Title = ViewModel.PromotionStartDateLabel
                            });
                    
                }

                if (ViewModel.CurrentPromotion.ExpirationDate.HasValue)
                {
                    if (ViewModel.CurrentPromotion.ExpirationDate.HasValue)
                        tableInfoItems.Add(new InfoTableItem()
                            {
                                Type = InfoType.CALENDAR,
                                Subtitle = ViewModel.CurrentPromotion.ExpirationDate.Value.ToString("dd-MM-yyyy"),
                                Title = ViewModel.PromotionEndDateLabel
                            });

                }
                    
                InfoListView.Adapter = new InfoListAdapter(this, tableInfoItems);
                // Runs after the adapter is assigned, so the helper measures the date rows just
                // added.
                ListViewHelper.SetListViewHeightBasedOnChildren(InfoListView);


                // Shows the first store's name, or an empty string when the promotion has no
                // stores.
                GoToStoreLink.Text = ((ViewModel.CurrentPromotion.StoreList != null && ViewModel.CurrentPromotion.StoreList.Count() > 0) ? ViewModel.CurrentPromotion.StoreList.FirstOrDefault().Name : string.Empty);
                // Handlers are attached only on this branch, once per OnCreate, to the freshly
                // inflated views.
                GoToStoreLink.Click += GoToStoreLink_Click;

                BackButton.Click += BackButton_Click;

                CloseOverlayGallery.Click += CloseOverlay_Click;

                GoToMapButton.Click += GoToMapButton_Click;

                CloseMap.Click += closeMap_Click;

                Share.Click += Share_Click;
                ShareFacebook.Click += ShareFacebook_Click;
                ShareTwitter.Click += ShareTwitter_Click;
                CloseShare.Click += CloseShare_Click;

            }
        }

        /// <summary>
        /// Passes the first store's Id to the view model command to open that store's detail; with
        /// no stores the click does nothing.
        /// </summary>
        private void GoToStoreLink_Click(object sender, EventArgs e)
        {
            if (ViewModel.CurrentPromotion.StoreList != null && ViewModel.CurrentPromotion.StoreList.Count() > 0)
            {
                ViewModel.GotoStoreDetailCommand.Execute(ViewModel.CurrentPromotion.StoreList.FirstOrDefault().Id);
            }
        }

        /// <summary>
        /// Hides only the share panel; the detail view and other buttons are not touched.
        /// </summary>
        private void CloseShare_Click(object sender, EventArgs e)
        {
            ShareViewLayout.Visibility = ViewStates.Gone;
        }

        private void Share_Click(object sender, EventArgs e)
        {
            ShareViewLayout.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Builds the tweet text from the title with spaces turned into %20, then an encoded space
        /// and the link, e.g. title "Summer sale" gives text=Summer%20sale%20 followed by the link.
        /// ActionView hands the URL to whichever app handles it.
        /// </summary>
        private void ShareTwitter_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse("http://twitter.com/intent/tweet?text=" + ViewModel.CurrentPromotion.Title.Replace(" ", "%20") + "%20" + ViewModel.CurrentPromotion.Link);
            Intent intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        /// <summary>
        /// Passes the promotion link as the u parameter of the sharer URL and opens it with
        /// ActionView.
        /// </summary>
        private void ShareFacebook_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse("http://www.facebook.com/sharer/sharer.php?u=" + ViewModel.CurrentPromotion.Link);
            Intent intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }
 
        /// <summary>
        /// Drops the pager, adapter, date list and bitmap references and disposes the map, then
        /// requests a full collection with GC.Collect. fromAlert then picks the target: the home
        /// page when opened from an alert, otherwise the previous page.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            galleryPagerAdapter = null;
            viewPager = null;
            tableInfoItems = null;

            if (stationMap != null)
            {
                stationMap.Dispose();
                stationMap = null;
            }

            imageBitmap = null;

            GC.Collect();

            if (fromAlert)
            {
                ViewModel.GotoHomePageCommand.Execute(null);
            }
            else
            {
                ViewModel.GoBackCommand.Execute(null);   
            }
        }
        
        /// <summary>
        /// Clears the map's markers and restores the detail view and the map and share buttons that
        /// GoToMapButton_Click hid.
        /// </summary>
        private void closeMap_Click(object sender, EventArgs e)
        {
            stationMap.RemoveMarkers();

            OverlayMap.Visibility = ViewStates.Gone;
            DetailView.Visibility = ViewStates.Visible;
            GoToMapButton.Visibility = ViewStates.Visible;
            Share.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// If the promotion has no store, or the store is
        /// not in the list, the map does not open.
        /// </summary>
        private void GoToMapButton_Click(object sender, EventArgs e)
        {
            // Looks the first store up again in the loaded Stores list; with no store list, no
            // match or no map built, the handler does nothing.
            PromotionStore store = ViewModel.CurrentPromotion.StoreList != null ? ViewModel.CurrentPromotion.StoreList.FirstOrDefault() : null;
            Store promotionStore = store != null ? ViewModel.Stores.Where(x => x.Id == store.Id).FirstOrDefault() : null;

            if (promotionStore != null && stationMap != null)
            {
                // Switches the map to the store's floor and asks it to zoom to the single point on
                // its next render.
                stationMap.SetCurrentFloor(promotionStore.FloorId);
                stationMap.ZoomToSinglePointWhenRender();

                // Simulate the touch event in order to load the overlays (Markers), quick hack
                long downTime = Android.OS.SystemClock.UptimeMillis();
                // The up event is stamped 100 ms after downTime and sits at (0,0), so it carries
                // no real map position.
                long eventTime = Android.OS.SystemClock.UptimeMillis() + 100;
                float x = 0.0f;
                float y = 0.0f;

                //List of meta states found here:     developer.android.com/reference/android/view/KeyEvent.html#getMetaState()
                MetaKeyStates metaState = MetaKeyStates.AltLeftOn;
                MotionEvent motionEvent = MotionEvent.Obtain(
                     downTime,
                     eventTime,
                     MotionEventActions.Up,
                     x,
                     y,
                     metaState
		         );
                ImageMap.DispatchTouchEvent(motionEvent);

                // The map overlay replaces the detail view; the map and share buttons stay hidden
                // until closeMap_Click restores them.
                OverlayMap.Visibility = ViewStates.Visible;
                DetailView.Visibility = ViewStates.Gone;
                GoToMapButton.Visibility = ViewStates.Gone;
                Share.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Closes the image overlay; Share is left as is because viewPager_Click does not hide it.
        /// </summary>
        private void CloseOverlay_Click(object sender, EventArgs e)
        {
            OverlayLayout.Visibility = ViewStates.Gone;
            DetailView.Visibility = ViewStates.Visible;
            GoToMapButton.Visibility = ViewStates.Visible;
            
        }

        /// <summary>
        /// Opens the full-screen overlay for the tapped pager image. A loading placeholder is
        /// shown, then the path returned by ImageManager.GetUrlImage is decoded on a background
        /// task and set on the UI thread with matrix scaling. ImageDetailView and ImageView look up
        /// the same view id, so the decoded bitmap replaces the placeholder.
        /// </summary>
        public void viewPager_Click(string currentImageUrl)
        {
            OverlayLayout.Visibility = ViewStates.Visible;
            DetailView.Visibility = ViewStates.Gone;
            GoToMapButton.Visibility = ViewStates.Gone;

            if (imageBitmap != null)
            {
                imageBitmap.Dispose();
            }

            ImageDetailView.SetImageResource(Resource.Drawable.LoadingImage);

            string url = currentImageUrl;
            
            Task.Run(() =>
            {
                // imageBitmap is assigned on the worker thread and read in the UI thread callback
                // that follows.
                imageBitmap = BitmapFactory.DecodeFile(ImageManager.GetUrlImage(this, url));
                RunOnUiThread(() =>
                {
                    ImageView.SetImageBitmap(imageBitmap);
                    ImageView.SetScaleType(Android.Widget.ImageView.ScaleType.Matrix);
                });
            });
        }

        /// <summary>
        /// Each view property finds its view on first access and caches it in the backing field, so
        /// it must only be used after SetContentView has run.
        /// </summary>
        public TextView TitleTextView
        {
            get { return titleTextView ?? (titleTextView = FindViewById<TextView>(Resource.Id.titleTextView)); }
        }
        private TextView titleTextView; 

        public TextView SubTitleTextView
        {
            get { return subtitleTextView ?? (subtitleTextView = FindViewById<TextView>(Resource.Id.subtitleTextView)); }
        }
        private TextView subtitleTextView; 

        public TextView DescriptionTextView
        {
            get { return descriptionTextView ?? (descriptionTextView = FindViewById<TextView>(Resource.Id.descriptionTextView)); }
        }
        private TextView descriptionTextView;

        public ImageViewTouch ImageView
        {
            get { return imageView ?? (imageView = FindViewById<ImageViewTouch>(Resource.Id.imageView)); }
        }
        private ImageViewTouch imageView;

        public ListView InfoListView
        {
            get { return infoListView ?? (infoListView = FindViewById<ListView>(Resource.Id.infoListView)); }
        }
        private ListView infoListView;

        public ImageButton BackButton
        {
            get { return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton)); }
        }
        private ImageButton backButton;

        /// <summary>
        /// Looks up the same view id as CloseOverlayFloor, so both properties return the same
        /// button.
        /// </summary>
        public ImageButton CloseOverlay
        {
            get { return closeOverlay ?? (closeOverlay = FindViewById<ImageButton>(Resource.Id.closeOveralyFloor)); }
        }
        private ImageButton closeOverlay;

        public ImageViewTouch ImageDetailView
        {
            get { return imageDetailView ?? (imageDetailView = FindViewById<ImageViewTouch>(Resource.Id.imageView)); }
        }
        private ImageViewTouch imageDetailView;

        public ImageButton CloseOverlayGallery
        {
            get { return closeOverlayGallery ?? (closeOverlayGallery = FindViewById<ImageButton>(Resource.Id.closeOveralyGallery)); }
        }
        private ImageButton closeOverlayGallery;

        public ImageButton CloseOverlayFloor
        {
            get { return closeOverlayFloor ?? (closeOverlayFloor = FindViewById<ImageButton>(Resource.Id.closeOveralyFloor)); }
        }
        private ImageButton closeOverlayFloor;

        public RelativeLayout OverlayLayout
        {
            get { return overlayLayout ?? (overlayLayout = FindViewById<RelativeLayout>(Resource.Id.flourOverlay)); }
        }
        private RelativeLayout overlayLayout;

        public RelativeLayout CurrentFloorButton
        {
            get { return currentFloorButton ?? (currentFloorButton = FindViewById<RelativeLayout>(Resource.Id.currentFlourButton)); }
        }
        private RelativeLayout currentFloorButton;

        public TextView CurrentFloorText
        {
            get { return currentFloorText ?? (currentFloorText = FindViewById<TextView>(Resource.Id.currentFlourText)); }
        }
        private TextView currentFloorText;

        public TextView GoToStoreLink
        {
            get { return goToStoreLink ?? (goToStoreLink = FindViewById<TextView>(Resource.Id.goToStoreLink)); }
        }
        private TextView goToStoreLink;

        public ImageButton CloseMap
        {
            get { return closeMap ?? (closeMap = FindViewById<ImageButton>(Resource.Id.closeOveralyMap)); }
        }
        private ImageButton closeMap;

        public RelativeLayout OverlayMap
        {
            get { return overlayMap ?? (overlayMap = FindViewById<RelativeLayout>(Resource.Id.mapOverlay)); }
        }
        private RelativeLayout overlayMap;

        public RelativeLayout OverlayLayoutMap
        {
            get { return overlayLayoutMap ?? (overlayLayoutMap = FindViewById<RelativeLayout>(Resource.Id.overlayLayout)); }
        }
        private RelativeLayout overlayLayoutMap;

        public ImageViewTouch ImageMap
        {
            get { return imageMap ?? (imageMap = FindViewById<ImageViewTouch>(Resource.Id.mapImageView)); }
        }
        private ImageViewTouch imageMap;

        public ImageButton GoToMapButton
        {
            get { return goToMapButton ?? (goToMapButton = FindViewById<ImageButton>(Resource.Id.mapButton)); }
        }
        private ImageButton goToMapButton;

        public ScrollView DetailView
        {
            get { return detailView ?? (detailView = FindViewById<ScrollView>(Resource.Id.detailView)); }
        }
        private ScrollView detailView;

        public RelativeLayout ShareViewLayout
        {
            get { return shareViewLayout ?? (shareViewLayout = FindViewById<RelativeLayout>(Resource.Id.shareViewLayout)); }
        }
        private RelativeLayout shareViewLayout;

        public ImageButton ShareFacebook
        {
            get { return shareFacebook ?? (shareFacebook = FindViewById<ImageButton>(Resource.Id.shareFacebook)); }
        }
        private ImageButton shareFacebook;

        public ImageButton ShareTwitter
        {
            get { return shareTwitter ?? (shareTwitter = FindViewById<ImageButton>(Resource.Id.shareTwitter)); }
        }
        private ImageButton shareTwitter;

        public ImageButton Share
        {
            get { return share ?? (share = FindViewById<ImageButton>(Resource.Id.share)); }
        }
        private ImageButton share;

        public ImageButton CloseShare
        {
            get { return closeShare ?? (closeShare = FindViewById<ImageButton>(Resource.Id.closeShare)); }
        }
        private ImageButton closeShare;
    }
}
