/*
 * Shows one service of the current station. OnCreate makes sure the shared shopping view model
 * holds services and maps for this station and resolves the service from the navigation parameter.
 * It then builds a station map, an image gallery with a dot indicator, and an info list of hours,
 * place, contacts, web address and payment methods. Two overlays sit above the scrolling page: a
 * zoomable full-size image opened by tapping a gallery page, and the floor map opened by the map
 * button. Opening either one hides the page and the map button, and closing it restores them.
 * Widgets are looked up lazily, so they need SetContentView first.
 */
using System.Collections.Generic;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Android.App;
using Lanravik.AroundStation.Droid.Activities.GalleryImageSlider;
using Lanravik.AroundStation.Droid.ComponentsUtility;
using Lanravik.AroundStation.Droid.Helper;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.TableItems;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using Android.Graphics;
using IT.Norlarix.Android.Library.Imagezoom;
using Android.Support.V4.App;
using System.Linq;
using App = Lanravik.AroundStation.Droid.App;
using Android.Net;
using Flurry.Analytics;
using System;
using Android.Graphics.Drawables;
using System.Threading.Tasks;
using Lanravik.AroundStation.Droid.Adapters;

namespace Lanravik.AroundStation.Droid.Activities {
	[Activity (Label = "ServiceDetailActivity", Theme="@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class ServiceDetailActivity : FragmentActivityBase
	{
		/// <summary>
		/// Built from the gallery URLs with viewPager_Click as its callback, which receives the URL
		/// of the tapped image.
		/// </summary>
		private GalleryImageSliderPagerAdapter galleryPagerAdapter;
		private ViewPager viewPager;
		/// <summary>
		/// Draws the service's pin on the floor map inside the map overlay. Its markers are removed
		/// when that overlay is closed.
		/// </summary>
		private StationMap stationMap;
		/// <summary>
		/// Row order here has to match the adapter's rows, because InfoListView_ItemClick indexes
		/// this list by the clicked position.
		/// </summary>
		private List<InfoTableItem> tableItems;
		/// <summary>
		/// One dot per gallery page. The first dot starts in its selected image.
		/// </summary>
		private ImageView[] pageIndex;
		/// <summary>
		/// The last full-size image decoded for the zoom overlay. It is disposed before the next
		/// image is decoded.
		/// </summary>
		private Bitmap imageBitmap;
		/// <summary>
		/// Set from the second entry of a string-array parameter. It decides whether Back runs the
		/// home-page command or OnBackPressed.
		/// </summary>
		private bool fromAlert;

		#region Native Widget
		private TextView titleTextView;
		private TextView descriptionTextView;
		private ImageView imageView;
		private ListView infoListView;
		private ImageButton backButton;
		private ScrollView scrollPage;
		private ImageViewTouch imageDetailView;
		private ImageButton closeOverlayGallery;
		private ImageButton closeOverlayFloor;
		private RelativeLayout overlayLayout;
		private RelativeLayout currentFloorButton;
		private TextView currentFloorText;
		private ImageButton closeMap;
		private RelativeLayout overlayMap;
		private RelativeLayout overlayLayoutMap;
		private ImageViewTouch imageMap;
		private ImageButton goToMapButton;
		private ImageButton goToPlanButton;
		private LinearLayout pagerController;
		#endregion

		public ServiceDetailActivity ()
		{
		}
		public FragmentNavigationService Nav { get { return (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>(); } }
		public ShoppingViewModel ViewModel { get { return App.Locator.Shopping; } }

		#region Activity Handler
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			FlurryAgent.LogEvent ("ServiceDetailPage");
			SetContentView(Resource.Layout.ActivityServiceDetail);

			// Services and maps are loaded when the list is missing or empty, so the station check
			// below has a list to read.
			if(ViewModel.Services == null || ViewModel.Services.Count == 0)
			{
				ViewModel.LoadServices ();
				ViewModel.LoadMaps ();
			}

			// The cached lists belong to one station. For example, if the first service has
			// StationId "A" while CurrentStation.Id is "B", both lists are reloaded. Only the
			// first service is compared.
			if (ViewModel.Services.Count > 0 && ViewModel.Services.FirstOrDefault ().StationId != ViewModel.CurrentStation.Id) {
				ViewModel.LoadServices ();
				ViewModel.LoadMaps ();
			}

			#region Param Checker
			var param = Nav.GetAndRemoveParameter (Intent);

			// A plain string parameter is a service Id. A string array carries the Id first and
			// the alert marker second.
			if (param != null && param is string) {
				if (ViewModel.Services == null || ViewModel.Services.Count() == 0)
					ViewModel.LoadServices ();
				
				ViewModel.CurrentService = ViewModel.Services.FirstOrDefault (x => x.Id == param.ToString ());
			}

			if (param != null && param.GetType () == typeof(string[])) {
				if (ViewModel.Services == null || ViewModel.Services.Count() == 0)
					ViewModel.LoadServices ();
				
				ViewModel.CurrentService =  ViewModel.Services.FirstOrDefault (x => x.Id == (param as string[]) [0]);
				// For example, {"7", "fromAlert"} selects service "7" and sets fromAlert. Any
				// other second entry leaves it false.
				fromAlert =  (param as string[]) [1] == "fromAlert";
			}

			// When no service matches, the screen goes to the home page and everything below is
			// skipped, including the handler wiring.
			if (ViewModel.CurrentService == null) {
				ViewModel.GotoHomePageCommand.Execute (null);
				return;
			}
			#endregion

			FlurryAgent.LogEvent ("ReadServiceEvent",new Dictionary<string, string>(){{"ServiceId", ViewModel.CurrentService.Id}});

			// The map receives the station's services, promotions, stores and maps, the three
			// detail commands, and this activity's overlay widgets. It also gets the Services
			// indication type, the service's floor and X/Y position, the screen density, and the
			// pin drawables for the marker and its legend.
			stationMap = new StationMap (this, ViewModel.Services,ViewModel.Promotions,ViewModel.Stores,ViewModel.Maps,ViewModel.GotoPromotionDetailCommand, ViewModel.GotoServiceDetailCommand, ViewModel.GotoStoreDetailCommand, this, OverlayMap, ImageMap, OverlayLayoutMap, CurrentFloorText,CurrentFloorButton,CloseOverlayFloor, StationMap.IndicationTypes.Services, ViewModel.CurrentService.FloorId, Android.Content.Res.Resources.System.DisplayMetrics.Density, Resource.Drawable.pin_marker,Resource.Drawable.pin_marker_legend,ViewModel.CurrentService.CoordinateX, ViewModel.CurrentService.CoordinateY);

			#region Gallery Setup
			var galleryUrls = new List<string>();
			// Image sources are chosen in order: the gallery list when it isn't null, else a
			// non-empty CoverImage, else ImageUrl. A gallery list that is non-null but empty gives
			// a pager with no pages and no dots.
			if (ViewModel.CurrentService.GalleryList != null) {
				galleryUrls = ViewModel.CurrentService.GalleryList.ToList();
			} else if (!string.IsNullOrEmpty(ViewModel.CurrentService.CoverImage)) {
				galleryUrls.Add(ViewModel.CurrentService.CoverImage);
			} else 
				galleryUrls.Add (ViewModel.CurrentService.ImageUrl);
				
			galleryPagerAdapter = new GalleryImageSliderPagerAdapter(SupportFragmentManager, galleryUrls, viewPager_Click);
			viewPager = FindViewById<ViewPager>(Resource.Id.galleryview_pager);
			viewPager.Adapter = galleryPagerAdapter;

			//PageController
			pageIndex = new ImageView[galleryPagerAdapter.Count];

			// Creates one dot per page in the same order as the pages. Each dot is added to the
			// PagerController row.
			for (int i = 0; i < pageIndex.Length; i++) {
				pageIndex[i] = new ImageView(this);

				if (i == 0) {
					pageIndex[i].SetImageResource(Resource.Drawable.whitedotselect);
				} else {
					pageIndex[i].SetImageResource(Resource.Drawable.whitedot);
				}
				
				// SetPadding takes pixels, so neighbouring dots sit 20 px apart whatever the
				// screen density.
				pageIndex[i].SetPadding(10, 0, 10, 0);
				PagerController.AddView(pageIndex[i]);
			}

			// The listener is given this activity and the dot array that was just filled.
			viewPager.SetOnPageChangeListener(new PageControllerOnPageChangeListner(this,pageIndex));
			#endregion

			TitleTextView.Text = ViewModel.CurrentService.Title;
			DescriptionTextView.Text = ViewModel.CurrentService.SubTitle;

			tableItems = new List<InfoTableItem>();

			// Each opening-time entry becomes a clock row with the hour as title and the day as
			// subtitle.
			if (ViewModel.CurrentService.TimeList != null) {
				foreach (var item in ViewModel.CurrentService.TimeList) {
					tableItems.Add (new InfoTableItem(){Type = InfoType.CLOCK,Title = item.Hour, Subtitle = item.Day});
				}
			}

			if(!string.IsNullOrEmpty(ViewModel.CurrentService.StorePositionLabel))
			{
				tableItems.Add (new InfoTableItem(){Type = InfoType.PLACE,Title = ViewModel.PlaceLabel, Subtitle = ViewModel.CurrentService.StorePositionLabel});
			}

			// Contacts with empty values are skipped. Types are compared exactly, so only "email",
			// "tel" and "fax" make rows and anything else, such as "Tel", is dropped. Phone and
			// fax titles keep the type as a prefix: Type "tel" with Value "12345" gives "tel
			// 12345".
			if (ViewModel.CurrentService.ContactList != null) {
				foreach (var contact in ViewModel.CurrentService.ContactList) {					
					if (!string.IsNullOrEmpty (contact.Value)) {
						if (contact.Type.Equals ("email")) {
							tableItems.Add (new InfoTableItem(){Type = InfoType.EMAIL ,Title = contact.Value});
						} else if (contact.Type.Equals ("tel")) {
							tableItems.Add (new InfoTableItem(){Type = InfoType.TEL , Title = string.Format ("{0} {1}", contact.Type, contact.Value)});
						} else if (contact.Type.Equals ("fax")) {
							tableItems.Add (new InfoTableItem(){Type = InfoType.FAX ,Title = string.Format ("{0} {1}", contact.Type, contact.Value)});
						}
					}

				}
			}

			if(!string.IsNullOrEmpty(ViewModel.CurrentService.Web))
			{
				tableItems.Add (new InfoTableItem(){Type = InfoType.WEB,Title = ViewModel.CurrentService.Web});
			}

			// All payment methods go into a single PAY row as the list of their Image values. A
			// non-null empty list still adds that row, with no images.
			if (ViewModel.CurrentService.PaymentList != null) {
				var paymentTypes = new List<string> ();
				foreach (var payment in ViewModel.CurrentService.PaymentList) {
					paymentTypes.Add (payment.Image);
				}
				tableItems.Add (new InfoTableItem(){Type = InfoType.PAY, PaymentTypes = paymentTypes});
			}

			InfoListView.Adapter = new InfoListAdapter (this, tableItems);
			// The field is read directly here. It is already set because the InfoListView getter
			// on the line above looked the view up.
			infoListView.SetListViewHeightBasedOnChildren ();

			InfoListView.ItemClick += InfoListView_ItemClick;
			BackButton.Click += BackButton_Click;
			CloseOverlayGallery.Click += CloseOverlay_Click;
			GoToMapButton.Click += GoToMapButton_Click;
			CloseMap.Click += closeMap_Click;
			GoToPlanButton.Click += GoToPlanButton_Click;
		}
		void GoToPlanButton_Click (object sender, EventArgs e)
		{
			// The service's coordinates, floor Id, floor number and title are wrapped in a
			// StationElement and handed to the starting-point command.
			ViewModel.GoToStartingPointCommand.Execute (new StationElement () {
				CoordinateX = ViewModel.CurrentService.CoordinateX,
				CoordinateY = ViewModel.CurrentService.CoordinateY,
				FloorId = ViewModel.CurrentService.FloorId,
				FloorNumber = ViewModel.CurrentService.FloorNumber,
				Name = ViewModel.CurrentService.Title
			});
		}
		void closeMap_Click (object sender, EventArgs e)
		{
			// Undoes GoToMapButton_Click: markers are cleared, and the page and map button are
			// shown again.
			stationMap.RemoveMarkers();
			OverlayMap.Visibility = ViewStates.Gone;
			ScrollPage.Visibility = ViewStates.Visible;
			GoToMapButton.Visibility = ViewStates.Visible;
		}
		void GoToMapButton_Click (object sender, EventArgs e)
		{
			// The floor is selected and the zoom requested before the overlay becomes visible.
			stationMap.SetCurrentFloor(ViewModel.CurrentService.FloorId);
			stationMap.ZoomToSinglePointWhenRender ();

			var uptime = Android.OS.SystemClock.UptimeMillis ();

			var e2 = Android.OS.SystemClock.UptimeMillis () + 100;

			var x2 = 0f;
			var y2 = 0f;

			// Builds an Up event at (0, 0) with its event time 100 ms after its down time and the
			// left Alt meta state set. The event is dispatched to the map image before the overlay
			// is shown.
			var lastDownEvent = Android.Views.MotionEvent.Obtain (uptime, e2, MotionEventActions.Up, x2, y2, MetaKeyStates.AltLeftOn);
			ImageMap.DispatchTouchEvent (lastDownEvent);
			OverlayMap.Visibility = ViewStates.Visible;
			ScrollPage.Visibility = ViewStates.Gone;
			GoToMapButton.Visibility = ViewStates.Gone;
		}
		void BackButton_Click (object sender, EventArgs e)
		{
			// Drops the references to the gallery, map, rows, dots and bitmap, then asks for a
			// full collection. The bitmap is only unreferenced here, not disposed.
			galleryPagerAdapter = null;
			viewPager = null;
			stationMap = null;
			tableItems = null;
			pageIndex = null;
			imageBitmap = null;

			GC.Collect ();

			if (fromAlert)
				ViewModel.GotoHomePageCommand.Execute (null);
			else
			OnBackPressed ();
		}

		#endregion

		#region Handlers
		void InfoListView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{			
			// The position indexes tableItems directly because the adapter was built from this
			// same list. The row's type and title are passed to InfoItemAction.
			var item = tableItems [e.Position];
			InfoItemAction.Action (item.Type, item.Title,this);
		}
		void CloseOverlay_Click (object sender, EventArgs e)
		{
			OverlayLayout.Visibility = ViewStates.Gone;
			ScrollPage.Visibility = ViewStates.Visible;
			GoToMapButton.Visibility = ViewStates.Visible;
			
		}		
		/// <summary>
		/// The gallery adapter's tap callback, which receives the URL of the tapped page's image.
		/// </summary>
		public void viewPager_Click (string currentImageUrl)
		{
			OverlayLayout.Visibility = ViewStates.Visible;
			ScrollPage.Visibility = ViewStates.Gone;
			GoToMapButton.Visibility = ViewStates.Gone;

			// The previous full-size bitmap is disposed, and the placeholder is shown straight
			// away while the new image loads.
			if (imageBitmap != null) {
				imageBitmap.Dispose ();
			}

			ImageDetailView.SetImageResource (Resource.Drawable.placeholder1);

			// Decoding runs on a pool thread. The view is updated through RunOnUiThread because
			// Android views may only be changed on the UI thread. The Matrix scale type is set
			// after the bitmap.
			Task.Run (() => {
				// DecodeFile reads the path that ImageManager.GetUrlImage returns for this URL.
				imageBitmap = BitmapFactory.DecodeFile(ImageManager.GetUrlImage(this, currentImageUrl));

				RunOnUiThread(()=> {
					ImageDetailView.SetImageBitmap(imageBitmap);
					ImageDetailView.SetScaleType(Android.Widget.ImageView.ScaleType.Matrix);
				});
			});
		}
		#endregion

		#region Native Widget
		/// <summary>
		/// Each widget getter runs FindViewById once and caches the result in its backing field. If
		/// the lookup returns null, it is retried on the next access.
		/// </summary>
		public TextView TitleTextView {
			get { return titleTextView ?? (titleTextView = FindViewById<TextView>(Resource.Id.newsDetailTitle)); }
		}
		public TextView DescriptionTextView {
			get { return descriptionTextView ?? (descriptionTextView = FindViewById<TextView>(Resource.Id.newsDetailDescription)); }
		}
		public ImageView ImageView {
			get { return imageView ?? (imageView = FindViewById<ImageView>(Resource.Id.newsDetailImage)); }
		}
		public ListView InfoListView {
			get { return infoListView ?? (infoListView = FindViewById<ListView>(Resource.Id.infoListView)); }
		}
		public ImageButton BackButton {
			get { return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton)); }
		}
		public ScrollView ScrollPage {
			get { return scrollPage ?? (scrollPage = FindViewById<ScrollView>(Resource.Id.scrollPageService)); }
		}
		public ImageViewTouch ImageDetailView {
			get { return imageDetailView ?? (imageDetailView = FindViewById<ImageViewTouch>(Resource.Id.newsDetailImage)); }
		}
		public ImageButton CloseOverlayGallery {
			get { return closeOverlayGallery ?? (closeOverlayGallery = FindViewById<ImageButton>(Resource.Id.closeOverlayGallery)); }
		}
		public ImageButton CloseOverlayFloor {
			get { return closeOverlayFloor ?? (closeOverlayFloor = FindViewById<ImageButton>(Resource.Id.closeOverlayFloor)); }
		}
		public RelativeLayout OverlayLayout {
			get { return overlayLayout ?? (overlayLayout = FindViewById<RelativeLayout>(Resource.Id.overlayLayout)); }
		}
		public RelativeLayout CurrentFloorButton {
			get { return currentFloorButton ?? (currentFloorButton = FindViewById<RelativeLayout>(Resource.Id.currentFloorButton)); }
		}
		public TextView CurrentFloorText {
			get { return currentFloorText ?? (currentFloorText = FindViewById<TextView>(Resource.Id.currentFloorText)); }
		}
		public ImageButton CloseMap {
			get { return closeMap ?? (closeMap = FindViewById<ImageButton>(Resource.Id.closeMap)); }
		}
		public RelativeLayout OverlayMap {
			get { return overlayMap ?? (overlayMap = FindViewById<RelativeLayout>(Resource.Id.overlayMap)); }
		}
		public RelativeLayout OverlayLayoutMap {
			get { return overlayLayoutMap ?? (overlayLayoutMap = FindViewById<RelativeLayout>(Resource.Id.overlayLayoutMap)); }
		}
		public ImageViewTouch ImageMap {
			get { return imageMap ?? (imageMap = FindViewById<ImageViewTouch>(Resource.Id.imageMap)); }
		}
		public ImageButton GoToMapButton {
			get { return goToMapButton ?? (goToMapButton = FindViewById<ImageButton>(Resource.Id.goToMapButton)); }
		}
		public ImageButton GoToPlanButton {
			get { return goToPlanButton ?? (goToPlanButton = FindViewById<ImageButton>(Resource.Id.goToPlanButton)); }
		}
		public LinearLayout PagerController {
			get { return pagerController ?? (pagerController = FindViewById<LinearLayout>(Resource.Id.pagerController)); }
		}
		#endregion
	}
}
