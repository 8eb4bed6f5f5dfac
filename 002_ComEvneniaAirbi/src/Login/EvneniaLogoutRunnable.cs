/*
 * Wraps a Java runnable class so .NET code can use it through JNI. The Java object holds a
 * candidate network descriptor, an Android context, an int attempt limit and a logout listener.
 * Each Java getter, setter or method maps to a managed member that looks up its Java method ID
 * once, caches it in a static field, and calls into Java on Handle. Each member also has a lazily
 * built delegate and a static n_ entry point, named in its Register attribute, through which Java
 * calls back into the managed object. Every accessor calls through Handle, so it needs a live Java
 * peer, made by the public constructor or passed to the protected one.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/login/EvneniaLogoutRunnable", DoNotGenerateAcw=true)]
	public class EvneniaLogoutRunnable : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']/field[@name='DEFAULT_LOGOUT_URL']"
		[global::Android.Runtime.Register ("DEFAULT_LOGOUT_URL")]
		public const string DefaultLogoutUrl = "http://logout-portal.example";

		/// <summary>
		/// Cache for the Java class reference; zero until class_ref first resolves it, then reused
		/// by every later lookup.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Finds the Java class by its JNI name on first access and stores it in java_class_handle,
		/// so later reads skip the search. All cached method IDs in this wrapper are looked up
		/// against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/login/EvneniaLogoutRunnable", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that declares this wrapper's methods; the accessors use it for
		/// nonvirtual calls when the runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). If they are equal, the object is this exact
		/// wrapper and an ordinary virtual JNI call is made. Otherwise it is a managed subclass and
		/// the call goes nonvirtually to ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (EvneniaLogoutRunnable); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes over the given JNI reference.
		/// </summary>
		protected EvneniaLogoutRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID of the four-argument Java constructor; set on first use by the
		/// exact-type branch of the public constructor.
		/// </summary>
		static IntPtr id_ctor_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_Landroid_content_Context_ILcom_evnenia_airbi_login_LogoutListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']/constructor[@name='EvneniaLogoutRunnable' and count(parameter)=4 and parameter[1][@type='com.evnenia.airbi.descriptors.CandidateNetworkDescriptor'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='int'] and parameter[4][@type='com.evnenia.airbi.login.LogoutListener']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;Landroid/content/Context;ILcom/evnenia/airbi/login/LogoutListener;)V", "")]
		public unsafe EvneniaLogoutRunnable (global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor p0, global::Android.Content.Context p1, int p2, global::Com.Evnenia.Airbi.Login.ILogoutListener p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer already exists, so no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;Landroid/content/Context;ILcom/evnenia/airbi/login/LogoutListener;)V";
			try {
				// The four arguments go into a stack array in Java parameter order (descriptor,
				// context, int, listener) that lives only for this call.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// For a managed subclass, the Java instance is created from the subclass's own
				// Java type by signature string; the cached constructor ID below belongs to the
				// base Java class and is not used on this path.
				if (GetType () != typeof (EvneniaLogoutRunnable)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has attached the new object
					// to this wrapper, so the peer is registered before Java constructor code
					// runs.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Looks up the constructor ID lazily, only when this exact type is being built,
				// and reuses it for later instances.
				if (id_ctor_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_Landroid_content_Context_ILcom_evnenia_airbi_login_LogoutListener_ == IntPtr.Zero)
					id_ctor_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_Landroid_content_Context_ILcom_evnenia_airbi_login_LogoutListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;Landroid/content/Context;ILcom/evnenia/airbi/login/LogoutListener;)V");
				// TransferLocalRef hands the local reference returned by StartCreateInstance over
				// to this wrapper.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, (IntPtr) id_ctor_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_Landroid_content_Context_ILcom_evnenia_airbi_login_LogoutListener_, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, (IntPtr) id_ctor_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_Landroid_content_Context_ILcom_evnenia_airbi_login_LogoutListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for Java calls to getAttemptLimit; it is built once and kept in a
		/// static field so it stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_getAttemptLimit;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute; the runtime uses it to
		/// register n_GetAttemptLimit for a managed subclass that overrides AttemptLimit.
		/// </summary>
		static Delegate GetGetAttemptLimitHandler ()
		{
			if (cb_getAttemptLimit == null)
				cb_getAttemptLimit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAttemptLimit);
			return cb_getAttemptLimit;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer of native__this without taking
		/// ownership of the caller's reference, then reads AttemptLimit, which dispatches to any
		/// managed override.
		/// </summary>
		static int n_GetAttemptLimit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttemptLimit;
		}
#pragma warning restore 0169

		static Delegate cb_setAttemptLimit_I;
#pragma warning disable 0169
		static Delegate GetSetAttemptLimit_IHandler ()
		{
			if (cb_setAttemptLimit_I == null)
				cb_setAttemptLimit_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAttemptLimit_I);
			return cb_setAttemptLimit_I;
		}

		/// <summary>
		/// Same pattern as n_GetAttemptLimit, but passes the int from Java straight into the
		/// setter.
		/// </summary>
		static void n_SetAttemptLimit_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AttemptLimit = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getAttemptLimit and setAttemptLimit; each is zero until its accessor's
		/// first call resolves it, then shared by all instances.
		/// </summary>
		static IntPtr id_getAttemptLimit;
		static IntPtr id_setAttemptLimit_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']/method[@name='getAttemptLimit' and count(parameter)=0]"
		public unsafe virtual int AttemptLimit {
			[global::Android.Runtime.Register ("getAttemptLimit", "()I", "GetGetAttemptLimitHandler")]
			get {
				if (id_getAttemptLimit == IntPtr.Zero)
					id_getAttemptLimit = JNIEnv.GetMethodID (class_ref, "getAttemptLimit", "()I");
				// For the exact type, a virtual call lets Java dispatch choose the method. For a
				// subclass, the nonvirtual call reaches ThresholdClass's Java code, so an override
				// calling base.AttemptLimit does not loop back through n_GetAttemptLimit. This
				// branch looks up the method ID again on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAttemptLimit);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAttemptLimit", "()I"));
			}
			[global::Android.Runtime.Register ("setAttemptLimit", "(I)V", "GetSetAttemptLimit_IHandler")]
			set {
				if (id_setAttemptLimit_I == IntPtr.Zero)
					id_setAttemptLimit_I = JNIEnv.GetMethodID (class_ref, "setAttemptLimit", "(I)V");
				// The new value is packed into a one-element JValue array for the JNI call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAttemptLimit_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAttemptLimit", "(I)V"), __args);
			}
		}

		static Delegate cb_getConnectedNetwork;
#pragma warning disable 0169
		static Delegate GetGetConnectedNetworkHandler ()
		{
			if (cb_getConnectedNetwork == null)
				cb_getConnectedNetwork = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConnectedNetwork);
			return cb_getConnectedNetwork;
		}

		/// <summary>
		/// Hands the Java caller a new local JNI reference to the managed descriptor.
		/// </summary>
		static IntPtr n_GetConnectedNetwork (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ConnectedNetwork);
		}
#pragma warning restore 0169

		static Delegate cb_setConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_;
#pragma warning disable 0169
		static Delegate GetSetConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_Handler ()
		{
			if (cb_setConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_ == null)
				cb_setConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_);
			return cb_setConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_;
		}

		/// <summary>
		/// Wraps the incoming descriptor reference without taking ownership, since it belongs to
		/// the Java caller, then assigns it through the setter.
		/// </summary>
		static void n_SetConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor p0 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ConnectedNetwork = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getConnectedNetwork;
		static IntPtr id_setConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']/method[@name='getConnectedNetwork' and count(parameter)=0]"
		public unsafe virtual global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor ConnectedNetwork {
			[global::Android.Runtime.Register ("getConnectedNetwork", "()Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;", "GetGetConnectedNetworkHandler")]
			get {
				if (id_getConnectedNetwork == IntPtr.Zero)
					id_getConnectedNetwork = JNIEnv.GetMethodID (class_ref, "getConnectedNetwork", "()Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;");
				// CallObjectMethod returns a local reference. GetObject with TransferLocalRef
				// gives that reference to the managed object it returns, so this getter leaves no
				// local reference behind.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getConnectedNetwork), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConnectedNetwork", "()Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setConnectedNetwork", "(Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;)V", "GetSetConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_Handler")]
			set {
				if (id_setConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_ == IntPtr.Zero)
					id_setConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_ = JNIEnv.GetMethodID (class_ref, "setConnectedNetwork", "(Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;)V");
				// The descriptor is packed into a one-element JValue array; the two branches that
				// follow mirror the AttemptLimit setter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setConnectedNetwork_Lcom_evnenia_airbi_descriptors_CandidateNetworkDescriptor_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConnectedNetwork", "(Lcom/evnenia/airbi/descriptors/CandidateNetworkDescriptor;)V"), __args);
			}
		}

		static Delegate cb_getListener;
#pragma warning disable 0169
		static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListener);
			return cb_getListener;
		}

		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same as n_GetConnectedNetwork, but for the listener.
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}
#pragma warning restore 0169

		static Delegate cb_setListener_Lcom_evnenia_airbi_login_LogoutListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_evnenia_airbi_login_LogoutListener_Handler ()
		{
			if (cb_setListener_Lcom_evnenia_airbi_login_LogoutListener_ == null)
				cb_setListener_Lcom_evnenia_airbi_login_LogoutListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_evnenia_airbi_login_LogoutListener_);
			return cb_setListener_Lcom_evnenia_airbi_login_LogoutListener_;
		}

		static void n_SetListener_Lcom_evnenia_airbi_login_LogoutListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the Java listener reference to a managed ILogoutListener without taking over
			// the caller's reference.
			global::Com.Evnenia.Airbi.Login.ILogoutListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.ILogoutListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Listener = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getListener;
		static IntPtr id_setListener_Lcom_evnenia_airbi_login_LogoutListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']/method[@name='getListener' and count(parameter)=0]"
		public unsafe virtual global::Com.Evnenia.Airbi.Login.ILogoutListener Listener {
			[global::Android.Runtime.Register ("getListener", "()Lcom/evnenia/airbi/login/LogoutListener;", "GetGetListenerHandler")]
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lcom/evnenia/airbi/login/LogoutListener;");
				// Same ownership and dispatch rules as the ConnectedNetwork getter.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.ILogoutListener> (JNIEnv.CallObjectMethod (Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.ILogoutListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getListener", "()Lcom/evnenia/airbi/login/LogoutListener;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setListener", "(Lcom/evnenia/airbi/login/LogoutListener;)V", "GetSetListener_Lcom_evnenia_airbi_login_LogoutListener_Handler")]
			set {
				if (id_setListener_Lcom_evnenia_airbi_login_LogoutListener_ == IntPtr.Zero)
					id_setListener_Lcom_evnenia_airbi_login_LogoutListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/evnenia/airbi/login/LogoutListener;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_evnenia_airbi_login_LogoutListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListener", "(Lcom/evnenia/airbi/login/LogoutListener;)V"), __args);
			}
		}

		static Delegate cb_getmContext;
#pragma warning disable 0169
		static Delegate GetGetmContextHandler ()
		{
			if (cb_getmContext == null)
				cb_getmContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetmContext);
			return cb_getmContext;
		}

		/// <summary>
		/// The context is exposed through the methods GetmContext and SetmContext rather than a
		/// property, but the callback path is the same as for the properties.
		/// </summary>
		static IntPtr n_GetmContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetmContext ());
		}
#pragma warning restore 0169

		static IntPtr id_getmContext;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']/method[@name='getmContext' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getmContext", "()Landroid/content/Context;", "GetGetmContextHandler")]
		public unsafe virtual global::Android.Content.Context GetmContext ()
		{
			if (id_getmContext == IntPtr.Zero)
				id_getmContext = JNIEnv.GetMethodID (class_ref, "getmContext", "()Landroid/content/Context;");
			// Returns the context wrapped with TransferLocalRef; for a subclass, the Java getter
			// is called nonvirtually on ThresholdClass.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getmContext), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getmContext", "()Landroid/content/Context;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Java's run() lands here for a managed subclass that overrides Run; calling the managed
		/// Run dispatches to that override.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']/method[@name='run' and count(parameter)=0]"
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public unsafe virtual void Run ()
		{
			// Run forwards to the Java run implementation. For a subclass, the nonvirtual branch
			// lets an override call base.Run() to reach the Java code without re-entering n_Run.
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_run);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
		}

		static Delegate cb_setmContext_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetSetmContext_Landroid_content_Context_Handler ()
		{
			if (cb_setmContext_Landroid_content_Context_ == null)
				cb_setmContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetmContext_Landroid_content_Context_);
			return cb_setmContext_Landroid_content_Context_;
		}

		static void n_SetmContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.EvneniaLogoutRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The context reference is wrapped without ownership and passed through SetmContext,
			// so a managed override of SetmContext is honored.
			__this.SetmContext (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setmContext_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='EvneniaLogoutRunnable']/method[@name='setmContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("setmContext", "(Landroid/content/Context;)V", "GetSetmContext_Landroid_content_Context_Handler")]
		public unsafe virtual void SetmContext (global::Android.Content.Context p0)
		{
			if (id_setmContext_Landroid_content_Context_ == IntPtr.Zero)
				id_setmContext_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setmContext", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The virtual or nonvirtual choice is the same as in every other accessor here.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setmContext_Landroid_content_Context_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setmContext", "(Landroid/content/Context;)V"), __args);
		}

		/// <summary>
		/// Creates an ILogoutListenerImplementor, passing this wrapper to its constructor.
		/// </summary>
		global::Com.Evnenia.Airbi.Login.ILogoutListenerImplementor __CreateILogoutListenerImplementor ()
		{
			return new global::Com.Evnenia.Airbi.Login.ILogoutListenerImplementor (this);
		}

	}
}
