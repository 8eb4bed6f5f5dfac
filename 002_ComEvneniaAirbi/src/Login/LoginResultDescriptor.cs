using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.login']/class[@name='LoginResultDescriptor']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/login/LoginResultDescriptor", DoNotGenerateAcw=true)]
	public partial class LoginResultDescriptor : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class handle, filled by FindClass on first use and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/login/LoginResultDescriptor", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LoginResultDescriptor); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one returned
		/// from a method of this library; WiFiNetworkLogin.LoginProcedure returns it.
		/// </summary>
		protected LoginResultDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
