// Stands in for the Android host (Mono.Android): the phone's side of the host, as hook points.
// Every host action that a real phone would perform (starting activities, inflating layouts,
// the UI thread, services, broadcasts, toasts, dialogs, notifications, alarms, connectivity,
// the data folder) goes through DeviceHost.Current. The defaults here do the plain part; the
// phone (Host/Phone.cs) subclasses DeviceHost and the device program installs it to add the rest.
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
	public class DeviceHost
	{
		static DeviceHost current = new DeviceHost ();

		/// <summary>The installed host; the device program sets its own subclass here.</summary>
		public static DeviceHost Current {
			get { return current; }
			set { current = value ?? new DeviceHost (); }
		}

		readonly List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Context)> receivers =
			new List<(BroadcastReceiver, IntentFilter, Context)> ();

		// Activities ------------------------------------------------------------------------

		/// <summary>StartActivity(Intent): the device creates the activity and runs its lifecycle. Default: nothing.</summary>
		public virtual void StartActivity (Context from, Intent intent) { }

		/// <summary>Activity.Finish: pops the activity. Default: nothing.</summary>
		public virtual void FinishActivity (Activity activity) { }

		/// <summary>Activity.MoveTaskToBack. Default: false (nothing moved).</summary>
		public virtual bool MoveTaskToBack (Activity activity, bool nonRoot) { return false; }

		/// <summary>LayoutInflater.Inflate and Activity.SetContentView(int): the device reads Resources/layout/NAME.xml. Default: an empty frame.</summary>
		public virtual View Inflate (Context context, int layoutResId, ViewGroup root, bool attachToRoot)
		{
			var view = new Android.Widget.FrameLayout (context);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		/// <summary>The running tasks' top activities (ActivityManager.GetRunningTasks). Default: none.</summary>
		public virtual IList<ActivityManager.RunningTaskInfo> GetRunningTasks (int maxNum)
		{
			return new List<ActivityManager.RunningTaskInfo> ();
		}

		// UI thread -------------------------------------------------------------------------

		/// <summary>RunOnUiThread, Handler.Post, View.Post. Default: runs at once on the calling thread.</summary>
		public virtual void Post (object owner, Action action, long delayMillis)
		{
			action ();
		}

		// Services and broadcasts -----------------------------------------------------------

		public virtual ComponentName StartService (Context context, Intent service) { return null; }
		public virtual bool StopService (Context context, Intent service) { return false; }
		public virtual bool BindService (Context context, Intent service, IServiceConnection conn, Bind flags) { return false; }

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

		/// <summary>SendBroadcast. Default: delivers at once to the registered receivers.</summary>
		public virtual void SendBroadcast (Context context, Intent intent, string receiverPermission)
		{
			foreach (var r in ReceiversFor (intent))
				r.Receiver.OnReceive (r.Context ?? context, intent);
		}

		/// <summary>SendOrderedBroadcast. Default: delivers to the registered receivers one after another.</summary>
		public virtual void SendOrderedBroadcast (Context context, Intent intent, string receiverPermission)
		{
			SendBroadcast (context, intent, receiverPermission);
		}

		// Things shown outside the app's views ----------------------------------------------

		public virtual void ShowToast (Android.Widget.Toast toast) { }
		public virtual void Notify (Context context, int id, Notification notification) { }
		public virtual void ShowDialog (Dialog dialog) { }
		public virtual void DismissDialog (Dialog dialog) { }
		public virtual void SetAlarm (AlarmManager manager, AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) { }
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

		/// <summary>Whether the phone has a connection (ConnectivityManager). Default: connected.</summary>
		public virtual bool IsNetworkConnected {
			get { return true; }
		}

		/// <summary>The folder that holds the app's data (ANDROID_DATA, default ./device-data).</summary>
		public virtual string DataDirectory {
			get {
				var dir = Environment.GetEnvironmentVariable ("ANDROID_DATA");
				if (string.IsNullOrEmpty (dir))
					dir = Path.Combine (Directory.GetCurrentDirectory (), "device-data");
				return dir;
			}
		}

		/// <summary>The drawable behind a resource id (Resources.GetDrawable). Default: an empty drawable.</summary>
		public virtual Android.Graphics.Drawables.Drawable LoadDrawable (Context context, int id)
		{
			return new Android.Graphics.Drawables.ColorDrawable ();
		}

		/// <summary>The bitmap behind a drawable resource id (BitmapFactory.DecodeResource). Default: null.</summary>
		public virtual Android.Graphics.Bitmap LoadBitmap (int id)
		{
			return null;
		}
	}
}
