using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Rest {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.rest']/class[@name='RESTResponse']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/rest/RESTResponse", DoNotGenerateAcw=true)]
	public partial class RESTResponse : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class handle, filled by FindClass on first use and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/rest/RESTResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RESTResponse); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one returned
		/// from a method of this library; ConnectivityResponse carries it as its RestResponse.
		/// </summary>
		protected RESTResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
