/*
 * Polls for local notifications. Each intent the service handles becomes an ordered broadcast with
 * the CheckLocalNotification action, which LocalNotificationReceiver handles along with boot
 * completion. The receiver has MainViewModel fetch new notifications and drop expired ones. It
 * then delivers each remaining notification in one of three ways: when the app's package owns the
 * top task, when it only appears among the running tasks, or when it is absent. The binder gives a
 * bound client a direct reference to the service instance.
 */
using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.OS;
using Lanravik.AroundStation.ViewModels;
using CommonServiceLocator;
using Lanravik.AroundStation.Droid.Activities;
using Android.Support.V4.Content;
using System.Collections.Generic;
using System.Linq;

namespace Lanravik.AroundStation.Droid
{	
	[Service]
	[IntentFilter(new string[]{"com.melvovel.aroundstation.LocalNotificationService"})]
	public class LocalNotificationService : IntentService
	{
		// The same action string is sent by the service and listed in the receiver's filter, so
		// the two must stay equal.
		public const string CheckLocalNotificationAction = "CheckLocalNotification";

		private IBinder binder;

		private MainViewModel viewModel { get { return App.Locator.Main; } }

		// Runs on the IntentService worker thread. With a null permission, every receiver
		// registered for the action gets the broadcast, in priority order.
		protected override void OnHandleIntent (Intent intent)
		{					
			var broadcastIntent = new Intent (CheckLocalNotificationAction);					
			SendOrderedBroadcast (broadcastIntent, null);
		}

		public override IBinder OnBind (Intent intent)
		{
			// A new binder is made on each bind, each holding this service instance.
			binder = new LocalNotificationServiceBinder (this);
			return binder;
		}
	}

	/// <summary>
	/// Lets an in-process client that binds to the service reach the LocalNotificationService
	/// object itself.
	/// </summary>
	public class LocalNotificationServiceBinder : Binder
	{
		LocalNotificationService service;

		public LocalNotificationServiceBinder (LocalNotificationService service)
		{
			this.service = service;
		}

		public LocalNotificationService GetLocalNotificationService()
		{
			return service;
		}
	}
	

	[BroadcastReceiver]
	[IntentFilter(new string[]{ Intent.ActionBootCompleted, LocalNotificationService.CheckLocalNotificationAction })]
	public class LocalNotificationReceiver : BroadcastReceiver
	{
		private MainViewModel viewModel { 
			get { 
				return App.Locator.Main;
			} 
		}

