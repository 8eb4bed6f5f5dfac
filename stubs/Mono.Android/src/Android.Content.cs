// Stands in for the Android host (Mono.Android): Android.Content (contexts, intents, receivers).
// Host actions (activities, services, broadcasts) go through Android.Host.DeviceHost.Current.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Host;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object
	{
		public const string ActivityService = "activity";
		public const string AlarmService = "alarm";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string LocationService = "location";
		public const string NotificationService = "notification";

		public Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			return DeviceHost.Current.GetSystemService (this, name);
		}

		public virtual void StartActivity (Intent intent)
		{
			DeviceHost.Current.StartActivity (this, intent);
		}

		public void StartActivity (Type type)
		{
			StartActivity (new Intent (this, type));
		}

		public virtual string PackageName {
			get { return DeviceHost.Current.PackageName; }
		}

		public virtual Context ApplicationContext {
			get { return (Context) Android.App.Application.Context ?? this; }
		}

		public virtual ContentResolver ContentResolver {
			get { return ContentResolver.Instance; }
		}

		public virtual Android.Content.Res.Resources Resources {
			// Every context here shares Resources.System, the one instance the stub makes. On
			// Android a context's Resources are the app's own, and Resources.System holds only
			// framework resources.
			get { return Android.Content.Res.Resources.System; }
		}

		public virtual Android.Content.Res.AssetManager Assets {
			get { return Android.Content.Res.AssetManager.Instance; }
		}

		public virtual Android.Content.PM.PackageManager PackageManager {
			get { return Android.Content.PM.PackageManager.Instance; }
		}

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			return DeviceHost.Current.RegisterReceiver (this, receiver, filter);
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			DeviceHost.Current.UnregisterReceiver (this, receiver);
		}

		public virtual void SendBroadcast (Intent intent)
		{
			DeviceHost.Current.SendBroadcast (this, intent, null);
		}

		public virtual void SendOrderedBroadcast (Intent intent, string receiverPermission)
		{
			DeviceHost.Current.SendOrderedBroadcast (this, intent, receiverPermission);
		}

		public virtual ComponentName StartService (Intent service)
		{
			return DeviceHost.Current.StartService (this, service);
		}

		public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags)
		{
			return DeviceHost.Current.BindService (this, service, conn, flags);
		}

		/// <summary>As on a phone, the connection gets no further calls; the service runs on while it is started.</summary>
		public virtual void UnbindService (IServiceConnection conn)
		{
		}

		/// <summary>A private folder app_NAME under the data folder, made when missing.</summary>
		public virtual Java.IO.File GetDir (string name, FileCreationMode mode)
		{
			var path = Path.Combine (DeviceHost.Current.DataDirectory, "app_" + name);
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		/// <summary>
		/// Kept but never read: no member here forwards to it, unlike Android's ContextWrapper,
		/// which passes each call on to its base context.
		/// </summary>
		Context baseContext;

		public ContextWrapper () { }

		public ContextWrapper (Context @base)
		{
			baseContext = @base;
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Hook for the device: the context a host-created component runs in.</summary>
		public void AttachBaseContext (Context @base)
		{
			// Replaces any base already set, whereas Android throws IllegalStateException when a
			// base context is attached a second time.
			baseContext = @base;
		}
	}

	public enum FileCreationMode
	{
		Private = 0,
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
	}

	[Flags]
	public enum Bind
	{
		AutoCreate = 1,
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		Bundle extras;

		public Intent () { }

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent (Context packageContext, Type type)
		{
			ComponentType = type;
			Component = new ComponentName (packageContext == null ? null : packageContext.PackageName, type.FullName);
		}

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public ComponentName Component { get; set; }

		/// <summary>The managed class named by an explicit intent (Intent(Context, Type)).</summary>
		public Type ComponentType { get; set; }

		/// <summary>The extras, or null when none was put.</summary>
		public Bundle Extras {
			// Returns the intent's own bundle, so changes to it change the intent. Android's
			// Extras returns a copy.
			get { return extras; }
		}

		Bundle EnsureExtras ()
		{
			return extras ?? (extras = new Bundle ());
		}

		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }

		public Intent PutExtra (string name, string value) { EnsureExtras ().PutString (name, value); return this; }
		public Intent PutExtra (string name, bool value) { EnsureExtras ().PutBoolean (name, value); return this; }
		public Intent PutExtra (string name, string[] value) { EnsureExtras ().PutStringArray (name, value); return this; }

		public Intent PutExtras (Bundle extras)
		{
			EnsureExtras ().PutAll (extras);
			return this;
		}

		public string GetStringExtra (string name) => extras?.GetString (name);

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent (ActionChooser);
			chooser.EnsureExtras ().PutParcelable (ExtraIntent, target);
			if (title != null)
				chooser.PutExtra (ExtraTitle, title);
			return chooser;
		}

		public override string ToString ()
		{
			return "Intent { act=" + Action + (Data != null ? " dat=" + Data : "") + (Type != null ? " typ=" + Type : "") +
				(ComponentType != null ? " cmp=" + ComponentType.FullName : "") + " }";
		}
	}

	[Register ("android/content/IntentFilter", DoNotGenerateAcw = true)]
	public class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new List<string> ();

		public IntentFilter () { }

		public IntentFilter (string action)
		{
			AddAction (action);
		}

		public void AddAction (string action)
		{
			// An action already held is added again here, whereas Android's IntentFilter skips it.
			actions.Add (action);
		}

		public bool HasAction (string action)
		{
			return actions.Contains (action);
		}
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract void OnReceive (Context context, Intent intent);
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Label { get; set; }
		public string Name { get; set; }
		public string Permission { get; set; }
	}

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
		}

		public string PackageName { get; private set; }
		public string ClassName { get; private set; }

		public override string ToString () => "ComponentInfo{" + PackageName + "/" + ClassName + "}";
	}

	[Register ("android/content/ServiceConnection")]
	public interface IServiceConnection : IJavaObject, IDisposable
	{
		void OnServiceConnected (ComponentName name, IBinder service);
		void OnServiceDisconnected (ComponentName name);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; private set; }
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver ();
	}
}
