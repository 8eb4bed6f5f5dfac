// Stands in for the Android host (Mono.Android): the phone's main looper, the one UI thread.
// Work is queued with a due time and runs one item at a time on its own thread, which carries a
// SynchronizationContext so that an `await` started there resumes there. The device asks it
// whether the phone is idle: nothing due on the queue, no HTTP call in flight, no started
// IntentService busy and no queued thread-pool work, for a short quiet spell.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Android.Host
{
	public sealed class MainLooper : SynchronizationContext
	{
		sealed class Message
		{
			public long Due;
			public long Seq;
			public object Owner;
			public Action Action;
		}

		readonly object gate = new object ();
		readonly List<Message> queue = new List<Message> ();
		readonly Stopwatch clock = Stopwatch.StartNew ();
		readonly Thread thread;
		readonly Func<object, bool> dropped;
		readonly Action<Exception> crashed;
		long seq;
		bool running;
		bool quit;

		/// <param name="dropped">Whether work queued for an owner must be dropped (its activity is destroyed).</param>
		/// <param name="crashed">Told of an exception that escaped a queued item.</param>
		public MainLooper (Func<object, bool> dropped, Action<Exception> crashed)
		{
			this.dropped = dropped;
			this.crashed = crashed;
			thread = new Thread (Loop) { Name = "main", IsBackground = true };
			thread.Start ();
		}

		public bool IsUiThread => Thread.CurrentThread == thread;

		long Now => clock.ElapsedMilliseconds;

		/// <summary>Queues the action to run after delayMillis on the UI thread.</summary>
		public void Post (object owner, Action action, long delayMillis)
		{
			lock (gate) {
				var m = new Message { Due = Now + Math.Max (0, delayMillis), Seq = seq++, Owner = owner, Action = action };
				int i = queue.FindIndex (q => q.Due > m.Due);
				queue.Insert (i < 0 ? queue.Count : i, m);
				Monitor.PulseAll (gate);
			}
		}

		public override void Post (SendOrPostCallback d, object state)
		{
			Post (null, () => d (state), 0);
		}

		public override void Send (SendOrPostCallback d, object state)
		{
			Invoke (() => d (state));
		}

		public override SynchronizationContext CreateCopy () => this;

		/// <summary>Runs the function on the UI thread and waits for its result (its exception is rethrown).</summary>
		public T Invoke<T> (Func<T> func)
		{
			if (IsUiThread)
				return func ();
			var done = new TaskCompletionSource<T> (TaskCreationOptions.RunContinuationsAsynchronously);
			Post (null, () => {
				try {
					done.SetResult (func ());
				} catch (Exception e) {
					done.SetException (e);
				}
			}, 0);
			return done.Task.GetAwaiter ().GetResult ();
		}

		public void Invoke (Action action)
		{
			Invoke<object> (() => { action (); return null; });
		}

		void Loop ()
		{
			SetSynchronizationContext (this);
			while (true) {
				Message next;
				lock (gate) {
					while (true) {
						if (quit)
							return;
						if (queue.Count > 0 && queue [0].Due <= Now)
							break;
						int wait = queue.Count > 0 ? (int) Math.Min (int.MaxValue, queue [0].Due - Now) : Timeout.Infinite;
						Monitor.Wait (gate, wait);
					}
					next = queue [0];
					queue.RemoveAt (0);
					running = true;
				}
				try {
					if (!dropped (next.Owner))
						next.Action ();
				} catch (Exception e) {
					crashed (e);
				} finally {
					lock (gate)
						running = false;
				}
			}
		}

		/// <summary>Whether queued work is running or due within horizonMillis.</summary>
		public bool HasWork (long horizonMillis)
		{
			lock (gate)
				return running || (queue.Count > 0 && queue [0].Due <= Now + horizonMillis);
		}

		public void Quit ()
		{
			lock (gate) {
				quit = true;
				Monitor.PulseAll (gate);
			}
		}
	}

	/// <summary>Counts the HTTP requests in flight in this process (System.Net.Http's diagnostic events).</summary>
	public sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
	{
		static HttpWatch instance;
		int inFlight;
		readonly List<IDisposable> subscriptions = new List<IDisposable> ();

		public static HttpWatch Instance {
			get {
				lock (typeof (HttpWatch)) {
					if (instance == null) {
						instance = new HttpWatch ();
						instance.subscriptions.Add (DiagnosticListener.AllListeners.Subscribe (instance));
					}
					return instance;
				}
			}
		}

		public int InFlight => Volatile.Read (ref inFlight);

		void IObserver<DiagnosticListener>.OnNext (DiagnosticListener listener)
		{
			if (listener.Name == "HttpHandlerDiagnosticListener")
				lock (subscriptions)
					subscriptions.Add (listener.Subscribe (this, (name, a, b) => name.StartsWith ("System.Net.Http.HttpRequestOut", StringComparison.Ordinal)));
		}

		void IObserver<KeyValuePair<string, object>>.OnNext (KeyValuePair<string, object> e)
		{
			if (e.Key == "System.Net.Http.HttpRequestOut.Start")
				Interlocked.Increment (ref inFlight);
			else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
				Interlocked.Decrement (ref inFlight);
		}

		void IObserver<DiagnosticListener>.OnCompleted () { }
		void IObserver<DiagnosticListener>.OnError (Exception error) { }
		void IObserver<KeyValuePair<string, object>>.OnCompleted () { }
		void IObserver<KeyValuePair<string, object>>.OnError (Exception error) { }
	}
}
