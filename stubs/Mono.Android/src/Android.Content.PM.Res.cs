// Stands in for the Android host (Mono.Android): Android.Content.PM and Android.Content.Res
// (package info, screen settings, resources and display metrics, assets).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Runtime;
using Android.Util;

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
	}

	[Flags]
	public enum ConfigChanges
	{
		KeyboardHidden = 32,
		Orientation = 128,
		ScreenSize = 1024,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		Signatures = 64,
	}

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager ();

		/// <summary>
		/// The installed app's package; the stand-in app is not signed, so it has no signatures.
		/// Another name throws NameNotFoundException, as on a phone without that package.
		/// </summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName == null || packageName != DeviceHost.Current.PackageName)
				throw new NameNotFoundException (packageName);
			return new PackageInfo (packageName);
		}

		public class NameNotFoundException : Java.Lang.Exception
		{
			public NameNotFoundException (string name) : base (name) { }
		}
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object
	{
		public PackageInfo (string packageName)
		{
			PackageName = packageName;
		}

		public string PackageName { get; private set; }
		public IList<Signature> Signatures { get; } = new List<Signature> ();
	}

	[Register ("android/content/pm/Signature", DoNotGenerateAcw = true)]
	public class Signature : Java.Lang.Object
	{
		readonly byte[] bytes;

		public Signature (byte[] signature)
		{
			bytes = (byte[]) signature.Clone ();
		}

		public byte[] ToByteArray () => (byte[]) bytes.Clone ();
	}
}

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources ();

		/// <summary>The screen's metrics (the device may change them).</summary>
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();

		public Drawable GetDrawable (int id)
		{
			return DeviceHost.Current.LoadDrawable (Android.App.Application.Context, id);
		}
	}

	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager ();
	}
}
