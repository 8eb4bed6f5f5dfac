/*
 * Wraps Java objects that implement the library's dispose interface, so managed code can call
 * their dispose through JNI. It also lets Java calls to dispose reach managed implementations,
 * through GetDisposeHandler and n_Dispose. The constructor checks the handle's type and pins the
 * object's runtime class in a global reference, which Dispose(bool) releases before the base frees
 * the handle.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Imagezoom.Utils {

	/// <summary>
	/// Wraps a Java object that implements the library's IDisposable. Its dispose is bound by an
	/// explicit interface member, so the public Dispose stays the one that releases the handle.
	/// </summary>
	[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/utils/IDisposable", DoNotGenerateAcw=true)]
	internal class IDisposableInvoker : global::Java.Lang.Object, IDisposable {

		/// <summary>
		/// Resolved once when the type is initialised, and used only by Validate to check incoming
		/// handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/utils/IDisposable");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object.
		/// </summary>
		IntPtr class_ref;

		public static new IDisposable GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDisposable> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, so a handle of the wrong type throws
			// InvalidCastException before any wrapper takes hold of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "it.norlarix.android.library.imagezoom.utils.IDisposable"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference before the base releases the object handle; zeroing it
			// keeps a second Dispose from deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDisposableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// GetObjectClass returns a local reference that dies with the current JNI frame, so it
			// is promoted to a global one and the local copy freed.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDisposableInvoker); }
		}

		static Delegate cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.Utils.IDisposable __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.Utils.IDisposable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispose ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance rather than static because it is looked up on class_ref, the wrapped
		/// object's own class.
		/// </summary>
		IntPtr id_dispose;
		void global::IT.Norlarix.Android.Library.Imagezoom.Utils.IDisposable.Dispose ()
		{
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			JNIEnv.CallVoidMethod (Handle, id_dispose);
		}

	}
}
