/*
 * Exposes a Java Wi-Fi login class to C# through JNI: a set of short result-code constants,
 * protected properties that read and write the Java object's fields directly, and methods that
 * forward calls across the boundary in both directions. A C# call to a Java method looks up a
 * method ID, then calls it either virtually or, when the object is a managed subclass,
 * non-virtually so the Java body runs instead of looping back into the C# override. A Java call
 * reaches C# through a static n_ callback, which finds the managed peer and invokes its virtual
 * method. Subclasses must supply LoginProcedure and VerifyUserCredential; WiFiNetworkLoginInvoker
 * supplies them by calling the Java implementation. Most JNI IDs sit in static fields, filled on
 * first use and shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/login/WiFiNetworkLogin", DoNotGenerateAcw=true)]
	public abstract class WiFiNetworkLogin : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='ACCESS_FAILURE']"
		[Register ("ACCESS_FAILURE")]
		public const short AccessFailure = (short) 306;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='ACCOUNT_NOT_ACTIVE']"
		[Register ("ACCOUNT_NOT_ACTIVE")]
		public const short AccountNotActive = (short) 307;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='ALREADY_CONNECTED']"
		[Register ("ALREADY_CONNECTED")]
		public const short AlreadyConnected = (short) 70;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='ALREADY_LOGGED_OUT']"
		[Register ("ALREADY_LOGGED_OUT")]
		public const short AlreadyLoggedOut = (short) 303;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='AUT_LOGIN_SUCCESS']"
		[Register ("AUT_LOGIN_SUCCESS")]
		public const short AutLoginSuccess = (short) 50;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='CONTACTING_WEB_SERVICE']"
		[Register ("CONTACTING_WEB_SERVICE")]
		public const short ContactingWebService = (short) 5211;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='EMPTY_CREDENTIALS']"
		[Register ("EMPTY_CREDENTIALS")]
		public const short EmptyCredentials = (short) 302;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='ERROR_SETTING_PROFILE']"
		[Register ("ERROR_SETTING_PROFILE")]
		public const short ErrorSettingProfile = (short) 520;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='GENERIC_OR_TIMED_OUT']"
		[Register ("GENERIC_OR_TIMED_OUT")]
		public const short GenericOrTimedOut = (short) 529;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='GW_AUTHENTICATION_FAILED']"
		[Register ("GW_AUTHENTICATION_FAILED")]
		public const short GwAuthenticationFailed = (short) 512;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='GW_AUTHENTICATION_TIMED_OUT']"
		[Register ("GW_AUTHENTICATION_TIMED_OUT")]
		public const short GwAuthenticationTimedOut = (short) 511;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='HTTP_CONNECTION_FAILED']"
		[Register ("HTTP_CONNECTION_FAILED")]
		public const short HttpConnectionFailed = (short) 526;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='ILLEGAL_CREDENTIALS']"
		[Register ("ILLEGAL_CREDENTIALS")]
		public const short IllegalCredentials = (short) 5210;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='INTERFACE_CONNECTION_ERROR']"
		[Register ("INTERFACE_CONNECTION_ERROR")]
		public const short InterfaceConnectionError = (short) 521;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='INTERFACE_NOT_FOUND']"
		[Register ("INTERFACE_NOT_FOUND")]
		public const short InterfaceNotFound = (short) 519;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='INVALID_QUERYSTRING']"
		[Register ("INVALID_QUERYSTRING")]
		public const short InvalidQuerystring = (short) 301;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='LOCATION_CORRUPTED']"
		[Register ("LOCATION_CORRUPTED")]
		public const short LocationCorrupted = (short) 528;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='LOCATION_DENYED']"
		[Register ("LOCATION_DENYED")]
		public const short LocationDenyed = (short) 305;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='LOCATION_NOT_FOUND']"
		[Register ("LOCATION_NOT_FOUND")]
		public const short LocationNotFound = (short) 527;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='LOGIN_FAILURE']"
		[Register ("LOGIN_FAILURE")]
		public const short LoginFailure = (short) 60;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='LOGIN_SUCCESS']"
		[Register ("LOGIN_SUCCESS")]
		public const short LoginSuccess = (short) 100;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='NO_CONNECTION']"
		[Register ("NO_CONNECTION")]
		public const short NoConnection = (short) 522;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='PROCEDURE_ERROR']"
		[Register ("PROCEDURE_ERROR")]
		public const short ProcedureError = (short) 304;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='UNABLE_TO_REDIRECT']"
		[Register ("UNABLE_TO_REDIRECT")]
		public const short UnableToRedirect = (short) 525;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='UNAUTHORIZED']"
		[Register ("UNAUTHORIZED")]
		public const short Unauthorized = (short) 309;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='UNKNOWN_ERROR']"
		[Register ("UNKNOWN_ERROR")]
		public const short UnknownError = (short) 300;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='WRONG_WIFI_NETWORK']"
		[Register ("WRONG_WIFI_NETWORK")]
		public const short WrongWifiNetwork = (short) 523;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='WRONG_WIFI_NETWORK_NO_CONNECTION']"
		[Register ("WRONG_WIFI_NETWORK_NO_CONNECTION")]
		public const short WrongWifiNetworkNoConnection = (short) 524;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='ZERO_TIME']"
		[Register ("ZERO_TIME")]
		public const short ZeroTime = (short) 308;

		/// <summary>
		/// Cached JNI field ID for the Java int field attemptLimit; zero until the first get or set
		/// looks it up, then reused by every instance, since a field ID belongs to the class rather
		/// than to one object.
		/// </summary>
		static IntPtr attemptLimit_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='attemptLimit']"
		[Register ("attemptLimit")]
		protected int AttemptLimit {
			get {
				// The lookup searches by name and signature, so it runs once and the result is
				// kept; "I" is the JNI signature for int, and a mismatch with the Java declaration
				// makes GetFieldID fail.
				if (attemptLimit_jfieldId == IntPtr.Zero)
					attemptLimit_jfieldId = JNIEnv.GetFieldID (class_ref, "attemptLimit", "I");

				// Reads the Java object's field on every access; nothing is held on the C# side,
				// so a value written by Java code is seen at once.
				return JNIEnv.GetIntField (Handle, attemptLimit_jfieldId);
			}
			set {
				if (attemptLimit_jfieldId == IntPtr.Zero)
					attemptLimit_jfieldId = JNIEnv.GetFieldID (class_ref, "attemptLimit", "I");

				// The int goes across by value, so, unlike the object setters below, no JNI
				// reference has to be made or freed.
				JNIEnv.SetField (Handle, attemptLimit_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java ConnectivityManager field cm, found on first use with the
		/// signature "Landroid/net/ConnectivityManager;".
		/// </summary>
		static IntPtr cm_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='cm']"
		[Register ("cm")]
		protected global::Android.Net.ConnectivityManager Cm {
			get {
				if (cm_jfieldId == IntPtr.Zero)
					cm_jfieldId = JNIEnv.GetFieldID (class_ref, "cm", "Landroid/net/ConnectivityManager;");
				// GetObjectField hands back a new JNI local reference; the next line passes it to
				// GetObject with TransferLocalRef, so the wrapper takes charge of freeing it and
				// no DeleteLocalRef is needed here.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, cm_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Net.ConnectivityManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cm_jfieldId == IntPtr.Zero)
					cm_jfieldId = JNIEnv.GetFieldID (class_ref, "cm", "Landroid/net/ConnectivityManager;");
				// Makes a local reference for the value only for the duration of the SetField
				// call; once stored, the Java field holds its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, cm_jfieldId, native_value);
				} finally {
					// Freed in finally so that a failing SetField still releases it; local
					// references otherwise pile up in the thread's limited local reference table
					// until the native frame returns.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the Java boolean field correct_associated; "Z" is the JNI signature
		/// for boolean.
		/// </summary>
		static IntPtr correct_associated_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='correct_associated']"
		[Register ("correct_associated")]
		protected bool CorrectAssociated {
			get {
				if (correct_associated_jfieldId == IntPtr.Zero)
					correct_associated_jfieldId = JNIEnv.GetFieldID (class_ref, "correct_associated", "Z");

				// Returns the Java field as it is now, with no local copy kept.
				return JNIEnv.GetBooleanField (Handle, correct_associated_jfieldId);
			}
			set {
				if (correct_associated_jfieldId == IntPtr.Zero)
					correct_associated_jfieldId = JNIEnv.GetFieldID (class_ref, "correct_associated", "Z");

				// Booleans pass by value, so no reference handling is needed.
				JNIEnv.SetField (Handle, correct_associated_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java int field highestPriority, filled by whichever accessor
		/// runs first.
		/// </summary>
		static IntPtr highestPriority_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='highestPriority']"
		[Register ("highestPriority")]
		protected int HighestPriority {
			get {
				if (highestPriority_jfieldId == IntPtr.Zero)
					highestPriority_jfieldId = JNIEnv.GetFieldID (class_ref, "highestPriority", "I");

				// Reads the field live from the Java object.
				return JNIEnv.GetIntField (Handle, highestPriority_jfieldId);
			}
			set {
				if (highestPriority_jfieldId == IntPtr.Zero)
					highestPriority_jfieldId = JNIEnv.GetFieldID (class_ref, "highestPriority", "I");

				JNIEnv.SetField (Handle, highestPriority_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java boolean field isReceiverRegistered.
		/// </summary>
		static IntPtr isReceiverRegistered_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='isReceiverRegistered']"
		[Register ("isReceiverRegistered")]
		protected bool IsReceiverRegistered {
			get {
				if (isReceiverRegistered_jfieldId == IntPtr.Zero)
					isReceiverRegistered_jfieldId = JNIEnv.GetFieldID (class_ref, "isReceiverRegistered", "Z");

				// Reads the flag live from the Java object, so changes made in Java are visible at
				// once.
				return JNIEnv.GetBooleanField (Handle, isReceiverRegistered_jfieldId);
			}
			set {
				if (isReceiverRegistered_jfieldId == IntPtr.Zero)
					isReceiverRegistered_jfieldId = JNIEnv.GetFieldID (class_ref, "isReceiverRegistered", "Z");

				JNIEnv.SetField (Handle, isReceiverRegistered_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java Context field mContext.
		/// </summary>
		static IntPtr mContext_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='mContext']"
		[Register ("mContext")]
		protected global::Android.Content.Context MContext {
			get {
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				// The local reference returned here is owned by the wrapper built on the next line
				// through TransferLocalRef.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mContext_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				// Temporary local reference for the value, released in the finally block below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mContext_jfieldId, native_value);
				} finally {
					// Released even if SetField throws, keeping the local reference table from
					// filling.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the Java int field netId.
		/// </summary>
		static IntPtr netId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='netId']"
		[Register ("netId")]
		protected int NetId {
			get {
				if (netId_jfieldId == IntPtr.Zero)
					netId_jfieldId = JNIEnv.GetFieldID (class_ref, "netId", "I");

				// Reads the int live from the Java object.
				return JNIEnv.GetIntField (Handle, netId_jfieldId);
			}
			set {
				if (netId_jfieldId == IntPtr.Zero)
					netId_jfieldId = JNIEnv.GetFieldID (class_ref, "netId", "I");

				JNIEnv.SetField (Handle, netId_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java boolean field old_assoc_state.
		/// </summary>
		static IntPtr old_assoc_state_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='old_assoc_state']"
		[Register ("old_assoc_state")]
		protected bool OldAssocState {
			get {
				if (old_assoc_state_jfieldId == IntPtr.Zero)
					old_assoc_state_jfieldId = JNIEnv.GetFieldID (class_ref, "old_assoc_state", "Z");

				// Reads the flag live from the Java object.
				return JNIEnv.GetBooleanField (Handle, old_assoc_state_jfieldId);
			}
			set {
				if (old_assoc_state_jfieldId == IntPtr.Zero)
					old_assoc_state_jfieldId = JNIEnv.GetFieldID (class_ref, "old_assoc_state", "Z");

				JNIEnv.SetField (Handle, old_assoc_state_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java String field ssid; "Ljava/lang/String;" is its JNI
		/// signature.
		/// </summary>
		static IntPtr ssid_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='ssid']"
		[Register ("ssid")]
		protected string Ssid {
			get {
				if (ssid_jfieldId == IntPtr.Zero)
					ssid_jfieldId = JNIEnv.GetFieldID (class_ref, "ssid", "Ljava/lang/String;");
				// GetString on the next line turns the Java String into a .NET string and, given
				// TransferLocalRef, frees this local reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, ssid_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ssid_jfieldId == IntPtr.Zero)
					ssid_jfieldId = JNIEnv.GetFieldID (class_ref, "ssid", "Ljava/lang/String;");
				// NewString builds a Java String from the .NET string; this needs its own local
				// reference, unlike the primitive setters.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, ssid_jfieldId, native_value);
				} finally {
					// Freed in finally once the field holds its own reference, including when
					// SetField throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the Java WifiManager field wm.
		/// </summary>
		static IntPtr wm_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/field[@name='wm']"
		[Register ("wm")]
		protected global::Android.Net.Wifi.WifiManager Wm {
			get {
				if (wm_jfieldId == IntPtr.Zero)
					wm_jfieldId = JNIEnv.GetFieldID (class_ref, "wm", "Landroid/net/wifi/WifiManager;");
				// Local reference passed on the next line to the wrapper, which frees it through
				// TransferLocalRef.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, wm_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (wm_jfieldId == IntPtr.Zero)
					wm_jfieldId = JNIEnv.GetFieldID (class_ref, "wm", "Landroid/net/wifi/WifiManager;");
				// Temporary local reference for the value, released in the finally block below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, wm_jfieldId, native_value);
				} finally {
					// Released on every path, so repeated sets don't build up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the resolved Java class reference; FindClass fills it through the ref parameter,
		/// so the lookup by name runs only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every field and method ID lookup in this outer class goes through this
				// reference.
				return JNIEnv.FindClass ("com/evnenia/airbi/login/WiFiNetworkLogin", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the virtual methods below tell whether the runtime
		/// object is exactly this type or a managed subclass, which decides between virtual and
		/// non-virtual JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WiFiNetworkLogin); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; the handle and its ownership come
		/// from the caller, and no Java constructor runs.
		/// </summary>
		protected WiFiNetworkLogin (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java constructor with the four-argument signature below, used only when
		/// the object's type is exactly WiFiNetworkLogin.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Landroid_content_Context_ILcom_evnenia_airbi_login_LoginListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/constructor[@name='WiFiNetworkLogin' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='int'] and parameter[4][@type='com.evnenia.airbi.login.LoginListener']]"
		[Register (".ctor", "(Ljava/lang/String;Landroid/content/Context;ILcom/evnenia/airbi/login/LoginListener;)V", "")]
		public unsafe WiFiNetworkLogin (string p0, global::Android.Content.Context p1, int p2, global::Com.Evnenia.Airbi.Login.ILoginListener p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created this object and is now running the
			// managed constructor; returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Only the string needs a new JNI local reference; the Context and listener are passed
			// through their existing handles and the int by value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Four argument slots on the stack, in the order of the Java constructor signature
				// (String, Context, int, listener); stackalloc memory is freed when the method
				// returns.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// A managed subclass has its own Java class, so the instance is created from that
				// type with the same signature, which lets Java calls dispatch to the subclass's
				// overrides.
				if (GetType () != typeof (WiFiNetworkLogin)) {
					// Creation happens in two steps: StartCreateInstance allocates the Java object
					// and SetHandle links it to this peer, then FinishCreateInstance runs the
					// constructor, so the link exists before constructor code can call back into
					// C#.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Landroid/content/Context;ILcom/evnenia/airbi/login/LoginListener;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Landroid/content/Context;ILcom/evnenia/airbi/login/LoginListener;)V", __args);
					// Returning keeps the direct path below from creating a second object.
					return;
				}

				// The constructor's JNI name is "<init>"; its ID is looked up once and kept.
				if (id_ctor_Ljava_lang_String_Landroid_content_Context_ILcom_evnenia_airbi_login_LoginListener_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Landroid_content_Context_ILcom_evnenia_airbi_login_LoginListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Landroid/content/Context;ILcom/evnenia/airbi/login/LoginListener;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Landroid_content_Context_ILcom_evnenia_airbi_login_LoginListener_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object already allocated and linked by
				// SetHandle above.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Landroid_content_Context_ILcom_evnenia_airbi_login_LoginListener_, __args);
			} finally {
				// Freed after either path, including when creation throws; the Java constructor
				// has already received the string by then.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-C# callback of associateWiFiNetwork, created once by the getter
		/// below.
		/// </summary>
		static Delegate cb_associateWiFiNetwork;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on AssociateWiFiNetwork; the
		/// runtime calls it to get the delegate it registers as the Java native method, so Java
		/// calls can reach a C# override.
		/// </summary>
		static Delegate GetAssociateWiFiNetworkHandler ()
		{
			// JNINativeWrapper wraps the static callback so that a managed exception does not
			// unwind straight through the native frames.
			if (cb_associateWiFiNetwork == null)
				cb_associateWiFiNetwork = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AssociateWiFiNetwork);
			return cb_associateWiFiNetwork;
		}

		/// <summary>
		/// Entry point when Java calls associateWiFiNetwork on an object that has a managed peer.
		/// </summary>
		static void n_AssociateWiFiNetwork (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the JNI call frame; the wrapper
			// must not free it.
			global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual C# call, so the subclass's override runs.
			__this.AssociateWiFiNetwork ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java associateWiFiNetwork method; "()V" means no arguments and a void
		/// result.
		/// </summary>
		static IntPtr id_associateWiFiNetwork;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/method[@name='associateWiFiNetwork' and count(parameter)=0]"
		[Register ("associateWiFiNetwork", "()V", "GetAssociateWiFiNetworkHandler")]
		protected virtual unsafe void AssociateWiFiNetwork ()
		{
			if (id_associateWiFiNetwork == IntPtr.Zero)
				id_associateWiFiNetwork = JNIEnv.GetMethodID (class_ref, "associateWiFiNetwork", "()V");
			// For exactly this type, a normal virtual JNI call lets a Java override run. For a
			// managed subclass, a non-virtual call targets this class's Java body, because a
			// virtual call would reach the subclass's Java wrapper, return to the C# override and
			// recurse when that override calls base.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_associateWiFiNetwork);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "associateWiFiNetwork", "()V"));
		}

		/// <summary>
		/// Delegate for the Java-to-C# callback of loginProcedure, created once by the getter
		/// below.
		/// </summary>
		static Delegate cb_loginProcedure;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the abstract LoginProcedure, so the runtime can route
		/// Java calls to a subclass's implementation.
		/// </summary>
		static Delegate GetLoginProcedureHandler ()
		{
			if (cb_loginProcedure == null)
				cb_loginProcedure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoginProcedure);
			return cb_loginProcedure;
		}

		/// <summary>
		/// Returns an IntPtr because Java expects an object reference, here a
		/// LoginResultDescriptor.
		/// </summary>
		static IntPtr n_LoginProcedure (IntPtr jnienv, IntPtr native__this)
		{
			// The this reference stays owned by the JNI frame, hence DoNotTransfer.
			global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the C# result into a local reference handed back to Java as the native
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.LoginProcedure ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/method[@name='loginProcedure' and count(parameter)=0]"
		[Register ("loginProcedure", "()Lcom/evnenia/airbi/login/LoginResultDescriptor;", "GetLoginProcedureHandler")]
		protected abstract global::Com.Evnenia.Airbi.Login.LoginResultDescriptor LoginProcedure ();

		/// <summary>
		/// Delegate for the Java-to-C# callback of startWiFiLogigProcedure, created once by the
		/// getter below.
		/// </summary>
		static Delegate cb_startWiFiLogigProcedure;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on StartWiFiLogigProcedure so the runtime can register
		/// it as the Java native method.
		/// </summary>
		static Delegate GetStartWiFiLogigProcedureHandler ()
		{
			if (cb_startWiFiLogigProcedure == null)
				cb_startWiFiLogigProcedure = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartWiFiLogigProcedure);
			return cb_startWiFiLogigProcedure;
		}

		/// <summary>
		/// Entry point when Java calls startWiFiLogigProcedure on an object with a managed peer.
		/// </summary>
		static void n_StartWiFiLogigProcedure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual C# call, so a managed override runs.
			__this.StartWiFiLogigProcedure ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java startWiFiLogigProcedure method, signature "()V".
		/// </summary>
		static IntPtr id_startWiFiLogigProcedure;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/method[@name='startWiFiLogigProcedure' and count(parameter)=0]"
		[Register ("startWiFiLogigProcedure", "()V", "GetStartWiFiLogigProcedureHandler")]
		protected virtual unsafe void StartWiFiLogigProcedure ()
		{
			if (id_startWiFiLogigProcedure == IntPtr.Zero)
				id_startWiFiLogigProcedure = JNIEnv.GetMethodID (class_ref, "startWiFiLogigProcedure", "()V");
			// Same choice as in AssociateWiFiNetwork: virtual for this exact type, non-virtual
			// into this class's Java body for a managed subclass, so calling base from an override
			// does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startWiFiLogigProcedure);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startWiFiLogigProcedure", "()V"));
		}

		/// <summary>
		/// Delegate for the Java-to-C# callback of verifyUserCredential, created once by the getter
		/// below.
		/// </summary>
		static Delegate cb_verifyUserCredential;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the abstract VerifyUserCredential.
		/// </summary>
		static Delegate GetVerifyUserCredentialHandler ()
		{
			if (cb_verifyUserCredential == null)
				cb_verifyUserCredential = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_VerifyUserCredential);
			return cb_verifyUserCredential;
		}

		/// <summary>
		/// Called from Java; a bool result crosses JNI as a jboolean, so no reference handling is
		/// needed.
		/// </summary>
		static bool n_VerifyUserCredential (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call into the subclass's implementation.
			return __this.VerifyUserCredential ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/method[@name='verifyUserCredential' and count(parameter)=0]"
		[Register ("verifyUserCredential", "()Z", "GetVerifyUserCredentialHandler")]
		protected abstract bool VerifyUserCredential ();

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin$NewWifiStateBroadcastReceiver']"
		[global::Android.Runtime.Register ("com/evnenia/airbi/login/WiFiNetworkLogin$NewWifiStateBroadcastReceiver", DoNotGenerateAcw=true)]
		public unsafe class NewWifiStateBroadcastReceiver : global::Android.Content.BroadcastReceiver {
			/// <summary>
			/// Cached field ID for the receiver's Java int field intentCount, looked up in the
			/// nested class, not the outer one.
			/// </summary>
			static IntPtr intentCount_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin$NewWifiStateBroadcastReceiver']/field[@name='intentCount']"
			[Register ("intentCount")]
			public int IntentCount {
				get {
					if (intentCount_jfieldId == IntPtr.Zero)
						intentCount_jfieldId = JNIEnv.GetFieldID (class_ref, "intentCount", "I");

					// Reads the count live from the Java receiver.
					return JNIEnv.GetIntField (Handle, intentCount_jfieldId);
				}
				set {
					if (intentCount_jfieldId == IntPtr.Zero)
						intentCount_jfieldId = JNIEnv.GetFieldID (class_ref, "intentCount", "I");

					// Writes straight into the Java receiver's field.
					JNIEnv.SetField (Handle, intentCount_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached field ID for the receiver's Java boolean field registered.
			/// </summary>
			static IntPtr registered_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin$NewWifiStateBroadcastReceiver']/field[@name='registered']"
			[Register ("registered")]
			public bool Registered {
				get {
					if (registered_jfieldId == IntPtr.Zero)
						registered_jfieldId = JNIEnv.GetFieldID (class_ref, "registered", "Z");

					// Reads the flag live from the Java receiver.
					return JNIEnv.GetBooleanField (Handle, registered_jfieldId);
				}
				set {
					if (registered_jfieldId == IntPtr.Zero)
						registered_jfieldId = JNIEnv.GetFieldID (class_ref, "registered", "Z");

					// Writes straight into the Java receiver's field.
					JNIEnv.SetField (Handle, registered_jfieldId, value);
				}
			}

			/// <summary>
			/// Redeclared with new so that lookups inside this nested type resolve against its own
			/// Java class and not against a member of the same name from the base or enclosing
			/// type.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// The dollar sign is the JNI form of a nested Java class name.
					return JNIEnv.FindClass ("com/evnenia/airbi/login/WiFiNetworkLogin$NewWifiStateBroadcastReceiver", ref java_class_handle);
				}
			}

			/// <summary>
			/// Lets OnReceive tell this exact type from a managed subclass when choosing the JNI
			/// call kind.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (NewWifiStateBroadcastReceiver); }
			}

			/// <summary>
			/// The only constructor wraps an existing Java receiver through its handle; no Java
			/// receiver is created from C# through this type.
			/// </summary>
			protected NewWifiStateBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Delegate for the Java-to-C# callback of onReceive, created once by the getter below.
			/// </summary>
			static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on OnReceive, so the runtime can route Java calls to
			/// a C# override.
			/// </summary>
			static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
			{
				if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
					cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
				return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
			}

			/// <summary>
			/// Called from Java's onReceive; the this, Context and Intent references all belong to
			/// the JNI frame.
			/// </summary>
			static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin.NewWifiStateBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin.NewWifiStateBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Both arguments are wrapped with DoNotTransfer for the same reason as the
				// receiver itself.
				global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Intent p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
				// Virtual C# call, so a managed override of OnReceive runs.
				__this.OnReceive (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of the Java onReceive method taking a Context and an Intent.
			/// </summary>
			static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin$NewWifiStateBroadcastReceiver']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
			[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
			public override void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
			{
				if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
					id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
				// Two argument slots on the stack, in the order of the Java signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// For this exact type, a virtual call; for a managed subclass, a non-virtual call
				// into the Java onReceive of the nested class, so a C# override calling base does
				// not loop back into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V"), __args);
			}

		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/login/WiFiNetworkLogin", DoNotGenerateAcw=true)]
	internal class WiFiNetworkLoginInvoker : global::Com.Evnenia.Airbi.Login.WiFiNetworkLogin {
		/// <summary>
		/// Concrete type the runtime can instantiate to wrap a Java object of this abstract class
		/// when no managed subclass matches it; it only wraps an existing handle.
		/// </summary>
		public WiFiNetworkLoginInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes GetType() == ThresholdType true for it, so
		/// inherited methods such as AssociateWiFiNetwork take the virtual-call path and reach
		/// whatever the Java object's class defines.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (WiFiNetworkLoginInvoker); }
		}

		/// <summary>
		/// Cached ID of the Java loginProcedure method, whose result is a LoginResultDescriptor.
		/// </summary>
		static IntPtr id_loginProcedure;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/method[@name='loginProcedure' and count(parameter)=0]"
		[Register ("loginProcedure", "()Lcom/evnenia/airbi/login/LoginResultDescriptor;", "GetLoginProcedureHandler")]
		protected override unsafe global::Com.Evnenia.Airbi.Login.LoginResultDescriptor LoginProcedure ()
		{
			if (id_loginProcedure == IntPtr.Zero)
				id_loginProcedure = JNIEnv.GetMethodID (class_ref, "loginProcedure", "()Lcom/evnenia/airbi/login/LoginResultDescriptor;");
			// Always a virtual call, since an invoker has no managed overrides to protect; the
			// returned local reference is handed to the wrapper with TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Login.LoginResultDescriptor> (JNIEnv.CallObjectMethod  (Handle, id_loginProcedure), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached ID of the Java verifyUserCredential method, signature "()Z".
		/// </summary>
		static IntPtr id_verifyUserCredential;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='WiFiNetworkLogin']/method[@name='verifyUserCredential' and count(parameter)=0]"
		[Register ("verifyUserCredential", "()Z", "GetVerifyUserCredentialHandler")]
		protected override unsafe bool VerifyUserCredential ()
		{
			if (id_verifyUserCredential == IntPtr.Zero)
				id_verifyUserCredential = JNIEnv.GetMethodID (class_ref, "verifyUserCredential", "()Z");
			// Virtual call, so the Java class of the wrapped object decides the result.
			return JNIEnv.CallBooleanMethod  (Handle, id_verifyUserCredential);
		}

	}

}
