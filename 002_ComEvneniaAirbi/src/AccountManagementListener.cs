/*
 * Declares the Java callback interface that reports the results of account operations, such as
 * CheckAndCreateNewAccount, and an invoker that lets managed code call a listener implemented in
 * Java. Managed classes that implement IAccountManagementListener are reached from Java through
 * the invoker's n_ methods, which the runtime finds through the connector string in each Register
 * attribute. A Java implementation handed to managed code is wrapped in
 * IAccountManagementListenerInvoker and called through JNI. The invoker keeps a global reference
 * to the wrapped object's class for its method lookups and frees it on Dispose.
 */
using System;
using Android.Runtime;
using Com.Evnenia.Airbi.Descriptors;

namespace Com.Evnenia.Airbi {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi']/interface[@name='AccountManagementListener']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/AccountManagementListener", "", "Com.Evnenia.Airbi.IAccountManagementListenerInvoker")]
	public interface IAccountManagementListener : IJavaObject, IDisposable {

		/// <summary>
		/// The connector after the colon names the handler method, the invoker type and the
		/// assembly CalneRen; renaming the invoker or the assembly breaks registration of managed
		/// implementations.
		/// </summary>
		[global::Android.Runtime.Register ("onAccountCreated", "(Lcom/evnenia/airbi/descriptors/UserAccount;)V", "GetOnAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_Handler:Com.Evnenia.Airbi.IAccountManagementListenerInvoker, CalneRen")]
		void OnAccountCreated (UserAccount p0);

		/// <summary>
		/// The error code and message come from the Java library unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("onAccountError", "(ILjava/lang/String;)V", "GetOnAccountError_ILjava_lang_String_Handler:Com.Evnenia.Airbi.IAccountManagementListenerInvoker, CalneRen")]
		void OnAccountError (int p0, string p1);

		/// <summary>
		/// Same signature as onAccountCreated and reached through its own handler in the invoker.
		/// </summary>
		[global::Android.Runtime.Register ("onAccountRetrieved", "(Lcom/evnenia/airbi/descriptors/UserAccount;)V", "GetOnAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_Handler:Com.Evnenia.Airbi.IAccountManagementListenerInvoker, CalneRen")]
		void OnAccountRetrieved (UserAccount p0);

		[global::Android.Runtime.Register ("onAccountUpdated", "(Lcom/evnenia/airbi/descriptors/UserAccount;)V", "GetOnAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_Handler:Com.Evnenia.Airbi.IAccountManagementListenerInvoker, CalneRen")]
		void OnAccountUpdated (UserAccount p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi']/interface[@name='AccountManagementListener']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/AccountManagementListener", DoNotGenerateAcw=true)]
	internal class IAccountManagementListenerInvoker : global::Java.Lang.Object, IAccountManagementListener {
		/// <summary>
		/// Resolved once at type initialisation; only Validate uses it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/evnenia/airbi/AccountManagementListener");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides Java.Lang.Object.GetObject with a version typed to the interface; it returns the
		/// managed object registered for the handle or wraps it in an invoker.
		/// </summary>
		public static new IAccountManagementListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.IAccountManagementListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so a wrong handle throws
			// InvalidCastException and no wrapper is created.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evnenia.airbi.AccountManagementListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference before the base releases the object handle; zeroing it
			// makes a repeat Dispose harmless.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAccountManagementListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The cast reads Handle from the Java.Lang.Object base; the class found is that of the
			// actual Java implementation, which may be any class implementing the interface.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoted to a global reference so it outlives the current JNI frame; the local one
			// is freed at once.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAccountManagementListenerInvoker); }
		}

		/// <summary>
		/// Delegate built once and reused each time the runtime asks for the onAccountCreated
		/// handler.
		/// </summary>
		static Delegate cb_onAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_;
#pragma warning disable 0169
		static Delegate GetOnAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_Handler ()
		{
			if (cb_onAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_ == null)
				cb_onAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_);
			return cb_onAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_;
		}

