using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Imagezoom {
	/// <summary>
	/// Managed binding for the Java ImageViewTouchBase view, the base of ImageViewTouch. Every
	/// member forwards through JNI to the Java object behind Handle.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouchBase']"
	[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/ImageViewTouchBase", DoNotGenerateAcw=true)]
	public class ImageViewTouchBase : global::Android.Widget.ImageView {

		/// <summary>
		/// Cached JNI class handle, filled by FindClass on first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/ImageViewTouchBase", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ImageViewTouchBase); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance, and by ImageViewTouch's
		/// constructors, which create the Java object themselves.
		/// </summary>
		protected ImageViewTouchBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_zoomTo_FFF;
#pragma warning disable 0169
		static Delegate GetZoomTo_FFFHandler ()
		{
			if (cb_zoomTo_FFF == null)
				cb_zoomTo_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_ZoomTo_FFF);
			return cb_zoomTo_FFF;
		}

		static void n_ZoomTo_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouchBase __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouchBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomTo (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_zoomTo_FFF;
		/// <summary>
		/// Zooms to scale p0 around the point (p1, p2) of the view.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouchBase']/method[@name='zoomTo' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("zoomTo", "(FFF)V", "GetZoomTo_FFFHandler")]
		public virtual unsafe void ZoomTo (float p0, float p1, float p2)
		{
			if (id_zoomTo_FFF == IntPtr.Zero)
				id_zoomTo_FFF = JNIEnv.GetMethodID (class_ref, "zoomTo", "(FFF)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_zoomTo_FFF, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomTo", "(FFF)V"), __args);
		}
	}
}
