using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']"
	public class LoginErrorEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Carries the two onLoginError arguments unchanged; their meaning is set by the Java
		/// library.
		/// </summary>
		public LoginErrorEventArgs (int p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		int p0;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']/method[@name='onLoginError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]/parameter[1][@type='int']"
		public int P0 {
			get { return p0; }
		}

		string p1;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']/method[@name='onLoginError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]/parameter[2][@type='java.lang.String']"
		public string P1 {
			get { return p1; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']"
	public class LoginSuccessEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Carries the two onLoginSuccess arguments, a short and an int, just as Java passed them.
		/// </summary>
		public LoginSuccessEventArgs (short p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		short p0;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']/method[@name='onLoginSuccess' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='int']]/parameter[1][@type='short']"
		public short P0 {
			get { return p0; }
		}

		int p1;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']/method[@name='onLoginSuccess' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='int']]/parameter[2][@type='int']"
		public int P1 {
			get { return p1; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']"
	[global::Android.Runtime.Register ("mono/com/evnenia/airbi/login/LoginListenerImplementor")]
	internal sealed class ILoginListenerImplementor : global::Java.Lang.Object, global::Com.Evnenia.Airbi.Login.ILoginListener {
		/// <summary>
		/// The object reported as the sender of each event, usually the wrapper that created this
		/// adapter.
		/// </summary>
		object sender;

		/// <summary>
		/// Builds the Java peer with its no-argument constructor before sender is stored, so sender
		/// stays null during that constructor.
		/// </summary>
		public ILoginListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evnenia/airbi/login/LoginListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']/method[@name='onLoginError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		public global::System.EventHandler<global::Com.Evnenia.Airbi.Login.LoginErrorEventArgs> OnLoginErrorHandler;

		public void OnLoginError (int p0, string p1)
		{
			// The handler is copied first so a handler that unsubscribes between the null check
			// and the call cannot cause a NullReferenceException.
			var __h = OnLoginErrorHandler;
			// With no subscriber the Java callback is silently ignored.
			if (__h != null)
				__h (sender, new global::Com.Evnenia.Airbi.Login.LoginErrorEventArgs (p0, p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']/method[@name='onLoginSuccess' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='int']]"
		public global::System.EventHandler<global::Com.Evnenia.Airbi.Login.LoginSuccessEventArgs> OnLoginSuccessHandler;

		public void OnLoginSuccess (short p0, int p1)
		{
			var __h = OnLoginSuccessHandler;
			if (__h != null)
				__h (sender, new global::Com.Evnenia.Airbi.Login.LoginSuccessEventArgs (p0, p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']/method[@name='onProcedureStarted' and count(parameter)=0]"
		public global::System.EventHandler OnProcedureStartedHandler;

		public void OnProcedureStarted ()
		{
			var __h = OnProcedureStartedHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		/// <summary>
		/// True when every handler has been removed; callers can then detach this adapter from the
		/// Java side.
		/// </summary>
		internal static bool __IsEmpty (ILoginListenerImplementor value)
		{
			return value.OnLoginErrorHandler == null && value.OnLoginSuccessHandler == null && value.OnProcedureStartedHandler == null;
		}
	}
}
