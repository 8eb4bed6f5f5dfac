// Stands in for the Android host (Mono.Android): the app's resources on the phone. Names come from
// the app's Resource class (its nested Layout, Id and Drawable classes, read by reflection), files
// from the Resources folder beside the app's assembly. Layout XML becomes views by element name:
// an Android widget name maps to the stand-in's class (Android.Widget, Android.Views), a full class
// name to that class in a loaded assembly (matched case-insensitively), made through its
// (Context, IAttributeSet) constructor.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Xml.Linq;
using Android.Content;
using Bitmap = Android.Graphics.Bitmap;
using BitmapFactory = Android.Graphics.BitmapFactory;
using Path = System.IO.Path;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Host
{
	public sealed class AppResources
	{
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		readonly Dictionary<int, string> layouts, drawables, idNames;
		readonly Dictionary<string, int> ids;
		readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type> (StringComparer.OrdinalIgnoreCase);
		readonly Assembly appAssembly;

		public AppResources (Assembly appAssembly)
		{
			this.appAssembly = appAssembly;
			Folder = Path.Combine (Path.GetDirectoryName (appAssembly.Location), "Resources");
			var resource = appAssembly.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && t.GetNestedType ("Layout") != null && t.GetNestedType ("Id") != null);
			layouts = Fields (resource, "Layout").GroupBy (f => f.Value).ToDictionary (g => g.Key, g => g.First ().Key);
			drawables = Fields (resource, "Drawable").GroupBy (f => f.Value).ToDictionary (g => g.Key, g => g.First ().Key);
			ids = Fields (resource, "Id").ToDictionary (f => f.Key, f => f.Value);
			idNames = ids.GroupBy (f => f.Value).ToDictionary (g => g.Key, g => g.First ().Key);
		}

		public string Folder { get; private set; }

		static IEnumerable<KeyValuePair<string, int>> Fields (Type resource, string nested)
		{
			var t = resource?.GetNestedType (nested);
			if (t == null)
				return Enumerable.Empty<KeyValuePair<string, int>> ();
			return t.GetFields (BindingFlags.Public | BindingFlags.Static)
				.Where (f => f.FieldType == typeof (int))
				.Select (f => new KeyValuePair<string, int> (f.Name, (int) f.GetValue (null)));
		}

		/// <summary>The Resource.Id name of an id, or null.</summary>
		public string IdName (int id) => idNames.TryGetValue (id, out var n) ? n : null;

		/// <summary>The Resource.Id value of a name, or null.</summary>
		public int? Id (string name) => name != null && ids.TryGetValue (name, out var v) ? v : (int?) null;

		static string FindFile (string folder, string name, params string[] extensions)
		{
			if (name == null || !Directory.Exists (folder))
				return null;
			foreach (var ext in extensions) {
				var exact = Path.Combine (folder, name + ext);
				if (File.Exists (exact))
					return exact;
			}
			return Directory.EnumerateFiles (folder).FirstOrDefault (f =>
				extensions.Any (ext => string.Equals (Path.GetFileName (f), name + ext, StringComparison.OrdinalIgnoreCase)));
		}

		// Drawables --------------------------------------------------------------------------------

		public Bitmap LoadBitmap (int id)
		{
			var file = FindFile (Path.Combine (Folder, "drawable"), drawables.TryGetValue (id, out var n) ? n : null, ".png", ".jpg");
			return file == null ? null : BitmapFactory.DecodeFile (file);
		}

		/// <summary>An animation-list XML becomes an AnimationDrawable; a picture a BitmapDrawable.</summary>
		public Drawable LoadDrawable (int id)
		{
			string name = drawables.TryGetValue (id, out var n) ? n : null;
			var folder = Path.Combine (Folder, "drawable");
			var xml = FindFile (folder, name, ".xml");
			if (xml != null) {
				var root = XDocument.Load (xml).Root;
				if (root.Name.LocalName == "animation-list") {
					var animation = new AnimationDrawable ();
					foreach (var item in root.Elements ("item")) {
						var frame = DrawableByReference ((string) item.Attribute (AndroidNs + "drawable"));
						int.TryParse ((string) item.Attribute (AndroidNs + "duration"), out var duration);
						animation.AddFrame (frame, duration);
					}
					return animation;
				}
			}
			var bitmap = LoadBitmap (id);
			// An id with no picture gives an empty ColorDrawable here; Android throws
			// Resources.NotFoundException for an unknown resource id.
			return bitmap != null ? new BitmapDrawable (bitmap) : new ColorDrawable ();
		}

		Drawable DrawableByReference (string reference)
		{
			string name = Reference (reference, "drawable");
			var id = drawables.FirstOrDefault (d => d.Value == name).Key;
			return name == null ? new ColorDrawable () : LoadDrawable (id);
		}

		// Layouts ----------------------------------------------------------------------------------

		/// <summary>Builds the layout's views; attached to root when asked (then root is returned).</summary>
		public View Inflate (Context context, int layoutResId, ViewGroup root, bool attachToRoot)
		{
			string name = layouts.TryGetValue (layoutResId, out var n) ? n : null;
			var file = FindFile (Path.Combine (Folder, "layout"), name, ".xml");
			if (file == null)
				throw new InvalidOperationException ("Resources/layout has no layout for id 0x" + layoutResId.ToString ("x") + " (" + name + ")");
			var view = Build (context, XDocument.Load (file).Root, root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		View Build (Context context, XElement element, ViewGroup parent)
		{
			var attrs = new XmlAttributeSet (element);
			var view = Create (ViewType (element.Name.LocalName), context, attrs);
			view.LayoutParameters = LayoutParams (parent, Dimension (context, attrs.Get ("layout_width")), Dimension (context, attrs.Get ("layout_height")));
			var id = Reference (attrs.Get ("id"), "id");
			if (id != null && ids.TryGetValue (id, out var idValue))
				view.Id = idValue;
			switch (attrs.Get ("visibility")) {
			case "gone": view.Visibility = ViewStates.Gone; break;
			case "invisible": view.Visibility = ViewStates.Invisible; break;
			}
			if (view is Android.Widget.TextView text) {
				var t = attrs.Get ("text");
				// A value starting with @, such as @string/name, is skipped and leaves the text
				// unset; Android's inflater looks the resource up.
				if (t != null && !t.StartsWith ("@"))
					text.Text = t;
				var h = attrs.Get ("hint");
				if (h != null && !h.StartsWith ("@"))
					text.Hint = h;
			}
			if (view is Android.Widget.LinearLayout linear && attrs.Get ("orientation") == "vertical")
				linear.Orientation = Android.Widget.Orientation.Vertical;
			if (view is ViewGroup group)
				foreach (var child in element.Elements ())
					group.AddView (Build (context, child, group));
			return view;
		}

		/// <summary>The layout parameters that the parent's kind of layout gives its children.</summary>
		static ViewGroup.LayoutParams LayoutParams (ViewGroup parent, int width, int height)
		{
			if (parent is Android.Widget.LinearLayout)
				return new Android.Widget.LinearLayout.LayoutParams (width, height);
			if (parent is Android.Widget.RelativeLayout)
				return new Android.Widget.RelativeLayout.LayoutParams (width, height);
			return new ViewGroup.MarginLayoutParams (width, height);
		}

		/// <summary>match_parent -1, wrap_content -2, dp and sp by the screen's density, px as given.</summary>
		static int Dimension (Context context, string value)
		{
			switch (value) {
			// A missing layout_width or layout_height counts as wrap_content here; Android's
			// inflater throws, asking that the attribute be supplied.
			case null: return ViewGroup.LayoutParams.WrapContent;
			case "match_parent":
			case "fill_parent": return ViewGroup.LayoutParams.MatchParent;
			case "wrap_content": return ViewGroup.LayoutParams.WrapContent;
			}
			var unit = new string (value.SkipWhile (c => char.IsDigit (c) || c == '.').ToArray ());
			if (!float.TryParse (value.Substring (0, value.Length - unit.Length), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var number))
				return 0;
			float density = (context?.Resources ?? Android.Content.Res.Resources.System).DisplayMetrics.Density;
			// sp is scaled by Density like dp, where Android also applies the user's font scale;
			// other units such as pt, in or mm are multiplied by Density too, unlike Android.
			return (int) (unit == "px" ? number : number * density);
		}

		static string Reference (string value, string kind)
		{
			if (value == null)
				return null;
			foreach (var prefix in new[] { "@+" + kind + "/", "@" + kind + "/" })
				if (value.StartsWith (prefix))
					return value.Substring (prefix.Length);
			return null;
		}

		static View Create (Type type, Context context, IAttributeSet attrs)
		{
			var withAttrs = type.GetConstructor (new[] { typeof (Context), typeof (IAttributeSet) });
			if (withAttrs != null)
				return (View) Invoke (withAttrs, context, attrs);
			// A view type with only a (Context) constructor is still made here; Android's
			// LayoutInflater needs the (Context, AttributeSet) constructor and fails to inflate
			// without it.
			var plain = type.GetConstructor (new[] { typeof (Context) });
			if (plain != null)
				return (View) Invoke (plain, context);
			throw new InvalidOperationException (type.FullName + " has no (Context, IAttributeSet) constructor");
		}

		static object Invoke (ConstructorInfo ctor, params object[] args)
		{
			try {
				return ctor.Invoke (args);
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		Type ViewType (string name)
		{
			lock (viewTypes) {
				if (viewTypes.TryGetValue (name, out var known))
					return known;
				var candidates = name.Contains ('.')
					? new[] { name }
					: new[] { "Android.Widget." + name, "Android.Views." + name };
				var context = AssemblyLoadContext.GetLoadContext (appAssembly) ?? AssemblyLoadContext.Default;
				var assemblies = new List<Assembly> { appAssembly, typeof (View).Assembly };
				foreach (var reference in appAssembly.GetReferencedAssemblies ()) {
					try {
						assemblies.Add (context.LoadFromAssemblyName (reference));
					} catch (IOException) {
					}
				}
				var type = candidates.Select (c => assemblies.Select (a => a.GetType (c, false, true)).FirstOrDefault (t => t != null))
					.FirstOrDefault (t => t != null && typeof (View).IsAssignableFrom (t));
				if (type == null)
					throw new InvalidOperationException ("Binary XML: Error inflating class " + name);
				viewTypes [name] = type;
				return type;
			}
		}

		/// <summary>A layout element's attributes (android:NAME answers Get("NAME")).</summary>
		sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
		{
			readonly XElement element;

			public XmlAttributeSet (XElement element)
			{
				this.element = element;
			}

			public string Get (string name) => (string) element.Attribute (AndroidNs + name);
		}
	}
}