		/// <summary>
		/// Entry point for Java calling onAccountCreated on a managed implementation; both the
		/// listener and the account are borrowed references, so neither is deleted here.
		/// </summary>
		static void n_OnAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.IAccountManagementListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.IAccountManagementListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnenia.Airbi.Descriptors.UserAccount p0 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.UserAccount> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAccountCreated (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field, not static, because it is looked up on class_ref, which may differ
		/// between wrapped objects.
		/// </summary>
		IntPtr id_onAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_;
		public unsafe void OnAccountCreated (UserAccount p0)
		{
			if (id_onAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_ == IntPtr.Zero)
				id_onAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_ = JNIEnv.GetMethodID (class_ref, "onAccountCreated", "(Lcom/evnenia/airbi/descriptors/UserAccount;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Always a virtual call: the invoker wraps a Java implementation, so there is no
			// managed override to bypass.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAccountCreated_Lcom_evnenia_airbi_descriptors_UserAccount_, __args);
		}

		static Delegate cb_onAccountError_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAccountError_ILjava_lang_String_Handler ()
		{
			if (cb_onAccountError_ILjava_lang_String_ == null)
				cb_onAccountError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnAccountError_ILjava_lang_String_);
			return cb_onAccountError_ILjava_lang_String_;
		}

		static void n_OnAccountError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Evnenia.Airbi.IAccountManagementListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.IAccountManagementListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The message is read into a managed string; the reference stays owned by the Java
			// caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnAccountError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onAccountError_ILjava_lang_String_;
		public unsafe void OnAccountError (int p0, string p1)
		{
			// Cached on this instance after the first lookup on the wrapped object's class.
			if (id_onAccountError_ILjava_lang_String_ == IntPtr.Zero)
				id_onAccountError_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAccountError", "(ILjava/lang/String;)V");
			// NewString creates a local reference that this method owns and must free.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAccountError_ILjava_lang_String_, __args);
			// Freed once Java has returned; the reference is only needed while the call runs.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_onAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_;
#pragma warning disable 0169
		static Delegate GetOnAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_Handler ()
		{
			if (cb_onAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_ == null)
				cb_onAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_);
			return cb_onAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_;
		}

		/// <summary>
		/// Entry point for Java calling onAccountRetrieved on a managed implementation; the account
		/// arrives as a borrowed reference.
		/// </summary>
		static void n_OnAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.IAccountManagementListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.IAccountManagementListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnenia.Airbi.Descriptors.UserAccount p0 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.UserAccount> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAccountRetrieved (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_;
		public unsafe void OnAccountRetrieved (UserAccount p0)
		{
			if (id_onAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_ == IntPtr.Zero)
				id_onAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_ = JNIEnv.GetMethodID (class_ref, "onAccountRetrieved", "(Lcom/evnenia/airbi/descriptors/UserAccount;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A virtual call on the wrapped Java listener; the account passes as a JValue built
			// from its wrapper, so nothing is freed afterwards.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAccountRetrieved_Lcom_evnenia_airbi_descriptors_UserAccount_, __args);
		}

		static Delegate cb_onAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_;
#pragma warning disable 0169
		static Delegate GetOnAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_Handler ()
		{
			if (cb_onAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_ == null)
				cb_onAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_);
			return cb_onAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_;
		}

		/// <summary>
		/// Entry point for Java calling onAccountUpdated on a managed implementation; the account
		/// arrives as a borrowed reference.
		/// </summary>
		static void n_OnAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.IAccountManagementListener __this = global::Java.Lang.Object.GetObject<Com.Evnenia.Airbi.IAccountManagementListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnenia.Airbi.Descriptors.UserAccount p0 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.UserAccount> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAccountUpdated (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_;
		public unsafe void OnAccountUpdated (UserAccount p0)
		{
			if (id_onAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_ == IntPtr.Zero)
				id_onAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_ = JNIEnv.GetMethodID (class_ref, "onAccountUpdated", "(Lcom/evnenia/airbi/descriptors/UserAccount;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A virtual call on the wrapped Java listener, like the other invoker methods.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAccountUpdated_Lcom_evnenia_airbi_descriptors_UserAccount_, __args);
		}

	}
}
