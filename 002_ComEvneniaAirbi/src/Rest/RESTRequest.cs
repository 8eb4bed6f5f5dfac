using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Rest {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.rest']/class[@name='RESTRequest']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/rest/RESTRequest", DoNotGenerateAcw=true)]
	public partial class RESTRequest : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class handle, filled by FindClass on first use and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/rest/RESTRequest", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RESTRequest); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one returned
		/// from a method of this library; RESTServiceException hands it back as its Request.
		/// </summary>
		protected RESTRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
