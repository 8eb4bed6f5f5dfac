// Stands in for the Android host (Mono.Android): Android.OS (bundles, binders, build info, clock).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Runtime;

namespace Android.OS
{
	/// <summary>
	/// Bundle keeps typed values in an in-memory dictionary, Build gives settable strings, and
	/// SystemClock measures time with a stopwatch.
	/// </summary>
	public interface IParcelable : IJavaObject, IDisposable
	{
	}

	/// <summary>A map of typed values; reads of another type answer the default.</summary>
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> map = new Dictionary<string, object> ();

		public Bundle () { }

		public ICollection<string> KeySet () => map.Keys.ToList ();
		public bool ContainsKey (string key) => key != null && map.ContainsKey (key);

		public void PutAll (Bundle bundle)
		{
			if (bundle == null)
				return;
			foreach (var kv in bundle.map)
				map [kv.Key] = kv.Value;
		}

		void Put (string key, object value)
		{
			map [key ?? ""] = value;
		}

		T Read<T> (string key, T defaultValue)
		{
			return key != null && map.TryGetValue (key, out var v) && v is T t ? t : defaultValue;
		}

		public void PutString (string key, string value) => Put (key, value);
		public void PutBoolean (string key, bool value) => Put (key, value);
		public void PutInt (string key, int value) => Put (key, value);
		public void PutStringArray (string key, string[] value) => Put (key, value);
		public void PutParcelable (string key, IParcelable value) => Put (key, value);

		public string GetString (string key) => Read<string> (key, null);
		public string GetString (string key, string defaultValue) => Read (key, defaultValue);
		public bool GetBoolean (string key) => Read (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Read (key, defaultValue);
		public int GetInt (string key) => Read (key, 0);
		public IParcelable GetParcelable (string key) => Read<IParcelable> (key, null);

		/// <summary>The value as a Java object (a string, box or the object itself), null when absent.</summary>
		public Java.Lang.Object Get (string key)
		{
			if (key == null || !map.TryGetValue (key, out var v) || v == null)
				return null;
			if (v is Java.Lang.Object o)
				return o;
			if (v is string s)
				return new Java.Lang.String (s);
			return new JavaBox (v);
		}

		public override string ToString ()
		{
			return "Bundle[{" + string.Join (", ", map.Select (kv => kv.Key + "=" + JavaBox.Format (kv.Value))) + "}]";
		}

		/// <summary>A boxed primitive or array value, printed as Java prints it.</summary>
		sealed class JavaBox : Java.Lang.Object
		{
			readonly object value;

			public JavaBox (object value)
			{
				this.value = value;
			}

			public override string ToString () => Format (value);

			internal static string Format (object v)
			{
				switch (v) {
				case null: return "null";
				case bool b: return b ? "true" : "false";
				case IFormattable f: return f.ToString (null, CultureInfo.InvariantCulture);
				case string[] a: return "[" + string.Join (", ", a) + "]";
				default: return v.ToString ();
				}
			}
		}
	}

	[Register ("android/os/IBinder")]
	public interface IBinder : IJavaObject, IDisposable
	{
	}

	[Register ("android/os/Binder", DoNotGenerateAcw = true)]
	public class Binder : Java.Lang.Object, IBinder
	{
		public Binder () { }
		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>The phone's build description; the device may set other values.</summary>
	public static class Build
	{
		/// <summary>
		/// This is fixed text that can be set here, unlike Android, where the model is read-only
		/// and comes from the device.
		/// </summary>
		public static string Model { get; set; } = "AroundStation stand-in phone";
		public static string Device { get; set; } = "standin";

		public static class VERSION
		{
			public static string Release { get; set; } = "8.1.0";
		}
	}

	public static class SystemClock
	{
		/// <summary>
		/// Uptime here counts from when this class is initialized, not from boot as on Android.
		/// </summary>
		static readonly System.Diagnostics.Stopwatch uptime = System.Diagnostics.Stopwatch.StartNew ();

		/// <summary>Milliseconds since the host started.</summary>
		public static long UptimeMillis ()
		{
			return uptime.ElapsedMilliseconds;
		}
	}
}
