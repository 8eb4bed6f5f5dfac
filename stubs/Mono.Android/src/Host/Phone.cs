// Stands in for the Android host (Mono.Android): the phone's side of the host actions, installed
// as DeviceHost.Current by the device. It runs the app's components on the main looper: a back
// stack of activities with their lifecycle, started and bound services, broadcasts (registered
// and manifest receivers), alarms, dialogs, and what a phone shows outside the app (toasts,
// notifications, other apps' intents, crashes), which it keeps as lines for the device to print.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Host
{
	public class Phone : DeviceHost
	{
		enum State { Created, Resumed, Paused, Stopped, Destroyed }

		sealed class Alarm
		{
			public PendingIntent Operation;
			public long Interval;
		}

		readonly Assembly app;
		readonly string dataDirectory;
		readonly List<Activity> stack = new List<Activity> ();
		readonly Dictionary<Activity, State> states = new Dictionary<Activity, State> ();
		readonly List<Dialog> dialogs = new List<Dialog> ();
		readonly Dictionary<Type, Service> services = new Dictionary<Type, Service> ();
		readonly Dictionary<PendingIntent, Alarm> alarms = new Dictionary<PendingIntent, Alarm> ();
		readonly List<string> shown = new List<string> ();
		int startId;
		bool inBackground;

		public Phone (Assembly app, string dataDirectory)
		{
			this.app = app;
			this.dataDirectory = dataDirectory;
			Resources = new AppResources (app);
			Looper = new MainLooper (DroppedFor, Crash);
			var manifest = Path.Combine (Path.GetDirectoryName (app.Location), "Properties", "AndroidManifest.xml");
			if (File.Exists (manifest))
				PackageName = (string) XDocument.Load (manifest).Root.Attribute ("package");
			_ = HttpWatch.Instance;
		}

		public AppResources Resources { get; private set; }
		public MainLooper Looper { get; private set; }
		public Application Application { get; private set; }

		/// <summary>The phone's connection switch (the device's "network off|on").</summary>
		public bool NetworkOn { get; set; } = true;

		/// <summary>Installs this host, makes the app's Application (its (IntPtr, JniHandleOwnership) ctor), runs OnCreate and starts the launcher activity (with the given string extras).</summary>
		public void Boot (IDictionary<string, string> extras = null)
		{
			Current = this;
			var types = AppTypes ();
			var appType = types.FirstOrDefault (t => t.IsDefined (typeof (ApplicationAttribute), false) && typeof (Application).IsAssignableFrom (t));
			var launcher = types.FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			Looper.Invoke (() => {
				if (appType != null) {
					var ctor = appType.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
					Application = (Application) ctor.Invoke (new object[] { JNIEnv.NewObject ("android/app/Application"), JniHandleOwnership.DoNotTransfer });
				} else {
					Application = new Application ();
				}
				Application.OnCreate ();
			});
			if (launcher == null)
				throw new InvalidOperationException ("The app has no activity with MainLauncher = true");
			var intent = new Intent (Application, launcher) { Action = "android.intent.action.MAIN" };
			intent.AddFlags (ActivityFlags.NewTask);
			foreach (var extra in extras ?? new Dictionary<string, string> ())
				intent.PutExtra (extra.Key, extra.Value);
			StartActivity (Application, intent);
		}

		Type[] AppTypes ()
		{
			try {
				return app.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null).ToArray ();
			}
		}

		// What the phone shows outside the app ----------------------------------------------------

		public void Report (string line)
		{
			lock (shown)
				shown.Add (line);
		}

		/// <summary>The lines shown outside the app since the last call.</summary>
		public IList<string> TakeShown ()
		{
			lock (shown) {
				var lines = shown.ToList ();
				shown.Clear ();
				return lines;
			}
		}

		/// <summary>An exception that app code threw on the UI thread: the app's handlers hear of it and the phone shows the crash.</summary>
		public void Crash (Exception e)
		{
			AndroidEnvironment.RaiseUnhandled (e);
			Report ("crash: " + e.GetType ().FullName + ": " + e.Message);
			Console.Error.WriteLine ("FATAL EXCEPTION: main\n" + e);
		}

		public override void ShowToast (Android.Widget.Toast toast)
		{
			Report ("toast: " + toast.Text);
		}

		public override void Notify (Context context, int id, Notification notification)
		{
			lastNotification = notification;
			Report ("notification: " + notification.ContentTitle + " | " + notification.ContentText);
		}

		Notification lastNotification;

		/// <summary>Takes the last notification shown off the bar (the device's "open" taps it), null when none.</summary>
		public Notification TakeNotification ()
		{
			var n = lastNotification;
			lastNotification = null;
			return n;
		}

		// The UI thread ---------------------------------------------------------------------------

		public override void Post (object owner, Action action, long delayMillis)
		{
			Looper.Post (owner, action, delayMillis);
		}

		static Activity ActivityOf (object owner)
		{
			switch (owner) {
			case Activity a: return a;
			case View v: return v.Context as Activity;
			case Android.Support.V4.App.Fragment f: return f.Activity;
			}
			return null;
		}

		bool DroppedFor (object owner)
		{
			var activity = ActivityOf (owner);
			return activity != null && activity.IsDestroyed;
		}

		/// <summary>
		/// Waits until the app is idle: no UI work due within a second, no HTTP call in flight, no
		/// started IntentService busy, no queued pool work, no pool thread running (work between
		/// HTTP calls, such as the loader's saves), for a 200 ms spell. False on timeout.
		/// </summary>
		public bool WaitIdle (int maxMillis)
		{
			var clock = System.Diagnostics.Stopwatch.StartNew ();
			long quietSince = -1;
			while (clock.ElapsedMilliseconds < maxMillis) {
				bool busy = Looper.HasWork (1000) || HttpWatch.Instance.InFlight > 0 || ThreadPool.PendingWorkItemCount > 0 || PoolThreadRunning ();
				lock (services)
					busy |= services.Values.OfType<IntentService> ().Any (s => !s.Pending.IsCompleted);
				if (busy)
					quietSince = -1;
				else if (quietSince < 0)
					quietSince = clock.ElapsedMilliseconds;
				else if (clock.ElapsedMilliseconds - quietSince >= 200)
					return true;
				Thread.Sleep (10);
			}
			return false;
		}

		/// <summary>Whether a thread-pool thread is running or in a disk wait (Linux /proc); sleeping and waiting ones are not.</summary>
		static bool PoolThreadRunning ()
		{
			foreach (var task in Directory.EnumerateDirectories ("/proc/self/task")) {
				string stat; // "tid (name) state ..."
				try {
					stat = File.ReadAllText (Path.Combine (task, "stat"));
				} catch (IOException) {
					continue; // the thread ended
				}
				char state = stat [stat.LastIndexOf (')') + 2];
				if (stat.Contains ("(.NET TP Worker)") && (state == 'R' || state == 'D'))
					return true;
			}
			return false;
		}

		// Activities ------------------------------------------------------------------------------

		/// <summary>The activity in front, or null when the app shows none (no activity, or moved to the back).</summary>
		public Activity TopActivity {
			get {
				lock (stack)
					return inBackground || stack.Count == 0 ? null : stack [stack.Count - 1];
			}
		}

		public override void StartActivity (Context from, Intent intent)
		{
			var type = intent.ComponentType;
			if (type == null || !typeof (Activity).IsAssignableFrom (type)) {
				var shownIntent = intent.Action == Intent.ActionChooser && intent.Extras?.GetParcelable (Intent.ExtraIntent) is Intent target ? target : intent;
				Report ("intent: " + shownIntent.Action + (shownIntent.Data != null ? " " + shownIntent.Data : ""));
				return;
			}
			Looper.Post (null, () => Launch (type, intent), 0);
		}

		void Launch (Type type, Intent intent)
		{
			Activity below;
			lock (stack)
				below = stack.LastOrDefault ();
			if (below != null)
				Pause (below);
			inBackground = false;
			var activity = (Activity) Activator.CreateInstance (type);
			activity.AttachBaseContext (Application);
			activity.Intent = intent;
			lock (stack) {
				stack.Add (activity);
				states [activity] = State.Created;
			}
			try {
				activity.DispatchCreate (null);
				if (!activity.IsFinishing) {
					activity.DispatchStart ();
					Resume (activity);
				}
			} finally {
				// A dialog-themed activity leaves the ones below visible: paused, not stopped.
				if (type.GetCustomAttribute<ActivityAttribute> ()?.Theme != "@android:style/Theme.Dialog") {
					List<Activity> covered;
					lock (stack)
						covered = stack.Where (a => a != activity).ToList ();
					foreach (var a in covered)
						Stop (a);
				}
			}
		}

		void Pause (Activity a)
		{
			if (states.TryGetValue (a, out var s) && s == State.Resumed) {
				states [a] = State.Paused;
				a.DispatchPause ();
			}
		}

		void Stop (Activity a)
		{
			Pause (a);
			if (states.TryGetValue (a, out var s) && (s == State.Paused || s == State.Created)) {
				states [a] = State.Stopped;
				a.DispatchStop ();
			}
		}

		void Resume (Activity a)
		{
			if (!states.TryGetValue (a, out var s) || s == State.Resumed || s == State.Destroyed)
				return;
			if (s == State.Stopped) {
				a.DispatchRestart ();
				a.DispatchStart ();
			}
			states [a] = State.Resumed;
			a.DispatchResume ();
		}

		public override void FinishActivity (Activity activity)
		{
			Looper.Post (null, () => Pop (activity), 0);
		}

		void Pop (Activity activity)
		{
			Activity below;
			lock (stack) {
				int index = stack.IndexOf (activity);
				if (index < 0)
					return;
				bool wasTop = index == stack.Count - 1;
				stack.RemoveAt (index);
				below = wasTop ? stack.LastOrDefault () : null;
			}
			Pause (activity);
			if (below != null && !inBackground)
				Resume (below);
			Stop (activity);
			lock (dialogs)
				dialogs.RemoveAll (d => d.Context == activity);
			states [activity] = State.Destroyed;
			activity.DispatchDestroy ();
			states.Remove (activity);
		}

		public override bool MoveTaskToBack (Activity activity, bool nonRoot)
		{
			lock (stack)
				if (stack.Count == 0 || (!nonRoot && stack [0] != activity))
					return false;
			Looper.Post (null, () => {
				Activity top;
				lock (stack)
					top = stack.LastOrDefault ();
				inBackground = true;
				if (top != null)
					Stop (top);
			}, 0);
			return true;
		}

		/// <summary>The Back key: cancels the top's cancelable dialog, else the activity's OnBackPressed.</summary>
		public void PressBack ()
		{
			var top = TopActivity;
			if (top == null)
				return;
			var dialog = ShownDialogs ().LastOrDefault ();
			if (dialog != null) {
				if (dialog.Cancelable)
					dialog.Cancel ();
				return;
			}
			top.OnBackPressed ();
		}

		public override IList<ActivityManager.RunningTaskInfo> GetRunningTasks (int maxNum)
		{
			var tasks = new List<ActivityManager.RunningTaskInfo> ();
			var launcher = new ActivityManager.RunningTaskInfo (new ComponentName ("com.android.launcher", "com.android.launcher.Launcher"));
			Activity top;
			lock (stack)
				top = stack.LastOrDefault ();
			if (top == null || inBackground)
				tasks.Add (launcher);
			if (top != null)
				tasks.Add (new ActivityManager.RunningTaskInfo (new ComponentName (PackageName, top.GetType ().FullName)));
			return tasks.Take (maxNum).ToList ();
		}

		// Views -----------------------------------------------------------------------------------

		public override View Inflate (Context context, int layoutResId, ViewGroup root, bool attachToRoot)
		{
			return Resources.Inflate (context, layoutResId, root, attachToRoot);
		}

		public override Android.Graphics.Drawables.Drawable LoadDrawable (Context context, int id)
		{
			return Resources.LoadDrawable (id);
		}

		public override Android.Graphics.Bitmap LoadBitmap (int id)
		{
			return Resources.LoadBitmap (id);
		}

		// Dialogs ---------------------------------------------------------------------------------

		public override void ShowDialog (Dialog dialog)
		{
			lock (dialogs) {
				dialogs.Remove (dialog);
				dialogs.Add (dialog);
			}
		}

		public override void DismissDialog (Dialog dialog)
		{
			lock (dialogs)
				dialogs.Remove (dialog);
		}

		/// <summary>The dialogs shown over the activity in front (or over no activity), oldest first.</summary>
		public IList<Dialog> ShownDialogs ()
		{
			var top = TopActivity;
			lock (dialogs)
				return dialogs.Where (d => d.IsShowing && (d.Context == top || !(d.Context is Activity))).ToList ();
		}

		// Services --------------------------------------------------------------------------------

		Type ServiceType (Intent intent)
		{
			if (intent.ComponentType != null)
				return typeof (Service).IsAssignableFrom (intent.ComponentType) ? intent.ComponentType : null;
			if (intent.Action == null)
				return null;
			return AppTypes ().FirstOrDefault (t => typeof (Service).IsAssignableFrom (t) && !t.IsAbstract &&
				t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (intent.Action)));
		}

		Service RunningService (Type type)
		{
			lock (services) {
				if (services.TryGetValue (type, out var running))
					return running;
			}
			var service = (Service) Activator.CreateInstance (type);
			service.AttachBaseContext (Application);
			lock (services)
				services [type] = service;
			service.OnCreate ();
			return service;
		}

		public override ComponentName StartService (Context context, Intent service)
		{
			var type = ServiceType (service);
			if (type == null)
				return null;
			int id = Interlocked.Increment (ref startId);
			Looper.Post (null, () => RunningService (type).OnStartCommand (service, 0, id), 0);
			return new ComponentName (PackageName, type.FullName);
		}

		public override bool BindService (Context context, Intent service, IServiceConnection conn, Bind flags)
		{
			var type = ServiceType (service);
			if (type == null)
				return false;
			Looper.Post (null, () => {
				var binder = RunningService (type).OnBind (service);
				conn.OnServiceConnected (new ComponentName (PackageName, type.FullName), binder);
			}, 0);
			return true;
		}

		// Broadcasts ------------------------------------------------------------------------------

		/// <summary>The registered receivers, then new instances of the manifest receivers ([BroadcastReceiver] with an [IntentFilter] for the action).</summary>
		IEnumerable<(BroadcastReceiver Receiver, Context Context)> Receivers (Intent intent)
		{
			foreach (var r in ReceiversFor (intent))
				yield return r;
			foreach (var t in AppTypes ().Where (t => !t.IsAbstract && typeof (BroadcastReceiver).IsAssignableFrom (t) &&
				t.IsDefined (typeof (BroadcastReceiverAttribute), false) &&
				t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (intent.Action))))
				yield return ((BroadcastReceiver) Activator.CreateInstance (t), Application);
		}

		public override void SendBroadcast (Context context, Intent intent, string receiverPermission)
		{
			Looper.Post (null, () => {
				foreach (var r in Receivers (intent).ToList ())
					r.Receiver.OnReceive (r.Context ?? context, intent);
			}, 0);
		}

		// Alarms ----------------------------------------------------------------------------------

		public override void SetAlarm (AlarmManager manager, AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
		{
			long now = type == AlarmType.Rtc || type == AlarmType.RtcWakeup ? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds () : SystemClock.UptimeMillis ();
			var alarm = new Alarm { Operation = operation, Interval = intervalMillis };
			lock (alarms)
				alarms [operation] = alarm;
			Schedule (alarm, triggerAtMillis - now);
		}

		void Schedule (Alarm alarm, long delay)
		{
			Looper.Post (null, () => {
				lock (alarms)
					if (!alarms.TryGetValue (alarm.Operation, out var current) || current != alarm)
						return;
				if (alarm.Interval > 0)
					Schedule (alarm, alarm.Interval);
				alarm.Operation.Send ();
			}, Math.Max (0, delay));
		}

		// Phone state -----------------------------------------------------------------------------

		/// <summary>The switch and this machine's own connection (an interface up besides loopback).</summary>
		public override bool IsNetworkConnected {
			get {
				return NetworkOn && NetworkInterface.GetAllNetworkInterfaces ()
					.Any (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
			}
		}

		public override string DataDirectory {
			get { return string.IsNullOrEmpty (dataDirectory) ? base.DataDirectory : dataDirectory; }
		}
	}
}
