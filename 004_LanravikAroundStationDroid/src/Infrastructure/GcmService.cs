/*
 * Handles push registration and incoming push messages on top of the Gcm.Client service base. On
 * registration it fills in a default language if none is set, builds application and device
 * records and hands them to the main view model's RegisterDevice. On each message it reads
 * optional extras, then inspects up to ten running tasks to choose one of three paths: open a
 * dialog activity directly when this package is on top, post a notification that opens that dialog
 * when the package runs behind another app, or post a notification that opens SplashScreen
 * otherwise.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Gcm.Client;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Droid.Activities;
using Android.OS;
using Android.Provider;
using System.Linq;
using System;

namespace Lanravik.AroundStation.Droid.Infrastructure
{
[Service]
public class GcmService : GcmServiceBase
{
    /// <summary>
    /// The base service gets the sender ids from GcmBroadcastReceiver, so the service and the
    /// receiver use the same set.
    /// </summary>
    public GcmService() : base(GcmBroadcastReceiver.SENDER_IDS) { }

    /// <summary>
    /// Read from App.Locator on every access rather than cached, so each call sees the locator's
    /// current Main instance.
    /// </summary>
    private MainViewModel viewModel
    {
        get { return App.Locator.Main; }
    }

    protected override void OnRegistered(Context context, string registrationId)
    {
        Console.WriteLine("OnRegistered. RegistrationId: " + registrationId);

        // A language that is already set is kept; only an empty or null value is replaced by the
        // device locale's language code.
        if (string.IsNullOrEmpty(viewModel.CurrentLanguage))
        {
            viewModel.CurrentLanguage = Java.Util.Locale.Default.Language;
        }

        var application = new ApplicationInfo
        {
            Name = "Around Station",
            Version = "1"
        };
        
        // The Android id identifies the device, while the registration id from the push service
        // becomes the token used to reach it.
        var device = new Device
        {
            Id = Settings.Secure.GetString(context.ApplicationContext.ContentResolver, Settings.Secure.AndroidId),
            OperatingSystem = "android",
            Token = registrationId,
            Model = Build.Model,  
            Name = Build.Device,
            Version = Build.VERSION.Release
        };
        
        // The language is set before this call, so RegisterDevice always sees a non-empty
        // CurrentLanguage unless the locale itself reports none.
        viewModel.RegisterDevice(application, device, "production", true, true, true);
    }

    /// <summary>
    /// Unregistration is not acted on.
    /// </summary>
    protected override void OnUnRegistered(Context context, string registrationId)
    {

    }

    protected override void OnMessage(Context context, Intent intent)
    {
		// Any failure, such as a message with no extras where KeySet would throw, is logged below
		// instead of escaping the service callback.
		try {
			Console.WriteLine ("OnMessage. Extras:\n");

	        // Extract the extras.
	        var extras = intent.Extras;
	        foreach (string key in extras.KeySet())
	            Console.WriteLine ("Key: " + key + ", Value: " + extras.Get(key));

	        // Check message from id_stazione and id_sezione
	        var extraMessage = string.Empty;
	        // The message starts as an empty string while the ids start as null, so the
	        // notification text is never null.
	        if (extras.ContainsKey ("msg")) {
	            extraMessage = extras.GetString ("msg");
	            Console.WriteLine ("msg: " + extraMessage);
	        }
	        string extraStationId = null;
	        if (extras.ContainsKey ("id_stazione")) {
	            extraStationId = extras.GetString ("id_stazione");
	            Console.WriteLine ("id_stazione: " + extraStationId);
	        }
	        string extraSectionId = null;
	        if (extras.ContainsKey ("id_sezione")) {
	            extraSectionId = extras.GetString ("id_sezione");
	            Console.WriteLine ("id_sezione: " + extraSectionId);
	        }
	        string extraEntryId = null;
	        if (extras.ContainsKey ("id_entry")) {
	            extraEntryId = extras.GetString ("id_entry");
	            Console.WriteLine ("id_entry: " + extraEntryId);
	        }
	        // When this value is "1" and a section id is present, the sectionId extra becomes
	        // "alertSymedor": id_sezione "5" with alertrfi "1" gives "alertSymedor", but with no
	        // id_sezione no sectionId is added at all.
	        string extraAlertSymedor = null;
	        if (extras.ContainsKey ("alertrfi")) {
	            extraAlertSymedor = extras.GetString ("alertrfi");
	            Console.WriteLine ("alertrfi: " + extraAlertSymedor);
	        }

	        // Create a notification manager to send the notification.
	        var notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;
	        var activityManager = GetSystemService(Context.ActivityService) as ActivityManager;
			// Tasks come back most recent first, so index 0 is the task the user currently sees.
			var runningTaskInfo = activityManager.GetRunningTasks (10);
			Console.WriteLine ("Activity Manager - TopActivity: " + runningTaskInfo[0].TopActivity);
			var topActivity = runningTaskInfo[0].TopActivity;

	        // Foreground case: the dialog is shown at once without a notification.
	        if (topActivity.PackageName == this.PackageName) {
	            Console.WriteLine ("Application is in foreground");

	            var dialogIntent = new Intent(context, typeof(PushDialogActivity));
	            // NewTask is needed because the activity is started from a service context rather
	            // than from another activity.
	            dialogIntent.AddFlags (ActivityFlags.NewTask);
	            if (!string.IsNullOrEmpty(extraMessage))
	                dialogIntent.PutExtra ("msg", extraMessage);
	            if (!string.IsNullOrEmpty(extraStationId))
	                dialogIntent.PutExtra ("stationId", extraStationId);
	            if (!string.IsNullOrEmpty(extraSectionId))
	                dialogIntent.PutExtra ("sectionId", extraAlertSymedor == "1" ? "alertSymedor" : extraSectionId);
	            if (!string.IsNullOrEmpty(extraEntryId))
	                dialogIntent.PutExtra ("entryId", extraEntryId);
	            if (!string.IsNullOrEmpty(extraAlertSymedor) && extraAlertSymedor == "1")
	                dialogIntent.PutExtra ("alertrfi", "1");
	            context.StartActivity (dialogIntent);

	        } else if (runningTaskInfo.Count (x => x.TopActivity.PackageName == this.PackageName) > 0) {
	            // Background case: one of the ten tasks belongs to this package, but not the top
	            // one.
	            Console.WriteLine ("Application is in background");

				// Send notification if the application is in the background
				var dialogIntent = new Intent(context, typeof(PushDialogActivity));
				dialogIntent.AddFlags (ActivityFlags.NewTask);
				if (!string.IsNullOrEmpty(extraMessage))
					dialogIntent.PutExtra ("msg", extraMessage);
				if (!string.IsNullOrEmpty(extraStationId))
					dialogIntent.PutExtra ("stationId", extraStationId);
				if (!string.IsNullOrEmpty(extraSectionId))
					dialogIntent.PutExtra ("sectionId", extraAlertSymedor == "1" ? "alertSymedor" : extraSectionId);
				if (!string.IsNullOrEmpty(extraEntryId))
					dialogIntent.PutExtra ("entryId", extraEntryId);
				if (!string.IsNullOrEmpty(extraAlertSymedor) && extraAlertSymedor == "1")
					dialogIntent.PutExtra ("alertrfi", "1");
                // This flag is the only extra that differs from the foreground intent.
                dialogIntent.PutExtra("hideDialogAndNavigate", true);

                // Request code 0 with CancelCurrent cancels any earlier pending intent of the same
                // kind, so a tap always carries the newest message's extras.
                PendingIntent resultPendingIntent =
		            PendingIntent.GetActivity (context, 0, dialogIntent, PendingIntentFlags.CancelCurrent);

                var builder = new Android.App.Notification.Builder (context);
				builder.SetAutoCancel (true);
				builder.SetContentTitle ("Around Station");
				builder.SetContentText (extraMessage);
				builder.SetSmallIcon (Resource.Drawable.ic_action_info);
				builder.SetContentIntent (resultPendingIntent);

				Android.App.Notification notification = builder.Build ();
				// The fixed id 1 makes each new notification replace the previous one instead of
				// stacking.
				notificationManager.Notify (1, notification);

			} else {
	            // If the application is not running send a notification
	            Console.WriteLine ("Application was not running");

				// No-process case: the splash screen is opened, and the message text goes only
				// into the notification, not into the intent extras.
				var dialogIntent = new Intent(context, typeof(SplashScreen));
				dialogIntent.AddFlags (ActivityFlags.NewTask);
				if (!string.IsNullOrEmpty(extraStationId))
					dialogIntent.PutExtra ("stationId", extraStationId);
				if (!string.IsNullOrEmpty(extraSectionId))
					dialogIntent.PutExtra ("sectionId", extraAlertSymedor == "1" ? "alertSymedor" : extraSectionId);
				if (!string.IsNullOrEmpty(extraEntryId))
					dialogIntent.PutExtra ("entryId", extraEntryId);
				if (!string.IsNullOrEmpty(extraAlertSymedor) && extraAlertSymedor == "1")
					dialogIntent.PutExtra ("alertrfi", "1");

				PendingIntent resultPendingIntent =
					PendingIntent.GetActivity (context, 0, dialogIntent, PendingIntentFlags.CancelCurrent);

                var builder = new Android.App.Notification.Builder (context);
				builder.SetAutoCancel (true);
				builder.SetContentTitle ("Around Station");
				builder.SetContentText (extraMessage);
				builder.SetSmallIcon (Resource.Drawable.ic_action_info);
				builder.SetContentIntent (resultPendingIntent);

				Android.App.Notification notification = builder.Build ();
				// Same fixed id as the background case, so both paths share one notification slot.
				notificationManager.Notify (1, notification);
	            
	        }
		} catch (Exception unexpectedException) {
			System.Console.WriteLine ("AroundStation Unexpected expeption: \nException:{0}\n{1}StackTrace:{1}", 
				unexpectedException.Message, 
				unexpectedException.StackTrace);
		} 
    }

    /// <summary>
    /// Defers to the base class's retry decision unchanged.
    /// </summary>
    protected override bool OnRecoverableError(Context context, string errorId)
    {
        return base.OnRecoverableError(context, errorId); 
    }

    /// <summary>
    /// Errors reported by the push service are ignored.
    /// </summary>
    protected override void OnError(Context context, string errorId)
    {

    }
}
}
