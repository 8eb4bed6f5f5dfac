// Stands in for the Android host (Mono.Android): Android.Graphics (+ .Drawables, .Drawables.Shapes).
// A renderer stand-in: bitmaps keep their size, not pixels; drawing calls draw nothing.
// BitmapFactory reads a PNG's or JPEG's width and height; Compress writes a blank PNG of the size.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using Android.Content.Res;
using Android.Host;
using Android.Runtime;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public Color (int r, int g, int b, int a = 255)
		{
			argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff);
		}

		public int ToArgb () => argb;

		public static Color White => new Color (unchecked ((int) 0xffffffff));

		/// <summary>#RRGGBB or #AARRGGBB, as Android's Color.parseColor; anything else throws.</summary>
		public static Color ParseColor (string colorString)
		{
			// Colour names such as "red", which Android's Color.parseColor accepts, fail this
			// check and throw here.
			if (colorString != null && colorString.Length > 1 && colorString [0] == '#') {
				string hex = colorString.Substring (1);
				if ((hex.Length == 6 || hex.Length == 8) &&
					uint.TryParse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value)) {
					if (hex.Length == 6)
						value |= 0xff000000;
					return new Color (unchecked ((int) value));
				}
			}
			throw new ArgumentException ("Unknown color");
		}

		public override string ToString () => "#" + ((uint) argb).ToString ("X8");
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1,
		UnderlineText = 8,
	}

	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : Java.Lang.Object
	{
		Typeface () { }

		public static Typeface Default { get; } = new Typeface ();

		public static Typeface CreateFromAsset (AssetManager mgr, string path)
		{
			// Both arguments are ignored, so a missing asset still gives a typeface here, unlike
			// Android, which throws when the font asset cannot be found.
			return new Typeface ();
		}
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		Bitmap (int width, int height, Config config)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }
		public int Height { get; private set; }
		public bool IsMutable { get; internal set; }

		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			// This stub throws a .NET ArgumentException, while Android throws Java's
			// IllegalArgumentException.
			if (width <= 0 || height <= 0)
				throw new ArgumentException ("width and height must be > 0");
			return new Bitmap (width, height, config) { IsMutable = true };
		}

		internal static Bitmap OfSize (int width, int height)
		{
			return new Bitmap (width, height, Config.Argb8888);
		}

		/// <summary>Writes the bitmap as a PNG of its size (blank pixels: no pixels are kept).</summary>
		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			// The format and quality arguments are ignored, so a JPEG request still writes a PNG
			// here, unlike Android, which encodes in the requested format.
			var png = new BinaryWriter (stream);
			png.Write (new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
			var ihdr = new MemoryStream ();
			WriteBE (ihdr, Width);
			WriteBE (ihdr, Height);
			ihdr.Write (new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
			Chunk (png, "IHDR", ihdr.ToArray ());
			var raw = new MemoryStream ();
			using (var z = new ZLibStream (raw, CompressionLevel.Fastest, true)) {
				var row = new byte [1 + Width * 4];
				for (int y = 0; y < Height; y++)
					z.Write (row, 0, row.Length);
			}
			Chunk (png, "IDAT", raw.ToArray ());
			Chunk (png, "IEND", new byte [0]);
			png.Flush ();
			return true;
		}

		static void WriteBE (Stream s, int v)
		{
			s.WriteByte ((byte) (v >> 24));
			s.WriteByte ((byte) (v >> 16));
			s.WriteByte ((byte) (v >> 8));
			s.WriteByte ((byte) v);
		}

		static void Chunk (BinaryWriter w, string type, byte[] data)
		{
			var len = new MemoryStream ();
			WriteBE (len, data.Length);
			w.Write (len.ToArray ());
			var body = new byte [4 + data.Length];
			for (int i = 0; i < 4; i++)
				body [i] = (byte) type [i];
			Array.Copy (data, 0, body, 4, data.Length);
			w.Write (body);
			var crc = new MemoryStream ();
			WriteBE (crc, (int) Crc32 (body));
			w.Write (crc.ToArray ());
		}

		static uint Crc32 (byte[] data)
		{
			uint c = 0xffffffff;
			foreach (byte b in data) {
				c ^= b;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1;
			}
			return c ^ 0xffffffff;
		}

		[Register ("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
		public sealed class Config : Java.Lang.Object
		{
			Config () { }

			public static Config Argb8888 { get; } = new Config ();
		}

		[Register ("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
		public sealed class CompressFormat : Java.Lang.Object
		{
			CompressFormat () { }

			public static CompressFormat Png { get; } = new CompressFormat ();
		}
	}

	/// <summary>Reads the size of PNG and JPEG images; null for a missing or unreadable image.</summary>
	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InMutable { get; set; }
		}

		public static Bitmap DecodeFile (string pathName)
		{
			return DecodeFile (pathName, null);
		}

		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			if (string.IsNullOrEmpty (pathName) || !File.Exists (pathName))
				return null;
			try {
				var bytes = File.ReadAllBytes (pathName);
				return Decode (bytes, 0, bytes.Length, opts);
			} catch (IOException) {
				return null;
			}
		}

		public static Bitmap DecodeByteArray (byte[] data, int offset, int length)
		{
			return data == null ? null : Decode (data, offset, length, null);
		}

		public static Bitmap DecodeResource (Resources res, int id)
		{
			// The Resources argument is ignored: the bitmap comes from
			// DeviceHost.Current.LoadBitmap instead of the app's resources.
			return DeviceHost.Current.LoadBitmap (id);
		}

		static Bitmap Decode (byte[] d, int offset, int length, Options opts)
		{
			// Only PNG and JPEG headers are recognised, so GIF, WebP or BMP data gives null here,
			// while Android decodes those formats.
			if (!ReadSize (d, offset, length, out int w, out int h) || w <= 0 || h <= 0)
				return null;
			var bitmap = Bitmap.OfSize (w, h);
			bitmap.IsMutable = opts != null && opts.InMutable;
			return bitmap;
		}

		/// <summary>Width and height from a PNG IHDR or a JPEG SOF marker.</summary>
		static bool ReadSize (byte[] d, int offset, int length, out int width, out int height)
		{
			width = height = 0;
			int end = Math.Min (d.Length, offset + length);
			if (end - offset >= 24 && d [offset] == 0x89 && d [offset + 1] == 0x50 && d [offset + 2] == 0x4E && d [offset + 3] == 0x47) {
				width = BE (d, offset + 16);
				height = BE (d, offset + 20);
				return true;
			}
			if (end - offset >= 4 && d [offset] == 0xFF && d [offset + 1] == 0xD8) {
				int i = offset + 2;
				while (i + 9 < end) {
					if (d [i] != 0xFF) {
						i++;
						continue;
					}
					byte marker = d [i + 1];
					if (marker == 0xD8 || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) {
						i += 2;
						continue;
					}
					int segLen = (d [i + 2] << 8) | d [i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC) {
						height = (d [i + 5] << 8) | d [i + 6];
						width = (d [i + 7] << 8) | d [i + 8];
						return true;
					}
					i += 2 + segLen;
				}
			}
			return false;
		}

		static int BE (byte[] d, int i) => (d [i] << 24) | (d [i + 1] << 16) | (d [i + 2] << 8) | d [i + 3];
	}

	/// <summary>Draws onto a bitmap; the stand-in keeps no pixels, so drawing changes nothing.</summary>
	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public class Canvas : Java.Lang.Object
	{
		public Canvas (Bitmap bitmap)
		{
			if (bitmap != null && !bitmap.IsMutable)
				throw new InvalidOperationException ("Immutable bitmap passed to Canvas constructor");
		}

		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
		public void DrawPath (Path path, Paint paint) { }
		public void DrawRoundRect (RectF rect, float rx, float ry, Paint paint) { }
	}

	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public class Paint : Java.Lang.Object
	{
		public Color Color { get; set; }
		public float StrokeWidth { get; set; }
		public bool AntiAlias { get; set; }

		public void SetARGB (int a, int r, int g, int b)
		{
			Color = new Color (r, g, b, a);
		}

		/// <summary>
		/// The style is not kept by this stub, unlike Android, where the paint stores it for later
		/// drawing.
		/// </summary>
		public void SetStyle (Style style) { }

		public Xfermode SetXfermode (Xfermode xfermode)
		{
			// The mode is handed back without being stored on the paint, while Android both stores
			// it and returns it.
			return xfermode;
		}

		[Register ("android/graphics/Paint$Style", DoNotGenerateAcw = true)]
		public sealed class Style : Java.Lang.Object
		{
			Style () { }

			public static Style Fill { get; } = new Style ();
			public static Style Stroke { get; } = new Style ();
		}
	}

	[Register ("android/graphics/Path", DoNotGenerateAcw = true)]
	public class Path : Java.Lang.Object
	{
		readonly List<PointF> points = new List<PointF> ();

		public void MoveTo (float x, float y) => points.Add (new PointF (x, y));
		public void LineTo (float x, float y) => points.Add (new PointF (x, y));
	}

	public class Xfermode : Java.Lang.Object
	{
	}

	public class PorterDuffXfermode : Xfermode
	{
		public PorterDuffXfermode (PorterDuff.Mode mode)
		{
			Mode = mode;
		}

		public PorterDuff.Mode Mode { get; private set; }
	}

	public class PorterDuff : Java.Lang.Object
	{
		public enum Mode
		{
			SrcIn = 5,
		}
	}

	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed class Rect : Java.Lang.Object
	{
		public Rect (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	[Register ("android/graphics/RectF", DoNotGenerateAcw = true)]
	public class RectF : Java.Lang.Object
	{
		public RectF (Rect r)
		{
			Left = r.Left;
			Top = r.Top;
			Right = r.Right;
			Bottom = r.Bottom;
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
	}

	[Register ("android/graphics/PointF", DoNotGenerateAcw = true)]
	public class PointF : Java.Lang.Object
	{
		public PointF (float x, float y)
		{
			X = x;
			Y = y;
		}

		public float X { get; set; }
		public float Y { get; set; }
	}

	/// <summary>A 3x3 matrix, identity until values are set.</summary>
	[Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public class Matrix : Java.Lang.Object
	{
		readonly float[] values = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

		public void GetValues (float[] values)
		{
			Array.Copy (this.values, values, 9);
		}
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract class Drawable : Java.Lang.Object
	{
		public virtual int IntrinsicWidth => -1;
		public virtual int IntrinsicHeight => -1;
	}

	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public class ColorDrawable : Drawable
	{
		public ColorDrawable () { }

		public ColorDrawable (Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }
	}

	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; private set; }
		public override int IntrinsicWidth => Bitmap == null ? -1 : Bitmap.Width;
		public override int IntrinsicHeight => Bitmap == null ? -1 : Bitmap.Height;
	}

	/// <summary>Frames shown one after another; the stand-in keeps the frames and shows none.</summary>
	[Register ("android/graphics/drawable/AnimationDrawable", DoNotGenerateAcw = true)]
	public class AnimationDrawable : Drawable
	{
		readonly List<(Drawable Frame, int Duration)> frames = new List<(Drawable, int)> ();

		public void AddFrame (Drawable frame, int duration)
		{
			frames.Add ((frame, duration));
		}

		public void Start () { }
		public void Stop () { }
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	/// <summary>Named only in using lines.</summary>
	public abstract class Shape : Java.Lang.Object
	{
	}
}
