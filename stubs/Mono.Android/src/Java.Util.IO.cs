// Stands in for the Android host (Mono.Android): Java.Util, Java.IO, Java.Security, Java.Net,
// Java.Text and Org.Json, on top of the .NET class library.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/TimeZone", DoNotGenerateAcw = true)]
	public class TimeZone : Java.Lang.Object
	{
		TimeZone () { }

		public static TimeZone Default => new TimeZone ();
	}

	[Register ("java/util/Calendar", DoNotGenerateAcw = true)]
	public class Calendar : Java.Lang.Object
	{
		Calendar (TimeZone zone)
		{
			TimeInMillis = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
		}

		/// <summary>Milliseconds since 1970-01-01 UTC (the calendar's instant).</summary>
		public long TimeInMillis { get; set; }

		public static Calendar GetInstance (TimeZone zone)
		{
			return new Calendar (zone);
		}
	}

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		Locale (CultureInfo culture)
		{
			// A phone always has a language: on a machine with none set (the invariant culture),
			// the phone's is Italian, the app's first language.
			Language = culture.Name == "" ? "it" : culture.TwoLetterISOLanguageName;
		}

		public string Language { get; private set; }

		public static Locale Default => new Locale (CultureInfo.CurrentCulture);
	}
}

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		public static readonly string Separator = "/";

		public File (string pathname)
		{
			Path = pathname;
		}

		public string Path { get; private set; }

		public bool Exists ()
		{
			return System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path);
		}

		public override string ToString () => Path;
	}
}

namespace Java.Security
{
	[Register ("java/security/MessageDigest", DoNotGenerateAcw = true)]
	public abstract class MessageDigest : Java.Lang.Object
	{
		/// <summary>SHA (SHA-1), SHA-256 or MD5; another name throws NoSuchAlgorithmException.</summary>
		public static MessageDigest GetInstance (string algorithm)
		{
			switch ((algorithm ?? "").ToUpperInvariant ()) {
			case "SHA":
			case "SHA1":
			case "SHA-1":
				return new Hashing (IncrementalHash.CreateHash (HashAlgorithmName.SHA1));
			case "SHA-256":
				return new Hashing (IncrementalHash.CreateHash (HashAlgorithmName.SHA256));
			case "MD5":
				return new Hashing (IncrementalHash.CreateHash (HashAlgorithmName.MD5));
			}
			throw new NoSuchAlgorithmException (algorithm + " MessageDigest not available");
		}

		public abstract void Update (byte[] input);
		public abstract byte[] Digest ();

		sealed class Hashing : MessageDigest
		{
			readonly IncrementalHash hash;

			public Hashing (IncrementalHash hash)
			{
				this.hash = hash;
			}

			public override void Update (byte[] input) => hash.AppendData (input);
			public override byte[] Digest () => hash.GetHashAndReset ();
		}
	}

	public class NoSuchAlgorithmException : Java.Lang.Exception
	{
		public NoSuchAlgorithmException (string message) : base (message) { }
	}
}

namespace Java.Net
{
	/// <summary>Named only in using lines.</summary>
	public static class URLEncoder
	{
	}
}

namespace Java.Text
{
	/// <summary>Named only in using lines.</summary>
	public abstract class Collator : Java.Lang.Object
	{
	}
}

namespace Org.Json
{
	public class JSONException : Java.Lang.Exception
	{
		public JSONException (string message) : base (message) { }
	}

	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		readonly JsonElement root;

		public JSONObject (string json)
		{
			try {
				using (var doc = JsonDocument.Parse (json))
					root = doc.RootElement.Clone ();
			} catch (JsonException e) {
				throw new JSONException (e.Message);
			}
			if (root.ValueKind != JsonValueKind.Object)
				throw new JSONException ("Value is not a JSONObject");
		}

		/// <summary>The named value as a string; a missing name throws JSONException.</summary>
		public string GetString (string name)
		{
			if (!root.TryGetProperty (name, out var v) || v.ValueKind == JsonValueKind.Null)
				throw new JSONException ("No value for " + name);
			return v.ValueKind == JsonValueKind.String ? v.GetString () : v.GetRawText ();
		}

		public override string ToString () => root.GetRawText ();
	}
}
