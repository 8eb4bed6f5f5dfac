// Stands in for the Android host (Mono.Android): Android.Util, Android.Net (+ .Wifi),
// Android.Text (+ .Method, .Util), Android.Locations, Android.Provider, and the namespaces that
// the app only names in using lines (Android.Preferences, Android.Media, Android.Animation).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Java.Lang;

namespace Android.Util
{
	[Register ("android/util/AttributeSet")]
	public interface IAttributeSet : IJavaObject, IDisposable
	{
	}

	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 2f;
		public int WidthPixels { get; set; } = 720;
		public int HeightPixels { get; set; } = 1280;
	}

	public static class Log
	{
		/// <summary>The phone's log is the app's own output (standard error on the device).</summary>
		public static int Error (string tag, string msg)
		{
			Console.WriteLine ("E/" + tag + ": " + msg);
			return 0;
		}
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object
	{
		public static Uri Parse (string uriString)
		{
			return new StringUri (uriString);
		}

		sealed class StringUri : Uri
		{
			readonly string text;

			public StringUri (string text)
			{
				this.text = text ?? "";
			}

			public override string ToString () => text;
		}
	}

	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public class ConnectivityManager : Java.Lang.Object
	{
		/// <summary>The active network, or null when the phone has no connection.</summary>
		public NetworkInfo ActiveNetworkInfo {
			get { return DeviceHost.Current.IsNetworkConnected ? new NetworkInfo (true) : null; }
		}
	}

	[Register ("android/net/NetworkInfo", DoNotGenerateAcw = true)]
	public class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo (bool connected)
		{
			IsConnected = connected;
		}

		public bool IsConnected { get; private set; }
	}
}

namespace Android.Net.Wifi
{
	[Register ("android/net/wifi/WifiManager", DoNotGenerateAcw = true)]
	public class WifiManager : Java.Lang.Object
	{
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 1,
		TextVariationPassword = 128,
	}

	public class TextChangedEventArgs : EventArgs
	{
	}

	public interface ISpanned : ICharSequence
	{
	}

	public static class Html
	{
		/// <summary>The HTML's text: tags dropped, &lt;br&gt; and paragraph ends as new lines, entities decoded.</summary>
		public static ISpanned FromHtml (string source)
		{
			string s = source ?? "";
			s = Regex.Replace (s, @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace (s, @"<\s*/\s*p\s*>", "\n\n", RegexOptions.IgnoreCase);
			s = Regex.Replace (s, @"<[^>]*>", "");
			return new Spanned (WebUtility.HtmlDecode (s).TrimEnd ('\n'));
		}

		sealed class Spanned : Java.Lang.Object, ISpanned
		{
			readonly string value;

			public Spanned (string value)
			{
				this.value = value;
			}

			public char CharAt (int index) => value [index];
			public int Length () => value.Length;
			public ICharSequence SubSequenceFormatted (int start, int end) => new Java.Lang.String (value.Substring (start, end - start));
			public override string ToString () => value;
			public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => value.GetEnumerator ();
		}
	}
}

namespace Android.Text.Method
{
	/// <summary>Named only in using lines.</summary>
	public class PasswordTransformationMethod : Java.Lang.Object
	{
	}
}

namespace Android.Text.Util
{
	/// <summary>Named only in using lines.</summary>
	public static class Linkify
	{
	}
}

namespace Android.Locations
{
	public enum Availability
	{
		OutOfService = 0,
		TemporarilyUnavailable = 1,
		Available = 2,
	}

	public enum Accuracy
	{
		NoRequirement = 0,
		Fine = 1,
		Coarse = 2,
	}

	[Register ("android/location/Criteria", DoNotGenerateAcw = true)]
	public class Criteria : Java.Lang.Object
	{
		public Accuracy Accuracy { get; set; }
	}

	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		public Location (string provider)
		{
			Provider = provider;
		}

		public string Provider { get; private set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	[Register ("android/location/LocationListener")]
	public interface ILocationListener : IJavaObject, IDisposable
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, Availability status, Bundle extras);
	}

	/// <summary>Keeps the listeners; a fix reaches them only when the device gives one (SetLocation).</summary>
	[Register ("android/location/LocationManager", DoNotGenerateAcw = true)]
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";

		readonly List<(string Provider, ILocationListener Listener)> listeners = new List<(string, ILocationListener)> ();

		public string GetBestProvider (Criteria criteria, bool enabledOnly)
		{
			return criteria != null && criteria.Accuracy == Accuracy.Coarse ? NetworkProvider : GpsProvider;
		}

		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener)
		{
			lock (listeners)
				listeners.Add ((provider, listener));
		}

		public void RemoveUpdates (ILocationListener listener)
		{
			lock (listeners)
				listeners.RemoveAll (l => l.Listener == listener);
		}

		/// <summary>Hook for the device: a position fix, handed to every listener.</summary>
		public void SetLocation (double latitude, double longitude)
		{
			ILocationListener[] now;
			lock (listeners)
				now = listeners.Select (l => l.Listener).Distinct ().ToArray ();
			var location = new Location (GpsProvider) { Latitude = latitude, Longitude = longitude };
			foreach (var l in now)
				l.OnLocationChanged (location);
		}
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";

			static readonly object gate = new object ();

			/// <summary>
			/// android_id: 16 hex digits made at the phone's first use and kept in its data folder.
			/// Other names have no value here (null).
			/// </summary>
			public static string GetString (ContentResolver resolver, string name)
			{
				if (name != AndroidId)
					return null;
				lock (gate) {
					string dir = DeviceHost.Current.DataDirectory;
					string file = Path.Combine (dir, "android_id");
					if (File.Exists (file))
						return File.ReadAllText (file).Trim ();
					Directory.CreateDirectory (dir);
					var bytes = new byte [8];
					System.Security.Cryptography.RandomNumberGenerator.Fill (bytes);
					string id = string.Concat (bytes.Select (b => b.ToString ("x2")));
					File.WriteAllText (file, id);
					return id;
				}
			}
		}
	}
}

namespace Android.Preferences
{
	/// <summary>Named only in using lines.</summary>
	public static class PreferenceManager
	{
	}
}

namespace Android.Media
{
	/// <summary>Named only in using lines.</summary>
	public class MediaPlayer : Java.Lang.Object
	{
	}
}

namespace Android.Animation
{
	/// <summary>Named only in using lines.</summary>
	public class ValueAnimator : Java.Lang.Object
	{
	}
}
