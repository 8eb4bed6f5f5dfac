/*
 * Lets .NET code call a Java object that implements LogoutListener, and lets Java reach .NET
 * implementations of that interface. The constructor checks the Java object's type, then keeps a
 * global reference to its runtime class. Each method ID is looked up in that class on its first
 * call and cached per instance, and Dispose releases the global reference. The static n_ methods
 * and their handler factories carry calls from Java to the .NET ILogoutListener bound to the Java
 * object.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LogoutListener']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/login/LogoutListener", DoNotGenerateAcw=true)]
	internal class ILogoutListenerInvoker : global::Java.Lang.Object, ILogoutListener {
		/// <summary>
		/// Resolved once, when the type is first used; Validate checks every incoming handle
		/// against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/evnenia/airbi/login/LogoutListener");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object.
		/// </summary>
		IntPtr class_ref;

		public static new ILogoutListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.Login.ILogoutListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so an object that is not a LogoutListener throws
		/// InvalidCastException before any wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evnenia.airbi.login.LogoutListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose deletes nothing.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILogoutListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference would not outlive this call, so it is promoted to a global
			// one and the local reference is freed.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the object's actual class rather than the interface, so method lookups resolve
		/// against the class that implements them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILogoutListenerInvoker); }
		}

		static Delegate cb_onLogoutError;
#pragma warning disable 0169
		static Delegate GetOnLogoutErrorHandler ()
		{
			if (cb_onLogoutError == null)
				cb_onLogoutError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLogoutError);
			return cb_onLogoutError;
		}

		/// <summary>
		/// Entry point from Java; DoNotTransfer leaves ownership of the reference with the Java
		/// caller.
		/// </summary>
		static void n_OnLogoutError (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.ILogoutListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.Login.ILogoutListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLogoutError ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance, not statically, because it belongs to this object's runtime class,
		/// which can differ from one wrapper to another.
		/// </summary>
		IntPtr id_onLogoutError;
		public void OnLogoutError ()
		{
			if (id_onLogoutError == IntPtr.Zero)
				id_onLogoutError = JNIEnv.GetMethodID (class_ref, "onLogoutError", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLogoutError);
		}

		static Delegate cb_onLogoutSuccess;
#pragma warning disable 0169
		static Delegate GetOnLogoutSuccessHandler ()
		{
			if (cb_onLogoutSuccess == null)
				cb_onLogoutSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLogoutSuccess);
			return cb_onLogoutSuccess;
		}

		static void n_OnLogoutSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.ILogoutListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.Login.ILogoutListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLogoutSuccess ();
		}
#pragma warning restore 0169

		IntPtr id_onLogoutSuccess;
		public void OnLogoutSuccess ()
		{
			if (id_onLogoutSuccess == IntPtr.Zero)
				id_onLogoutSuccess = JNIEnv.GetMethodID (class_ref, "onLogoutSuccess", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLogoutSuccess);
		}

		static Delegate cb_onProcedureStarted;
#pragma warning disable 0169
		static Delegate GetOnProcedureStartedHandler ()
		{
			if (cb_onProcedureStarted == null)
				cb_onProcedureStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnProcedureStarted);
			return cb_onProcedureStarted;
		}

		static void n_OnProcedureStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.ILogoutListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.Login.ILogoutListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnProcedureStarted ();
		}
#pragma warning restore 0169

		IntPtr id_onProcedureStarted;
		public void OnProcedureStarted ()
		{
			if (id_onProcedureStarted == IntPtr.Zero)
				id_onProcedureStarted = JNIEnv.GetMethodID (class_ref, "onProcedureStarted", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onProcedureStarted);
		}

	}
}
