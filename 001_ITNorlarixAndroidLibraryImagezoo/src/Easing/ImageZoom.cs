/*
 * Exposes Java easing and helper types from the imagezoom library to C# through JNI. Cubic wraps a
 * Java class: each C# call looks up the Java method ID on first use, packs four doubles into a
 * stack array and calls into Java. Calls that Java makes on a C# subclass come back through the
 * static n_ callbacks, which find the managed wrapper from the handle and run the virtual C#
 * method. IEasingInvoker wraps any Java object that implements Easing and keeps a global reference
 * to that object's own class. IBitmapDrawable and IDisposable only declare Java interface members
 * mapped by Register attributes.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Java.Lang;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Android.Util;

using IT.Norlarix.Android.Library.Imagezoom.Easing;
using IT.Norlarix.Android.Library.Imagezoom;
using IT.Norlarix.Android.Library.Imagezoom.Utils;
using IT.Norlarix.Android.Library.Imagezoom.Graphics;

namespace IT.Norlarix.Android.Library.Imagezoom.Easing {
	/// <summary>
	/// Register ties this class to the Java class path, so a Java handle of that type resolves to a
	/// Cubic wrapper.
	/// </summary>
	[global::Android.Runtime.Register("it/norlarix/android/library/imagezoom/easing/Cubic", DoNotGenerateAcw=true)]
	public class Cubic : global::Java.Lang.Object, global::IT.Norlarix.Android.Library.Imagezoom.Easing.IEasing {

		/// <summary>
		/// Filled by FindClass through the ref argument on the first read of class_ref, then reused
		/// on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/easing/Cubic", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are the pair each Ease method checks: GetType() equal
		/// to ThresholdType means the object is exactly Cubic, not a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Cubic); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the JNI
		/// reference it is given.
		/// </summary>
		protected Cubic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe Cubic () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, so a second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass the Java instance is built from the subclass's own type, so Java
			// sees the subclass and its overrides can be routed back into C#.
			if (GetType () != typeof (Cubic)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is kept in a static field, so the lookup runs only while the
			// field is still zero.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef lets the wrapper take over the new local reference rather than
			// leave it to the caller.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Holds the native delegate so repeated handler requests return the same instance rather
		/// than a new one each time.
		/// </summary>
		static Delegate cb_easeIn_DDDD;
#pragma warning disable 0169
		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseIn_DDDD);
			return cb_easeIn_DDDD;
		}

		/// <summary>
		/// Entry point for Java calling easeIn on a subclass: DoNotTransfer borrows the reference
		/// without owning it, and the virtual call lets a C# override run.
		/// </summary>
		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.Easing.Cubic __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.Easing.Cubic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_easeIn_DDDD;
		[Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
		public virtual unsafe double EaseIn (double p0, double p1, double p2, double p3)
		{
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			// Four JValue slots on the stack, one per double, with no heap allocation; they are
			// freed when the method returns.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// An exact Cubic uses a normal virtual Java call. For a subclass, a base.EaseIn call
			// from its override must reach Java's own Cubic.easeIn; a virtual call would dispatch
			// back to the override and recurse. The method ID in that branch is looked up on every
			// call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod  (Handle, id_easeIn_DDDD, __args);
			else
				return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeIn", "(DDDD)D"), __args);
		}

		/// <summary>
		/// Same callback and caching pattern as easeIn, for easeInOut.
		/// </summary>
		static Delegate cb_easeInOut_DDDD;
#pragma warning disable 0169
		static Delegate GetEaseInOut_DDDDHandler ()
		{
			if (cb_easeInOut_DDDD == null)
				cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseInOut_DDDD);
			return cb_easeInOut_DDDD;
		}

		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.Easing.Cubic __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.Easing.Cubic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_easeInOut_DDDD;
		[Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
		public virtual unsafe double EaseInOut (double p0, double p1, double p2, double p3)
		{
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// Same exact-type check as EaseIn, guarding a subclass's base call against recursing
			// into its own override.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod  (Handle, id_easeInOut_DDDD, __args);
			else
				return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeInOut", "(DDDD)D"), __args);
		}

		/// <summary>
		/// Same callback and caching pattern as easeIn, for easeOut.
		/// </summary>
		static Delegate cb_easeOut_DDDD;
#pragma warning disable 0169
		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseOut_DDDD);
			return cb_easeOut_DDDD;
		}

		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.Easing.Cubic __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.Easing.Cubic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_easeOut_DDDD;
		[Register ("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler")]
		public virtual unsafe double EaseOut (double p0, double p1, double p2, double p3)
		{
			if (id_easeOut_DDDD == IntPtr.Zero)
				id_easeOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod  (Handle, id_easeOut_DDDD, __args);
			else
				return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeOut", "(DDDD)D"), __args);
		}

	}
        
        /// <summary>
        /// The third Register argument names the invoker used when a Java Easing object has no C#
        /// class of its own.
        /// </summary>
        [global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/easing/Easing", "", "IT.Norlarix.Android.Library.Imagezoom.Easing.IEasingInvoker")]
	public interface IEasing : IJavaObject, global::System.IDisposable {

		[global::Android.Runtime.Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler:IT.Norlarix.Android.Library.Imagezoom.Easing.IEasingInvoker, Android.ImageZoom")]
		double EaseIn (double p0, double p1, double p2, double p3);

		[global::Android.Runtime.Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler:IT.Norlarix.Android.Library.Imagezoom.Easing.IEasingInvoker, Android.ImageZoom")]
		double EaseInOut (double p0, double p1, double p2, double p3);

		[global::Android.Runtime.Register ("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler:IT.Norlarix.Android.Library.Imagezoom.Easing.IEasingInvoker, Android.ImageZoom")]
		double EaseOut (double p0, double p1, double p2, double p3);
	
	}
        
        /// <summary>
        /// Wraps Java objects known only as implementing Easing, so calls go to whatever class the
        /// object really has.
        /// </summary>
        [global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/easing/Easing", DoNotGenerateAcw=true)]
	internal class IEasingInvoker : global::Java.Lang.Object, IEasing {
	
		/// <summary>
		/// Static reference to the interface class, set when the type is first used; Validate
		/// checks handles against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/easing/Easing");

		/// <summary>
		/// Global reference to the wrapped object's concrete class; method IDs for this instance
		/// are looked up on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so a Java handle comes back typed as IEasing.
		/// </summary>
		public static new IEasing GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IEasing> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the handle is stored; an object that is
		/// not an Easing throws InvalidCastException naming its Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
		                    JNIEnv.GetClassNameFromInstance (handle), "it.norlarix.android.library.imagezoom.easing.Easing"));
			return handle;
		}

		/// <summary>
		/// Setting the field to zero after deletion makes a second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEasingInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference and the local one released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the object's real class, not the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IEasingInvoker); }
		}

		/// <summary>
		/// Same delegate caching as in Cubic, here dispatching to the interface method on whatever
		/// object wraps the handle.
		/// </summary>
		static Delegate cb_easeIn_DDDD;
#pragma warning disable 0169
		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseIn_DDDD);
			return cb_easeIn_DDDD;
		}

		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.Easing.IEasing __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.Easing.IEasing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field, unlike Cubic's static IDs, because class_ref can be a different class
		/// for each wrapped object.
		/// </summary>
		IntPtr id_easeIn_DDDD;
		public unsafe double EaseIn (double p0, double p1, double p2, double p3)
		{
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// Always a virtual call: Java dispatches to the implementing class's own easeIn.
			return JNIEnv.CallDoubleMethod  (Handle, id_easeIn_DDDD, __args);
		}

		static Delegate cb_easeInOut_DDDD;
#pragma warning disable 0169
		static Delegate GetEaseInOut_DDDDHandler ()
		{
			if (cb_easeInOut_DDDD == null)
				cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseInOut_DDDD);
			return cb_easeInOut_DDDD;
		}

		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.Easing.IEasing __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.Easing.IEasing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for easeInOut, looked up on this object's class.
		/// </summary>
		IntPtr id_easeInOut_DDDD;
		public unsafe double EaseInOut (double p0, double p1, double p2, double p3)
		{
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			return JNIEnv.CallDoubleMethod  (Handle, id_easeInOut_DDDD, __args);
		}

		static Delegate cb_easeOut_DDDD;
#pragma warning disable 0169
		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseOut_DDDD);
			return cb_easeOut_DDDD;
		}

		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.Easing.IEasing __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.Easing.IEasing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for easeOut, looked up on this object's class.
		/// </summary>
		IntPtr id_easeOut_DDDD;
		public unsafe double EaseOut (double p0, double p1, double p2, double p3)
		{
			if (id_easeOut_DDDD == IntPtr.Zero)
				id_easeOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			return JNIEnv.CallDoubleMethod  (Handle, id_easeOut_DDDD, __args);
		}

	}

}


namespace IT.Norlarix.Android.Library.Imagezoom.Graphics {
        /// <summary>
        /// The Java getBitmap method appears here as a read-only Bitmap property.
        /// </summary>
        [global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/graphics/IBitmapDrawable", "", "IT.Norlarix.Android.Library.Imagezoom.Graphics.IBitmapDrawableInvoker")]
	public interface IBitmapDrawable : IJavaObject, global::System.IDisposable {

		global::Android.Graphics.Bitmap Bitmap {
			[global::Android.Runtime.Register ("getBitmap", "()Landroid/graphics/Bitmap;", "GetGetBitmapHandler:IT.Norlarix.Android.Library.Imagezoom.Graphics.IBitmapDrawableInvoker, Android.ImageZoom")]
			get;
		}

	}

}
namespace IT.Norlarix.Android.Library.Imagezoom.Utils {
	
        /// <summary>
        /// Extends System.IDisposable too, and both declare void Dispose(), so one public Dispose()
        /// on an implementing class satisfies both interfaces.
        /// </summary>
        [global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/utils/IDisposable", "", "IT.Norlarix.Android.Library.Imagezoom.Utils.IDisposableInvoker")]
	public interface IDisposable : IJavaObject, global::System.IDisposable {

		[global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler:IT.Norlarix.Android.Library.Imagezoom.Utils.IDisposableInvoker, Android.ImageZoom")]
		void Dispose ();

	}
	
}
