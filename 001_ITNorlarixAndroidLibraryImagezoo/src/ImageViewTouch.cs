/*
 * Exposes a Java zoomable image view to C# by forwarding each property, method and constructor
 * over JNI to the Java object held in Handle, and by routing calls that Java makes back into the
 * managed virtual members through static n_ handler methods. Field and method IDs are looked up
 * once by name and JNI signature, then kept in static fields that all instances share, while
 * class_ref resolves the Java class on demand. Each forwarded call takes a virtual or a
 * non-virtual JNI path, depending on whether the runtime type is exactly ImageViewTouch. The
 * DoubleTap event is layered on SetDoubleTapListener through a lazily created implementor, and an
 * invoker wraps listeners that come from Java.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Imagezoom {
	/// <summary>
	/// DoNotGenerateAcw marks the Java class as already existing, so no Java callable wrapper is
	/// produced for this exact type. The registered JNI name is what class_ref searches for below.
	/// </summary>
	[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/ImageViewTouch", DoNotGenerateAcw=true)]
	public class ImageViewTouch : global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouchBase {
		/// <summary>
		/// Cached JNI field ID for mCurrentScaleFactor. Zero means it has not been looked up yet. A
		/// field ID belongs to the class and not to an object, so one static value serves every
		/// instance.
		/// </summary>
		static IntPtr mCurrentScaleFactor_jfieldId;

		/// <summary>
		/// Reads and writes the Java field directly, without going through any Java getter or
		/// setter, so Java-side logic attached to those is not run. "F" is the JNI float
		/// descriptor, and GetFieldID fails if the Java field has another type.
		/// </summary>
		[global::Android.Runtime.Register ("mCurrentScaleFactor")]
		protected float MCurrentScaleFactor {
			get {
				// Either accessor may run first, so both check the cache and fill it on demand.
				if (mCurrentScaleFactor_jfieldId == IntPtr.Zero)
					mCurrentScaleFactor_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrentScaleFactor", "F");
				// Reads the raw field of the Java object behind this wrapper, so Handle must still
				// refer to a live object.
				return JNIEnv.GetFloatField (Handle, mCurrentScaleFactor_jfieldId);
			}
			set {
				if (mCurrentScaleFactor_jfieldId == IntPtr.Zero)
					mCurrentScaleFactor_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrentScaleFactor", "F");
				// The float is written straight into the Java field, with no range check on either
				// side.
				JNIEnv.SetField (Handle, mCurrentScaleFactor_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the int field mDoubleTapDirection, filled by whichever accessor runs
		/// first.
		/// </summary>
		static IntPtr mDoubleTapDirection_jfieldId;

		/// <summary>
		/// "I" is the JNI int descriptor. The value is passed through unchanged, so its meaning is
		/// set by the Java class alone.
		/// </summary>
		[global::Android.Runtime.Register ("mDoubleTapDirection")]
		protected int MDoubleTapDirection {
			get {
				if (mDoubleTapDirection_jfieldId == IntPtr.Zero)
					mDoubleTapDirection_jfieldId = JNIEnv.GetFieldID (class_ref, "mDoubleTapDirection", "I");
				return JNIEnv.GetIntField (Handle, mDoubleTapDirection_jfieldId);
			}
			set {
				if (mDoubleTapDirection_jfieldId == IntPtr.Zero)
					mDoubleTapDirection_jfieldId = JNIEnv.GetFieldID (class_ref, "mDoubleTapDirection", "I");
				JNIEnv.SetField (Handle, mDoubleTapDirection_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for mDoubleTapEnabled.
		/// </summary>
		static IntPtr mDoubleTapEnabled_jfieldId;

		/// <summary>
		/// "Z" is the JNI boolean descriptor. Writing this field bypasses setDoubleTapEnabled,
		/// which the DoubleTapEnabled property below calls instead.
		/// </summary>
		[global::Android.Runtime.Register ("mDoubleTapEnabled")]
		protected bool MDoubleTapEnabled {
			get {
				if (mDoubleTapEnabled_jfieldId == IntPtr.Zero)
					mDoubleTapEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "mDoubleTapEnabled", "Z");
				return JNIEnv.GetBooleanField (Handle, mDoubleTapEnabled_jfieldId);
			}
			set {
				if (mDoubleTapEnabled_jfieldId == IntPtr.Zero)
					mDoubleTapEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "mDoubleTapEnabled", "Z");
				JNIEnv.SetField (Handle, mDoubleTapEnabled_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the GestureDetector object field.
		/// </summary>
		static IntPtr mGestureDetector_jfieldId;

		/// <summary>
		/// Object fields use a full class descriptor, here "Landroid/view/GestureDetector;", ending
		/// with a semicolon as JNI requires.
		/// </summary>
		[global::Android.Runtime.Register ("mGestureDetector")]
		protected global::Android.Views.GestureDetector MGestureDetector {
			get {
				if (mGestureDetector_jfieldId == IntPtr.Zero)
					mGestureDetector_jfieldId = JNIEnv.GetFieldID (class_ref, "mGestureDetector", "Landroid/view/GestureDetector;");
				// GetObjectField returns a new local reference. TransferLocalRef hands it to
				// GetObject, which takes over the reference, so repeated reads do not pile up in
				// the JNI local reference table.
				return global::Java.Lang.Object.GetObject<global::Android.Views.GestureDetector> (JNIEnv.GetObjectField (Handle, mGestureDetector_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mGestureDetector_jfieldId == IntPtr.Zero)
					mGestureDetector_jfieldId = JNIEnv.GetFieldID (class_ref, "mGestureDetector", "Landroid/view/GestureDetector;");
				// ToLocalJniHandle creates a fresh local reference for the managed value so that
				// JNI can store it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// The finally block deletes that local reference even when SetField throws. Once
				// assigned, the Java field holds its own reference to the object.
				try {
					JNIEnv.SetField (Handle, mGestureDetector_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the gesture listener field.
		/// </summary>
		static IntPtr mGestureListener_jfieldId;

		/// <summary>
		/// "$" in the descriptor is the JNI spelling of the nested interface
		/// GestureDetector.OnGestureListener.
		/// </summary>
		[global::Android.Runtime.Register ("mGestureListener")]
		protected global::Android.Views.GestureDetector.IOnGestureListener MGestureListener {
			get {
				if (mGestureListener_jfieldId == IntPtr.Zero)
					mGestureListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mGestureListener", "Landroid/view/GestureDetector$OnGestureListener;");
				// As in MGestureDetector, the local reference from GetObjectField is handed over
				// with TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Views.GestureDetector.IOnGestureListener> (JNIEnv.GetObjectField (Handle, mGestureListener_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mGestureListener_jfieldId == IntPtr.Zero)
					mGestureListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mGestureListener", "Landroid/view/GestureDetector$OnGestureListener;");
				// The same create, store and delete sequence as the other object fields keeps the
				// local reference count steady.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mGestureListener_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the ScaleGestureDetector field.
		/// </summary>
		static IntPtr mScaleDetector_jfieldId;

		/// <summary>
		/// Direct field access. Replacing this object from C# bypasses any wiring the Java class
		/// performs when it sets the field itself.
		/// </summary>
		[global::Android.Runtime.Register ("mScaleDetector")]
		protected global::Android.Views.ScaleGestureDetector MScaleDetector {
			get {
				if (mScaleDetector_jfieldId == IntPtr.Zero)
					mScaleDetector_jfieldId = JNIEnv.GetFieldID (class_ref, "mScaleDetector", "Landroid/view/ScaleGestureDetector;");
				// Returns the wrapper for the stored detector, taking ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (JNIEnv.GetObjectField (Handle, mScaleDetector_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mScaleDetector_jfieldId == IntPtr.Zero)
					mScaleDetector_jfieldId = JNIEnv.GetFieldID (class_ref, "mScaleDetector", "Landroid/view/ScaleGestureDetector;");
				// A local reference is created for the assignment and released in the finally
				// block.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mScaleDetector_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the boolean mScaleEnabled.
		/// </summary>
		static IntPtr mScaleEnabled_jfieldId;

		/// <summary>
		/// Writes the field directly. SetScaleEnabled below goes through the Java method instead.
		/// </summary>
		[global::Android.Runtime.Register ("mScaleEnabled")]
		protected bool MScaleEnabled {
			get {
				if (mScaleEnabled_jfieldId == IntPtr.Zero)
					mScaleEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "mScaleEnabled", "Z");
				return JNIEnv.GetBooleanField (Handle, mScaleEnabled_jfieldId);
			}
			set {
				if (mScaleEnabled_jfieldId == IntPtr.Zero)
					mScaleEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "mScaleEnabled", "Z");
				JNIEnv.SetField (Handle, mScaleEnabled_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the float mScaleFactor.
		/// </summary>
		static IntPtr mScaleFactor_jfieldId;

		/// <summary>
		/// Raw float field, separate from mCurrentScaleFactor above. Both use the "F" descriptor.
		/// </summary>
		[global::Android.Runtime.Register ("mScaleFactor")]
		protected float MScaleFactor {
			get {
				if (mScaleFactor_jfieldId == IntPtr.Zero)
					mScaleFactor_jfieldId = JNIEnv.GetFieldID (class_ref, "mScaleFactor", "F");
				return JNIEnv.GetFloatField (Handle, mScaleFactor_jfieldId);
			}
			set {
				if (mScaleFactor_jfieldId == IntPtr.Zero)
					mScaleFactor_jfieldId = JNIEnv.GetFieldID (class_ref, "mScaleFactor", "F");
				JNIEnv.SetField (Handle, mScaleFactor_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the scale listener field.
		/// </summary>
		static IntPtr mScaleListener_jfieldId;

		/// <summary>
		/// "ScaleGestureDetector$OnScaleGestureListener" is the JNI name of the nested listener
		/// interface.
		/// </summary>
		[global::Android.Runtime.Register ("mScaleListener")]
		protected global::Android.Views.ScaleGestureDetector.IOnScaleGestureListener MScaleListener {
			get {
				if (mScaleListener_jfieldId == IntPtr.Zero)
					mScaleListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mScaleListener", "Landroid/view/ScaleGestureDetector$OnScaleGestureListener;");
				// Ownership of the returned local reference passes to GetObject.
				return global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector.IOnScaleGestureListener> (JNIEnv.GetObjectField (Handle, mScaleListener_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mScaleListener_jfieldId == IntPtr.Zero)
					mScaleListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mScaleListener", "Landroid/view/ScaleGestureDetector$OnScaleGestureListener;");
				// The temporary local reference is deleted after SetField, whether or not SetField
				// succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mScaleListener_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the boolean mScrollEnabled.
		/// </summary>
		static IntPtr mScrollEnabled_jfieldId;

		/// <summary>
		/// Direct field access. SetScrollEnabled below calls the Java setter instead.
		/// </summary>
		[global::Android.Runtime.Register ("mScrollEnabled")]
		protected bool MScrollEnabled {
			get {
				if (mScrollEnabled_jfieldId == IntPtr.Zero)
					mScrollEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "mScrollEnabled", "Z");
				return JNIEnv.GetBooleanField (Handle, mScrollEnabled_jfieldId);
			}
			set {
				if (mScrollEnabled_jfieldId == IntPtr.Zero)
					mScrollEnabled_jfieldId = JNIEnv.GetFieldID (class_ref, "mScrollEnabled", "Z");
				JNIEnv.SetField (Handle, mScrollEnabled_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the int mTouchSlop.
		/// </summary>
		static IntPtr mTouchSlop_jfieldId;

		/// <summary>
		/// Plain int field passed through unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("mTouchSlop")]
		protected int MTouchSlop {
			get {
				if (mTouchSlop_jfieldId == IntPtr.Zero)
					mTouchSlop_jfieldId = JNIEnv.GetFieldID (class_ref, "mTouchSlop", "I");
				return JNIEnv.GetIntField (Handle, mTouchSlop_jfieldId);
			}
			set {
				if (mTouchSlop_jfieldId == IntPtr.Zero)
					mTouchSlop_jfieldId = JNIEnv.GetFieldID (class_ref, "mTouchSlop", "I");
				JNIEnv.SetField (Handle, mTouchSlop_jfieldId, value);
			}
		}

		/// <summary>
		/// Filled through the ref argument by FindClass on first use of class_ref. Later reads
		/// reuse it, so the class is searched only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method lookup in this class goes through this property, and it also
		/// serves as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/ImageViewTouch", ref java_class_handle);
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType together form the pair that each forwarded call
		/// compares against to choose its dispatch path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// When GetType() differs from this value, the instance is a managed subclass, and calls
		/// switch to the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ImageViewTouch); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// says whether this wrapper takes over the incoming reference.
		/// </summary>
		protected ImageViewTouch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java (Context, AttributeSet) constructor, used only when the exact type
		/// is created.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/constructor[@name='ImageViewTouch' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe ImageViewTouch (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, for example when Java
			// created the view and the runtime is building its managed peer, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;
		
			// The two arguments live on the stack for the JNI call: slot 0 holds the Context and
			// slot 1 holds the attribute set.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For a managed subclass, StartCreateInstance is given the subclass type, so the Java
			// object created is the subclass's own Java class. Java-side overrides then call back
			// into the managed overrides.
			if (GetType () != typeof (ImageViewTouch)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split into Start and Finish so that SetHandle can bind the Java
				// object to this managed instance before the Java constructor body runs. Callbacks
				// made from that constructor then find this peer.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Exact-type path: the constructor ID is looked up once on ImageViewTouch's own class
			// and reused for later instances.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		/// <summary>
		/// Cached delegate for the Java getCurrentScaleFactor callback. The getter's Register
		/// attribute names GetGetCurrentScaleFactorHandler, which supplies this delegate when a
		/// managed subclass's Java methods are bound to managed code.
		/// </summary>
		static Delegate cb_getCurrentScaleFactor;
#pragma warning disable 0169
		static Delegate GetGetCurrentScaleFactorHandler ()
		{
			// The delegate is created once and then reused. JNINativeWrapper wraps the target so
			// that the runtime handles exceptions raised in managed code at the JNI boundary.
			if (cb_getCurrentScaleFactor == null)
				cb_getCurrentScaleFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCurrentScaleFactor);
			return cb_getCurrentScaleFactor;
		}

		/// <summary>
		/// Java's call arrives here. The native this is mapped to its managed peer with
		/// DoNotTransfer because the JNI frame owns that reference. Dispatch is then virtual, so a
		/// subclass override of CurrentScaleFactor supplies the value.
		/// </summary>
		static float n_GetCurrentScaleFactor (IntPtr jnienv, IntPtr native__this)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentScaleFactor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getCurrentScaleFactor, used on the exact-type path.
		/// </summary>
		static IntPtr id_getCurrentScaleFactor;
		public virtual unsafe float CurrentScaleFactor {
			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='getCurrentScaleFactor' and count(parameter)=0]"
			[Register ("getCurrentScaleFactor", "()F", "GetGetCurrentScaleFactorHandler")]
			get {
				// "()F" means no arguments and a float result.
				if (id_getCurrentScaleFactor == IntPtr.Zero)
					id_getCurrentScaleFactor = JNIEnv.GetMethodID (class_ref, "getCurrentScaleFactor", "()F");
				// When the runtime type is exactly ImageViewTouch, a normal virtual call is made.
				// For a subclass, a virtual call would reach the subclass's Java override, which
				// calls back into the managed override, and that override calling base would loop
				// forever. The non-virtual call runs ImageViewTouch's own Java method instead, and
				// its ID is looked up on each such call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getCurrentScaleFactor);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentScaleFactor", "()F"));
			}
		}

		/// <summary>
		/// Delegate cache for Java's getDoubleTapEnabled callback into managed subclasses.
		/// </summary>
		static Delegate cb_getDoubleTapEnabled;
#pragma warning disable 0169
		static Delegate GetGetDoubleTapEnabledHandler ()
		{
			if (cb_getDoubleTapEnabled == null)
				cb_getDoubleTapEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDoubleTapEnabled);
			return cb_getDoubleTapEnabled;
		}

		/// <summary>
		/// Maps the Java receiver to its managed peer and reads the possibly overridden
		/// DoubleTapEnabled property.
		/// </summary>
		static bool n_GetDoubleTapEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DoubleTapEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setter callback. It is separate from the getter's because each
		/// Java method is registered on its own.
		/// </summary>
		static Delegate cb_setDoubleTapEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetDoubleTapEnabled_ZHandler ()
		{
			if (cb_setDoubleTapEnabled_Z == null)
				cb_setDoubleTapEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDoubleTapEnabled_Z);
			return cb_setDoubleTapEnabled_Z;
		}

		/// <summary>
		/// Java's boolean arrives as p0 and is passed into the managed setter, so a subclass
		/// override of the setter sees it.
		/// </summary>
		static void n_SetDoubleTapEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoubleTapEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter each keep their own cached method ID.
		/// </summary>
		static IntPtr id_getDoubleTapEnabled;
		static IntPtr id_setDoubleTapEnabled_Z;
		/// <summary>
		/// Unlike MDoubleTapEnabled, this property goes through the Java getDoubleTapEnabled and
		/// setDoubleTapEnabled methods, so any logic in them runs.
		/// </summary>
		public virtual unsafe bool DoubleTapEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='getDoubleTapEnabled' and count(parameter)=0]"
			[Register ("getDoubleTapEnabled", "()Z", "GetGetDoubleTapEnabledHandler")]
			get {
				// "()Z" means no arguments and a boolean result.
				if (id_getDoubleTapEnabled == IntPtr.Zero)
					id_getDoubleTapEnabled = JNIEnv.GetMethodID (class_ref, "getDoubleTapEnabled", "()Z");
				// The virtual or non-virtual choice follows the same rule as CurrentScaleFactor.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getDoubleTapEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDoubleTapEnabled", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='setDoubleTapEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDoubleTapEnabled", "(Z)V", "GetSetDoubleTapEnabled_ZHandler")]
			set {
				// "(Z)V" means one boolean argument and no result.
				if (id_setDoubleTapEnabled_Z == IntPtr.Zero)
					id_setDoubleTapEnabled_Z = JNIEnv.GetMethodID (class_ref, "setDoubleTapEnabled", "(Z)V");
				// A single JValue slot carries the boolean value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Subclasses take the non-virtual path, so an override that calls base runs the
				// Java setter of ImageViewTouch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDoubleTapEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDoubleTapEnabled", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for the canScroll callback.
		/// </summary>
		static Delegate cb_canScroll_I;
#pragma warning disable 0169
		static Delegate GetCanScroll_IHandler ()
		{
			if (cb_canScroll_I == null)
				cb_canScroll_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_CanScroll_I);
			return cb_canScroll_I;
		}

		/// <summary>
		/// Forwards Java's int argument unchanged to the managed CanScroll, so a subclass can
		/// override the answer Java receives.
		/// </summary>
		static bool n_CanScroll_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanScroll (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for canScroll, whose signature "(I)Z" takes an int and returns a boolean.
		/// </summary>
		static IntPtr id_canScroll_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='canScroll' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("canScroll", "(I)Z", "GetCanScroll_IHandler")]
		public virtual unsafe bool CanScroll (int p0)
		{
			// Looked up on first call and reused afterwards.
			if (id_canScroll_I == IntPtr.Zero)
				id_canScroll_I = JNIEnv.GetMethodID (class_ref, "canScroll", "(I)Z");
			// p0 is passed as a Java int with no check on its range.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact type means a virtual call. A subclass uses the non-virtual call to avoid
			// recursing through its own override.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_canScroll_I, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "canScroll", "(I)Z"), __args);
		}

		/// <summary>
		/// Delegate cache for getGestureListener callbacks into managed subclasses.
		/// </summary>
		static Delegate cb_getGestureListener;
#pragma warning disable 0169
		static Delegate GetGetGestureListenerHandler ()
		{
			if (cb_getGestureListener == null)
				cb_getGestureListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGestureListener);
			return cb_getGestureListener;
		}

		/// <summary>
		/// Calls the managed GetGestureListener and converts the result to a local JNI handle,
		/// which becomes the return value of the Java call.
		/// </summary>
		static IntPtr n_GetGestureListener (IntPtr jnienv, IntPtr native__this)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetGestureListener ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getGestureListener.
		/// </summary>
		static IntPtr id_getGestureListener;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='getGestureListener' and count(parameter)=0]"
		[Register ("getGestureListener", "()Landroid/view/GestureDetector$OnGestureListener;", "GetGetGestureListenerHandler")]
		protected virtual global::Android.Views.GestureDetector.IOnGestureListener GetGestureListener ()
		{
			// The return type in the signature is the nested OnGestureListener interface.
			if (id_getGestureListener == IntPtr.Zero)
				id_getGestureListener = JNIEnv.GetMethodID (class_ref, "getGestureListener", "()Landroid/view/GestureDetector$OnGestureListener;");
			// The returned local reference is taken over with TransferLocalRef. A Java object with
			// no managed peer comes back wrapped, typically through an invoker.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Views.GestureDetector.IOnGestureListener> (JNIEnv.CallObjectMethod (Handle, id_getGestureListener), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Views.GestureDetector.IOnGestureListener> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGestureListener", "()Landroid/view/GestureDetector$OnGestureListener;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for getScaleListener callbacks.
		/// </summary>
		static Delegate cb_getScaleListener;
#pragma warning disable 0169
		static Delegate GetGetScaleListenerHandler ()
		{
			if (cb_getScaleListener == null)
				cb_getScaleListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScaleListener);
			return cb_getScaleListener;
		}

		/// <summary>
		/// Java receives a local handle to whatever the managed override returns.
		/// </summary>
		static IntPtr n_GetScaleListener (IntPtr jnienv, IntPtr native__this)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetScaleListener ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getScaleListener.
		/// </summary>
		static IntPtr id_getScaleListener;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='getScaleListener' and count(parameter)=0]"
		[Register ("getScaleListener", "()Landroid/view/ScaleGestureDetector$OnScaleGestureListener;", "GetGetScaleListenerHandler")]
		protected virtual global::Android.Views.ScaleGestureDetector.IOnScaleGestureListener GetScaleListener ()
		{
			// Signature: no arguments, returning ScaleGestureDetector.OnScaleGestureListener.
			if (id_getScaleListener == IntPtr.Zero)
				id_getScaleListener = JNIEnv.GetMethodID (class_ref, "getScaleListener", "()Landroid/view/ScaleGestureDetector$OnScaleGestureListener;");
			// Dispatch follows the same threshold rule, and ownership of the result reference
			// passes to GetObject.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector.IOnScaleGestureListener> (JNIEnv.CallObjectMethod (Handle, id_getScaleListener), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector.IOnScaleGestureListener> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScaleListener", "()Landroid/view/ScaleGestureDetector$OnScaleGestureListener;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the onDoubleTapPost callback.
		/// </summary>
		static Delegate cb_onDoubleTapPost_FF;
#pragma warning disable 0169
		static Delegate GetOnDoubleTapPost_FFHandler ()
		{
			if (cb_onDoubleTapPost_FF == null)
				cb_onDoubleTapPost_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, float>) n_OnDoubleTapPost_FF);
			return cb_onDoubleTapPost_FF;
		}

		/// <summary>
		/// Passes Java's two floats to the managed OnDoubleTapPost, and its float result goes back
		/// to Java.
		/// </summary>
		static float n_OnDoubleTapPost_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnDoubleTapPost (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onDoubleTapPost. "(FF)F" means two floats in and one float out.
		/// </summary>
		static IntPtr id_onDoubleTapPost_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='onDoubleTapPost' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("onDoubleTapPost", "(FF)F", "GetOnDoubleTapPost_FFHandler")]
		protected virtual unsafe float OnDoubleTapPost (float p0, float p1)
		{
			// Looked up on first use.
			if (id_onDoubleTapPost_FF == IntPtr.Zero)
				id_onDoubleTapPost_FF = JNIEnv.GetMethodID (class_ref, "onDoubleTapPost", "(FF)F");
			// Slot 0 holds p0 and slot 1 holds p1, in the order of the Java parameters.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A subclass calling base reaches ImageViewTouch's Java implementation through the
			// non-virtual branch.
			if (GetType () == ThresholdType)
				return JNIEnv.CallFloatMethod  (Handle, id_onDoubleTapPost_FF, __args);
			else
				return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDoubleTapPost", "(FF)F"), __args);
		}

		/// <summary>
		/// Delegate cache for onFling callbacks. The parameter shape, two MotionEvents and two
		/// floats, matches Android's GestureDetector onFling.
		/// </summary>
		static Delegate cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
#pragma warning disable 0169
		static Delegate GetOnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler ()
		{
			if (cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == null)
				cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, float, float, bool>) n_OnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF);
			return cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
		}

		/// <summary>
		/// Both MotionEvent references belong to the JNI call, so each is wrapped with
		/// DoNotTransfer, and the managed wrappers do not release them.
		/// </summary>
		static bool n_OnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, float p2, float p3)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p1 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.OnFling (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onFling with signature (MotionEvent, MotionEvent, float, float) returning
		/// boolean.
		/// </summary>
		static IntPtr id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='onFling' and count(parameter)=4 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='android.view.MotionEvent'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", "GetOnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler")]
		public virtual unsafe bool OnFling (global::Android.Views.MotionEvent p0, global::Android.Views.MotionEvent p1, float p2, float p3)
		{
			// Looked up on first call.
			if (id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == IntPtr.Zero)
				id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNIEnv.GetMethodID (class_ref, "onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z");
			// Four slots in Java parameter order: two event references, then the two floats.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __ret;
			// The result is stored in __ret on either branch and then returned unchanged.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z"), __args);
			return __ret;
		}


		/// <summary>
		/// Delegate cache for onScroll callbacks, which have the same parameter shape as onFling.
		/// </summary>
		static Delegate cb_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
#pragma warning disable 0169
		static Delegate GetOnScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler ()
		{
			if (cb_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == null)
				cb_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, float, float, bool>) n_OnScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF);
			return cb_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
		}

		/// <summary>
		/// Event references are wrapped without taking ownership, as in the fling handler.
		/// </summary>
		static bool n_OnScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, float p2, float p3)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p1 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.OnScroll (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onScroll, which has the same signature as onFling.
		/// </summary>
		static IntPtr id_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='onScroll' and count(parameter)=4 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='android.view.MotionEvent'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("onScroll", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", "GetOnScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler")]
		public virtual unsafe bool OnScroll (global::Android.Views.MotionEvent p0, global::Android.Views.MotionEvent p1, float p2, float p3)
		{
			if (id_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == IntPtr.Zero)
				id_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNIEnv.GetMethodID (class_ref, "onScroll", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z");
			// The arguments are laid out exactly as for OnFling.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			bool __ret;
			// Exact type makes a virtual call, and a subclass makes a non-virtual call on
			// ImageViewTouch.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_onScroll_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScroll", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z"), __args);
			return __ret;
		}
		/// <summary>
		/// Delegate cache for setDoubleTapListener callbacks into managed subclasses.
		/// </summary>
		static Delegate cb_setDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_;
#pragma warning disable 0169
		static Delegate GetSetDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_Handler ()
		{
			if (cb_setDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_ == null)
				cb_setDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_);
			return cb_setDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_;
		}

		/// <summary>
		/// The incoming listener is wrapped with DoNotTransfer. A Java object without a managed
		/// peer is wrapped through the registered invoker type.
		/// </summary>
		static void n_SetDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListener p0 = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDoubleTapListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setDoubleTapListener.
		/// </summary>
		static IntPtr id_setDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='setDoubleTapListener' and count(parameter)=1 and parameter[1][@type='it.norlarix.android.library.imagezoom.ImageViewTouch.OnImageViewTouchDoubleTapListener']]"
		[Register ("setDoubleTapListener", "(Lit/norlarix/android/library/imagezoom/ImageViewTouch$OnImageViewTouchDoubleTapListener;)V", "GetSetDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_Handler")]
		public virtual unsafe void SetDoubleTapListener (global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListener p0)
		{
			// The parameter type in the signature is the nested Java interface
			// ImageViewTouch$OnImageViewTouchDoubleTapListener.
			if (id_setDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_ == IntPtr.Zero)
				id_setDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_ = JNIEnv.GetMethodID (class_ref, "setDoubleTapListener", "(Lit/norlarix/android/library/imagezoom/ImageViewTouch$OnImageViewTouchDoubleTapListener;)V");
			// The listener, or null, goes into a single JValue slot. A managed implementation is
			// passed as its Java peer.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDoubleTapListener_Lit_norlarix_android_library_imagezoom_ImageViewTouch_OnImageViewTouchDoubleTapListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDoubleTapListener", "(Lit/norlarix/android/library/imagezoom/ImageViewTouch$OnImageViewTouchDoubleTapListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for setScaleEnabled callbacks.
		/// </summary>
		static Delegate cb_setScaleEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetScaleEnabled_ZHandler ()
		{
			if (cb_setScaleEnabled_Z == null)
				cb_setScaleEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScaleEnabled_Z);
			return cb_setScaleEnabled_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the managed SetScaleEnabled.
		/// </summary>
		static void n_SetScaleEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScaleEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setScaleEnabled with signature "(Z)V".
		/// </summary>
		static IntPtr id_setScaleEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='setScaleEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setScaleEnabled", "(Z)V", "GetSetScaleEnabled_ZHandler")]
		public virtual unsafe void SetScaleEnabled (bool p0)
		{
			if (id_setScaleEnabled_Z == IntPtr.Zero)
				id_setScaleEnabled_Z = JNIEnv.GetMethodID (class_ref, "setScaleEnabled", "(Z)V");
			// One boolean argument, dispatched by the threshold rule.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScaleEnabled_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScaleEnabled", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate cache for setScrollEnabled callbacks.
		/// </summary>
		static Delegate cb_setScrollEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetScrollEnabled_ZHandler ()
		{
			if (cb_setScrollEnabled_Z == null)
				cb_setScrollEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScrollEnabled_Z);
			return cb_setScrollEnabled_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the managed SetScrollEnabled.
		/// </summary>
		static void n_SetScrollEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScrollEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setScrollEnabled with signature "(Z)V".
		/// </summary>
		static IntPtr id_setScrollEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/method[@name='setScrollEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setScrollEnabled", "(Z)V", "GetSetScrollEnabled_ZHandler")]
		public virtual unsafe void SetScrollEnabled (bool p0)
		{
			if (id_setScrollEnabled_Z == IntPtr.Zero)
				id_setScrollEnabled_Z = JNIEnv.GetMethodID (class_ref, "setScrollEnabled", "(Z)V");
			// One boolean argument, dispatched in the same way as SetScaleEnabled.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setScrollEnabled_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScrollEnabled", "(Z)V"), __args);
		}

		/// <summary>
		/// Weak reference to the implementor that the DoubleTap event created. EventHelper reuses
		/// it while it is still alive instead of creating another.
		/// </summary>
		WeakReference weak_implementor_SetDoubleTapListener;

		/// <summary>
		/// The event and SetDoubleTapListener write the same single Java listener slot, so mixing
		/// direct SetDoubleTapListener calls with event subscriptions lets one replace the other.
		/// </summary>
		public event EventHandler DoubleTap {
			add {
				// Add obtains or creates the implementor through
				// __CreateIOnImageViewTouchDoubleTapListenerImplementor, installs it with
				// SetDoubleTapListener, and appends value to its Handler delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListener, global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListenerImplementor>(
						ref weak_implementor_SetDoubleTapListener,
						__CreateIOnImageViewTouchDoubleTapListenerImplementor,
						SetDoubleTapListener,
						__h => __h.Handler += value);
			}
			// Remove takes value off the implementor's Handler. When __IsEmpty reports that no
			// handlers remain, SetDoubleTapListener(null) clears the Java slot.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListener, global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListenerImplementor>(
						ref weak_implementor_SetDoubleTapListener,
						global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListenerImplementor.__IsEmpty,
						__v => SetDoubleTapListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The new implementor gets this view as its sender, so DoubleTap handlers receive the view
		/// as the sender argument.
		/// </summary>
		global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListenerImplementor __CreateIOnImageViewTouchDoubleTapListenerImplementor ()
		{
			return new global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListenerImplementor (this);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/interface[@name='ImageViewTouch.OnImageViewTouchDoubleTapListener']"
		[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/ImageViewTouch$OnImageViewTouchDoubleTapListener", "", "IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch/IOnImageViewTouchDoubleTapListenerInvoker")]
		public interface IOnImageViewTouchDoubleTapListener : IJavaObject, IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch']/interface[@name='ImageViewTouch.OnImageViewTouchDoubleTapListener']/method[@name='onDoubleTap' and count(parameter)=0]"
			[Register ("onDoubleTap", "()V", "GetOnDoubleTapHandler:IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch/IOnImageViewTouchDoubleTapListenerInvoker, Android.ImageZoom")]
			void OnDoubleTap ();
			
		}
		
		/// <summary>
		/// Wraps a Java object that implements the double-tap listener interface but has no managed
		/// peer, so C# code can call it through IOnImageViewTouchDoubleTapListener.
		/// </summary>
		[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/ImageViewTouch$OnImageViewTouchDoubleTapListener", DoNotGenerateAcw=true)]
		internal class IOnImageViewTouchDoubleTapListenerInvoker : global::Java.Lang.Object, IOnImageViewTouchDoubleTapListener {
			
			/// <summary>
			/// Class reference for the interface itself, looked up once and used only by Validate.
			/// </summary>
			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/ImageViewTouch$OnImageViewTouchDoubleTapListener");
			/// <summary>
			/// Per-instance global reference to the concrete Java class of the wrapped object.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed view of a listener handle. The transfer argument decides who
			/// owns the reference.
			/// </summary>
			public static IOnImageViewTouchDoubleTapListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnImageViewTouchDoubleTapListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor. A handle whose object does not implement the
			/// interface throws InvalidCastException naming both class names before any wrapper
			/// state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "it.norlarix.android.library.imagezoom.ImageViewTouch.OnImageViewTouchDoubleTapListener"));
				return handle;
			}
			
			/// <summary>
			/// Releases the global class reference and zeroes it, so a second Dispose does not
			/// delete it again. The base Dispose then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			/// <summary>
			/// Validate runs inside the base constructor call, so the type check happens first.
			/// </summary>
			public IOnImageViewTouchDoubleTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// The class reference is promoted to a global reference so it outlives this call,
				// and the local one is then dropped. Dispose releases the global reference.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			/// <summary>
			/// Returns the wrapped object's own class rather than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}
			
			/// <summary>
			/// Reported as the invoker type, which is exactly this class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IOnImageViewTouchDoubleTapListenerInvoker); }
			}
			
			/// <summary>
			/// Delegate cache used when onDoubleTap is bound to a managed implementation.
			/// </summary>
			static Delegate cb_onDoubleTap;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register attribute names this handler, so Java calls on a managed
			/// implementor's peer reach n_OnDoubleTap.
			/// </summary>
			static Delegate GetOnDoubleTapHandler ()
			{
				if (cb_onDoubleTap == null)
					cb_onDoubleTap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDoubleTap);
				return cb_onDoubleTap;
			}
			
			/// <summary>
			/// Resolves the managed implementation behind the Java receiver and calls its
			/// OnDoubleTap.
			/// </summary>
			static void n_OnDoubleTap (IntPtr jnienv, IntPtr native__this)
			{
				global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListener __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch.IOnImageViewTouchDoubleTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDoubleTap ();
			}
#pragma warning restore 0169
			
			/// <summary>
			/// Instance field, not static, because the ID is looked up against this wrapper's own
			/// class_ref, which can differ from one wrapped object to another.
			/// </summary>
			IntPtr id_onDoubleTap;
			/// <summary>
			/// Calls the Java object's onDoubleTap ("()V", no arguments or result) on the wrapped
			/// listener.
			/// </summary>
			public void OnDoubleTap ()
			{
				if (id_onDoubleTap == IntPtr.Zero)
					id_onDoubleTap = JNIEnv.GetMethodID (class_ref, "onDoubleTap", "()V");
				// Always a virtual call, so the wrapped object's own implementation runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDoubleTap);
			}
			
		}
		
		/// <summary>
		/// Managed listener with a Java peer class registered under the mono/ name. When Java calls
		/// onDoubleTap on that peer, OnDoubleTap below runs.
		/// </summary>
		[global::Android.Runtime.Register ("mono/it/norlarix/android/library/imagezoom/ImageViewTouch_OnImageViewTouchDoubleTapListenerImplementor")]
		internal sealed class IOnImageViewTouchDoubleTapListenerImplementor : global::Java.Lang.Object, IOnImageViewTouchDoubleTapListener {
			/// <summary>
			/// The object reported as the sender to handlers. The DoubleTap event passes the view
			/// here.
			/// </summary>
			object sender;
			/// <summary>
			/// Multicast delegate that EventHelper adds to and removes from.
			/// </summary>
			public EventHandler Handler;
			
			/// <summary>
			/// Builds the Java peer with its no-argument "()V" constructor and hands the resulting
			/// local reference to the base wrapper.
			/// </summary>
			public IOnImageViewTouchDoubleTapListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/it/norlarix/android/library/imagezoom/ImageViewTouch_OnImageViewTouchDoubleTapListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// The Java constructor runs only after the handle is bound, and sender is set only
				// after that.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
			
			public void OnDoubleTap ()
			{
				// The delegate is copied to a local first, so a handler removed between the null
				// check and the call cannot make the call fail on null.
				var __h = Handler;
				// If no handler is attached, the tap is ignored. Each call creates a new
				// EventArgs.
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			
			/// <summary>
			/// Used by the event's remove accessor to decide when the Java listener slot should be
			/// cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnImageViewTouchDoubleTapListenerImplementor value)
			{
				// Reports true once every handler has been removed.
				return value.Handler == null;
			}
		}
		
		/// <summary>
		/// Managed face of the Java nested class ImageViewTouch$GestureListener, which extends
		/// SimpleOnGestureListener.
		/// </summary>
		[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/ImageViewTouch$GestureListener", DoNotGenerateAcw=true)]
		public class GestureListener : global::Android.Views.GestureDetector.SimpleOnGestureListener {
			/// <summary>
			/// "new" hides the base listener's class handle, so this type caches and resolves its
			/// own Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolves ImageViewTouch$GestureListener once and then reuses the cached handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/ImageViewTouch$GestureListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// Subclasses of this listener dispatch against this class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (GestureListener); }
			}

			/// <summary>
			/// Wraps a Java GestureListener that already exists.
			/// </summary>
			protected GestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the Java constructor, which takes the outer ImageViewTouch instance as
			/// its argument.
			/// </summary>
			static IntPtr id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch.GestureListener']/constructor[@name='ImageViewTouch.GestureListener' and count(parameter)=1 and parameter[1][@type='it.norlarix.android.library.imagezoom.ImageViewTouch']]"
			[Register (".ctor", "(Lit/norlarix/android/library/imagezoom/ImageViewTouch;)V", "")]
			public unsafe GestureListener (global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An existing Handle means Java already created the object, so no new one is
				// built.
				if (Handle != IntPtr.Zero)
					return;
			
				// The single slot carries the owning view, which the Java nested class needs in
				// order to be constructed.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (__self);
				// For a subclass, the signature is built from the JNI name of the runtime type's
				// DeclaringType. For a declaring type whose JNI name is a/b/C, it becomes
				// "(La/b/C;)V", and it has to match a constructor on the subclass's Java class.
				if (GetType () != typeof (GestureListener)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The same computed signature is used for the Finish step, so both steps
					// target the same constructor.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
					return;
				}

				// Exact-type path: the cached constructor ID of ImageViewTouch$GestureListener is
				// used with the view argument.
				if (id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_ == IntPtr.Zero)
					id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lit/norlarix/android/library/imagezoom/ImageViewTouch;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_, __args);
			}
		}

		/// <summary>
		/// Managed face of the Java nested class ImageViewTouch$ScaleListener, which extends
		/// SimpleOnScaleGestureListener.
		/// </summary>
		[global::Android.Runtime.Register ("it/norlarix/android/library/imagezoom/ImageViewTouch$ScaleListener", DoNotGenerateAcw=true)]
		public class ScaleListener : global::Android.Views.ScaleGestureDetector.SimpleOnScaleGestureListener {
			/// <summary>
			/// Hides the base class's handle so that this type's own Java class is cached.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Looked up once through FindClass and reused afterwards.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("it/norlarix/android/library/imagezoom/ImageViewTouch$ScaleListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// Subclasses of this listener dispatch against this class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ScaleListener); }
			}

			/// <summary>
			/// Wraps a Java ScaleListener that already exists.
			/// </summary>
			protected ScaleListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached constructor ID with the outer-view parameter, kept separate from
			/// GestureListener's.
			/// </summary>
			static IntPtr id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='it.norlarix.android.library.imagezoom']/class[@name='ImageViewTouch.ScaleListener']/constructor[@name='ImageViewTouch.ScaleListener' and count(parameter)=1 and parameter[1][@type='it.norlarix.android.library.imagezoom.ImageViewTouch']]"
			[Register (".ctor", "(Lit/norlarix/android/library/imagezoom/ImageViewTouch;)V", "")]
			public unsafe ScaleListener (global::IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An already attached Handle ends construction early.
				if (Handle != IntPtr.Zero)
					return;
			
				// The owning view is the only constructor argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (__self);
				// The subclass path builds its signature from the declaring type's JNI name, as
				// GestureListener does.
				if (GetType () != typeof (ScaleListener)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
					return;
				}

				// Exact-type path: the ScaleListener constructor is looked up once and reused.
				if (id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_ == IntPtr.Zero)
					id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lit/norlarix/android/library/imagezoom/ImageViewTouch;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lit_norlarix_android_library_imagezoom_ImageViewTouch_, __args);
			}
		}
	}
}
