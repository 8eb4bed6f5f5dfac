/*
 * Binds the Java engine class so managed code can get it through GetInstance and drive it: Init,
 * account lookup and creation, starting the Wi-Fi sharing service with an account, stopping the
 * connectivity service, and Release. Each instance member looks up its JNI method id on first use,
 * caches it in a static field and calls Java through Handle. The n_ methods and their Get…Handler
 * factories carry calls the other way: when Java invokes one of these methods on a managed
 * subclass, they find the managed wrapper and run its override. CheckAndCreateNewAccount creates
 * temporary local references for its string and map and frees them in a finally block.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Evnenia.Airbi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/ABEngine", DoNotGenerateAcw=true)]
	public partial class ABEngine : global::Java.Lang.Object {

		/// <summary>
		/// The codes returned by Init, in the order of the Java enum.
		/// </summary>
		public enum InitReturnCode {
			/// <summary>
			/// Init reports these as a plain int, so compare its result with
			/// (int)InitReturnCode.OK; a result of 1 matches
			/// PLAY_SERVICES_NOT_AVAILABLE_OR_REQUIRE_UPDATE.
			/// </summary>
			OK = 0,
			PLAY_SERVICES_NOT_AVAILABLE_OR_REQUIRE_UPDATE = 1
		}

		/// <summary>
		/// Cached JNI class handle, filled by FindClass on first use and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passing java_class_handle by ref lets FindClass store the class reference on the first
		/// read, so later reads return the cached value without another lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/ABEngine", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType this picks the dispatch path in every instance method below:
		/// it is the Java class whose own implementation runs when a managed subclass calls into
		/// the base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// When GetType() equals this type, the object is a plain ABEngine wrapper and calls use
		/// normal virtual dispatch; any managed subclass makes GetType() differ and switches to the
		/// non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ABEngine); }
		}

		/// <summary>
		/// The Java engine is a singleton with no public constructor: instances only come from
		/// GetInstance, which wraps the returned handle through this constructor.
		/// </summary>
		protected ABEngine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate once it is built, so later requests for the isEngineRunning handler
		/// reuse the same one.
		/// </summary>
		static Delegate cb_isEngineRunning;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of IsEngineRunning; the runtime calls it to get the
		/// native entry point when a managed subclass overrides the property.
		/// </summary>
		static Delegate GetIsEngineRunningHandler ()
		{
			// CreateDelegate wraps n_IsEngineRunning in the runtime's exception handling for calls
			// that arrive from Java.
			if (cb_isEngineRunning == null)
				cb_isEngineRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEngineRunning);
			return cb_isEngineRunning;
		}

		static bool n_IsEngineRunning (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller's frame; the wrapper
			// found here must not delete it.
			global::Com.Evnenia.Airbi.ABEngine __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property virtually, so a managed override is what answers the Java caller.
			return __this.IsEngineRunning;
		}
#pragma warning restore 0169

		static IntPtr id_isEngineRunning;
		public virtual unsafe bool IsEngineRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']/method[@name='isEngineRunning' and count(parameter)=0]"
			[Register ("isEngineRunning", "()Z", "GetIsEngineRunningHandler")]
			get {
				// A zero id means the lookup has not run yet; after it runs, the id is shared by
				// every instance.
				if (id_isEngineRunning == IntPtr.Zero)
					id_isEngineRunning = JNIEnv.GetMethodID (class_ref, "isEngineRunning", "()Z");
				// The non-virtual branch runs ABEngine's Java implementation directly; a virtual
				// call there would route back into the managed override and recurse. Its method id
				// is looked up on each call rather than cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEngineRunning);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEngineRunning", "()Z"));
			}
		}

		/// <summary>
		/// Same caching pattern as cb_isEngineRunning, for the three-argument account method.
		/// </summary>
		static Delegate cb_checkAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_;
#pragma warning disable 0169
		static Delegate GetCheckAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_Handler ()
		{
			if (cb_checkAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_ == null)
				cb_checkAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CheckAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_);
			return cb_checkAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_;
		}

		/// <summary>
		/// Turns the three borrowed Java arguments into managed values: the string is read into a
		/// managed string, the map is wrapped as a dictionary and the listener is resolved to its
		/// managed object or an invoker.
		/// </summary>
		static void n_CheckAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Evnenia.Airbi.ABEngine __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IDictionary<string, string> p1 = JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnenia.Airbi.IAccountManagementListener p2 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.IAccountManagementListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.CheckAndCreateNewAccount (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_checkAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_;
		/// <summary>
		/// Looks up the account of the e-mail address p0 (with the extra data p1) and creates it when
		/// there is none; the outcome arrives later on listener p2.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']/method[@name='checkAndCreateNewAccount' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='com.evnenia.airbi.AccountManagementListener']]"
		[Register ("checkAndCreateNewAccount", "(Ljava/lang/String;Ljava/util/Map;Lcom/evnenia/airbi/AccountManagementListener;)V", "GetCheckAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_Handler")]
		public virtual unsafe void CheckAndCreateNewAccount (string p0, IDictionary<string, string> p1, global::Com.Evnenia.Airbi.IAccountManagementListener p2)
		{
			// Cached on first use; the signature string must match the Java method exactly, or the
			// lookup fails.
			if (id_checkAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_ == IntPtr.Zero)
				id_checkAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_ = JNIEnv.GetMethodID (class_ref, "checkAndCreateNewAccount", "(Ljava/lang/String;Ljava/util/Map;Lcom/evnenia/airbi/AccountManagementListener;)V");
			// Both conversions create local references owned by this method, which must free them
			// once the Java call is done.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JavaDictionary<string, string>.ToLocalJniHandle (p1);
			// The try starts only after both references exist, so the finally block always has two
			// references to free.
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The listener goes in as a JValue built from the object itself, not from a
				// temporary reference, so nothing is freed for it.
				__args [2] = new JValue (p2);
				// Same dispatch rule as IsEngineRunning: virtual for a plain ABEngine, non-virtual
				// with a fresh method id for a managed subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_checkAndCreateNewAccount_Ljava_lang_String_Ljava_util_Map_Lcom_evnenia_airbi_AccountManagementListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkAndCreateNewAccount", "(Ljava/lang/String;Ljava/util/Map;Lcom/evnenia/airbi/AccountManagementListener;)V"), __args);
			} finally {
				// Runs even when the Java call throws, so a failing call does not leave the two
				// local references behind.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// A static method cannot be overridden, so this one has no callback, an empty connector in
		/// its Register attribute and no ThresholdType check.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_;
		/// <summary>
		/// Answers the one engine of the process, created by the Java side on first call.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/evnenia/airbi/ABEngine;", "")]
		public static unsafe global::Com.Evnenia.Airbi.ABEngine GetInstance (global::Android.Content.Context p0)
		{
			// Uses GetStaticMethodID, and below CallStaticObjectMethod on the class itself, since
			// there is no instance to call on yet.
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/evnenia/airbi/ABEngine;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef hands the returned local reference to GetObject, which takes it
			// over; GetObject reuses the managed wrapper already registered for that Java object
			// when there is one.
			global::Com.Evnenia.Airbi.ABEngine __ret = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABEngine> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for Java calls to getCurrentWiFiNetworkSsid on a managed subclass, built once
		/// by the factory below.
		/// </summary>
		static Delegate cb_getCurrentWiFiNetworkSsid_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetCurrentWiFiNetworkSsid_Landroid_content_Context_Handler ()
		{
			if (cb_getCurrentWiFiNetworkSsid_Landroid_content_Context_ == null)
				cb_getCurrentWiFiNetworkSsid_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentWiFiNetworkSsid_Landroid_content_Context_);
			return cb_getCurrentWiFiNetworkSsid_Landroid_content_Context_;
		}

		/// <summary>
		/// The context argument is borrowed; the managed result goes back to Java as a new string
		/// whose local reference the Java caller then owns.
		/// </summary>
		static IntPtr n_GetCurrentWiFiNetworkSsid_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.ABEngine __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetCurrentWiFiNetworkSsid (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentWiFiNetworkSsid_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']/method[@name='getCurrentWiFiNetworkSsid' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getCurrentWiFiNetworkSsid", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetCurrentWiFiNetworkSsid_Landroid_content_Context_Handler")]
		public virtual unsafe string GetCurrentWiFiNetworkSsid (global::Android.Content.Context p0)
		{
			// Cached on first use like the other ids; the nonvirtual branch below still looks its
			// id up on each call.
			if (id_getCurrentWiFiNetworkSsid_Landroid_content_Context_ == IntPtr.Zero)
				id_getCurrentWiFiNetworkSsid_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getCurrentWiFiNetworkSsid", "(Landroid/content/Context;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Holds a local reference to the Java string, whichever branch produced it.
			IntPtr __result;
			if (GetType () == ThresholdType)
				__result = JNIEnv.CallObjectMethod  (Handle, id_getCurrentWiFiNetworkSsid_Landroid_content_Context_, __args);
			else
				__result = JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentWiFiNetworkSsid", "(Landroid/content/Context;)Ljava/lang/String;"), __args);
			// TransferLocalRef lets GetString delete that local reference after reading its
			// characters into the managed string.
			return JNIEnv.GetString (__result, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to init on a managed subclass.
		/// </summary>
		static Delegate cb_init;
#pragma warning disable 0169
		static Delegate GetInitHandler ()
		{
			if (cb_init == null)
				cb_init = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Init);
			return cb_init;
		}

		/// <summary>
		/// Lets a managed override of Init answer a Java caller; the int goes back unchanged.
		/// </summary>
		static int n_Init (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.ABEngine __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Init ();
		}
#pragma warning restore 0169

		static IntPtr id_init;
		/// <summary>
		/// Answers one of the InitReturnCode values as an int.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']/method[@name='init' and count(parameter)=0]"
		[Register ("init", "()I", "GetInitHandler")]
		public virtual unsafe int Init ()
		{
			// Cached on first use and shared by every instance.
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()I");
			// A plain ABEngine calls init virtually; a managed subclass calls ABEngine's own Java
			// init, so its override can call base.Init without recursion.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_init);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to release on a managed subclass.
		/// </summary>
		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Forwards a Java call to release into the managed Release, so an override runs.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.ABEngine __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		static IntPtr id_release;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			// Same dispatch rule as the other instance methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_release);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
		}

		/// <summary>
		/// Delegate for Java calls to startABWiFiService; the account and listener arrive as
		/// borrowed references.
		/// </summary>
		static Delegate cb_startABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_;
#pragma warning disable 0169
		static Delegate GetStartABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_Handler ()
		{
			if (cb_startABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_ == null)
				cb_startABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_);
			return cb_startABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_;
		}

		static void n_StartABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Evnenia.Airbi.ABEngine __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets the managed UserAccount for the borrowed reference; GetObject returns the
			// wrapper already registered for that object when there is one.
			global::Com.Evnenia.Airbi.Descriptors.UserAccount p0 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.UserAccount> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener resolves to its managed implementation, or to an invoker when the
			// object was implemented in Java.
			global::Com.Evnenia.Airbi.Login.ILoginListener p1 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.ILoginListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StartABWiFiService (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached on first use; the signature string must match the Java method exactly, or the
		/// lookup fails.
		/// </summary>
		static IntPtr id_startABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_;
		/// <summary>
		/// Starts the Wi-Fi sharing service with account p0; p1 may be null when the caller does not
		/// follow the logins.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']/method[@name='startABWiFiService' and count(parameter)=2 and parameter[1][@type='com.evnenia.airbi.descriptors.UserAccount'] and parameter[2][@type='com.evnenia.airbi.login.LoginListener']]"
		[Register ("startABWiFiService", "(Lcom/evnenia/airbi/descriptors/UserAccount;Lcom/evnenia/airbi/login/LoginListener;)V", "GetStartABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_Handler")]
		public virtual unsafe void StartABWiFiService (global::Com.Evnenia.Airbi.Descriptors.UserAccount p0, global::Com.Evnenia.Airbi.Login.ILoginListener p1)
		{
			if (id_startABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_ == IntPtr.Zero)
				id_startABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_ = JNIEnv.GetMethodID (class_ref, "startABWiFiService", "(Lcom/evnenia/airbi/descriptors/UserAccount;Lcom/evnenia/airbi/login/LoginListener;)V");
			// No temporary references are made here: both arguments pass as JValues built from
			// their wrappers, so nothing needs freeing afterwards, unlike
			// CheckAndCreateNewAccount.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startABWiFiService_Lcom_evnenia_airbi_descriptors_UserAccount_Lcom_evnenia_airbi_login_LoginListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startABWiFiService", "(Lcom/evnenia/airbi/descriptors/UserAccount;Lcom/evnenia/airbi/login/LoginListener;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to stopABConnectivityService on a managed subclass.
		/// </summary>
		static Delegate cb_stopABConnectivityService;
#pragma warning disable 0169
		static Delegate GetStopABConnectivityServiceHandler ()
		{
			if (cb_stopABConnectivityService == null)
				cb_stopABConnectivityService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopABConnectivityService);
			return cb_stopABConnectivityService;
		}

		/// <summary>
		/// Forwards a Java call into the managed StopABConnectivityService, so an override runs.
		/// </summary>
		static void n_StopABConnectivityService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.ABEngine __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopABConnectivityService ();
		}
#pragma warning restore 0169

		static IntPtr id_stopABConnectivityService;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABEngine']/method[@name='stopABConnectivityService' and count(parameter)=0]"
		[Register ("stopABConnectivityService", "()V", "GetStopABConnectivityServiceHandler")]
		public virtual unsafe void StopABConnectivityService ()
		{
			if (id_stopABConnectivityService == IntPtr.Zero)
				id_stopABConnectivityService = JNIEnv.GetMethodID (class_ref, "stopABConnectivityService", "()V");
			// Same dispatch rule as the other instance methods: virtual for a plain ABEngine,
			// non-virtual for a managed subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stopABConnectivityService);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopABConnectivityService", "()V"));
		}

	}
}
