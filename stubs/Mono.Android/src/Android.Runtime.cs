// Stands in for the Android host (Mono.Android): Android.Runtime, the JNI bridge.
// There is no Java VM here. JNIEnv keeps object handles, a string table and a field store
// (what is set is read back); method calls answer 0/false/null and never throw.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property |
		AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; set; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] short s;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		public static JValue Zero = new JValue (IntPtr.Zero);

		public JValue (bool value) : this () { z = value; }
		public JValue (short value) : this () { s = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			// Returns the delegate it is given unchanged, unlike Mono.Android, which returns a new
			// delegate that wraps the call in exception handling so that a managed exception does
			// not escape into Java.
			return dlg;
		}
	}

	/// <summary>
	/// The JNI stand-in. Handles come from one counter; a handle belongs to a class (by JNI name),
	/// may carry a string, and has a field store keyed by field id.
	/// </summary>
	public static class JNIEnv
	{
		static readonly object gate = new object ();
		static long next = 0x1000;
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, string> classNames = new Dictionary<IntPtr, string> ();
		static readonly Dictionary<string, IntPtr> members = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, IntPtr> instanceClass = new Dictionary<IntPtr, IntPtr> ();
		static readonly Dictionary<IntPtr, string> strings = new Dictionary<IntPtr, string> ();
		static readonly Dictionary<(IntPtr, IntPtr), object> fields = new Dictionary<(IntPtr, IntPtr), object> ();
		static readonly Dictionary<IntPtr, string> signatures = new Dictionary<IntPtr, string> ();
		static readonly Dictionary<(IntPtr, IntPtr), IntPtr> staticResults = new Dictionary<(IntPtr, IntPtr), IntPtr> ();

		static IntPtr Next ()
		{
			return new IntPtr (System.Threading.Interlocked.Increment (ref next));
		}

		/// <summary>A new object handle of the given JNI class (used by Java.Lang.Object too).</summary>
		public static IntPtr NewObject (string jniClassName)
		{
			var cls = FindClass (jniClassName ?? "java/lang/Object");
			var h = Next ();
			lock (gate)
				instanceClass [h] = cls;
			return h;
		}

		public static IntPtr FindClass (string classname)
		{
			// Any class name gets a handle, including a name no class answers to; the handle is
			// made on the first request and reused after that. A real JNI FindClass throws a Java
			// ClassNotFoundException or NoClassDefFoundError for a class it cannot load.
			lock (gate) {
				if (!classes.TryGetValue (classname, out var h)) {
					h = Next ();
					classes [classname] = h;
					classNames [h] = classname;
				}
				return h;
			}
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle != IntPtr.Zero)
				return cachedJniClassHandle;
			cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr FindClass (Type type)
		{
			return FindClass (GetJniName (type));
		}

		/// <summary>
		/// Every combination of kind, class, name and signature gets an id, and a repeated request
		/// gets the same id, so a member that does not exist is never reported. In Mono.Android
		/// these lookups throw NoSuchMethodError or NoSuchFieldError for a member the class lacks.
		/// </summary>
		static IntPtr MemberId (string kind, IntPtr jclass, string name, string sig)
		{
			string key = kind + ":" + jclass.ToInt64 () + ":" + name + ":" + sig;
			lock (gate) {
				if (!members.TryGetValue (key, out var id)) {
					id = Next ();
					members [key] = id;
					signatures [id] = sig;
				}
				return id;
			}
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MemberId ("m", kls, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => MemberId ("sm", kls, name, signature);
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => MemberId ("f", kls, name, signature);
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => MemberId ("sf", kls, name, signature);

		public static string GetJniName (Type type)
		{
			if (type == null)
				return "java/lang/Object";
			var reg = (RegisterAttribute) Attribute.GetCustomAttribute (type, typeof (RegisterAttribute), false);
			if (reg != null && reg.Name != null && reg.Name.Contains ("/"))
				return reg.Name;
			string ns = (type.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/');
			return (ns.Length > 0 ? ns + "/" : "") + type.Name.Replace ('+', '_');
		}

		// Object creation: a new handle of the class, nothing runs.
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) => NewObject (GetJniName (type));
		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) => NewObject (GetJniName (type));
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => NewObject (jniClassName);
		public static unsafe IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, JValue* constructorParameters) => NewObject (jniClassName);
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => NewOfClass (jclass);
		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => NewOfClass (jclass);

		static IntPtr NewOfClass (IntPtr jclass)
		{
			var h = Next ();
			lock (gate)
				instanceClass [h] = jclass;
			return h;
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }

		// Method calls: no Java code exists, so they answer the type's zero.
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => false;
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => false;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => false;
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => false;

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;

		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static unsafe long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;

		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static unsafe float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;

		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static unsafe double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => StaticObjectResult (jclass, jmethod);
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => StaticObjectResult (jclass, jmethod);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => StaticObjectResult (jclass, jmethod);

		/// <summary>
		/// A static method returning an object of a class (a factory such as getInstance) answers
		/// one object of that class per method, made on the first call: with no Java code behind
		/// it, the object is a handle whose calls answer 0/false/null. Strings and arrays answer null.
		/// </summary>
		static IntPtr StaticObjectResult (IntPtr jclass, IntPtr jmethod)
		{
			lock (gate) {
				if (!signatures.TryGetValue (jmethod, out var sig))
					return IntPtr.Zero;
				int close = sig.LastIndexOf (')');
				string ret = close >= 0 ? sig.Substring (close + 1) : "";
				if (!ret.StartsWith ("L") || !ret.EndsWith (";") || ret == "Ljava/lang/String;")
					return IntPtr.Zero;
				if (!staticResults.TryGetValue ((jclass, jmethod), out var result)) {
					var cls = FindClass (ret.Substring (1, ret.Length - 2));
					result = NewOfClass (cls);
					staticResults [(jclass, jmethod)] = result;
				}
				return result;
			}
		}

		// The field store: what is set on a handle (or class, for statics) is read back.
		static T Read<T> (IntPtr owner, IntPtr fieldId)
		{
			lock (gate)
				return fields.TryGetValue ((owner, fieldId), out var v) && v is T t ? t : default (T);
		}

		static void Write (IntPtr owner, IntPtr fieldId, object value)
		{
			lock (gate)
				fields [(owner, fieldId)] = value;
		}

		public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) => Read<bool> (jobject, jfieldID);
		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => Read<int> (jobject, jfieldID);
		public static float GetFloatField (IntPtr jobject, IntPtr jfieldID) => Read<float> (jobject, jfieldID);
		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => Read<IntPtr> (jobject, jfieldID);

		public static void SetField (IntPtr jobject, IntPtr jfieldID, bool val) => Write (jobject, jfieldID, val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) => Write (jobject, jfieldID, val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, float val) => Write (jobject, jfieldID, val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => Write (jobject, jfieldID, val);

		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => Read<IntPtr> (jclass, jfieldID);

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) => Write (jclass, jfieldID, val);

		// Strings: a managed string round-trips through a handle.
		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			var h = NewObject ("java/lang/String");
			lock (gate)
				strings [h] = text;
			return h;
		}

		/// <summary>
		/// The transfer argument is ignored, and a handle that NewString did not make gives null.
		/// Mono.Android reads the characters of the Java string behind any string handle and
		/// releases the reference as the transfer asks.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			lock (gate)
				return strings.TryGetValue (value, out var s) ? s : null;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		// References: a handle stays valid for the life of the process (no collector to feed).
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			lock (gate)
				if (instanceClass.TryGetValue (jobject, out var cls))
					return cls;
			return FindClass ("java/lang/Object");
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			// No Java type system: any live object passes the invokers' checks.
			return obj != IntPtr.Zero;
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			var cls = GetObjectClass (jobject);
			lock (gate)
				return classNames.TryGetValue (cls, out var n) ? n.Replace ('/', '.') : "java.lang.Object";
		}
	}

	/// <summary>A managed list standing in for java.util.ArrayList.</summary>
	public class JavaList<T> : Java.Lang.Object, IList<T>
	{
		readonly List<T> items;

		public JavaList ()
		{
			items = new List<T> ();
		}

		public JavaList (IEnumerable<T> items)
		{
			this.items = new List<T> (items ?? Enumerable.Empty<T> ());
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			var list = items as JavaList<T> ?? new JavaList<T> (items);
			return list.Handle;
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return Java.Lang.Object.GetObject<JavaList<T>> (handle, transfer) ?? new JavaList<T> ();
		}

		public T this [int index] { get => items [index]; set => items [index] = value; }
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (T item) => items.Add (item);
		public void Clear () => items.Clear ();
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T[] array, int arrayIndex) => items.CopyTo (array, arrayIndex);
		public IEnumerator<T> GetEnumerator () => items.GetEnumerator ();
		public int IndexOf (T item) => items.IndexOf (item);
		public void Insert (int index, T item) => items.Insert (index, item);
		public bool Remove (T item) => items.Remove (item);
		public void RemoveAt (int index) => items.RemoveAt (index);
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => items.GetEnumerator ();
	}

	/// <summary>A managed map standing in for java.util.HashMap.</summary>
	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
	{
		readonly Dictionary<K, V> items;

		public JavaDictionary ()
		{
			items = new Dictionary<K, V> ();
		}

		public JavaDictionary (IDictionary<K, V> items)
		{
			this.items = items == null ? new Dictionary<K, V> () : new Dictionary<K, V> (items);
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			var map = dictionary as JavaDictionary<K, V> ?? new JavaDictionary<K, V> (dictionary);
			return map.Handle;
		}

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return Java.Lang.Object.GetObject<JavaDictionary<K, V>> (handle, transfer) ?? new JavaDictionary<K, V> ();
		}

		public V this [K key] { get => items [key]; set => items [key] = value; }
		public ICollection<K> Keys => items.Keys;
		public ICollection<V> Values => items.Values;
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (K key, V value) => items.Add (key, value);
		public void Add (KeyValuePair<K, V> item) => items.Add (item.Key, item.Value);
		public void Clear () => items.Clear ();
		public bool Contains (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) items).Contains (item);
		public bool ContainsKey (K key) => items.ContainsKey (key);
		public void CopyTo (KeyValuePair<K, V>[] array, int arrayIndex) => ((ICollection<KeyValuePair<K, V>>) items).CopyTo (array, arrayIndex);
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () => items.GetEnumerator ();
		public bool Remove (K key) => items.Remove (key);
		public bool Remove (KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>) items).Remove (item);
		public bool TryGetValue (K key, out V value) => items.TryGetValue (key, out value);
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => items.GetEnumerator ();
	}

	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs (Java.Lang.Throwable exception)
		{
			Exception = exception;
		}

		public Java.Lang.Throwable Exception { get; private set; }
		public bool Handled { get; set; }
	}

	public static class AndroidEnvironment
	{
		/// <summary>Raised by the device when app code throws on the UI thread.</summary>
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		/// <summary>Hook for the device: returns true when a handler marked the exception handled.</summary>
		public static bool RaiseUnhandled (Exception e)
		{
			var h = UnhandledExceptionRaiser;
			if (h == null)
				return false;
			var args = new RaiseThrowableEventArgs (Java.Lang.Throwable.FromException (e));
			h (null, args);
			return args.Handled;
		}
	}

	public static class ResourceIdManager
	{
		/// <summary>Called by the app's Resource class; the stand-in has no library resource ids to update.</summary>
		public static void UpdateIdValues () { }
	}
}
