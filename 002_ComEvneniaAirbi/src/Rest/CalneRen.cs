/*
 * Exposes four Java classes from a REST and connectivity-check library to C# through JNI. The
 * first is an exception built from a request and a string, whose request can be read back. The
 * second is a checker with static string fields and a static two-string probe, the third is the
 * response that probe returns, and the fourth is a checker subclass with its own fields and a
 * parameterless probe. Each member looks up its Java class, method or field ID on first use,
 * caches it in a static field, marshals arguments into JValue buffers or Java strings, and wraps
 * returned handles as managed peers. The n_ methods let Java calls reach managed overrides of the
 * virtual properties.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Rest {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.rest']/class[@name='RESTServiceException']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/rest/RESTServiceException", DoNotGenerateAcw=true)]
	public partial class RESTServiceException : global::Java.Lang.Exception {
		/// <summary>
		/// Cache slot for the Java class reference; it is declared new so each bound type keeps its
		/// own slot instead of sharing the one inherited from its base.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// java_class_handle is passed by ref so the class lookup can be stored there,
				// letting later reads of class_ref reuse it instead of searching again.
				return JNIEnv.FindClass ("com/evnenia/airbi/rest/RESTServiceException", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the virtual members which Java class to call
		/// non-virtually when the runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RESTServiceException); }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed peer is wanted; transfer says
		/// whether this peer takes over the given reference.
		/// </summary>
		protected RESTServiceException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_evnenia_airbi_rest_RESTRequest_Ljava_lang_String_;
		[global::Android.Runtime.Register (".ctor", "(Lcom/evnenia/airbi/rest/RESTRequest;Ljava/lang/String;)V", "")]
		public unsafe RESTServiceException (global::Com.Evnenia.Airbi.Rest.RESTRequest p0, string p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this peer is being made for a Java object that was
			// constructed first, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Java needs a Java string, so p1 is copied into a local reference that the finally
			// block deletes on every path, including the early return for subclasses.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two stack slots in the order of the Java constructor signature: the request in
				// slot 0 and the Java string in slot 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// A managed subclass is being built, so the instance is created from that
				// subclass's own type by signature; using class_ref here would create a plain Java
				// exception without the subclass's Java side.
				if (GetType () != typeof (RESTServiceException)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/evnenia/airbi/rest/RESTRequest;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance only allocates the object, and FinishCreateInstance then
					// runs the Java constructor, so the handle is already bound to this peer by
					// SetHandle before the constructor body runs.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/evnenia/airbi/rest/RESTRequest;Ljava/lang/String;)V", __args);
					return;
				}

				// Exact-type path: the constructor ID is fetched once and reused by every later
				// construction of this class.
				if (id_ctor_Lcom_evnenia_airbi_rest_RESTRequest_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Lcom_evnenia_airbi_rest_RESTRequest_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/evnenia/airbi/rest/RESTRequest;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_evnenia_airbi_rest_RESTRequest_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_evnenia_airbi_rest_RESTRequest_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Holding the delegate in a static field means it is built once and stays referenced for
		/// as long as Java may call it.
		/// </summary>
		static Delegate cb_getRequest;
		static IntPtr id_getRequest;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest']/class[@name='RESTServiceException']/method[@name='getRequest' and count(parameter)=0]"
		public virtual unsafe global::Com.Evnenia.Airbi.Rest.RESTRequest Request {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest']/class[@name='RESTServiceException']/method[@name='getRequest' and count(parameter)=0]"
			[Register ("getRequest", "()Lcom/evnenia/airbi/rest/RESTRequest;", "GetGetRequestHandler")]
			get {
				if (id_getRequest == IntPtr.Zero)
					id_getRequest = JNIEnv.GetMethodID (class_ref, "getRequest", "()Lcom/evnenia/airbi/rest/RESTRequest;");

				// Exact binding type means a normal virtual Java call. Otherwise this is a managed
				// subclass, and a non-virtual call on ThresholdClass runs the Java body directly,
				// since a virtual call could dispatch back into a managed override and recurse.
				// The method ID on this path is looked up on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.RESTRequest> (JNIEnv.CallObjectMethod (Handle,  id_getRequest), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.RESTRequest> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequest", "()Lcom/evnenia/airbi/rest/RESTRequest;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Supplies the callback the runtime registers for getRequest when a managed subclass
		/// overrides Request, so Java callers reach the managed property.
		/// </summary>
		static Delegate GetGetRequestHandler ()
		{
			if (cb_getRequest == null)
				cb_getRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequest);
			return cb_getRequest;
		}

		/// <summary>
		/// Entry point from Java: the this-handle is borrowed, hence DoNotTransfer, and the result
		/// goes back as a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetRequest (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or creates the managed peer for the Java object so the call can go through the
			// managed, possibly overridden, Request property.
			global::Com.Evnenia.Airbi.Rest.RESTServiceException __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.RESTServiceException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Request);
		}

	}
}
namespace Com.Evnenia.Airbi.Rest.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityChecker']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/rest/util/ConnectivityChecker", DoNotGenerateAcw=true)]
	public partial class ConnectivityChecker : global::Java.Lang.Object {

		/// <summary>
		/// Static field ID for the Java string field, shared by the getter and setter and fetched
		/// lazily by whichever runs first.
		/// </summary>
		static IntPtr CONN_CHECK_TEST_PAGE_BODY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityChecker']/field[@name='CONN_CHECK_TEST_PAGE_BODY']"
		[Register ("CONN_CHECK_TEST_PAGE_BODY")]
		public static string ConnCheckTestPageBody {
			get {
				if (CONN_CHECK_TEST_PAGE_BODY_jfieldId == IntPtr.Zero)
					CONN_CHECK_TEST_PAGE_BODY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONN_CHECK_TEST_PAGE_BODY", "Ljava/lang/String;");
				// GetStaticObjectField returns a local reference; with TransferLocalRef, GetString
				// releases it after copying the contents into a .NET string.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, CONN_CHECK_TEST_PAGE_BODY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONN_CHECK_TEST_PAGE_BODY_jfieldId == IntPtr.Zero)
					CONN_CHECK_TEST_PAGE_BODY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONN_CHECK_TEST_PAGE_BODY", "Ljava/lang/String;");
				// The Java field holds its own reference once it is set, so the local reference
				// made here is deleted in the finally block even if the set throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONN_CHECK_TEST_PAGE_BODY_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for the URL field, used in the same way as the test-page field ID above.
		/// </summary>
		static IntPtr CONN_CHECK_URL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityChecker']/field[@name='CONN_CHECK_URL']"
		[Register ("CONN_CHECK_URL")]
		public static string ConnCheckUrl {
			get {
				if (CONN_CHECK_URL_jfieldId == IntPtr.Zero)
					CONN_CHECK_URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONN_CHECK_URL", "Ljava/lang/String;");
				// Reads the current static value on each access; nothing is cached on the managed
				// side, so changes made from Java are seen at once.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, CONN_CHECK_URL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONN_CHECK_URL_jfieldId == IntPtr.Zero)
					CONN_CHECK_URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONN_CHECK_URL", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONN_CHECK_URL_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache slot for this class's Java class reference, separate from the ones in the other
		/// bound types.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/rest/util/ConnectivityChecker", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConnectivityChecker); }
		}

		/// <summary>
		/// Peer constructor for an existing Java object; no Java instance is created here.
		/// </summary>
		protected ConnectivityChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID for the exact-type path; EvneniaConnectitivyChecker hides this with a
		/// field of its own.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityChecker']/constructor[@name='ConnectivityChecker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ConnectivityChecker ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java side made the object first and this peer is being
			// attached to it.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are created by signature from their own type so their Java counterpart,
			// not the base class, is instantiated.
			if (GetType () != typeof (ConnectivityChecker)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor only after SetHandle has bound the new handle
			// to this peer.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_isConnectivityAvailable_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityChecker']/method[@name='isConnectivityAvailable' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("isConnectivityAvailable", "(Ljava/lang/String;Ljava/lang/String;)Lcom/evnenia/airbi/rest/util/ConnectivityResponse;", "")]
		public unsafe static global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse IsConnectivityAvailable (string p0, string p1)
		{
			// Static method ID, looked up on this class's class_ref once and then reused.
			if (id_isConnectivityAvailable_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_isConnectivityAvailable_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isConnectivityAvailable", "(Ljava/lang/String;Ljava/lang/String;)Lcom/evnenia/airbi/rest/util/ConnectivityResponse;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Both arguments become Java local references, and the finally block frees them after
			// the call returns or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The returned local reference goes to the wrapper with TransferLocalRef, so the
				// wrapper owns it and nothing here deletes it; the wrapper is built before the
				// finally block runs.
				global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse __ret = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse> (JNIEnv.CallStaticObjectMethod  (class_ref, id_isConnectivityAvailable_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
namespace Com.Evnenia.Airbi.Rest.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityResponse']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/rest/util/ConnectivityResponse", DoNotGenerateAcw=true)]
	public partial class ConnectivityResponse : global::Java.Lang.Object {
		/// <summary>
		/// Cache slot for the response class's Java class reference.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/rest/util/ConnectivityResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConnectivityResponse); }
		}

		/// <summary>
		/// Peer constructor for a response object created on the Java side, such as the one
		/// returned by IsConnectivityAvailable.
		/// </summary>
		protected ConnectivityResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_ZLcom_evnenia_airbi_rest_RESTResponse_;
		[global::Android.Runtime.Register (".ctor", "(ZLcom/evnenia/airbi/rest/RESTResponse;)V", "")]
		public unsafe ConnectivityResponse (bool p0, global::Com.Evnenia.Airbi.Rest.RESTResponse p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance already exists for this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The bool and the response object go straight into JValue slots; no Java strings are
			// made, so no try/finally cleanup is needed.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A managed subclass is created from its own type so its Java side is used.
			if (GetType () != typeof (ConnectivityResponse)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(ZLcom/evnenia/airbi/rest/RESTResponse;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(ZLcom/evnenia/airbi/rest/RESTResponse;)V", __args);
				return;
			}

			// Exact-type path: the constructor ID is fetched once, then the instance is allocated
			// and constructed in two steps.
			if (id_ctor_ZLcom_evnenia_airbi_rest_RESTResponse_ == IntPtr.Zero)
				id_ctor_ZLcom_evnenia_airbi_rest_RESTResponse_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ZLcom/evnenia/airbi/rest/RESTResponse;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_ZLcom_evnenia_airbi_rest_RESTResponse_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ZLcom_evnenia_airbi_rest_RESTResponse_, __args);
		}

		/// <summary>
		/// One delegate and one method ID each for the getter and setter, all filled lazily on
		/// first use.
		/// </summary>
		static Delegate cb_isConnectivityAvailable;
		static Delegate cb_setConnectivityAvailable_Z;
		static IntPtr id_isConnectivityAvailable;
		static IntPtr id_setConnectivityAvailable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityResponse']/method[@name='isConnectivityAvailable' and count(parameter)=0]"
		public virtual unsafe bool ConnectivityAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityResponse']/method[@name='isConnectivityAvailable' and count(parameter)=0]"
			[Register ("isConnectivityAvailable", "()Z", "GetIsConnectivityAvailableHandler")]
			get {
				if (id_isConnectivityAvailable == IntPtr.Zero)
					id_isConnectivityAvailable = JNIEnv.GetMethodID (class_ref, "isConnectivityAvailable", "()Z");

				// Same virtual versus non-virtual choice as the other properties, keyed on whether
				// the runtime type is exactly ConnectivityResponse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle,  id_isConnectivityAvailable);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isConnectivityAvailable", "()Z"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityResponse']/method[@name='setConnectivityAvailable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setConnectivityAvailable", "(Z)V", "GetSetConnectivityAvailable_ZHandler")]
			set {
				if (id_setConnectivityAvailable_Z == IntPtr.Zero)
					id_setConnectivityAvailable_Z = JNIEnv.GetMethodID (class_ref, "setConnectivityAvailable", "(Z)V");

				// A one-slot argument buffer on the stack holds the bool for the setter call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The exact type calls the setter virtually; a subclass calls the Java setter
				// non-virtually so the call does not loop through its managed override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setConnectivityAvailable_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConnectivityAvailable", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Supplies the callback the runtime registers for the Java getter when a managed subclass
		/// overrides ConnectivityAvailable.
		/// </summary>
		static Delegate GetIsConnectivityAvailableHandler ()
		{
			if (cb_isConnectivityAvailable == null)
				cb_isConnectivityAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsConnectivityAvailable);
			return cb_isConnectivityAvailable;
		}

		/// <summary>
		/// Called from Java with a borrowed this-handle; it returns the managed property value, so
		/// any override is what Java sees.
		/// </summary>
		static bool n_IsConnectivityAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectivityAvailable;
		}

		/// <summary>
		/// Builds the setter callback once and reuses it for later registrations.
		/// </summary>
		static Delegate GetSetConnectivityAvailable_ZHandler ()
		{
			if (cb_setConnectivityAvailable_Z == null)
				cb_setConnectivityAvailable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetConnectivityAvailable_Z);
			return cb_setConnectivityAvailable_Z;
		}

		/// <summary>
		/// Forwards a Java setter call to the managed property, so a managed override of the setter
		/// runs.
		/// </summary>
		static void n_SetConnectivityAvailable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ConnectivityAvailable = p0;
		}

		/// <summary>
		/// Caches for the RestResponse property, following the same pattern as
		/// ConnectivityAvailable.
		/// </summary>
		static Delegate cb_getRestResponse;
		static Delegate cb_setRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_;
		static IntPtr id_getRestResponse;
		static IntPtr id_setRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityResponse']/method[@name='getRestResponse' and count(parameter)=0]"
		public virtual unsafe global::Com.Evnenia.Airbi.Rest.RESTResponse RestResponse {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityResponse']/method[@name='getRestResponse' and count(parameter)=0]"
			[Register ("getRestResponse", "()Lcom/evnenia/airbi/rest/RESTResponse;", "GetGetRestResponseHandler")]
			get {
				if (id_getRestResponse == IntPtr.Zero)
					id_getRestResponse = JNIEnv.GetMethodID (class_ref, "getRestResponse", "()Lcom/evnenia/airbi/rest/RESTResponse;");

				// The getter's result is a local reference that the wrapper takes over; for a
				// subclass, the method ID is looked up on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.RESTResponse> (JNIEnv.CallObjectMethod (Handle,  id_getRestResponse), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.RESTResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRestResponse", "()Lcom/evnenia/airbi/rest/RESTResponse;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='ConnectivityResponse']/method[@name='setRestResponse' and count(parameter)=1 and parameter[1][@type='com.evnenia.airbi.rest.RESTResponse']]"
			[Register ("setRestResponse", "(Lcom/evnenia/airbi/rest/RESTResponse;)V", "GetSetRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_Handler")]
			set {
				if (id_setRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_ == IntPtr.Zero)
					id_setRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_ = JNIEnv.GetMethodID (class_ref, "setRestResponse", "(Lcom/evnenia/airbi/rest/RESTResponse;)V");

				// The managed response is placed in a one-slot buffer and passed to the Java
				// setter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Exact type means a virtual call; a subclass calls the Java setter non-virtually
				// on ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRestResponse", "(Lcom/evnenia/airbi/rest/RESTResponse;)V"), __args);
			}
		}

		/// <summary>
		/// Supplies the callback for the Java getter so Java callers reach a managed override of
		/// RestResponse.
		/// </summary>
		static Delegate GetGetRestResponseHandler ()
		{
			if (cb_getRestResponse == null)
				cb_getRestResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRestResponse);
			return cb_getRestResponse;
		}

		/// <summary>
		/// Returns the managed value to Java as a new local reference; the this-handle stays with
		/// the caller.
		/// </summary>
		static IntPtr n_GetRestResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RestResponse);
		}

		/// <summary>
		/// Builds the setter callback once and keeps it referenced in the static field.
		/// </summary>
		static Delegate GetSetRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_Handler ()
		{
			if (cb_setRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_ == null)
				cb_setRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_);
			return cb_setRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_;
		}

		/// <summary>
		/// Both incoming handles are borrowed from the Java caller, so the argument is wrapped with
		/// DoNotTransfer and then assigned through the property so any override runs.
		/// </summary>
		static void n_SetRestResponse_Lcom_evnenia_airbi_rest_RESTResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evnenia.Airbi.Rest.RESTResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.RESTResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RestResponse = p0;
		}

	}
}
namespace Com.Evnenia.Airbi.Rest.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='EvneniaConnectitivyChecker']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/rest/util/EvneniaConnectitivyChecker", DoNotGenerateAcw=true)]
	public partial class EvneniaConnectitivyChecker : global::Com.Evnenia.Airbi.Rest.Util.ConnectivityChecker {

		/// <summary>
		/// Field ID for this subclass's test-page field, resolved on this class's class_ref.
		/// </summary>
		static IntPtr EVNENIA_CONN_CHECK_TEST_PAGE_BODY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='EvneniaConnectitivyChecker']/field[@name='EVNENIA_CONN_CHECK_TEST_PAGE_BODY']"
		[Register ("EVNENIA_CONN_CHECK_TEST_PAGE_BODY")]
		public static string EvneniaConnCheckTestPageBody {
			get {
				if (EVNENIA_CONN_CHECK_TEST_PAGE_BODY_jfieldId == IntPtr.Zero)
					EVNENIA_CONN_CHECK_TEST_PAGE_BODY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVNENIA_CONN_CHECK_TEST_PAGE_BODY", "Ljava/lang/String;");
				// Copies the Java string into a .NET string and releases the local reference from
				// the field read.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, EVNENIA_CONN_CHECK_TEST_PAGE_BODY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EVNENIA_CONN_CHECK_TEST_PAGE_BODY_jfieldId == IntPtr.Zero)
					EVNENIA_CONN_CHECK_TEST_PAGE_BODY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVNENIA_CONN_CHECK_TEST_PAGE_BODY", "Ljava/lang/String;");
				// A temporary Java string is stored in the static field and then deleted, since
				// the field keeps its own reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, EVNENIA_CONN_CHECK_TEST_PAGE_BODY_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for this subclass's URL field.
		/// </summary>
		static IntPtr EVNENIA_CONN_CHECK_URL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='EvneniaConnectitivyChecker']/field[@name='EVNENIA_CONN_CHECK_URL']"
		[Register ("EVNENIA_CONN_CHECK_URL")]
		public static string EvneniaConnCheckUrl {
			get {
				if (EVNENIA_CONN_CHECK_URL_jfieldId == IntPtr.Zero)
					EVNENIA_CONN_CHECK_URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVNENIA_CONN_CHECK_URL", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, EVNENIA_CONN_CHECK_URL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EVNENIA_CONN_CHECK_URL_jfieldId == IntPtr.Zero)
					EVNENIA_CONN_CHECK_URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVNENIA_CONN_CHECK_URL", "Ljava/lang/String;");
				// Same set pattern as the other string fields: create the Java string, set the
				// field, and delete the local reference in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, EVNENIA_CONN_CHECK_URL_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base checker's slot so this subclass caches its own Java class reference.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Because of new, the static members in this class that use class_ref resolve against this
		/// subclass's Java class, not ConnectivityChecker's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/rest/util/EvneniaConnectitivyChecker", ref java_class_handle);
			}
		}

		/// <summary>
		/// Overrides the base checker's value so virtual calls for a managed subclass of this type
		/// target this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EvneniaConnectitivyChecker); }
		}

		/// <summary>
		/// Peer constructor that passes an existing Java reference up to the base checker without
		/// creating anything.
		/// </summary>
		protected EvneniaConnectitivyChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Hides the base id_ctor, so the two classes cache their own constructor IDs in separate
		/// slots.
		/// </summary>
		static new IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='EvneniaConnectitivyChecker']/constructor[@name='EvneniaConnectitivyChecker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public EvneniaConnectitivyChecker ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base is called with a zero handle, so Handle is only non-zero here when the Java
			// side created the object first.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses of this checker are created from their own type by signature so their
			// Java counterpart is instantiated.
			if (GetType () != typeof (EvneniaConnectitivyChecker)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor of this subclass after the handle is bound to
			// the peer.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Caches the ID of this class's static, parameterless probe method.
		/// </summary>
		static IntPtr id_isConnectivityAvailable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.rest.util']/class[@name='EvneniaConnectitivyChecker']/method[@name='isConnectivityAvailable' and count(parameter)=0]"
		[Register ("isConnectivityAvailable", "()Lcom/evnenia/airbi/rest/util/ConnectivityResponse;", "")]
		public static global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse IsConnectivityAvailable ()
		{
			// Uses the class_ref of this class, so the static method is looked up on
			// EvneniaConnectitivyChecker and not on the base class.
			if (id_isConnectivityAvailable == IntPtr.Zero)
				id_isConnectivityAvailable = JNIEnv.GetStaticMethodID (class_ref, "isConnectivityAvailable", "()Lcom/evnenia/airbi/rest/util/ConnectivityResponse;");
			// No arguments are passed, so there are no Java strings to free; the result's local
			// reference is handed to the wrapper.
			global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse __ret = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Rest.Util.ConnectivityResponse> (JNIEnv.CallStaticObjectMethod  (class_ref, id_isConnectivityAvailable), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
