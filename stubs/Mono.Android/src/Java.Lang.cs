// Stands in for the Android host (Mono.Android): Java.Lang, the base of every Java-backed object.
// A Java.Lang.Object owns a handle from the JNIEnv stand-in; a handle table maps handles back to
// their managed objects (GetObject).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IDisposable
	{
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, WeakReference<IJavaObject>> peers = new Dictionary<IntPtr, WeakReference<IJavaObject>> ();

		IntPtr handle;

		public Object ()
		{
			SetHandle (JNIEnv.NewObject (JNIEnv.GetJniName (GetType ())), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object"); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			// The transfer argument is ignored in this stub, so nothing is released or promoted;
			// Mono.Android uses it to decide whether the passed local reference is deleted once a
			// global reference has been taken.
			handle = Rebind (this, handle, value);
		}

		/// <summary>Moves a peer in the handle table from its old handle to a new one.</summary>
		internal static IntPtr Rebind (IJavaObject peer, IntPtr oldHandle, IntPtr newHandle)
		{
			lock (gate) {
				if (oldHandle != IntPtr.Zero)
					peers.Remove (oldHandle);
				if (newHandle != IntPtr.Zero)
					peers [newHandle] = new WeakReference<IJavaObject> (peer);
			}
			return newHandle;
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			handle = Rebind (this, handle, IntPtr.Zero);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The managed object registered for a handle; for an unknown handle a wrapper of T (or of
		/// T's invoker, for an interface) is made through its (IntPtr, JniHandleOwnership) ctor.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (peers.TryGetValue (handle, out var weak) && weak.TryGetTarget (out var peer))
					return peer as T;
			}
			return CreateWrapper (typeof (T), handle, transfer) as T;
		}

		static object CreateWrapper (Type type, IntPtr handle, JniHandleOwnership transfer)
		{
			Type target = type;
			if (type.IsInterface || type.IsAbstract)
				target = FindInvoker (type);
			if (target == null)
				return null;
			var ctor = target.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new[] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor == null)
				return null;
			return ctor.Invoke (new object[] { handle, transfer });
		}

		static Type FindInvoker (Type type)
		{
			var reg = (RegisterAttribute) Attribute.GetCustomAttribute (type, typeof (RegisterAttribute), false);
			string name = reg != null && !string.IsNullOrEmpty (reg.Connector) ? reg.Connector : null;
			if (name != null) {
				name = name.Replace ('/', '+');
				var t = type.Assembly.GetType (name) ?? Type.GetType (name);
				if (t != null)
					return t;
			}
			return type.Assembly.GetType (type.FullName + "Invoker");
		}

		public override bool Equals (object obj)
		{
			if (ReferenceEquals (this, obj))
				return true;
			var other = obj as Object;
			return other != null && handle != IntPtr.Zero && other.handle == handle;
		}

		public override int GetHashCode ()
		{
			return handle != IntPtr.Zero ? handle.GetHashCode () : base.GetHashCode ();
		}

		public override string ToString ()
		{
			// Gives the .NET type name in this stub, unlike Mono.Android, which returns the string
			// from the Java object's toString().
			return base.ToString ();
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		IntPtr handle;

		public Throwable ()
		{
			SetHandle (JNIEnv.NewObject (JNIEnv.GetJniName (GetType ())), JniHandleOwnership.TransferLocalRef);
		}

		public Throwable (string message) : base (message)
		{
			SetHandle (JNIEnv.NewObject (JNIEnv.GetJniName (GetType ())), JniHandleOwnership.TransferLocalRef);
		}

		public Throwable (string message, System.Exception inner) : base (message, inner)
		{
			SetHandle (JNIEnv.NewObject (JNIEnv.GetJniName (GetType ())), JniHandleOwnership.TransferLocalRef);
		}

		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			if (javaReference != IntPtr.Zero)
				SetHandle (javaReference, transfer);
		}

		public IntPtr Handle => handle;

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Throwable"); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Throwable); }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = Object.Rebind (this, handle, value);
		}

		public static Throwable FromException (System.Exception e)
		{
			if (e == null)
				return null;
			// A non-Java exception becomes a plain Throwable carrying its message and the original
			// as inner exception in this stub; Mono.Android wraps it in a JavaProxyThrowable
			// instead.
			return e as Throwable ?? new Throwable (e.Message, e);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			handle = Object.Rebind (this, handle, IntPtr.Zero);
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, System.Exception inner) : base (message, inner) { }
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Runnable")]
	public interface IRunnable : IJavaObject, IDisposable
	{
		void Run ();
	}

	public interface ICharSequence : IJavaObject, IDisposable, IEnumerable<char>
	{
		char CharAt (int index);
		int Length ();
		ICharSequence SubSequenceFormatted (int start, int end);
		string ToString ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value)
		{
			this.value = value ?? "";
		}

		public char CharAt (int index) => value [index];
		public int Length () => value.Length;
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));
		public override string ToString () => value;
		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => value.GetEnumerator ();
	}

	public static class Thread
	{
		public static void Sleep (long time)
		{
			System.Threading.Thread.Sleep (TimeSpan.FromMilliseconds (time));
		}
	}
}
