/*
 * Launcher activity that reads deep-link extras, checks connectivity, registers for push messages,
 * starts data loading and sets up local notification polling. OnCreate captures the extras and
 * loads static data. OnStart runs the four setup steps each time the activity becomes visible, and
 * OnStop undoes the event subscription, receiver registration and service binding made there, so
 * the two must stay paired. Navigation happens in Stations_CollectionChanged: to LoaderActivity
 * with the captured ids when stationId is set, otherwise to SelectStationActivity.
 */
#region

using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Widget;
using Lanravik.AroundStation.ViewModels;
using GalaSoft.MvvmLight.Views;
using Java.Util;
using CommonServiceLocator;
using Lanravik.AroundStation.Droid.Activities;
using Lanravik.AroundStation.Droid.Infrastructure;
using System.Threading.Tasks;
using Android.Locations;
using Android.Support.V4.App;
using Gcm.Client;
#endregion

namespace Lanravik.AroundStation.Droid
{
	[Activity (Label = "Around Station", MainLauncher = true, 
		Theme="@style/Theme.Splash", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, 
		ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait
	)]			
	public class SplashScreen : ActivityBase
	{		
		#region Properties
		private MainViewModel mainViewViewModel{ get { return App.Locator.Main; } }
		private SelectStationViewModel viewModel { get { return App.Locator.SelectStation; } }

		private string msg;
		/// <summary>
		/// Read from launch extras in OnCreate and forwarded to LoaderActivity; null when the key
		/// is absent.
		/// </summary>
		private string stationId;
		private string sectionId;	
		private string entryId;
		/// <summary>
		/// True only when the "alertrfi" extra is the string "1"; it is forwarded under the same
		/// key as a boolean.
		/// </summary>
		private bool alertSymedor;
		private bool hideDialogAndNavigate;

		/// <summary>
		/// Set by LocalNotificationServiceConnection when the bind succeeds or drops.
		/// </summary>
		private bool isBound;
		private LocalNotificationServiceBinder binder;
		private LocalNotificationServiceConnection localNotificationServiceConnection;
		private LocalNotificationReceiver localNotificationReceiver;
		private Intent localNotificationServiceIntent;		
		#endregion
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate(bundle);			

			// Extras are null on a plain launcher start, and then all ids stay null.
			Bundle b = Intent.Extras;
			if (b != null) {
				Console.WriteLine("Splash screen Extras: ");

				foreach (string key in Intent.Extras.KeySet()) {
					Console.WriteLine("Key: " + key + ", Value: " + Intent.Extras.Get(key));
				}
				
				stationId = b.ContainsKey ("stationId") ? b.GetString ("stationId") : null;
				sectionId = b.ContainsKey ("sectionId") ? b.GetString ("sectionId") : null;
				entryId = b.ContainsKey ("entryId") ? b.GetString ("entryId") : null;
				if (b.ContainsKey ("alertrfi") && b.GetString ("alertrfi") == "1") {
					alertSymedor = true;
				}
			}

			// The same intent serves both binding and the alarm PendingIntent, so IsAlarmSet can
			// find the alarm set earlier.
			localNotificationServiceIntent = new Intent (this, typeof(LocalNotificationService));
			localNotificationReceiver = new LocalNotificationReceiver();

			mainViewViewModel.LoadDataFromStaticResources ();

			// Register appsflyer initial launch tracking
			var appsflyer = new AroundStation.Droid.Infrastructure.AppsFlyerDroid();
			appsflyer.TrackAppLaunch();
		}
				
		protected override void OnStart ()
		{			
			base.OnStart();
			// A missing connection only opens the alert dialog; the later setup steps still run.
			checkConnectivity();
			initPushNotifications();
			initViewModels();
			initLocalNotification();
		}

		protected override void OnStop ()
		{
			// Undoes the setup from OnStart, so the next OnStart can subscribe, register and bind
			// again without duplicates.
			viewModel.Stations.CollectionChanged -= Stations_CollectionChanged;
			UnregisterReceiver(localNotificationReceiver);
			if (localNotificationServiceConnection != null) {
				UnbindService(localNotificationServiceConnection);
				localNotificationServiceConnection = null;
				isBound = false;
			}
			base.OnStop();
		}

		private void checkConnectivity(){
			ConnectivityManager connectivityManager = (ConnectivityManager) GetSystemService(Context.ConnectivityService);
			NetworkInfo activeConnection = connectivityManager.ActiveNetworkInfo;
			// Offline means there is no active network, or it isn't connected.
			bool isOnline = (activeConnection != null) && activeConnection.IsConnected;
			if(!isOnline){
				StartActivity (typeof(AlertDialogActivity));
			}
		}
	
