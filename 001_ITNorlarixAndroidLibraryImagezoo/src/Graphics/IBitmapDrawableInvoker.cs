using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Imagezoom.Graphics {

	/// <summary>
	/// Wraps a Java object that implements IBitmapDrawable for managed callers. The runtime picks
	/// it through the invoker name in the interface's Register attribute.
	/// </summary>
	[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/graphics/IBitmapDrawable", DoNotGenerateAcw=true)]
	internal class IBitmapDrawableInvoker : global::Java.Lang.Object, IBitmapDrawable {

		static IntPtr java_class_ref = JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/graphics/IBitmapDrawable");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object.
		/// </summary>
		IntPtr class_ref;

		public static new IBitmapDrawable GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBitmapDrawable> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "it.norlarix.android.library.imagezoom.graphics.IBitmapDrawable"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBitmapDrawableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBitmapDrawableInvoker); }
		}

		static Delegate cb_getBitmap;
#pragma warning disable 0169
		static Delegate GetGetBitmapHandler ()
		{
			if (cb_getBitmap == null)
				cb_getBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBitmap);
			return cb_getBitmap;
		}

		/// <summary>
		/// Lets a Java call to getBitmap reach a managed implementation; the bitmap goes back as a
		/// new local reference owned by the Java caller.
		/// </summary>
		static IntPtr n_GetBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.Graphics.IBitmapDrawable __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.Graphics.IBitmapDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Bitmap);
		}
#pragma warning restore 0169

		IntPtr id_getBitmap;
		public global::Android.Graphics.Bitmap Bitmap {
			get {
				if (id_getBitmap == IntPtr.Zero)
					id_getBitmap = JNIEnv.GetMethodID (class_ref, "getBitmap", "()Landroid/graphics/Bitmap;");
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod (Handle, id_getBitmap), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