		// As an async void handler, any exception after the await can't reach the caller. The
		// surrounding catch logs it instead.
		public override async void OnReceive (Context context, Intent intent)
		{
			System.Console.WriteLine("OnReceive. Extras:\n");
			try{
				// Fetching comes before pruning, so expired items from this fetch are dropped
				// before the count check.
				await viewModel.CheckForNewNotification();
				viewModel.RemoveExpiredNotification();

				if(viewModel.Notifications.Count > 0){
					var notificationManager = context.GetSystemService (Context.NotificationService) as NotificationManager;					
					var activityManager = context.GetSystemService (Context.ActivityService) as ActivityManager;					
							
					// The first entry of up to ten running tasks is taken as the foreground task.
					IList<ActivityManager.RunningTaskInfo> tasks = activityManager.GetRunningTasks(10);
					
					Console.WriteLine("Activity Manager - TopActivity: " + tasks[0].TopActivity);

					ComponentName topActivity = tasks[0].TopActivity;
					foreach (var notification in viewModel.Notifications) {	

						// Each notification is marked as viewed before it is delivered, whichever
						// branch follows.
						viewModel.SetLocalNotificationAsViewed(notification.Id.ToString());

						string message = notification.Message;
						string notificationStationId = notification.StationId;
						string notificationSectionId = notification.SectionId;
						string notificationEntryId = notification.EntryId;

						// The English text replaces Message only when the language is exactly "en"
						// and MessageEn is non-empty. For example, with "fr" the default Message
						// stays.
						if(!string.IsNullOrEmpty(notification.MessageEn) && viewModel.CurrentLanguage == "en"){
							message = notification.MessageEn;
						}

						if(!string.IsNullOrEmpty(notification.EntryIdEn) && viewModel.CurrentLanguage == "en"){
							notificationEntryId = notification.EntryIdEn;
						}

						// In the foreground the dialog opens at once, with no system notification;
						// NewTask is required to start an activity from a receiver context.
						if (topActivity.PackageName == context.PackageName){
						      Console.WriteLine ("Application is in foreground");
							var showDialogIntent = new Intent (context, typeof(PushDialogActivity));
							showDialogIntent.AddFlags(ActivityFlags.NewTask);
							if (!string.IsNullOrEmpty (message)) {
								showDialogIntent.PutExtra ("msg", message);
							}
							if (!string.IsNullOrEmpty (notificationStationId)) {
								showDialogIntent.PutExtra ("stationId", notificationStationId);
							}
							if (!string.IsNullOrEmpty (notificationSectionId)) {
								showDialogIntent.PutExtra ("sectionId", notificationSectionId);
							}
							if (!string.IsNullOrEmpty (notificationEntryId)) {
								showDialogIntent.PutExtra ("entryId", notificationEntryId);
							}
							context.StartActivity (showDialogIntent);
						} else
						if((from x in tasks where x.TopActivity.PackageName == context.PackageName select x).Count() > 0) {							
							Console.WriteLine("Application is in background");
							var showDialogIntent = new Intent (context, typeof(PushDialogActivity));
							showDialogIntent.AddFlags(ActivityFlags.NewTask);
							
							if (!string.IsNullOrEmpty (message)) {
								showDialogIntent.PutExtra ("msg", message);
							}
							if (!string.IsNullOrEmpty (notificationStationId)) {
								showDialogIntent.PutExtra ("stationId", notificationStationId);
							}
							if (!string.IsNullOrEmpty (notificationSectionId)) {
								showDialogIntent.PutExtra ("sectionId", notificationSectionId);
							}
							if (!string.IsNullOrEmpty (notificationEntryId)) {
								showDialogIntent.PutExtra ("entryId", notificationEntryId);
							}
							// Only this branch adds the hideDialogAndNavigate flag to the dialog
							// intent.
							showDialogIntent.PutExtra ("hideDialogAndNavigate",true);

	
							// Each notification gets its own request code, so every tap target
							// stays distinct.
							PendingIntent pIntent = PendingIntent.GetActivity(context, notification.Id.GetHashCode(), showDialogIntent, PendingIntentFlags.CancelCurrent);
							

							Android.App.Notification.Builder builder = new Android.App.Notification.Builder(context);
							// Tapping dismisses the notification. Notify uses the same hash as the
							// request code, so a later notification with an equal Id replaces the
							// shown one.
							builder.SetAutoCancel(true);
							builder.SetContentTitle("Around Station");
							builder.SetContentText(message);
							builder.SetSmallIcon(Resource.Drawable.icon);
							builder.SetContentIntent(pIntent);
							Android.App.Notification builtNotification = builder.Build();
										        			   
	       					// Display the notification
	        				notificationManager.Notify(notification.Id.GetHashCode(), builtNotification);	
						} else {
							// When the app isn't running, a tap launches SplashScreen with the
							// station, section and entry ids but without the message text.
							Console.WriteLine("Application was not running");
							var startAppIntent = new Intent(context, typeof(SplashScreen));
							startAppIntent.AddFlags(ActivityFlags.NewTask);
							if (!string.IsNullOrEmpty (notificationStationId)) {
								startAppIntent.PutExtra ("stationId", notificationStationId);
							}
							if (!string.IsNullOrEmpty (notificationSectionId)) {
								startAppIntent.PutExtra ("sectionId", notificationSectionId);
							}
							if (!string.IsNullOrEmpty (notificationEntryId)) {
								startAppIntent.PutExtra ("entryId", notificationEntryId);
							}

							// CancelCurrent replaces any earlier pending intent with the same
							// request code, so the tap carries this notification's extras.
							PendingIntent pIntent = PendingIntent.GetActivity(context, notification.Id.GetHashCode(), startAppIntent, PendingIntentFlags.CancelCurrent);

							Android.App.Notification.Builder builder = new Android.App.Notification.Builder(context);
							builder.SetAutoCancel(true);
							builder.SetContentTitle("Around Station");
							builder.SetContentText(message);
							builder.SetSmallIcon(Resource.Drawable.icon);
							builder.SetContentIntent(pIntent);
							Android.App.Notification builtNotification = builder.Build();
										        			   
	       					// Display the notification
	        				notificationManager.Notify(notification.Id.GetHashCode(), builtNotification);	
						}
					}
				} 
			}catch(Exception e){
				Console.WriteLine ("AroundStation Unexpected expeption: \nException:{0}\n{1}StackTrace:{1}" , e.Message, e.StackTrace);
			}
		}
	}
}
