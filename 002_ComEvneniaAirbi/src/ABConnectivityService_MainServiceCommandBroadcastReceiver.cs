/*
 * Exposes the Java inner BroadcastReceiver class
 * ABConnectivityService$MainServiceCommandBroadcastReceiver to managed code. Its constructor takes
 * the owning service, which the Java inner class receives as its enclosing instance. OnReceive
 * calls the Java implementation, and n_OnReceive carries Java's onReceive calls into a managed
 * subclass's override.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi {

	public partial class ABConnectivityService {
		[global::Android.Runtime.Register ("com/evnenia/airbi/ABConnectivityService$MainServiceCommandBroadcastReceiver", DoNotGenerateAcw=true)]
		public class MainServiceCommandBroadcastReceiver : global::Android.Content.BroadcastReceiver {
	
			/// <summary>
			/// This receiver has its own class cache and class_ref. Inside this nested class these
			/// names resolve to the receiver's members rather than the enclosing service's, so
			/// every lookup below targets the receiver's Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/evnenia/airbi/ABConnectivityService$MainServiceCommandBroadcastReceiver", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MainServiceCommandBroadcastReceiver); }
			}

			/// <summary>
			/// Wraps an existing Java receiver without creating a new one; transfer decides who
			/// owns the passed reference.
			/// </summary>
			protected MainServiceCommandBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 169
			static IntPtr id_ctor_Lcom_evnenia_airbi_ABConnectivityService_;
#pragma warning restore 169

			[Register (".ctor", "(Lcom/evnenia/airbi/ABConnectivityService;)V", "")]
			public unsafe MainServiceCommandBroadcastReceiver (global::Com.Evnenia.Airbi.ABConnectivityService __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops when a Java object is already attached, so the service argument is not
				// used to build a second instance.
				if (Handle != IntPtr.Zero)
					return;

				// The single argument is the owning service, which the Java inner class
				// constructor expects as the enclosing instance, as its signature shows.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (__self);
				// For a managed subclass, the signature is built from the JNI name of the type
				// declaring that subclass. For example, a subclass nested in ABConnectivityService
				// gives "(Lcom/evnenia/airbi/ABConnectivityService;)V".
				if (GetType () != typeof (MainServiceCommandBroadcastReceiver)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) (GetType ())).DeclaringType) + ";)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance must get the same signature and arguments as
					// StartCreateInstance, so the string is rebuilt the same way here.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) (GetType ())).DeclaringType) + ";)V", __args);
					return;
				}

				// For the exact type, the constructor ID is cached on the first construction and
				// reused afterwards.
				if (id_ctor_Lcom_evnenia_airbi_ABConnectivityService_ == IntPtr.Zero)
					id_ctor_Lcom_evnenia_airbi_ABConnectivityService_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/evnenia/airbi/ABConnectivityService;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_evnenia_airbi_ABConnectivityService_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_evnenia_airbi_ABConnectivityService_, __args);
			}
	
#pragma warning disable 169
			/// <summary>
			/// Kept in a static so the delegate stays reachable while Java can still call through
			/// it.
			/// </summary>
			static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning restore 169

			static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
			{
				if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
					cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
				return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
			}

			/// <summary>
			/// Called from Java with the receiver, the Context and the Intent as raw references.
			/// Each is wrapped with DoNotTransfer because Java keeps ownership, and then the
			/// virtual OnReceive runs any managed override.
			/// </summary>
			static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Evnenia.Airbi.ABConnectivityService.MainServiceCommandBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Evnenia.Airbi.ABConnectivityService.MainServiceCommandBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Intent p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnReceive (p0, p1);
			}
	
			static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi']/class[@name='ABConnectivityService.MainServiceCommandBroadcastReceiver']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
			[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
			public override unsafe void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
			{
				if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
					id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
				// There are two stack slots, in Java parameter order: the Context first, then the
				// Intent.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// For the exact type, a virtual JNI call is made. For a managed subclass, a
				// nonvirtual call goes into this Java class, so an override that calls
				// base.OnReceive reaches the Java code instead of looping back through n_OnReceive
				// into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V"), __args);
			}

		}
	}
}
