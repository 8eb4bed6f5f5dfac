// The device: the phone's part that the Android host stand-in (stubs/Mono.Android) leaves to a
// program. It boots the app on an Android.Host.Phone and runs the commands of the device protocol
// (see README: screen, tap, type, swipe, back, dialog, push, open, location, network, wait, quit), each on
// the UI thread, then waits until the app is idle and answers with lines of text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Locations;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace AroundStation.DeviceApp
{
	public sealed class Terminal
	{
		const int IdleMillis = 8000;
		/// <summary>
		/// A real Android phone reports an input ANR after about five seconds; this device waits
		/// twenty seconds for the UI thread before it answers with an ANR.
		/// </summary>
		const int AnrMillis = 20000;

		// Read when the device is made, before a start with the network off replaces it.
		readonly IWebProxy networkProxy = HttpClient.DefaultProxy;

		readonly Phone phone;

		/// <param name="dataDirectory">The phone's data folder; null for ANDROID_DATA (default ./device-data).</param>
		public Terminal (string dataDirectory)
		{
			phone = new Phone (typeof (Lanravik.AroundStation.Droid.App).Assembly, dataDirectory);
		}

		public bool HasQuit { get; private set; }

		/// <summary>Boots the app (Application.OnCreate, the launcher activity with the given extras) and answers what the phone showed.</summary>
		public IList<string> Start (IDictionary<string, string> extras = null)
		{
			var answer = new List<string> ();
			// The phone's connection switch lasts between runs, as airplane mode does: "network off" before a start.
			if (File.Exists (NetworkOffFile))
				SetNetwork (false);
			try {
				phone.Boot (extras);
			} catch (Exception e) {
				answer.Add ("error: " + e.Message);
			}
			phone.WaitIdle (IdleMillis);
			return phone.TakeShown ().Concat (answer).ToList ();
		}

		sealed class CommandError : Exception
		{
			public CommandError (string message) : base (message) { }
		}

		/// <summary>Runs one command line; the answer's lines (without the end mark).</summary>
		public IList<string> Run (string line)
		{
			var words = (line ?? "").Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			var answer = new List<string> ();
			bool screen = false;
			try {
				if (words.Length == 0)
					return answer;
				switch (words [0]) {
				case "screen":
					screen = true;
					break;
				case "tap":
					Need (words, 2);
					if (words.Length > 2)
						Ui (() => TapRow (words [1], Number (words [2])));
					else
						Ui (() => Tap (words [1]));
					break;
				case "type":
					Need (words, 2);
					var split = line.Trim ().Split (new[] { ' ' }, 3);
					string text = split.Length > 2 ? split [2] : "";
					Ui (() => Type (words [1], text));
					break;
				case "swipe":
					Need (words, 3);
					Ui (() => Swipe (words [1], Number (words [2])));
					break;
				case "back":
					Ui (phone.PressBack);
					break;
				case "dialog":
					Need (words, 2);
					Ui (() => PressDialog (words));
					break;
				case "push":
					var data = new Dictionary<string, string> ();
					// A value runs to the next " key=".
					var pairs = Regex.Split (line.Trim ().Substring (4).Trim (), @"\s+(?=[^\s=]+=)");
					foreach (var pair in pairs.Where (p => p.Length > 0)) {
						int eq = pair.IndexOf ('=');
						if (eq <= 0)
							throw new CommandError ("push takes key=value pairs");
						data [pair.Substring (0, eq)] = pair.Substring (eq + 1);
					}
					Ui (() => Gcm.Client.GcmClient.DeliverMessage (phone.Application, data));
					break;
				case "open":
					Ui (() => (phone.TakeNotification () ?? throw new CommandError ("no notification")).ContentIntent?.Send ());
					break;
				case "location":
					Need (words, 3);
					double lat = Coordinate (words [1]), lon = Coordinate (words [2]);
					var manager = (LocationManager) phone.GetSystemService (phone.Application, Context.LocationService);
					Ui (() => manager.SetLocation (lat, lon));
					break;
				case "network":
					Need (words, 2);
					if (words [1] != "on" && words [1] != "off")
						throw new CommandError ("network on|off");
					SetNetwork (words [1] == "on");
					if (words [1] == "on")
						File.Delete (NetworkOffFile);
					else {
						Directory.CreateDirectory (phone.DataDirectory);
						File.WriteAllText (NetworkOffFile, "");
					}
					break;
				case "wait":
					Need (words, 2);
					Thread.Sleep (TimeSpan.FromSeconds (Coordinate (words [1])));
					break;
				case "quit":
					Quit ();
					return answer;
				default:
					throw new CommandError ("unknown command " + words [0]);
				}
			} catch (CommandError e) {
				answer.Add ("error: " + e.Message);
			}
			phone.WaitIdle (IdleMillis);
			if (screen) {
				try {
					answer.AddRange (Ui (Screen) ?? new List<string> ());
				} catch (CommandError e) {
					answer.Add ("error: " + e.Message);
				}
			}
			return phone.TakeShown ().Concat (answer).ToList ();
		}

		public void Quit ()
		{
			if (HasQuit)
				return;
			HasQuit = true;
			SetNetwork (true);
			phone.Looper.Quit ();
		}

		static void Need (string[] words, int count)
		{
			if (words.Length < count)
				throw new CommandError (words [0] + " needs " + (count - 1) + " argument(s)");
		}

		static int Number (string word)
		{
			if (!int.TryParse (word, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n))
				throw new CommandError ("not a number: " + word);
			return n;
		}

		static double Coordinate (string word)
		{
			if (!double.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
				throw new CommandError ("not a number: " + word);
			return d;
		}

		/// <summary>Runs on the UI thread and waits; a UI thread that does not answer is an ANR, an exception a crash.</summary>
		T Ui<T> (Func<T> func)
		{
			var done = new TaskCompletionSource<T> (TaskCreationOptions.RunContinuationsAsynchronously);
			phone.Looper.Post (null, () => {
				try {
					done.SetResult (func ());
				} catch (Exception e) {
					done.SetException (e);
				}
			}, 0);
			if (!((IAsyncResult) done.Task).AsyncWaitHandle.WaitOne (AnrMillis))
				throw new CommandError ("the app does not answer (ANR)");
			if (done.Task.IsFaulted) {
				var e = done.Task.Exception.InnerException;
				if (e is CommandError c)
					throw new CommandError (c.Message);
				phone.Crash (e);
				return default (T);
			}
			return done.Task.Result;
		}

		void Ui (Action action)
		{
			Ui<object> (() => { action (); return null; });
		}

		string NetworkOffFile => Path.Combine (phone.DataDirectory, "network-off");

		void SetNetwork (bool on)
		{
			phone.NetworkOn = on;
			Plugin.Connectivity.CrossConnectivity.NetworkOff = !on;
			HttpClient.DefaultProxy = on ? networkProxy : new ClosedProxy ();
		}

		/// <summary>While the network is off every HTTP call goes through a loopback port where nothing listens.</summary>
		sealed class ClosedProxy : IWebProxy
		{
			readonly Uri address;

			public ClosedProxy ()
			{
				// Unlike airplane mode, where a call fails before any connection is tried, each
				// HTTP call here tries to connect to a loopback port that a listener held for a
				// moment and then freed.
				var listener = new TcpListener (IPAddress.Loopback, 0);
				listener.Start ();
				int port = ((IPEndPoint) listener.LocalEndpoint).Port;
				listener.Stop ();
				address = new Uri ("http://127.0.0.1:" + port + "/");
			}

			public ICredentials Credentials { get; set; }
			public Uri GetProxy (Uri destination) => address;
			public bool IsBypassed (Uri host) => false;
		}

		// Views -------------------------------------------------------------------------------------

		Activity Top {
			get { return phone.TopActivity ?? throw new CommandError ("no activity"); }
		}

		/// <summary>The visible view with that Resource.Id name in the activity in front (a pager's shown page only).</summary>
		View Find (string idName)
		{
			int? id = phone.Resources.Id (idName);
			if (id == null)
				throw new CommandError ("no id " + idName);
			var root = Top.ContentView;
			var found = root == null ? null : Find (root, id.Value);
			return found ?? throw new CommandError ("no view " + idName + " on the screen");
		}

		static View Find (View view, int id)
		{
			if (view.Visibility != ViewStates.Visible)
				return null;
			if (view.Id == id)
				return view;
			if (view is ViewPager pager)
				return pager.CurrentPageView == null ? null : Find (pager.CurrentPageView, id);
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++) {
					var found = Find (group.GetChildAt (i), id);
					if (found != null)
						return found;
				}
			return null;
		}

		/// <summary>`tap ID` clicks that view; `tap ID/N` clicks its child N among the visible ones as `screen` lists them (views added at run time, e.g. map markers, have no id).</summary>
		void Tap (string idName)
		{
			int slash = idName.IndexOf ('/');
			var view = Find (slash < 0 ? idName : idName.Substring (0, slash));
			if (slash >= 0) {
				int child = Number (idName.Substring (slash + 1));
				var shown = new List<View> ();
				if (view is ViewGroup group)
					for (int i = 0; i < group.ChildCount; i++)
						if (group.GetChildAt (i).Visibility == ViewStates.Visible)
							shown.Add (group.GetChildAt (i));
				if (child < 0 || child >= shown.Count)
					throw new CommandError (idName + ": no such child");
				view = shown [child];
			}
			if (!view.Enabled)
				throw new CommandError (idName + " is disabled");
			// PerformClick runs the click at once, with no touch events, unlike a finger tap on a
			// phone, which passes through the view's touch handling first.
			view.PerformClick ();
		}

		void TapRow (string idName, int row)
		{
			var view = Find (idName) as AdapterView ?? throw new CommandError (idName + " has no rows");
			if (row < 0 || row >= view.Count)
				throw new CommandError (idName + " has no row " + row);
			if (view is Spinner spinner) {
				// The row is chosen with SetSelection and the spinner's drop-down is never opened,
				// unlike a tap on a phone, which opens the list first and picks from it.
				spinner.SetSelection (row);
				return;
			}
			var adapter = view.GetType ().GetProperty ("Adapter")?.GetValue (view) as IAdapter;
			view.PerformItemClick (view.GetChildAt (row), row, adapter == null ? row : adapter.GetItemId (row));
		}

		void Type (string idName, string text)
		{
			var view = Find (idName) as TextView ?? throw new CommandError (idName + " takes no text");
			// The whole text is set in one change, unlike typing on a phone's keyboard, which
			// enters it key by key.
			view.Text = text;
		}

		void Swipe (string idName, int page)
		{
			var pager = Find (idName) as ViewPager ?? throw new CommandError (idName + " is not a pager");
			// One finger drag per page, across the pager towards the page asked for, until it is shown
			// or a drag moves nothing (the app may act on the drag itself, e.g. past the last page).
			int drags = Math.Abs (page - pager.CurrentItem);
			while (drags-- > 0) {
				int before = pager.CurrentItem;
				bool forward = page >= before;
				float from = forward ? 600 : 100, to = forward ? 100 : 600;
				long time = Android.OS.SystemClock.UptimeMillis ();
				// The touches reach the pager directly at fixed points, with no touch from the
				// screen and none passing through the views above it as on a phone.
				pager.DispatchTouchEvent (MotionEvent.Obtain (time, time, MotionEventActions.Down, from, 400, MetaKeyStates.None));
				pager.DispatchTouchEvent (MotionEvent.Obtain (time, time + 50, MotionEventActions.Move, (from + to) / 2, 400, MetaKeyStates.None));
				pager.DispatchTouchEvent (MotionEvent.Obtain (time, time + 100, MotionEventActions.Up, to, 400, MetaKeyStates.None));
				if (pager.CurrentItem == page || pager.CurrentItem == before)
					break;
			}
		}

		void PressDialog (string[] words)
		{
			string which = words [1];
			var dialog = phone.ShownDialogs ().LastOrDefault () as AlertDialog ?? throw new CommandError ("no dialog");
			Button button;
			switch (which) {
			case "yes": button = dialog.GetButton ((int) DialogButtonType.Positive); break;
			case "no": button = dialog.GetButton ((int) DialogButtonType.Negative); break;
			case "date":
				// Turns a date dialog's wheels to the date given as YYYY-MM-DD; OK is pressed apart.
				if (!(dialog is DatePickerDialog picker) || words.Length < 3
					|| !DateTime.TryParseExact (words [2], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
					throw new CommandError ("dialog date YYYY-MM-DD, on a date dialog");
				picker.UpdateDate (date.Year, date.Month - 1, date.Day);
				return;
			case "ok":
				button = dialog.GetButton ((int) DialogButtonType.Positive) ?? dialog.GetButton ((int) DialogButtonType.Neutral)
					?? dialog.GetButton ((int) DialogButtonType.Negative);
				break;
			default: throw new CommandError ("dialog yes|no|ok|date");
			}
			if (button == null)
				throw new CommandError ("the dialog has no " + which + " button");
			button.PerformClick ();
		}

		// The screen --------------------------------------------------------------------------------

		IList<string> Screen ()
		{
			var lines = new List<string> ();
			var top = phone.TopActivity;
			if (top == null) {
				lines.Add ("no activity");
				return lines;
			}
			lines.Add (top.GetType ().Name);
			if (top.ContentView != null)
				Render (top.ContentView, 1, "", lines);
			foreach (var dialog in phone.ShownDialogs ()) {
				if (dialog is AlertDialog alert) {
					lines.Add ("dialog: " + Escape (alert.Title) + " | " + Escape (alert.Message));
					if (alert is DatePickerDialog picker)
						lines.Add (string.Format (CultureInfo.InvariantCulture, "  date {0:D4}-{1:D2}-{2:D2}", picker.DatePicker.Year, picker.DatePicker.Month + 1, picker.DatePicker.DayOfMonth));
					foreach (var b in new[] { ("yes", DialogButtonType.Positive), ("no", DialogButtonType.Negative), ("neutral", DialogButtonType.Neutral) }) {
						var button = alert.GetButton ((int) b.Item2);
						if (button != null)
							lines.Add ("  " + b.Item1 + " \"" + Escape (button.Text) + "\"");
					}
				} else {
					lines.Add ("dialog: " + dialog.GetType ().Name);
				}
			}
			return lines;
		}

		void Render (View view, int depth, string prefix, List<string> lines)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			string line = new string (' ', depth * 2) + prefix + Describe (view);
			if (view is ViewPager pager) {
				lines.Add (line + " page " + pager.CurrentItem + "/" + (pager.Adapter == null ? 0 : pager.Adapter.Count));
				if (pager.CurrentPageView != null)
					Render (pager.CurrentPageView, depth + 1, "", lines);
				return;
			}
			if (view is AdapterView list) {
				lines.Add (line + " rows " + list.Count);
				for (int i = 0; i < list.ChildCount; i++) {
					string mark = list is Spinner && list.SelectedItemPosition == i ? "*" : "";
					Render (list.GetChildAt (i), depth + 1, "[" + i + "]" + mark + " ", lines);
				}
				return;
			}
			lines.Add (line);
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					Render (group.GetChildAt (i), depth + 1, "", lines);
		}

		string Describe (View view)
		{
			var parts = new List<string> ();
			string id = view.Id == -1 ? null : phone.Resources.IdName (view.Id);
			if (id != null)
				parts.Add (id);
			parts.Add (view.GetType ().Name);
			if (view is TextView text) {
				if (!string.IsNullOrEmpty (text.Text))
					parts.Add ("\"" + Escape (text.Text) + "\"");
				else if (!string.IsNullOrEmpty (text.Hint))
					parts.Add ("hint=\"" + Escape (text.Hint) + "\"");
			}
			if (view is CompoundButton check)
				parts.Add (check.Checked ? "checked" : "unchecked");
			if (!view.Enabled)
				parts.Add ("disabled");
			return string.Join (" ", parts);
		}

		static string Escape (string s)
		{
			return (s ?? "").Replace ("\r", "").Replace ("\n", "\\n");
		}
	}
}
