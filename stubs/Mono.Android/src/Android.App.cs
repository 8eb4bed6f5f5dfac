// Stands in for the Android host (Mono.Android): Android.App (activities, application, services,
// dialogs, notifications, alarms, pending intents). The phone's part of each host action goes
// through Android.Host.DeviceHost.Current; the lifecycle is driven by the device (the Dispatch*
// methods call the protected callbacks).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1,
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : ContextWrapper
	{
		readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog> ();

		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>The intent that started this activity (the device sets it before OnCreate).</summary>
		public Intent Intent { get; set; }

		public override Resources Resources {
			get { return base.Resources; }
		}

		public LayoutInflater LayoutInflater {
			get { return LayoutInflater.From (this); }
		}

		/// <summary>The root of the content set by SetContentView (the device draws from it).</summary>
		public View ContentView { get; private set; }

		public bool IsFinishing { get; private set; }
		public bool IsDestroyed { get; private set; }

		// Lifecycle callbacks (the device calls them through the Dispatch* methods).
		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }

		public void DispatchCreate (Bundle savedInstanceState) => OnCreate (savedInstanceState);
		public void DispatchStart () => OnStart ();
		public void DispatchRestart () => OnRestart ();
		public void DispatchResume () => OnResume ();
		public void DispatchPause () => OnPause ();
		public void DispatchStop () => OnStop ();

		public void DispatchDestroy ()
		{
			OnDestroy ();
			IsDestroyed = true;
		}


		/// <summary>Back: the base behaviour finishes the activity.</summary>
		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public virtual void Finish ()
		{
			IsFinishing = true;
			DeviceHost.Current.FinishActivity (this);
		}

		public bool MoveTaskToBack (bool nonRoot)
		{
			return DeviceHost.Current.MoveTaskToBack (this, nonRoot);
		}

		public virtual void SetContentView (int layoutResID)
		{
			ContentView = DeviceHost.Current.Inflate (this, layoutResID, null, false);
		}

		public virtual void SetContentView (View view)
		{
			ContentView = view;
		}

		public View FindViewById (int id)
		{
			return ContentView == null ? null : ContentView.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return FindViewById (id) as T;
		}

		public void RunOnUiThread (Action action)
		{
			// This stub always hands the action to DeviceHost.Current.Post, even when called on
			// the UI thread. Android instead runs it at once on the UI thread and posts it only
			// from another thread.
			DeviceHost.Current.Post (this, action, 0);
		}

		protected virtual Dialog OnCreateDialog (int id)
		{
			return null;
		}

		/// <summary>Shows the dialog made by OnCreateDialog(id), made once and kept.</summary>
		public void ShowDialog (int id)
		{
			if (!managedDialogs.TryGetValue (id, out var dialog)) {
				dialog = OnCreateDialog (id);
				if (dialog == null)
					return;
				managedDialogs [id] = dialog;
			}
			// Each later ShowDialog only calls Show again. Android's ShowDialog also calls
			// OnPrepareDialog before every show, which this stub leaves out.
			dialog.Show ();
		}
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		static Context context;

		public Application ()
		{
			context = this;
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			context = this;
		}

		/// <summary>The application's context (the last Application made; the device makes one).</summary>
		public static Context Context {
			get { return context; }
		}

		public virtual void OnCreate () { }

		public override Context ApplicationContext {
			get { return this; }
		}
	}

	public enum StartCommandResult
	{
		StickyCompatibility = 0,
		Sticky = 1,
		NotSticky = 2,
		RedeliverIntent = 3,
	}

	[Flags]
	public enum StartCommandFlags
	{
		Redelivery = 1,
		Retry = 2,
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : ContextWrapper
	{
		public Service () { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void OnCreate () { }

		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
		{
			return StartCommandResult.Sticky;
		}

		public abstract IBinder OnBind (Intent intent);

		public virtual void OnDestroy () { }
	}

	/// <summary>Handles each started intent on one worker, one after another.</summary>
	[Register ("android/app/IntentService", DoNotGenerateAcw = true)]
	public abstract class IntentService : Service
	{
		readonly object queueGate = new object ();
		Task queue = Task.CompletedTask;

		public IntentService () { }

		public IntentService (string name)
		{
			Name = name;
		}

		protected IntentService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Name { get; private set; }

		protected abstract void OnHandleIntent (Intent intent);

		public override IBinder OnBind (Intent intent)
		{
			return null;
		}

		public override StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
		{
			lock (queueGate)
				queue = queue.ContinueWith (_ => OnHandleIntent (intent), TaskScheduler.Default);
			return StartCommandResult.NotSticky;
		}

		/// <summary>For the device: the work queued so far (to wait until the service is idle).</summary>
		public Task Pending {
			get { lock (queueGate) return queue; }
		}
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000,
		NoCreate = 0x20000000,
		CancelCurrent = 0x10000000,
		UpdateCurrent = 0x08000000,
	}

	public enum PendingIntentKind
	{
		Activity,
		Service,
		Broadcast,
	}

	/// <summary>A kept intent to be sent later; one per kind, request code and intent (action, data, type, class).</summary>
	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object
	{
		static readonly Dictionary<string, PendingIntent> made = new Dictionary<string, PendingIntent> ();

		PendingIntent (Context context, Intent intent, PendingIntentKind kind)
		{
			Context = context;
			Intent = intent;
			Kind = kind;
		}

		public Context Context { get; private set; }
		public Intent Intent { get; private set; }
		public PendingIntentKind Kind { get; private set; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
			=> Get (PendingIntentKind.Activity, context, requestCode, intent, flags);

		public static PendingIntent GetService (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
			=> Get (PendingIntentKind.Service, context, requestCode, intent, flags);

		static PendingIntent Get (PendingIntentKind kind, Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			// The key leaves out the intent's categories and package, which Android also compares
			// when matching pending intents.
			string key = kind + "|" + requestCode + "|" + intent.Action + "|" + intent.Data + "|" + intent.Type + "|" + intent.ComponentType?.FullName;
			lock (made) {
				made.TryGetValue (key, out var existing);
				if ((flags & PendingIntentFlags.NoCreate) != 0)
					return existing;
				// With CancelCurrent the old instance is only dropped from the map and can still
				// Send, whereas Android cancels it so it no longer sends. OneShot is ignored here.
				if (existing != null && (flags & PendingIntentFlags.CancelCurrent) == 0) {
					if ((flags & PendingIntentFlags.UpdateCurrent) != 0)
						existing.Intent = intent;
					return existing;
				}
				var pi = new PendingIntent (context, intent, kind);
				made [key] = pi;
				return pi;
			}
		}

		/// <summary>Sends the kept intent as its kind says (the device calls it for alarms and notification taps).</summary>
		public void Send ()
		{
			switch (Kind) {
			case PendingIntentKind.Activity:
				Context.StartActivity (Intent);
				break;
			case PendingIntentKind.Service:
				Context.StartService (Intent);
				break;
			default:
				Context.SendBroadcast (Intent);
				break;
			}
		}
	}

	public enum AlarmType
	{
		RtcWakeup = 0,
		Rtc = 1,
		ElapsedRealtimeWakeup = 2,
		ElapsedRealtime = 3,
	}

	[Register ("android/app/AlarmManager", DoNotGenerateAcw = true)]
	public class AlarmManager : Java.Lang.Object
	{
		public void SetRepeating (AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
		{
			DeviceHost.Current.SetAlarm (this, type, triggerAtMillis, intervalMillis, operation);
		}
	}

	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public class NotificationManager : Java.Lang.Object
	{
		public void Notify (int id, Notification notification)
		{
			DeviceHost.Current.Notify (Android.App.Application.Context, id, notification);
		}
	}

	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public class Notification : Java.Lang.Object
	{
		public string ContentTitle { get; private set; }
		public string ContentText { get; private set; }
		public int Icon { get; private set; }
		public bool AutoCancel { get; private set; }
		public PendingIntent ContentIntent { get; set; }

		public class Builder : Java.Lang.Object
		{
			readonly Notification n = new Notification ();

			public Builder (Context context)
			{
			}

			public Builder SetAutoCancel (bool autoCancel) { n.AutoCancel = autoCancel; return this; }
			public Builder SetContentTitle (string title) { n.ContentTitle = title; return this; }
			public Builder SetContentText (string text) { n.ContentText = text; return this; }
			public Builder SetSmallIcon (int icon) { n.Icon = icon; return this; }
			public Builder SetContentIntent (PendingIntent intent) { n.ContentIntent = intent; return this; }

			public Notification Build ()
			{
				return new Notification {
					ContentTitle = n.ContentTitle, ContentText = n.ContentText, Icon = n.Icon,
					AutoCancel = n.AutoCancel, ContentIntent = n.ContentIntent,
				};
			}
		}
	}

	[Register ("android/app/ActivityManager", DoNotGenerateAcw = true)]
	public class ActivityManager : Java.Lang.Object
	{
		public IList<RunningTaskInfo> GetRunningTasks (int maxNum)
		{
			return DeviceHost.Current.GetRunningTasks (maxNum);
		}

		public class RunningTaskInfo : Java.Lang.Object
		{
			public RunningTaskInfo (ComponentName topActivity)
			{
				TopActivity = topActivity;
			}

			public ComponentName TopActivity { get; set; }
		}
	}

	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public class Dialog : Java.Lang.Object
	{
		public Dialog (Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; protected set; } = true;

		public virtual void Show ()
		{
			IsShowing = true;
			DeviceHost.Current.ShowDialog (this);
		}

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			DeviceHost.Current.DismissDialog (this);
		}

		public virtual void Cancel ()
		{
			Dismiss ();
		}

		public void SetCancelable (bool flag)
		{
			Cancelable = flag;
		}
	}

	public enum DialogButtonType
	{
		Positive = -1,
		Negative = -2,
		Neutral = -3,
	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public class AlertDialog : Dialog
	{
		readonly Dictionary<DialogButtonType, Button> buttons = new Dictionary<DialogButtonType, Button> ();

		protected AlertDialog (Context context) : base (context) { }

		public string Title { get; private set; }
		public string Message { get; private set; }

		public void SetTitle (string title) { Title = title; }
		public void SetMessage (string message) { Message = message; }

		/// <summary>A button: clicking it dismisses the dialog and calls the handler with its which.</summary>
		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var button = new Button (Context) { Text = text };
			button.Click += (s, e) => {
				// The stub dismisses before calling the handler. Android's alert dialog calls the
				// button's listener first and dismisses after.
				Dismiss ();
				handler?.Invoke (this, new DialogClickEventArgs (whichButton));
			};
			buttons [(DialogButtonType) whichButton] = button;
		}

		/// <summary>The dialog's button (Positive -1, Negative -2, Neutral -3), null when it has none.</summary>
		public Button GetButton (int whichButton)
		{
			// Buttons exist here as soon as SetButton runs, so this returns them before the dialog
			// is shown. Android's GetButton gives null until the dialog has been created.
			return buttons.TryGetValue ((DialogButtonType) whichButton, out var b) ? b : null;
		}

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			string title, message;
			bool cancelable = true;
			readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons =
				new List<(int, string, EventHandler<DialogClickEventArgs>)> ();

			public Builder (Context context)
			{
				this.context = context;
			}

			public Builder SetTitle (string title) { this.title = title; return this; }
			public Builder SetMessage (string message) { this.message = message; return this; }
			public Builder SetCancelable (bool cancelable) { this.cancelable = cancelable; return this; }

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				buttons.Add (((int) DialogButtonType.Positive, text, handler));
				return this;
			}

			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				buttons.Add (((int) DialogButtonType.Negative, text, handler));
				return this;
			}

			public AlertDialog Create ()
			{
				var dialog = new AlertDialog (context);
				dialog.SetTitle (title);
				dialog.SetMessage (message);
				dialog.SetCancelable (cancelable);
				foreach (var b in buttons)
					dialog.SetButton (b.Which, b.Text, b.Handler);
				return dialog;
			}
		}
	}

	/// <summary>A date dialog: its positive button reports the date it holds.</summary>
	[Register ("android/app/DatePickerDialog", DoNotGenerateAcw = true)]
	public class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
			: base (context)
		{
			DatePicker = new DatePicker (context);
			DatePicker.UpdateDate (year, monthOfYear, dayOfMonth);
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) =>
				callBack?.Invoke (this, new DateSetEventArgs (DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth)));
			SetButton ((int) DialogButtonType.Negative, "Cancel", null);
		}

		public DatePicker DatePicker { get; private set; }

		public void UpdateDate (int year, int month, int dayOfMonth)
		{
			DatePicker.UpdateDate (year, month, dayOfMonth);
		}

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs (DatePicker view, int year, int monthOfYear, int dayOfMonth)
			{
				View = view;
				Year = year;
				MonthOfYear = monthOfYear;
				DayOfMonth = dayOfMonth;
			}

			public DatePicker View { get; private set; }
			public int Year { get; private set; }
			public int MonthOfYear { get; private set; }
			public int DayOfMonth { get; private set; }

			public DateTime Date {
				get { return new DateTime (Year, MonthOfYear + 1, DayOfMonth); }
			}
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; private set; }
		public string[] Categories { get; set; }
	}
}