		private void initLocalNotification(){

			//Receiver setup
			var intentFilter = new IntentFilter(LocalNotificationService.CheckLocalNotificationAction);
			// Registers this receiver instance for the service's broadcast while the activity is
			// started.
			RegisterReceiver(localNotificationReceiver, intentFilter);

			//Local Notification Service setup
			localNotificationServiceConnection = new LocalNotificationServiceConnection(this);
			// AutoCreate starts the service if needed; the connection callback then stores the
			// binder.
			BindService (localNotificationServiceIntent, localNotificationServiceConnection, Bind.AutoCreate);

			ScheduleLocalNotificationUpdates();
		}
		
		/// <summary>
		/// The first run comes 30,000 ms after now, then one every 60,000 ms. RtcWakeup wakes the
		/// device, and each run starts LocalNotificationService.
		/// </summary>
		private void ScheduleLocalNotificationUpdates(){
			if(!IsAlarmSet()){
				AlarmManager alarmManager = (AlarmManager)GetSystemService(AlarmService);
				PendingIntent pendingCheckLocalNotificationIntent = PendingIntent.GetService (this, 0, localNotificationServiceIntent, PendingIntentFlags.CancelCurrent);
				alarmManager.SetRepeating (AlarmType.RtcWakeup, Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default).TimeInMillis + 30000, (60 * 1000), pendingCheckLocalNotificationIntent);   
			}else{
				Console.WriteLine("alarm already set");
			}
		}

		private bool IsAlarmSet(){
			// NoCreate returns null unless a PendingIntent with request code 0 and an equal intent
			// already exists, so a non-null result means an alarm was scheduled earlier.
			PendingIntent pendingCheckLocalNotificationIntent = PendingIntent.GetService (this, 0,localNotificationServiceIntent ,PendingIntentFlags.NoCreate);
			if (pendingCheckLocalNotificationIntent == null) {
				return false;
			}
			return true;
		}

		private void initViewModels(){	
			Console.WriteLine("initViewModels");
			// The device locale's language code, such as "en", is what the receiver compares
			// against for English text.
			mainViewViewModel.CurrentLanguage = Locale.Default.Language;
			// The handler is subscribed before loading starts, so the first change to Stations
			// isn't missed.
			viewModel.Stations.CollectionChanged += Stations_CollectionChanged;			
			
			// The combined task is not awaited. Navigation depends on the Stations change event,
			// not on when loading ends.
			Task.WhenAll(
				mainViewViewModel.Loading (), 
				viewModel.LoadStations ()
			);
		}

		private void initPushNotifications(){			
			Console.WriteLine("initPushNotifications");
			GcmClient.CheckDevice (this);
			GcmClient.CheckManifest (this);
			GcmClient.Register (this, GcmBroadcastReceiver.SENDER_IDS);
		}
		
		/// <summary>
		/// Every change to Stations starts navigation, so this decides where the app goes after
		/// loading.
		/// </summary>
		private void Stations_CollectionChanged (object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			Console.WriteLine("Stations_CollectionChanged");

			if (!string.IsNullOrEmpty (stationId)) {
				var loader = new Intent (this, typeof(LoaderActivity));
				if (!string.IsNullOrEmpty (stationId)) {
					loader.PutExtra ("stationId", stationId);
				}
				if (!string.IsNullOrEmpty (sectionId)) {
					loader.PutExtra ("sectionId", sectionId);
				}
				if (!string.IsNullOrEmpty (entryId)) {
					loader.PutExtra ("entryId", entryId);
				}
				if (alertSymedor) {
					loader.PutExtra ("alertrfi", alertSymedor);
				}
				StartActivity (loader);
			} else {						
				StartActivity (typeof(SelectStationActivity));
			}
		}

		/// <summary>
		/// Receives the bind result and stores the binder and bound state on the owning activity.
		/// </summary>
		class LocalNotificationServiceConnection : Java.Lang.Object, IServiceConnection
		{
			SplashScreen activity;

			public LocalNotificationServiceConnection(SplashScreen activity)
			{
				this.activity = activity;
			}

			public void OnServiceConnected (ComponentName name, IBinder service)
			{
				// Only a LocalNotificationServiceBinder is accepted; any other binder leaves
				// binder and isBound unchanged.
				if (service as LocalNotificationServiceBinder != null) {
					var serviceBinder = (LocalNotificationServiceBinder)service;
					activity.binder = serviceBinder;
					activity.isBound = true;
				}
			}

			public void OnServiceDisconnected (ComponentName name)
			{			
				activity.isBound = false;
			}
		}
	}
}
