using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LogoutListener']"
	[global::Android.Runtime.Register ("mono/com/evnenia/airbi/login/LogoutListenerImplementor")]
	internal sealed class ILogoutListenerImplementor : global::Java.Lang.Object, global::Com.Evnenia.Airbi.Login.ILogoutListener {
		/// <summary>
		/// The object reported as the sender of each event; EvneniaLogoutRunnable passes itself.
		/// </summary>
		object sender;

		public ILogoutListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evnenia/airbi/login/LogoutListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LogoutListener']/method[@name='onLogoutError' and count(parameter)=0]"
		public global::System.EventHandler OnLogoutErrorHandler;

		public void OnLogoutError ()
		{
			var __h = OnLogoutErrorHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LogoutListener']/method[@name='onLogoutSuccess' and count(parameter)=0]"
		public global::System.EventHandler OnLogoutSuccessHandler;

		public void OnLogoutSuccess ()
		{
			var __h = OnLogoutSuccessHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LogoutListener']/method[@name='onProcedureStarted' and count(parameter)=0]"
		public global::System.EventHandler OnProcedureStartedHandler;

		public void OnProcedureStarted ()
		{
			var __h = OnProcedureStartedHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		/// <summary>
		/// True when every handler has been removed.
		/// </summary>
		internal static bool __IsEmpty (ILogoutListenerImplementor value)
		{
			return value.OnLogoutErrorHandler == null && value.OnLogoutSuccessHandler == null && value.OnProcedureStartedHandler == null;
		}
	}
}
