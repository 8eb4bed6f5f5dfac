/*
 * Start screen where the user picks a station from a looping carousel, with the nearest station
 * preselected from the device location. OnCreate logs the page, prints the SHA hash of each
 * signing signature, warns when offline, binds the label and button to SelectStationViewModel, and
 * initialises ABEngine. OnResume asks the network provider for location updates and rebuilds the
 * carousel; OnPause stops the updates. LoadCarousel moves to the nearest station when a location
 * is already known. Otherwise the first location update after loading does it, and later updates
 * leave the carousel alone.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using System;
using Flurry.Analytics;
using System.Linq;
using Xamarin.Facebook.AppEvents;
using Com.Evnenia.Airbi;
using GalaSoft.MvvmLight.Helpers;
using Lanravik.AroundStation.ViewModels;
using GalaSoft.MvvmLight.Views;
using GalaSoft.MvvmLight.Messaging;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Droid.Extends;
using Lanravik.AroundStation.Droid.Infrastructure;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using Lanravik.AroundStation.Droid.Helper;
using Android.Net;

namespace Lanravik.AroundStation.Droid.Activities
{
	[Activity(Label = "SelectStationActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SelectStationActivity : FragmentActivityBase, global::Android.Locations.ILocationListener
	{
		public const int LOOPS = 1000;
		public const int FIRST_PAGE = 2000;
		public const float BIG_SCALE = 1.0f;
		public const float SMALL_SCALE = 0.7f;
		public const float DIFF_SCALE = 0.3f;
		public Carousel.CarouselPagerAdapter adapter;
		public ViewPager pager;
		public int PAGES = 5;
		private Binding<Station, Station> stationBinding;
		private Location currentLocation;
		private LocationManager locationManager;
		/// <summary>
		/// Set once the carousel has been moved to the nearest station. After that, location
		/// updates no longer move it, and nothing here resets it.
		/// </summary>
		private bool currentStationIsSelected;
		/// <summary>
		/// Keeps OnLocationChanged from touching the pager before LoadCarousel has created it.
		/// </summary>
		private bool carouselIsLoaded;
		/// <summary>
		/// True for three seconds after a first back press; a second press inside that window
		/// exits.
		/// </summary>
		private bool exit;

		public SelectStationViewModel ViewModel
		{
			get { return App.Locator.SelectStation; }
		}
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			FlurryAgent.LogEvent("SelectStationPage");

			// GetPackageInfo throws NameNotFoundException when no package with this name is
			// installed.
			var info = PackageManager.GetPackageInfo("com.melvovel.aroundstation", PackageInfoFlags.Signatures);
			// For each signing signature, writes the Base64 of its SHA digest to the console after
			// a KeyHash prefix.
			foreach (var signature in info.Signatures)
			{
				var md = Java.Security.MessageDigest.GetInstance("SHA");
				md.Update(signature.ToByteArray());
				var something = System.Convert.ToBase64String(md.Digest());
                Console.WriteLine("KeyHash: {0}", something);
			}

			Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) =>
			{
			};

			AppDomain.CurrentDomain.UnhandledException += (s, e) =>
			{
			};

			SetContentView(Resource.Layout.SelectStation);

			//Initialize and retrieve location manager
			InitializeLocationManager();

			// Only shows a dialog when offline; the rest of setup still runs.
			checkConnectivity();

			//Bindings

			SelectStationLabel.Text = ViewModel.SelectStationLabel;
			SelectStationButton.Text = ViewModel.EnterButtonLabel;

			// Holding the binding in a field keeps it referenced for the activity's lifetime.
			stationBinding = this.SetBinding(() => ViewModel.CurrentStation);
			// On click, the button runs SelectStationCommand with the bound CurrentStation value
			// as the command parameter.
			SelectStationButton.SetCommand("Click", ViewModel.SelectStationCommand, this.SetBinding(() => ViewModel.CurrentStation).WhenSourceChanges(() =>
			{
				}));

			var caligooInit = ABEngine.GetInstance(this).Init();
			// Only an OK result marks the SDK as initialised in the view model; every other code
			// is just logged.
			if (caligooInit == (int)ABEngine.InitReturnCode.OK)
			{
				ViewModel.CaligooSDKIsInit = true;
				Console.WriteLine("Caligoo Init Code OK");
			}
			else if (caligooInit == ((int)ABEngine.InitReturnCode.PLAY_SERVICES_NOT_AVAILABLE_OR_REQUIRE_UPDATE))
			{
				Console.WriteLine("Caligoo Init PlayServices Error");
			}
			else
			{
				Console.WriteLine("Caligoo Init Error: " + caligooInit);
			}
		}

		private void checkConnectivity()
		{
			ConnectivityManager cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
			NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
			// Counts as offline when there is no active network or when that network is not
			// connected.
			bool isConnected = activeNetwork != null && activeNetwork.IsConnected;
			if (!isConnected)
			{
				IDialogService dialog = new DialogService();
				dialog.ShowMessage(ViewModel.NoConnectivityLabel, "Around Station");
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			Criteria locationCriteria = new Criteria();
			locationCriteria.Accuracy = Accuracy.Fine;
			string locationProvider = locationManager.GetBestProvider(locationCriteria, true);
			// Updates come from the network provider with zero minimum time and zero minimum
			// distance, so every fix reaches OnLocationChanged.
			locationManager.RequestLocationUpdates("network", 0, 0, this);
			// The carousel is rebuilt with a new adapter on every resume.
			LoadCarousel();
		}

		protected override void OnPause()
		{
			base.OnPause();
			// get off their lawn, we don't need them now
			locationManager.RemoveUpdates(this);
		}
		private void InitializeLocationManager()
		{
			locationManager = (LocationManager)GetSystemService(LocationService);
		}

		void SelectStationButton_Click(object sender, EventArgs e)
		{
			//create new intent to show the next activity
			Intent showStationActivity = new Intent(this, typeof(PushDialogActivity));
			showStationActivity.AddFlags(ActivityFlags.NewTask);
			showStationActivity.PutExtra("msg", "Il tuo treno partirà tra 2 min");
			StartActivity(showStationActivity);
		}
		private void LoadCarousel()
		{
			this.pager = FindViewById<ViewPager>(Resource.Id.carousel_detail_pager);
			this.adapter = new Carousel.CarouselPagerAdapter(this, SupportFragmentManager, ViewModel);
			this.pager.Adapter = this.adapter;
			this.pager.SetOnPageChangeListener(this.adapter);
			// PAGES mirrors the station count.
			this.PAGES = (ViewModel.Stations).Count;

			int currentStationPosition = 0;
			//Move the carousel to the nearest station when entering in app.
			if (currentLocation != null)
			{
				this.currentStationIsSelected = true;
				currentStationPosition = ViewModel.GetPositionOfNearestStation(this.currentLocation.Latitude, this.currentLocation.Longitude);
			}

			//This hack allows you to scroll to left or to right to the station starting from the current position
			this.pager.CurrentItem = ((ViewModel.Stations).Count * 100) + currentStationPosition;
			// Keeps three pages on each side of the current one alive.
			this.pager.OffscreenPageLimit = 3;

			int widthScreenSize = HelperDisplaySize.GetWidthScreenSize(false);
			// A negative margin of half the width from HelperDisplaySize makes neighbouring pages
			// overlap the centre one. For a width of 1080 the margin is -540.
			pager.PageMargin = -(widthScreenSize / 2);

			this.carouselIsLoaded = true;
		}

		public override void OnBackPressed()
		{
			if (exit)
			{
				// Ends the whole process rather than just finishing the activity.
				System.Environment.Exit(0);
			}
			else
			{
				Toast.MakeText(this, "Tocca di nuovo per uscire.", ToastLength.Short).Show();
				exit = true;
				// Clears the flag after 3000 ms on a background task, so the second press must
				// come within three seconds.
				Task.Run(() =>
				{
					Java.Lang.Thread.Sleep(3000);
					exit = false;
				});
			}
		}

		#region Views

		Button selectStationButton;
		public Button SelectStationButton
		{
			get
			{
				return this.selectStationButton ?? (this.selectStationButton = this.FindViewById<Button>(Resource.Id.selectStationButton));
			}
		}
		TextView selectStationLabel;
		public TextView SelectStationLabel
		{
			get
			{
				return this.selectStationLabel ?? (this.selectStationLabel = this.FindViewById<TextView>(Resource.Id.selectStationLabel));
			}
		}

		#endregion

		//Called when the position of the device is changed
		public void OnLocationChanged(Android.Locations.Location location)
		{
			currentLocation = location;
			if (carouselIsLoaded && !currentStationIsSelected)
			{
				// Uses the same item formula as LoadCarousel, then latches
				// currentStationIsSelected so later fixes leave the user's choice alone.
				int currentStationPosition = ViewModel.GetPositionOfNearestStation(location.Latitude, location.Longitude);

				this.pager.CurrentItem = (ViewModel.Stations.Count * 100) + currentStationPosition;
				this.currentStationIsSelected = true;
			}
		}

		public void OnProviderDisabled(string provider)
		{

		}

		public void OnProviderEnabled(string provider)
		{

		}

		public void OnStatusChanged(string provider, Availability status, Bundle extras)
		{

		}
	}
}
