// Stands in for the Android host (Mono.Android): the phone's side of the host, as hook points.
// Every host action that a real phone would perform (starting activities, inflating layouts,
// the UI thread, services, broadcasts, toasts, dialogs, notifications, alarms, connectivity,
// the data folder) goes through DeviceHost.Current. The phone (Host/Phone.cs) implements it, and
// the device program installs it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Host
{
	public abstract class DeviceHost
	{
		/// <summary>The installed host; the device program sets its own subclass here.</summary>
		public static DeviceHost Current { get; set; }

		readonly List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Context)> receivers =
			new List<(BroadcastReceiver, IntentFilter, Context)> ();

		// Activities ------------------------------------------------------------------------

		/// <summary>StartActivity(Intent): the device creates the activity and runs its lifecycle.</summary>
		public abstract void StartActivity (Context from, Intent intent);

		/// <summary>Activity.Finish: pops the activity.</summary>
		public abstract void FinishActivity (Activity activity);

		/// <summary>Activity.MoveTaskToBack.</summary>
		public abstract bool MoveTaskToBack (Activity activity, bool nonRoot);

		/// <summary>LayoutInflater.Inflate and Activity.SetContentView(int): the device reads Resources/layout/NAME.xml.</summary>
		public abstract View Inflate (Context context, int layoutResId, ViewGroup root, bool attachToRoot);

		/// <summary>The running tasks' top activities (ActivityManager.GetRunningTasks).</summary>
		public abstract IList<ActivityManager.RunningTaskInfo> GetRunningTasks (int maxNum);

		// UI thread -------------------------------------------------------------------------

		/// <summary>RunOnUiThread, Handler.Post, View.Post.</summary>
		public abstract void Post (object owner, Action action, long delayMillis);

		// Services and broadcasts -----------------------------------------------------------

		public abstract ComponentName StartService (Context context, Intent service);
		public abstract bool BindService (Context context, Intent service, IServiceConnection conn, Bind flags);

		public virtual Intent RegisterReceiver (Context context, BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (receivers)
				receivers.Add ((receiver, filter, context));
			return null;
		}

		public virtual void UnregisterReceiver (Context context, BroadcastReceiver receiver)
		{
			lock (receivers)
				receivers.RemoveAll (r => r.Receiver == receiver);
		}

		/// <summary>The registered receivers whose filter takes the intent's action.</summary>
		public IList<(BroadcastReceiver Receiver, Context Context)> ReceiversFor (Intent intent)
		{
			lock (receivers)
				return receivers.Where (r => r.Filter != null && r.Filter.HasAction (intent.Action))
					.Select (r => (r.Receiver, r.Context)).ToList ();
		}

		/// <summary>SendBroadcast: delivers to the receivers whose filter takes the intent's action.</summary>
		public abstract void SendBroadcast (Context context, Intent intent, string receiverPermission);

		/// <summary>SendOrderedBroadcast: delivers to the receivers one after another.</summary>
		public virtual void SendOrderedBroadcast (Context context, Intent intent, string receiverPermission)
		{
			SendBroadcast (context, intent, receiverPermission);
		}

		// Things shown outside the app's views ----------------------------------------------

		public abstract void ShowToast (Android.Widget.Toast toast);
		public abstract void Notify (Context context, int id, Notification notification);
		public abstract void ShowDialog (Dialog dialog);
		public abstract void DismissDialog (Dialog dialog);
		public abstract void SetAlarm (AlarmManager manager, AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation);
		public virtual void HideSoftInput (IBinder windowToken) { }

		// System services and phone state ---------------------------------------------------

		readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();

		/// <summary>Context.GetSystemService: one manager per name for the whole phone.</summary>
		public virtual Java.Lang.Object GetSystemService (Context context, string name)
		{
			lock (services) {
				if (name == null)
					return null;
				if (!services.TryGetValue (name, out var service)) {
					service = CreateSystemService (name);
					if (service != null)
						services [name] = service;
				}
				return service;
			}
		}

		protected virtual Java.Lang.Object CreateSystemService (string name)
		{
			switch (name) {
			case Context.ActivityService: return new ActivityManager ();
			case Context.AlarmService: return new AlarmManager ();
			case Context.ConnectivityService: return new Android.Net.ConnectivityManager ();
			case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager ();
			case Context.LocationService: return new Android.Locations.LocationManager ();
			case Context.NotificationService: return new NotificationManager ();
			}
			return null;
		}

		/// <summary>The app's package name (from its manifest; the device sets it).</summary>
		public virtual string PackageName { get; set; } = System.Reflection.Assembly.GetEntryAssembly ()?.GetName ().Name;

		// Phone state ------------------------------------------------------------------------

		/// <summary>Whether the phone has a connection (ConnectivityManager).</summary>
		public abstract bool IsNetworkConnected { get; }

		/// <summary>The folder that holds the app's data (ANDROID_DATA, default ./device-data).</summary>
		public virtual string DataDirectory {
			get {
				var dir = Environment.GetEnvironmentVariable ("ANDROID_DATA");
				if (string.IsNullOrEmpty (dir))
					dir = Path.Combine (Directory.GetCurrentDirectory (), "device-data");
				return dir;
			}
		}

		/// <summary>The drawable behind a resource id (Resources.GetDrawable).</summary>
		public abstract Android.Graphics.Drawables.Drawable LoadDrawable (Context context, int id);

		/// <summary>The bitmap behind a drawable resource id (BitmapFactory.DecodeResource).</summary>
		public abstract Android.Graphics.Bitmap LoadBitmap (int id);
	}
}
