/*
 * Wraps the Java UserAccount class so .NET code can create accounts and read their username,
 * password and unique code through JNI. The Java class is looked up once and its handle cached.
 * Each getter caches its method ID on first use, calls the Java getter, and converts the returned
 * Java string. The n_ callbacks and their Get...Handler factories carry calls from Java back to
 * .NET, so a .NET subclass that overrides a property is reached from Java too. Creating an account
 * from .NET goes through the four-string constructor, which builds the Java object and binds its
 * handle to the new instance.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Descriptors
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='UserAccount']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/descriptors/UserAccount", DoNotGenerateAcw=true)]
	public class UserAccount : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class handle, filled by FindClass on first use and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/descriptors/UserAccount", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class used for non-virtual calls when the instance is a .NET subclass; see the
		/// getters.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UserAccount); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java account, for example the one handed to an
		/// AccountManagementListener callback.
		/// </summary>
		protected UserAccount (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, zero until the first direct construction of an exact UserAccount,
		/// then reused.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='UserAccount']/constructor[@name='UserAccount' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		/// <summary>
		/// Username, password, application name and unique code, in the order of the Java
		/// constructor.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe UserAccount (string p0, string p1, string p2, string p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this instance is already bound to a Java object, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a JNI local reference; the finally block frees all four.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The stack array lives only for this call; it holds the local string references,
				// which stay valid until the finally block.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				// A .NET subclass is created through its own Java counterpart class, found from
				// GetType(), so that Java calls reach its overrides; only an exact UserAccount
				// uses the cached constructor ID below.
				if (GetType () != typeof (UserAccount)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle runs between the allocation and the Java constructor, so this
					// instance is already bound when the constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// These run even when construction throws, so a failed call leaves no local
				// references behind.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Built once by GetGetPasswordHandler, which the Register attribute on Password names, and
		/// reused for every Java call.
		/// </summary>
		static Delegate cb_getPassword;
#pragma warning disable 0169
		static Delegate GetGetPasswordHandler ()
		{
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPassword);
			return cb_getPassword;
		}

		/// <summary>
		/// Entry point from Java: finds the .NET wrapper without taking ownership of the reference,
		/// reads Password, which may be a subclass override, and returns it as a new Java string.
		/// </summary>
		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.UserAccount __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.UserAccount> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Password);
		}
#pragma warning restore 0169

		static IntPtr id_getPassword;
		public virtual unsafe string Password {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='UserAccount']/method[@name='getPassword' and count(parameter)=0]"
			[Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				if (id_getPassword == IntPtr.Zero)
					id_getPassword = JNIEnv.GetMethodID (class_ref, "getPassword", "()Ljava/lang/String;");
				IntPtr __result;
				// An exact UserAccount makes a virtual call. A subclass makes a non-virtual call
				// to UserAccount's getPassword, because a virtual call would land in the Java
				// counterpart of the .NET override and loop back into it.
				if (GetType () == ThresholdType)
					__result = JNIEnv.CallObjectMethod  (Handle, id_getPassword);
				else
					__result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPassword", "()Ljava/lang/String;"));
				// TransferLocalRef hands the returned local reference to GetString, which frees it
				// after copying the text.
				return JNIEnv.GetString (__result, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUnique_code;
#pragma warning disable 0169
		static Delegate GetGetUnique_codeHandler ()
		{
			if (cb_getUnique_code == null)
				cb_getUnique_code = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnique_code);
			return cb_getUnique_code;
		}

		/// <summary>
		/// Same path as n_GetPassword, for Unique_code.
		/// </summary>
		static IntPtr n_GetUnique_code (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.UserAccount __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.UserAccount> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Unique_code);
		}
#pragma warning restore 0169

		static IntPtr id_getUnique_code;
		public virtual unsafe string Unique_code {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='UserAccount']/method[@name='getUnique_code' and count(parameter)=0]"
			[Register ("getUnique_code", "()Ljava/lang/String;", "GetGetUnique_codeHandler")]
			get {
				if (id_getUnique_code == IntPtr.Zero)
					id_getUnique_code = JNIEnv.GetMethodID (class_ref, "getUnique_code", "()Ljava/lang/String;");
				IntPtr __result;
				// Same virtual or non-virtual choice as in Password, for the same reason.
				if (GetType () == ThresholdType)
					__result = JNIEnv.CallObjectMethod  (Handle, id_getUnique_code);
				else
					__result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnique_code", "()Ljava/lang/String;"));
				return JNIEnv.GetString (__result, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUsername;
#pragma warning disable 0169
		static Delegate GetGetUsernameHandler ()
		{
			if (cb_getUsername == null)
				cb_getUsername = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUsername);
			return cb_getUsername;
		}

		/// <summary>
		/// Same path as n_GetPassword, for Username.
		/// </summary>
		static IntPtr n_GetUsername (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evnenia.Airbi.Descriptors.UserAccount __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.Descriptors.UserAccount> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Username);
		}
#pragma warning restore 0169

		static IntPtr id_getUsername;
		public virtual unsafe string Username {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='UserAccount']/method[@name='getUsername' and count(parameter)=0]"
			[Register ("getUsername", "()Ljava/lang/String;", "GetGetUsernameHandler")]
			get {
				if (id_getUsername == IntPtr.Zero)
					id_getUsername = JNIEnv.GetMethodID (class_ref, "getUsername", "()Ljava/lang/String;");
				IntPtr __result;
				// Same virtual or non-virtual choice as in Password, for the same reason.
				if (GetType () == ThresholdType)
					__result = JNIEnv.CallObjectMethod  (Handle, id_getUsername);
				else
					__result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUsername", "()Ljava/lang/String;"));
				return JNIEnv.GetString (__result, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
