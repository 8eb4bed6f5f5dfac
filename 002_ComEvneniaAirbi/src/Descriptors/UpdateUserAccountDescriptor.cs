/*
 * Wraps the Java class com/evnenia/airbi/descriptors/updateUserAccountDescriptor so managed code
 * can create instances and read or write its three Java properties through JNI. Each accessor
 * looks up a Java method ID once, caches it in a static field, and calls the Java method on the
 * wrapped Handle, converting strings and lists of string dictionaries between the managed and Java
 * forms. Calls in the other direction, from Java into a managed subclass override, go through the
 * static n_ callbacks, whose delegates are built lazily by the handler methods named in the
 * Register attributes. A constructor must set Handle before any property is used, because every
 * accessor calls through it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Evnenia.Airbi.Descriptors
{
    /// <summary>
    /// Binds this managed type to the Java class name; DoNotGenerateAcw=true means no Java callable
    /// wrapper is produced for this type itself, since the Java class already exists.
    /// </summary>
    [Register ("com/evnenia/airbi/descriptors/updateUserAccountDescriptor", DoNotGenerateAcw=true)]
    public class UpdateUserAccountDescriptor : Java.Lang.Object
    {
        /// <summary>
        /// Cached global class reference, zero until class_ref is first read; shared by every
        /// instance and every method ID lookup below.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Passes the cache by ref so FindClass can store the looked-up class there, letting later
        /// reads reuse it instead of searching again.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/evnenia/airbi/descriptors/updateUserAccountDescriptor", ref java_class_handle);
            }
        }
        /// <summary>
        /// ThresholdClass and ThresholdType are what the accessors compare against GetType() to
        /// choose between a virtual and a non-virtual Java call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        protected override Type ThresholdType {
            get { return typeof (UpdateUserAccountDescriptor); }
        }

        /// <summary>
        /// Wraps an existing Java object reference; transfer states whether this wrapper takes
        /// ownership of that reference or leaves it with the caller.
        /// </summary>
        protected UpdateUserAccountDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }


        /// <summary>
        /// Builds a new Java object from the three arguments, converting each to a JNI local
        /// reference and invoking the matching Java constructor.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", "")]
        public unsafe UpdateUserAccountDescriptor (string p0, string p1, IList<IDictionary<string, string>> p2)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached, so returning here avoids
            // creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // Each conversion yields a new local reference; all three are deleted in the finally
            // block, so they are released whether construction succeeds or throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JavaList<IDictionary<string, string>>.ToLocalJniHandle (p2);
            try {
                // The three slots must stay in the order of the signature (String, String, List),
                // since Java matches arguments by position.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (native_p2);
                // For a managed subclass, the instance is created from the runtime type and the
                // signature string, so the Java counterpart of the subclass is instantiated rather
                // than the base Java class.
                if (GetType () != typeof (UpdateUserAccountDescriptor)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", __args);
                    return;
                }

                // The constructor ID is looked up only once and then reused by every later
                // construction of this exact type.
                if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_ == IntPtr.Zero)
                    id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V");
                // StartCreateInstance allocates the object and SetHandle takes ownership of that
                // local reference; Handle must be set first because FinishCreateInstance runs the
                // Java constructor on it.
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// Parameterless constructor following the same two paths as the three-argument one, with
        /// no arguments to convert or release.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public UpdateUserAccountDescriptor ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (UpdateUserAccountDescriptor)) {
                SetHandle (
                    JNIEnv.StartCreateInstance (GetType (), "()V"),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // Cached separately from the three-argument ID because each signature resolves to a
            // different method ID.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                JNIEnv.StartCreateInstance (class_ref, id_ctor),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Static method ID caches shared by all instances; a zero value means the ID has not been
        /// looked up yet.
        /// </summary>
        static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_util_List_;
        static IntPtr id_ctor;
#pragma warning disable 169
        static Delegate cb_getAdditional_info;
#pragma warning restore 169
        /// <summary>
        /// Creates the callback delegate on first request and returns the same one afterwards; the
        /// Register attribute on the getter names this method so Java's native getAdditional_info
        /// can be bound to it.
        /// </summary>
        static Delegate GetGetAdditional_infoHandler ()
        {
            if (cb_getAdditional_info == null)
                cb_getAdditional_info = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditional_info);
            return cb_getAdditional_info;
        }

        /// <summary>
        /// Entry point when Java calls getAdditional_info on an object backed by a managed
        /// subclass: finds the managed wrapper without taking ownership of native__this, reads the
        /// virtual property so any override runs, and returns a new local JNI handle for the list.
        /// </summary>
        static IntPtr n_GetAdditional_info (IntPtr jnienv, IntPtr native__this)
        {
            UpdateUserAccountDescriptor __this = GetObject<UpdateUserAccountDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<IDictionary<string, string>>.ToLocalJniHandle (__this.Additional_info);
        }

#pragma warning disable 169
        static Delegate cb_setAdditional_info_Ljava_util_List_;
#pragma warning restore 169
        static Delegate GetSetAdditional_info_Ljava_util_List_Handler ()
        {
            if (cb_setAdditional_info_Ljava_util_List_ == null)
                cb_setAdditional_info_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdditional_info_Ljava_util_List_);
            return cb_setAdditional_info_Ljava_util_List_;
        }

        /// <summary>
        /// Entry point for Java's setAdditional_info; the incoming list handle stays owned by the
        /// Java caller, hence DoNotTransfer, and the wrapped list goes to the virtual setter.
        /// </summary>
        static void n_SetAdditional_info_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            UpdateUserAccountDescriptor __this = GetObject<UpdateUserAccountDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IList<IDictionary<string, string>> p0 = JavaList<IDictionary<string, string>>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Additional_info = p0;
        }
        static IntPtr id_getAdditional_info;
        static IntPtr id_setAdditional_info_Ljava_util_List_;
        /// <summary>
        /// Getter: when the runtime type is exactly this class, a normal virtual call is made; for
        /// a subclass, a non-virtual call on ThresholdClass reaches the Java implementation
        /// directly, so a managed override that calls base does not bounce back into itself.
        /// </summary>
        public virtual unsafe IList<IDictionary<string, string>> Additional_info {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='updateUserAccountDescriptor']/method[@name='getAdditional_info' and count(parameter)=0]"
            [Register ("getAdditional_info", "()Ljava/util/List;", "GetGetAdditional_infoHandler")]
            get {
                if (id_getAdditional_info == IntPtr.Zero)
                    id_getAdditional_info = JNIEnv.GetMethodID (class_ref, "getAdditional_info", "()Ljava/util/List;");
                IntPtr __result;
                if (GetType () == ThresholdType)
                    __result = JNIEnv.CallObjectMethod  (Handle, id_getAdditional_info);
                else
                    __result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditional_info", "()Ljava/util/List;"));
                // TransferLocalRef hands the call's returned local reference to the resulting list
                // wrapper, which then owns it.
                return JavaList<IDictionary<string, string>>.FromJniHandle (__result, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='updateUserAccountDescriptor']/method[@name='setAdditional_info' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
            [Register ("setAdditional_info", "(Ljava/util/List;)V", "GetSetAdditional_info_Ljava_util_List_Handler")]
            set {
                if (id_setAdditional_info_Ljava_util_List_ == IntPtr.Zero)
                    id_setAdditional_info_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setAdditional_info", "(Ljava/util/List;)V");
                // The list is converted to a local reference that exists only for this call and is
                // deleted in the finally block.
                IntPtr native_value = JavaList<IDictionary<string, string>>.ToLocalJniHandle (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    // Same dispatch choice as the getter; the non-virtual branch looks up its
                    // method ID on every call instead of using the cache.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setAdditional_info_Ljava_util_List_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdditional_info", "(Ljava/util/List;)V"), __args);
                } finally {
                    // Released even if the Java call throws, so repeated assignments do not pile
                    // up local references.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 169
        /// <summary>
        /// Delegate cache for the App_name getter callback, filled on first use by its handler.
        /// </summary>
        static Delegate cb_getApp_name;
#pragma warning restore 169
        static Delegate GetGetApp_nameHandler ()
        {
            if (cb_getApp_name == null)
                cb_getApp_name = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApp_name);
            return cb_getApp_name;
        }

        /// <summary>
        /// Java-to-managed getter for App_name: reads the possibly overridden property and returns
        /// it to Java as a new Java string local reference.
        /// </summary>
        static IntPtr n_GetApp_name (IntPtr jnienv, IntPtr native__this)
        {
            UpdateUserAccountDescriptor __this = GetObject<UpdateUserAccountDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.App_name);
        }

#pragma warning disable 169
        static Delegate cb_setApp_name_Ljava_lang_String_;
#pragma warning restore 169
        /// <summary>
        /// Lazily builds the delegate for setApp_name in the same way as the other handlers.
        /// </summary>
        static Delegate GetSetApp_name_Ljava_lang_String_Handler ()
        {
            if (cb_setApp_name_Ljava_lang_String_ == null)
                cb_setApp_name_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetApp_name_Ljava_lang_String_);
            return cb_setApp_name_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string argument into a managed string without releasing it, because the
        /// reference belongs to the Java caller.
        /// </summary>
        static void n_SetApp_name_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            UpdateUserAccountDescriptor __this = GetObject<UpdateUserAccountDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.App_name = p0;
        }
        static IntPtr id_getApp_name;
        static IntPtr id_setApp_name_Ljava_lang_String_;
        /// <summary>
        /// App_name follows the same cached-ID and virtual/non-virtual pattern as Additional_info,
        /// converting with Java strings instead of lists.
        /// </summary>
        public virtual unsafe string App_name {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='updateUserAccountDescriptor']/method[@name='getApp_name' and count(parameter)=0]"
            [Register ("getApp_name", "()Ljava/lang/String;", "GetGetApp_nameHandler")]
            get {
                if (id_getApp_name == IntPtr.Zero)
                    id_getApp_name = JNIEnv.GetMethodID (class_ref, "getApp_name", "()Ljava/lang/String;");
                IntPtr __result;
                if (GetType () == ThresholdType)
                    __result = JNIEnv.CallObjectMethod  (Handle, id_getApp_name);
                else
                    __result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApp_name", "()Ljava/lang/String;"));
                // Copies the returned Java string into a managed string and releases its local
                // reference, since TransferLocalRef gives ownership to this call.
                return JNIEnv.GetString (__result, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='updateUserAccountDescriptor']/method[@name='setApp_name' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setApp_name", "(Ljava/lang/String;)V", "GetSetApp_name_Ljava_lang_String_Handler")]
            set {
                if (id_setApp_name_Ljava_lang_String_ == IntPtr.Zero)
                    id_setApp_name_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApp_name", "(Ljava/lang/String;)V");
                // Creates a Java string from value for the call; its local reference is deleted in
                // the finally block.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setApp_name_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setApp_name", "(Ljava/lang/String;)V"), __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 169
        /// <summary>
        /// Delegate cache for the Unique_code getter callback, filled lazily like the two above.
        /// </summary>
        static Delegate cb_getUnique_code;
#pragma warning restore 169
        static Delegate GetGetUnique_codeHandler ()
        {
            if (cb_getUnique_code == null)
                cb_getUnique_code = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnique_code);
            return cb_getUnique_code;
        }

        /// <summary>
        /// Java-to-managed getter for Unique_code, returning the managed value as a new Java string
        /// local reference.
        /// </summary>
        static IntPtr n_GetUnique_code (IntPtr jnienv, IntPtr native__this)
        {
            UpdateUserAccountDescriptor __this = GetObject<UpdateUserAccountDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Unique_code);
        }

#pragma warning disable 169
        static Delegate cb_setUnique_code_Ljava_lang_String_;
#pragma warning restore 169
        static Delegate GetSetUnique_code_Ljava_lang_String_Handler ()
        {
            if (cb_setUnique_code_Ljava_lang_String_ == null)
                cb_setUnique_code_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUnique_code_Ljava_lang_String_);
            return cb_setUnique_code_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed setter for Unique_code; the argument reference is copied into a managed
        /// string, not taken over.
        /// </summary>
        static void n_SetUnique_code_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            UpdateUserAccountDescriptor __this = GetObject<UpdateUserAccountDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Unique_code = p0;
        }
        static IntPtr id_getUnique_code;
        static IntPtr id_setUnique_code_Ljava_lang_String_;
        /// <summary>
        /// Unique_code repeats the App_name accessor shape: cached method IDs, a virtual call for
        /// this exact type and a non-virtual call for subclasses.
        /// </summary>
        public virtual unsafe string Unique_code {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='updateUserAccountDescriptor']/method[@name='getUnique_code' and count(parameter)=0]"
            [Register ("getUnique_code", "()Ljava/lang/String;", "GetGetUnique_codeHandler")]
            get {
                if (id_getUnique_code == IntPtr.Zero)
                    id_getUnique_code = JNIEnv.GetMethodID (class_ref, "getUnique_code", "()Ljava/lang/String;");
                IntPtr __result;
                if (GetType () == ThresholdType)
                    __result = JNIEnv.CallObjectMethod  (Handle, id_getUnique_code);
                else
                    __result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnique_code", "()Ljava/lang/String;"));
                // Ownership of the returned local reference passes to GetString, which releases it
                // after copying.
                return JNIEnv.GetString (__result, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.descriptors']/class[@name='updateUserAccountDescriptor']/method[@name='setUnique_code' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setUnique_code", "(Ljava/lang/String;)V", "GetSetUnique_code_Ljava_lang_String_Handler")]
            set {
                if (id_setUnique_code_Ljava_lang_String_ == IntPtr.Zero)
                    id_setUnique_code_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUnique_code", "(Ljava/lang/String;)V");
                // The temporary Java string lives only for this call and is released below.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setUnique_code_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnique_code", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Deleting here keeps the local reference count from growing when the setter
                    // is called repeatedly from one native frame.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

    }
}
