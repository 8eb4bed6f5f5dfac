/*
 * Wraps the Java class com/evnenia/airbi/descriptors/CandidateNetworkDescriptor so managed code
 * can create instances of it and read or write its properties through JNI. Each property accessor
 * looks up a Java method ID on first use, then calls the Java getter or setter on the object's
 * Handle. For this exact type the call is virtual; for a managed subclass it is a non-virtual call
 * through ThresholdClass. Calls from Java come back through static n_ callbacks, named by the
 * handler strings in each Register attribute. These find the managed peer and invoke the same
 * virtual property, so managed overrides are honored. Method IDs, the class reference and the
 * callback delegates live in static fields shared by all instances.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Descriptors
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/descriptors/CandidateNetworkDescriptor", DoNotGenerateAcw=true)]
	public class CandidateNetworkDescriptor : global::Com.Evnenia.Airbi.Descriptors.SSIDDescriptor {
		/// <summary>
		/// Cached JNI class reference, filled on the first read of class_ref. The new modifier
		/// keeps it apart from the base type's member of the same name, so lookups here resolve
		/// against this class rather than SSIDDescriptor.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass resolves the class on the first call and stores it through the ref
				// parameter; later calls return the cached value. Every method ID lookup in this
				// class is made against this reference.
				return JNIEnv.FindClass ("com/evnenia/airbi/descriptors/CandidateNetworkDescriptor", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType drive dispatch: each accessor compares GetType() with
		/// ThresholdType and, for a subclass, makes a non-virtual call against ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass never equals this exact type, and that mismatch is what sends
		/// subclass instances down the non-virtual JNI path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CandidateNetworkDescriptor); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value tells the base
		/// whether this wrapper takes over the incoming reference or must leave it to its caller.
		/// </summary>
		protected CandidateNetworkDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// ID of the Java no-argument constructor, looked up on the first direct construction of
		/// this exact type and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/constructor[@name='CandidateNetworkDescriptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CandidateNetworkDescriptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already has a Java object attached must not allocate a second one, so
			// construction stops here in that case.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass has its own Java type, so the instance is created from GetType()
			// and the signature string rather than this class's cached constructor ID. Otherwise
			// the Java object would belong to this class and the subclass's overrides would not be
			// reached from Java.
			if (GetType () != typeof (CandidateNetworkDescriptor)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Direct construction of this exact type: fetch the constructor ID if it is not cached
			// yet, then allocate and initialize in two separate steps.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the Java object and SetHandle takes ownership of its
			// local reference. FinishCreateInstance then runs the constructor on that Handle, so
			// Handle is already set while the Java constructor executes.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID of the constructor taking an SSIDDescriptor and a double, matching the JNI
		/// signature in the Register attribute below.
		/// </summary>
		static IntPtr id_ctor_Lcom_evnenia_airbi_descriptors_SSIDDescriptor_D;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/constructor[@name='CandidateNetworkDescriptor' and count(parameter)=2 and parameter[1][@type='com.evnenia.airbi.descriptors.SSIDDescriptor'] and parameter[2][@type='double']]"
		[Register (".ctor", "(Lcom/evnenia/airbi/descriptors/SSIDDescriptor;D)V", "")]
		public unsafe CandidateNetworkDescriptor (global::Com.Evnenia.Airbi.Descriptors.SSIDDescriptor p0, double p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Arguments go into a two-slot stack buffer in signature order: slot 0 holds p0 as an
			// object reference (the L... part) and slot 1 holds the double p1 (D). Swapping them
			// would mismatch the signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The subclass path passes the same argument buffer together with the signature
			// string, so the subclass's matching Java constructor is the one invoked.
			if (GetType () != typeof (CandidateNetworkDescriptor)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/evnenia/airbi/descriptors/SSIDDescriptor;D)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/evnenia/airbi/descriptors/SSIDDescriptor;D)V", __args);
				return;
			}

			if (id_ctor_Lcom_evnenia_airbi_descriptors_SSIDDescriptor_D == IntPtr.Zero)
				id_ctor_Lcom_evnenia_airbi_descriptors_SSIDDescriptor_D = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/evnenia/airbi/descriptors/SSIDDescriptor;D)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_evnenia_airbi_descriptors_SSIDDescriptor_D, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_evnenia_airbi_descriptors_SSIDDescriptor_D, __args);
		}

		/// <summary>
		/// Cached ID of the constructor taking three strings and a double. The double is the third
		/// parameter, not the last, as the D inside the signature shows.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/constructor[@name='CandidateNetworkDescriptor' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='double'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;DLjava/lang/String;)V", "")]
		public unsafe CandidateNetworkDescriptor (string p0, string p1, double p2, string p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each managed string becomes a new Java string local reference. p2 needs none because
			// a double is passed by value. The finally block below releases all three references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// Four slots in signature order: native_p0, native_p1, then the double p2 at index
				// 2, then native_p3. For example, ("a", "b", 1.5, "c") fills the buffer as [ref a,
				// ref b, 1.5, ref c].
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				// Returning from inside try still runs finally, so the string references are
				// released on both the subclass path and the direct path.
				if (GetType () != typeof (CandidateNetworkDescriptor)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;DLjava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;DLjava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;DLjava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_DLjava_lang_String_, __args);
			} finally {
				// The Java constructor has finished with the strings by this point. Releasing the
				// local references keeps them from piling up when many instances are built within
				// one native frame.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed getter callback, built once and then reused on every
		/// later request.
		/// </summary>
		static Delegate cb_getDeviceMacAddressVerification;
#pragma warning disable 0169
		/// <summary>
		/// Named by the handler string in the getter's Register attribute and reached by that name
		/// rather than by a direct call. That is why warning 0169 is disabled around these members.
		/// </summary>
		static Delegate GetGetDeviceMacAddressVerificationHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetDeviceMacAddressVerification so it can be
			// invoked from native code. The wrapped delegate is built on the first request only.
			if (cb_getDeviceMacAddressVerification == null)
				cb_getDeviceMacAddressVerification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceMacAddressVerification);
			return cb_getDeviceMacAddressVerification;
		}

		/// <summary>
		/// Entry point that Java calls with the raw JNIEnv and object reference. Its return value
		/// is a new Java string handed back as the method's result.
		/// </summary>
		static IntPtr n_GetDeviceMacAddressVerification (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller. GetObject
			// finds or creates the managed peer without taking that reference over.
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property means an override in a managed subclass supplies the
			// value that Java receives.
			return JNIEnv.NewString (__this.DeviceMacAddressVerification);
		}
#pragma warning restore 0169

		static Delegate cb_setDeviceMacAddressVerification_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeviceMacAddressVerification_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceMacAddressVerification_Ljava_lang_String_ == null)
				cb_setDeviceMacAddressVerification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceMacAddressVerification_Ljava_lang_String_);
			return cb_setDeviceMacAddressVerification_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback: the incoming Java string is converted with DoNotTransfer, since Java
		/// still owns native_p0. It is then assigned through the virtual property, so a managed
		/// override sees the write.
		/// </summary>
		static void n_SetDeviceMacAddressVerification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeviceMacAddressVerification = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the Java getter and setter, each fetched on the first use of its
		/// accessor.
		/// </summary>
		static IntPtr id_getDeviceMacAddressVerification;
		static IntPtr id_setDeviceMacAddressVerification_Ljava_lang_String_;
		/// <summary>
		/// Virtual so subclasses can override it. The managed side stores nothing: every read and
		/// write goes to the Java object.
		/// </summary>
		public virtual unsafe string DeviceMacAddressVerification {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='getDeviceMacAddressVerification' and count(parameter)=0]"
			[Register ("getDeviceMacAddressVerification", "()Ljava/lang/String;", "GetGetDeviceMacAddressVerificationHandler")]
			get {
				if (id_getDeviceMacAddressVerification == IntPtr.Zero)
					id_getDeviceMacAddressVerification = JNIEnv.GetMethodID (class_ref, "getDeviceMacAddressVerification", "()Ljava/lang/String;");
				// For this exact type a normal virtual call is made. For a subclass, the Java
				// method is called non-virtually on ThresholdClass, so a managed override that
				// calls base is not sent back through Java dispatch into itself. That branch looks
				// up the method ID again on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceMacAddressVerification), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeviceMacAddressVerification", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='setDeviceMacAddressVerification' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDeviceMacAddressVerification", "(Ljava/lang/String;)V", "GetSetDeviceMacAddressVerification_Ljava_lang_String_Handler")]
			set {
				if (id_setDeviceMacAddressVerification_Ljava_lang_String_ == IntPtr.Zero)
					id_setDeviceMacAddressVerification_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeviceMacAddressVerification", "(Ljava/lang/String;)V");
				// The new Java string is passed in a one-slot buffer. Its local reference is
				// deleted in finally, even if the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDeviceMacAddressVerification_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeviceMacAddressVerification", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same callback arrangement as the string property, but the int result crosses JNI by
		/// value, so no string reference is created.
		/// </summary>
		static Delegate cb_getGatewayRemoteLoginRespCode;
#pragma warning disable 0169
		static Delegate GetGetGatewayRemoteLoginRespCodeHandler ()
		{
			if (cb_getGatewayRemoteLoginRespCode == null)
				cb_getGatewayRemoteLoginRespCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGatewayRemoteLoginRespCode);
			return cb_getGatewayRemoteLoginRespCode;
		}

		/// <summary>
		/// Returns the managed property's int straight to Java.
		/// </summary>
		static int n_GetGatewayRemoteLoginRespCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GatewayRemoteLoginRespCode;
		}
#pragma warning restore 0169

		static Delegate cb_setGatewayRemoteLoginRespCode_I;
#pragma warning disable 0169
		static Delegate GetSetGatewayRemoteLoginRespCode_IHandler ()
		{
			if (cb_setGatewayRemoteLoginRespCode_I == null)
				cb_setGatewayRemoteLoginRespCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGatewayRemoteLoginRespCode_I);
			return cb_setGatewayRemoteLoginRespCode_I;
		}

		/// <summary>
		/// The primitive p0 arrives by value, so it needs no conversion or cleanup before
		/// assignment.
		/// </summary>
		static void n_SetGatewayRemoteLoginRespCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GatewayRemoteLoginRespCode = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getGatewayRemoteLoginRespCode;
		static IntPtr id_setGatewayRemoteLoginRespCode_I;
		public virtual unsafe int GatewayRemoteLoginRespCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='getGatewayRemoteLoginRespCode' and count(parameter)=0]"
			[Register ("getGatewayRemoteLoginRespCode", "()I", "GetGetGatewayRemoteLoginRespCodeHandler")]
			get {
				if (id_getGatewayRemoteLoginRespCode == IntPtr.Zero)
					id_getGatewayRemoteLoginRespCode = JNIEnv.GetMethodID (class_ref, "getGatewayRemoteLoginRespCode", "()I");
				// CallIntMethod returns the Java int directly. The non-virtual branch serves the
				// same purpose as it does in the string accessors.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getGatewayRemoteLoginRespCode);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGatewayRemoteLoginRespCode", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='setGatewayRemoteLoginRespCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setGatewayRemoteLoginRespCode", "(I)V", "GetSetGatewayRemoteLoginRespCode_IHandler")]
			set {
				if (id_setGatewayRemoteLoginRespCode_I == IntPtr.Zero)
					id_setGatewayRemoteLoginRespCode_I = JNIEnv.GetMethodID (class_ref, "setGatewayRemoteLoginRespCode", "(I)V");
				// An int needs no local reference, so unlike the string setters there is no
				// try/finally here.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setGatewayRemoteLoginRespCode_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGatewayRemoteLoginRespCode", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for the getLogoutUrl callback, filled when its handler is first
		/// requested.
		/// </summary>
		static Delegate cb_getLogoutUrl;
#pragma warning disable 0169
		static Delegate GetGetLogoutUrlHandler ()
		{
			if (cb_getLogoutUrl == null)
				cb_getLogoutUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogoutUrl);
			return cb_getLogoutUrl;
		}

		static IntPtr n_GetLogoutUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a fresh Java string on each request, so later
			// managed changes never alter a string Java already holds.
			return JNIEnv.NewString (__this.LogoutUrl);
		}
#pragma warning restore 0169

		static Delegate cb_setLogoutUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLogoutUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setLogoutUrl_Ljava_lang_String_ == null)
				cb_setLogoutUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogoutUrl_Ljava_lang_String_);
			return cb_setLogoutUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and assigns it, so a managed override of LogoutUrl sees values
		/// set from Java.
		/// </summary>
		static void n_SetLogoutUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogoutUrl = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getLogoutUrl and setLogoutUrl, resolved on first use.
		/// </summary>
		static IntPtr id_getLogoutUrl;
		static IntPtr id_setLogoutUrl_Ljava_lang_String_;
		public virtual unsafe string LogoutUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='getLogoutUrl' and count(parameter)=0]"
			[Register ("getLogoutUrl", "()Ljava/lang/String;", "GetGetLogoutUrlHandler")]
			get {
				if (id_getLogoutUrl == IntPtr.Zero)
					id_getLogoutUrl = JNIEnv.GetMethodID (class_ref, "getLogoutUrl", "()Ljava/lang/String;");
				// GetString with TransferLocalRef converts the returned Java string and also
				// releases its local reference, so the getter leaves no reference behind.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLogoutUrl), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLogoutUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='setLogoutUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLogoutUrl", "(Ljava/lang/String;)V", "GetSetLogoutUrl_Ljava_lang_String_Handler")]
			set {
				if (id_setLogoutUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_setLogoutUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLogoutUrl", "(Ljava/lang/String;)V");
				// The setter creates the Java string, passes it, and deletes it in finally, the
				// same way as the other string setters.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLogoutUrl_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLogoutUrl", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Rssi is a double in both directions. The callbacks use Func and Action over double, so
		/// the value crosses JNI unchanged.
		/// </summary>
		static Delegate cb_getRssi;
#pragma warning disable 0169
		static Delegate GetGetRssiHandler ()
		{
			if (cb_getRssi == null)
				cb_getRssi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetRssi);
			return cb_getRssi;
		}

		static double n_GetRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rssi;
		}
#pragma warning restore 0169

		static Delegate cb_setRssi_D;
#pragma warning disable 0169
		static Delegate GetSetRssi_DHandler ()
		{
			if (cb_setRssi_D == null)
				cb_setRssi_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetRssi_D);
			return cb_setRssi_D;
		}

		/// <summary>
		/// The double from Java is assigned exactly as received.
		/// </summary>
		static void n_SetRssi_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Rssi = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getRssi ()D and setRssi (D)V.
		/// </summary>
		static IntPtr id_getRssi;
		static IntPtr id_setRssi_D;
		public virtual unsafe double Rssi {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='getRssi' and count(parameter)=0]"
			[Register ("getRssi", "()D", "GetGetRssiHandler")]
			get {
				if (id_getRssi == IntPtr.Zero)
					id_getRssi = JNIEnv.GetMethodID (class_ref, "getRssi", "()D");
				// Doubles come back from CallDoubleMethod with no reference handling needed.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_getRssi);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRssi", "()D"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='setRssi' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setRssi", "(D)V", "GetSetRssi_DHandler")]
			set {
				if (id_setRssi_D == IntPtr.Zero)
					id_setRssi_D = JNIEnv.GetMethodID (class_ref, "setRssi", "(D)V");
				// The double fills the single argument slot by value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setRssi_D, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRssi", "(D)V"), __args);
			}
		}

		/// <summary>
		/// Token callbacks follow the string pattern: the getter hands Java a new string, and the
		/// setter converts Java's string without taking ownership of it.
		/// </summary>
		static Delegate cb_getToken;
#pragma warning disable 0169
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToken);
			return cb_getToken;
		}

		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Token);
		}
#pragma warning restore 0169

		static Delegate cb_setToken_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetToken_Ljava_lang_String_Handler ()
		{
			if (cb_setToken_Ljava_lang_String_ == null)
				cb_setToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToken_Ljava_lang_String_);
			return cb_setToken_Ljava_lang_String_;
		}

		static void n_SetToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Token = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getToken;
		static IntPtr id_setToken_Ljava_lang_String_;
		/// <summary>
		/// Token is held only by the Java object. Every get is a JNI call that returns a new
		/// managed string copy.
		/// </summary>
		public virtual unsafe string Token {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='getToken' and count(parameter)=0]"
			[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
			get {
				if (id_getToken == IntPtr.Zero)
					id_getToken = JNIEnv.GetMethodID (class_ref, "getToken", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getToken), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getToken", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='setToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setToken", "(Ljava/lang/String;)V", "GetSetToken_Ljava_lang_String_Handler")]
			set {
				if (id_setToken_Ljava_lang_String_ == IntPtr.Zero)
					id_setToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setToken", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setToken_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setToken", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// TokenTimestamp is a Java long (signature J) carried as a C# long. Both types are 64-bit,
		/// so values keep their full range in both directions.
		/// </summary>
		static Delegate cb_getTokenTimestamp;
#pragma warning disable 0169
		static Delegate GetGetTokenTimestampHandler ()
		{
			if (cb_getTokenTimestamp == null)
				cb_getTokenTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTokenTimestamp);
			return cb_getTokenTimestamp;
		}

		static long n_GetTokenTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TokenTimestamp;
		}
#pragma warning restore 0169

		static Delegate cb_setTokenTimestamp_J;
#pragma warning disable 0169
		static Delegate GetSetTokenTimestamp_JHandler ()
		{
			if (cb_setTokenTimestamp_J == null)
				cb_setTokenTimestamp_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTokenTimestamp_J);
			return cb_setTokenTimestamp_J;
		}

		/// <summary>
		/// The long arrives by value and is assigned directly.
		/// </summary>
		static void n_SetTokenTimestamp_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TokenTimestamp = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getTokenTimestamp ()J and setTokenTimestamp (J)V.
		/// </summary>
		static IntPtr id_getTokenTimestamp;
		static IntPtr id_setTokenTimestamp_J;
		public virtual unsafe long TokenTimestamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='getTokenTimestamp' and count(parameter)=0]"
			[Register ("getTokenTimestamp", "()J", "GetGetTokenTimestampHandler")]
			get {
				if (id_getTokenTimestamp == IntPtr.Zero)
					id_getTokenTimestamp = JNIEnv.GetMethodID (class_ref, "getTokenTimestamp", "()J");
				// CallLongMethod returns the 64-bit value unchanged. For example, a Java value of
				// 1234567890123 reaches managed code as the same number.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getTokenTimestamp);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTokenTimestamp", "()J"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='setTokenTimestamp' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTokenTimestamp", "(J)V", "GetSetTokenTimestamp_JHandler")]
			set {
				if (id_setTokenTimestamp_J == IntPtr.Zero)
					id_setTokenTimestamp_J = JNIEnv.GetMethodID (class_ref, "setTokenTimestamp", "(J)V");
				// A one-slot buffer holds the long, and there are no references to free
				// afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTokenTimestamp_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTokenTimestamp", "(J)V"), __args);
			}
		}

		/// <summary>
		/// TokenVerificationUrl uses the same string callback arrangement; its delegate is created
		/// on the first handler request.
		/// </summary>
		static Delegate cb_getTokenVerificationUrl;
#pragma warning disable 0169
		static Delegate GetGetTokenVerificationUrlHandler ()
		{
			if (cb_getTokenVerificationUrl == null)
				cb_getTokenVerificationUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTokenVerificationUrl);
			return cb_getTokenVerificationUrl;
		}

		static IntPtr n_GetTokenVerificationUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TokenVerificationUrl);
		}
#pragma warning restore 0169

		static Delegate cb_setTokenVerificationUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTokenVerificationUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setTokenVerificationUrl_Ljava_lang_String_ == null)
				cb_setTokenVerificationUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTokenVerificationUrl_Ljava_lang_String_);
			return cb_setTokenVerificationUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's string is read without taking ownership, then stored through the virtual
		/// property.
		/// </summary>
		static void n_SetTokenVerificationUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.CandidateNetworkDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TokenVerificationUrl = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getTokenVerificationUrl and setTokenVerificationUrl, resolved on first
		/// use.
		/// </summary>
		static IntPtr id_getTokenVerificationUrl;
		static IntPtr id_setTokenVerificationUrl_Ljava_lang_String_;
		/// <summary>
		/// Like the other string properties, this value lives only in the Java object and is copied
		/// across JNI on each access.
		/// </summary>
		public virtual unsafe string TokenVerificationUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='getTokenVerificationUrl' and count(parameter)=0]"
			[Register ("getTokenVerificationUrl", "()Ljava/lang/String;", "GetGetTokenVerificationUrlHandler")]
			get {
				if (id_getTokenVerificationUrl == IntPtr.Zero)
					id_getTokenVerificationUrl = JNIEnv.GetMethodID (class_ref, "getTokenVerificationUrl", "()Ljava/lang/String;");
				// Virtual call for this type, non-virtual call against ThresholdClass for
				// subclasses. In both cases TransferLocalRef frees the returned reference after
				// conversion.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTokenVerificationUrl), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTokenVerificationUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='CandidateNetworkDescriptor']/method[@name='setTokenVerificationUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTokenVerificationUrl", "(Ljava/lang/String;)V", "GetSetTokenVerificationUrl_Ljava_lang_String_Handler")]
			set {
				if (id_setTokenVerificationUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_setTokenVerificationUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTokenVerificationUrl", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTokenVerificationUrl_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTokenVerificationUrl", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting the reference here keeps the local reference count flat across
					// repeated sets.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
