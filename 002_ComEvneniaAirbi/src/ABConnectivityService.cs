/*
 * Exposes a Java service class to managed code through JNI. Its text constants become C#
 * constants, its other static strings and two instance strings become properties over the Java
 * fields, and its constructor, checkAssociatingAssociatedNetwork and onBind are callable. Field
 * and method lookups reach the Java class through class_ref and cache their JNI IDs in statics on
 * first use. A call runs as a virtual JNI call when the object is exactly this type, and as a
 * nonvirtual call into the Java class for a managed subclass. The static n_ methods, found through
 * the handler names in each Register attribute, carry calls from Java into managed overrides.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi {

	[global::Android.Runtime.Register ("com/evnenia/airbi/ABConnectivityService", DoNotGenerateAcw=true)]
	public partial class ABConnectivityService : global::Android.App.Service {

		/// <summary>
		/// These values are C# constants, so code that uses them compiles the text in and never
		/// reads the Java class. If the Java side changes a value, callers keep the old text until
		/// they are rebuilt against updated declarations.
		/// </summary>
		[Register ("COMMAND_VALUE_EXTRA")]
		public const string CommandValueExtra = "command";

		[Register ("MOBILE_CONNECTED")]
		public const string MobileConnected = "mobile_enabled_connected";

		[Register ("MOBILE_DISCONNECTED")]
		public const string MobileDisconnected = "mobile_enabled_disconnected";

		[Register ("MOBILE_UNKNOWN")]
		public const string MobileUnknown = "mobile_unknown";

		[Register ("NEW_STATE")]
		public const string NewState = "com.evnenia.airbi.NEW_STATE";

		[Register ("WIFI_DISABLED")]
		public const string WifiDisabled = "wifi_disabled";

		[Register ("WIFI_ENABLED_AUTHENTICATED")]
		public const string WifiEnabledAuthenticated = "wifi_enabled_authenticated";

		[Register ("WIFI_ENABLED_AUTHENTICATING")]
		public const string WifiEnabledAuthenticating = "wifi_enabled_authenticating";

		[Register ("WIFI_ENABLED_CONNECTED")]
		public const string WifiEnabledConnected = "wifi_enabled_connected";

		[Register ("WIFI_ENABLED_DISCONNECTED")]
		public const string WifiEnabledDisconnected = "wifi_enabled_disconnected";

		[Register ("WIFI_UNKNOWN")]
		public const string WifiUnknown = "wifi_unknown";

		/// <summary>
		/// JNI field ID for CONNECTIVITY_NO_WIFI; zero means it has not been looked up yet. The
		/// getter and setter both fill it on first use, so whichever runs first does the lookup and
		/// the other reuses it.
		/// </summary>
		static IntPtr CONNECTIVITY_NO_WIFI_jfieldId;

		/// <summary>
		/// Unlike the constants above, this property reads the static Java field on every get. A
		/// value set from Java or through the setter is therefore seen at once, and nothing but the
		/// field ID is cached on the managed side.
		/// </summary>
		[Register ("CONNECTIVITY_NO_WIFI")]
		public static string ConnectivityNoWifi {
			get {
				if (CONNECTIVITY_NO_WIFI_jfieldId == IntPtr.Zero) {
					// The type signature must match the Java field's declared type. If the field
					// is missing or has another type, the lookup fails at run time rather than at
					// build time.
					CONNECTIVITY_NO_WIFI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_NO_WIFI", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONNECTIVITY_NO_WIFI_jfieldId);
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// GetString, which releases it after copying the text, so this path needs no
				// separate DeleteLocalRef.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONNECTIVITY_NO_WIFI_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_NO_WIFI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_NO_WIFI", "Ljava/lang/String;");
				}
				// NewString makes a local reference that this setter owns, and the finally deletes
				// it even when SetStaticField throws. The Java field holds its own reference to
				// the string object, so deleting the local one does not clear the stored value.
				// Without the delete, repeated sets would keep local references alive until the
				// JNI frame ends.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONNECTIVITY_NO_WIFI_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Each static string property below repeats the ConnectivityNoWifi pattern with its own ID
		/// variable. An ID belongs to one named field, so reusing another property's variable would
		/// read or write the wrong Java field.
		/// </summary>
		static IntPtr CONNECTIVITY_STATUS_INIT_jfieldId;

		[Register ("CONNECTIVITY_STATUS_INIT")]
		public static string ConnectivityStatusInit {
			get {
				if (CONNECTIVITY_STATUS_INIT_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_INIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_INIT", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONNECTIVITY_STATUS_INIT_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONNECTIVITY_STATUS_INIT_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_INIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_INIT", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONNECTIVITY_STATUS_INIT_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr CONNECTIVITY_STATUS_NETWORK_SELECTION_jfieldId;

		[Register ("CONNECTIVITY_STATUS_NETWORK_SELECTION")]
		public static string ConnectivityStatusNetworkSelection {
			get {
				if (CONNECTIVITY_STATUS_NETWORK_SELECTION_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_NETWORK_SELECTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_NETWORK_SELECTION", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONNECTIVITY_STATUS_NETWORK_SELECTION_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONNECTIVITY_STATUS_NETWORK_SELECTION_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_NETWORK_SELECTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_NETWORK_SELECTION", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONNECTIVITY_STATUS_NETWORK_SELECTION_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr CONNECTIVITY_STATUS_WIFI_jfieldId;

		[Register ("CONNECTIVITY_STATUS_WIFI")]
		public static string ConnectivityStatusWifi {
			get {
				if (CONNECTIVITY_STATUS_WIFI_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_WIFI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_WIFI", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONNECTIVITY_STATUS_WIFI_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONNECTIVITY_STATUS_WIFI_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_WIFI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_WIFI", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONNECTIVITY_STATUS_WIFI_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr CONNECTIVITY_STATUS_WIFI_LOGIN_jfieldId;

		[Register ("CONNECTIVITY_STATUS_WIFI_LOGIN")]
		public static string ConnectivityStatusWifiLogin {
			get {
				if (CONNECTIVITY_STATUS_WIFI_LOGIN_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_WIFI_LOGIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_WIFI_LOGIN", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONNECTIVITY_STATUS_WIFI_LOGIN_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONNECTIVITY_STATUS_WIFI_LOGIN_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_WIFI_LOGIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_WIFI_LOGIN", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONNECTIVITY_STATUS_WIFI_LOGIN_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr CONNECTIVITY_STATUS_WIFI_LOGOUT_jfieldId;

		[Register ("CONNECTIVITY_STATUS_WIFI_LOGOUT")]
		public static string ConnectivityStatusWifiLogout {
			get {
				if (CONNECTIVITY_STATUS_WIFI_LOGOUT_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_WIFI_LOGOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_WIFI_LOGOUT", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONNECTIVITY_STATUS_WIFI_LOGOUT_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONNECTIVITY_STATUS_WIFI_LOGOUT_jfieldId == IntPtr.Zero) {
					CONNECTIVITY_STATUS_WIFI_LOGOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECTIVITY_STATUS_WIFI_LOGOUT", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONNECTIVITY_STATUS_WIFI_LOGOUT_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The setter writes the Java class's static field, not a managed copy, so the new value is
		/// what any Java code in the process reads from that field afterwards.
		/// </summary>
		static IntPtr CONN_SERVICE_COMMAND_ACTION_jfieldId;

		[Register ("CONN_SERVICE_COMMAND_ACTION")]
		public static string ConnServiceCommandAction {
			get {
				if (CONN_SERVICE_COMMAND_ACTION_jfieldId == IntPtr.Zero) {
					CONN_SERVICE_COMMAND_ACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONN_SERVICE_COMMAND_ACTION", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONN_SERVICE_COMMAND_ACTION_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONN_SERVICE_COMMAND_ACTION_jfieldId == IntPtr.Zero) {
					CONN_SERVICE_COMMAND_ACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONN_SERVICE_COMMAND_ACTION", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONN_SERVICE_COMMAND_ACTION_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr CURRENT_MOBILE_PROVIDER_EXTRA_jfieldId;

		[Register ("CURRENT_MOBILE_PROVIDER_EXTRA")]
		public static string CurrentMobileProviderExtra {
			get {
				if (CURRENT_MOBILE_PROVIDER_EXTRA_jfieldId == IntPtr.Zero) {
					CURRENT_MOBILE_PROVIDER_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_MOBILE_PROVIDER_EXTRA", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CURRENT_MOBILE_PROVIDER_EXTRA_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CURRENT_MOBILE_PROVIDER_EXTRA_jfieldId == IntPtr.Zero) {
					CURRENT_MOBILE_PROVIDER_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_MOBILE_PROVIDER_EXTRA", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CURRENT_MOBILE_PROVIDER_EXTRA_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr CURRENT_MOBILE_STATUS_EXTRA_jfieldId;

		[Register ("CURRENT_MOBILE_STATUS_EXTRA")]
		public static string CurrentMobileStatusExtra {
			get {
				if (CURRENT_MOBILE_STATUS_EXTRA_jfieldId == IntPtr.Zero) {
					CURRENT_MOBILE_STATUS_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_MOBILE_STATUS_EXTRA", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CURRENT_MOBILE_STATUS_EXTRA_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CURRENT_MOBILE_STATUS_EXTRA_jfieldId == IntPtr.Zero) {
					CURRENT_MOBILE_STATUS_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_MOBILE_STATUS_EXTRA", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CURRENT_MOBILE_STATUS_EXTRA_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr CURRENT_SSID_EXTRA_jfieldId;

		[Register ("CURRENT_SSID_EXTRA")]
		public static string CurrentSsidExtra {
			get {
				if (CURRENT_SSID_EXTRA_jfieldId == IntPtr.Zero) {
					CURRENT_SSID_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_SSID_EXTRA", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CURRENT_SSID_EXTRA_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CURRENT_SSID_EXTRA_jfieldId == IntPtr.Zero) {
					CURRENT_SSID_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_SSID_EXTRA", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CURRENT_SSID_EXTRA_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr CURRENT_WIFI_STATUS_EXTRA_jfieldId;

		[Register ("CURRENT_WIFI_STATUS_EXTRA")]
		public static string CurrentWifiStatusExtra {
			get {
				if (CURRENT_WIFI_STATUS_EXTRA_jfieldId == IntPtr.Zero) {
					CURRENT_WIFI_STATUS_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_WIFI_STATUS_EXTRA", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CURRENT_WIFI_STATUS_EXTRA_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CURRENT_WIFI_STATUS_EXTRA_jfieldId == IntPtr.Zero) {
					CURRENT_WIFI_STATUS_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_WIFI_STATUS_EXTRA", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CURRENT_WIFI_STATUS_EXTRA_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr PRIVATE_NETWORK_jfieldId;

		[Register ("PRIVATE_NETWORK")]
		public static string PrivateNetwork {
			get {
				if (PRIVATE_NETWORK_jfieldId == IntPtr.Zero) {
					PRIVATE_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRIVATE_NETWORK", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRIVATE_NETWORK_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PRIVATE_NETWORK_jfieldId == IntPtr.Zero) {
					PRIVATE_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRIVATE_NETWORK", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, PRIVATE_NETWORK_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr SERVICE_STOPPED_jfieldId;

		[Register ("SERVICE_STOPPED")]
		public static string ServiceStopped {
			get {
				if (SERVICE_STOPPED_jfieldId == IntPtr.Zero) {
					SERVICE_STOPPED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERVICE_STOPPED", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SERVICE_STOPPED_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SERVICE_STOPPED_jfieldId == IntPtr.Zero) {
					SERVICE_STOPPED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERVICE_STOPPED", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, SERVICE_STOPPED_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr UPDATE_STATUS_REQUEST_EXTRA_jfieldId;

		[Register ("UPDATE_STATUS_REQUEST_EXTRA")]
		public static string UpdateStatusRequestExtra {
			get {
				if (UPDATE_STATUS_REQUEST_EXTRA_jfieldId == IntPtr.Zero) {
					UPDATE_STATUS_REQUEST_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPDATE_STATUS_REQUEST_EXTRA", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UPDATE_STATUS_REQUEST_EXTRA_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UPDATE_STATUS_REQUEST_EXTRA_jfieldId == IntPtr.Zero) {
					UPDATE_STATUS_REQUEST_EXTRA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPDATE_STATUS_REQUEST_EXTRA", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, UPDATE_STATUS_REQUEST_EXTRA_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This ID is looked up with GetFieldID rather than GetStaticFieldID, but it is still kept
		/// in a static, because a field ID belongs to the class and serves every instance.
		/// </summary>
		static IntPtr mobileState_jfieldId;

		[Register ("mobileState")]
		public string MobileState {
			get {
				if (mobileState_jfieldId == IntPtr.Zero) {
					mobileState_jfieldId = JNIEnv.GetFieldID (class_ref, "mobileState", "Ljava/lang/String;");
				}
				// Reads through Handle from this object's own Java peer, so each service instance
				// has its own mobileState. class_ref is used only for the ID lookup.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mobileState_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mobileState_jfieldId == IntPtr.Zero) {
					mobileState_jfieldId = JNIEnv.GetFieldID (class_ref, "mobileState", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mobileState_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// wifiState follows the same per-instance pattern as MobileState, reading and writing
		/// through Handle with a class-wide cached ID.
		/// </summary>
		static IntPtr wifiState_jfieldId;

		[Register ("wifiState")]
		public string WifiState {
			get {
				if (wifiState_jfieldId == IntPtr.Zero) {
					wifiState_jfieldId = JNIEnv.GetFieldID (class_ref, "wifiState", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetObjectField (Handle, wifiState_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (wifiState_jfieldId == IntPtr.Zero) {
					wifiState_jfieldId = JNIEnv.GetFieldID (class_ref, "wifiState", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, wifiState_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Starts at zero and is passed by ref, so FindClass can store the looked-up Java class in
		/// it for later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every JNI ID lookup in this class goes through this property, either directly or through
		/// ThresholdClass. The name here must be the Java class's JNI name written with slashes.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/ABConnectivityService", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the line between this Java class and managed
		/// subclasses. The methods below compare GetType() with ThresholdType to choose between a
		/// virtual and a nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ABConnectivityService); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value says whether this wrapper takes over
		/// the passed reference or leaves it with the caller.
		/// </summary>
		protected ABConnectivityService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public ABConnectivityService ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle. If a Java object is already attached at this
			// point, the constructor stops, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java object of its own Java type rather than
			// com/evnenia/airbi/ABConnectivityService, so that its overrides can be reached from
			// Java. For that reason the managed type is passed instead of the cached constructor
			// ID.
			if (GetType () != typeof (ABConnectivityService)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				// Creation happens in two steps. StartCreateInstance allocates the object and
				// SetHandle binds it before FinishCreateInstance runs the Java constructor, so a
				// constructor that calls an overridden method finds the managed object already
				// linked.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// For the exact type, the <init> method ID is looked up once and reused by later
			// constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// The static field keeps the delegate reachable for as long as Java may call through it,
		/// and the null check lets later requests reuse the same delegate.
		/// </summary>
		static Delegate cb_checkAssociatingAssociatedNetwork;

		static Delegate GetCheckAssociatingAssociatedNetworkHandler ()
		{
			if (cb_checkAssociatingAssociatedNetwork == null)
				cb_checkAssociatingAssociatedNetwork = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckAssociatingAssociatedNetwork);
			return cb_checkAssociatingAssociatedNetwork;
		}

		/// <summary>
		/// Entry point when Java calls checkAssociatingAssociatedNetwork on an object backed by a
		/// managed subclass. It finds the managed wrapper for native__this and calls the virtual
		/// method, which runs the subclass override. DoNotTransfer leaves the caller's reference
		/// with Java.
		/// </summary>
		static void n_CheckAssociatingAssociatedNetwork (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.ABConnectivityService __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABConnectivityService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckAssociatingAssociatedNetwork ();
		}

		static IntPtr id_checkAssociatingAssociatedNetwork;

		[Register ("checkAssociatingAssociatedNetwork", "()V", "GetCheckAssociatingAssociatedNetworkHandler")]
		protected virtual void CheckAssociatingAssociatedNetwork ()
		{
			if (id_checkAssociatingAssociatedNetwork == IntPtr.Zero)
				id_checkAssociatingAssociatedNetwork = JNIEnv.GetMethodID (class_ref, "checkAssociatingAssociatedNetwork", "()V");
			// For the exact type, a virtual call lets Java pick the method. For a managed
			// subclass, a nonvirtual call runs this Java class's implementation. Suppose an
			// override calls base.CheckAssociatingAssociatedNetwork(): a virtual call would reach
			// the Java peer's override, come back through n_CheckAssociatingAssociatedNetwork into
			// the same managed override, and repeat without end. That branch looks up the method
			// ID on every call instead of using the cached one.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_checkAssociatingAssociatedNetwork);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkAssociatingAssociatedNetwork", "()V"));
		}

		static Delegate cb_onBind_Landroid_content_Intent_;

		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		/// <summary>
		/// Java-to-managed path for onBind. It wraps the Intent without taking its reference, calls
		/// OnBind, and turns the returned binder into a local JNI reference that Java receives as
		/// the result.
		/// </summary>
		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evnenia.Airbi.ABConnectivityService __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABConnectivityService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnBind (p0));
		}

		static IntPtr id_onBind_Landroid_content_Intent_;

		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder OnBind (global::Android.Content.Intent p0)
		{
			if (id_onBind_Landroid_content_Intent_ == IntPtr.Zero)
				id_onBind_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;");
			// There is one stack-allocated JValue slot per Java parameter, which is why the method
			// is unsafe. The slot only has to live until the JNI call below returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Android.OS.IBinder __ret;
			// The binder comes back as a local reference, and TransferLocalRef gives it to the
			// wrapper that GetObject returns. The virtual or nonvirtual choice follows the same
			// rule as CheckAssociatingAssociatedNetwork.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_onBind_Landroid_content_Intent_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
