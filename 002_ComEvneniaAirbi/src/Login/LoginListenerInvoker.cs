/*
 * Lets managed code call a Java object that implements LoginListener but has no managed type of
 * its own, and routes Java calls on such objects into managed listeners. The constructor checks
 * the handle, then keeps a global reference to the object's actual Java class; that class serves
 * as ThresholdClass and for every method ID lookup. Each outgoing method resolves its ID once per
 * instance and calls Java virtually. The static n_ methods turn JNI arguments into managed values
 * and call the managed listener.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/login/LoginListener", DoNotGenerateAcw=true)]
	internal class ILoginListenerInvoker : global::Java.Lang.Object, ILoginListener {
		/// <summary>
		/// Looked up once when the type is initialized; used only to check that incoming handles
		/// implement LoginListener.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/evnenia/airbi/login/LoginListener");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, which can be any class
		/// implementing the interface; this is why the method IDs below are per instance rather
		/// than static.
		/// </summary>
		IntPtr class_ref;

		public static new ILoginListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.Login.ILoginListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle whose class does not implement
		/// LoginListener throws InvalidCastException naming its real class before the wrapper is
		/// set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evnenia.airbi.login.LoginListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference once and zeroes it, so a second Dispose skips the delete,
		/// then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoginListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one so it
			// outlives this JNI frame, and the local one is freed at once.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILoginListenerInvoker); }
		}

		static Delegate cb_onLoginError_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnLoginError_ILjava_lang_String_Handler ()
		{
			if (cb_onLoginError_ILjava_lang_String_ == null)
				cb_onLoginError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnLoginError_ILjava_lang_String_);
			return cb_onLoginError_ILjava_lang_String_;
		}

		static void n_OnLoginError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Evnenia.Airbi.Login.ILoginListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.Login.ILoginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking the caller's reference.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnLoginError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onLoginError_ILjava_lang_String_;
		public unsafe void OnLoginError (int p0, string p1)
		{
			if (id_onLoginError_ILjava_lang_String_ == IntPtr.Zero)
				id_onLoginError_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onLoginError", "(ILjava/lang/String;)V");
			// Makes a Java string for p1 as a local reference and deletes it after the call, so
			// repeated calls do not pile up local references.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLoginError_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_onLoginSuccess_SI;
#pragma warning disable 0169
		static Delegate GetOnLoginSuccess_SIHandler ()
		{
			if (cb_onLoginSuccess_SI == null)
				cb_onLoginSuccess_SI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short, int>) n_OnLoginSuccess_SI);
			return cb_onLoginSuccess_SI;
		}

		/// <summary>
		/// The short and int arrive as JNI primitives and are passed on unchanged.
		/// </summary>
		static void n_OnLoginSuccess_SI (IntPtr jnienv, IntPtr native__this, short p0, int p1)
		{
			global::Com.Evnenia.Airbi.Login.ILoginListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.Login.ILoginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLoginSuccess (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onLoginSuccess_SI;
		public unsafe void OnLoginSuccess (short p0, int p1)
		{
			if (id_onLoginSuccess_SI == IntPtr.Zero)
				id_onLoginSuccess_SI = JNIEnv.GetMethodID (class_ref, "onLoginSuccess", "(SI)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLoginSuccess_SI, __args);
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
			global::Com.Evnenia.Airbi.Login.ILoginListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.Login.ILoginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
