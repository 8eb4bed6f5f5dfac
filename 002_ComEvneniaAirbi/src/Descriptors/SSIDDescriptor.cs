using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Descriptors {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='SSIDDescriptor']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/descriptors/SSIDDescriptor", DoNotGenerateAcw=true)]
	public partial class SSIDDescriptor : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class handle, filled by FindClass on first use and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evnenia/airbi/descriptors/SSIDDescriptor", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SSIDDescriptor); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, and by
		/// CandidateNetworkDescriptor, whose constructors create the Java object themselves.
		/// </summary>
		protected SSIDDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
