/*
 * Declares the .NET face of a Java listener with three no-argument void callbacks; each Register
 * attribute binds a method to its Java name so Java calls reach an implementing object.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LogoutListener']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/login/LogoutListener", "", "Com.Evnenia.Airbi.Login.ILogoutListenerInvoker")]
	public interface ILogoutListener : IJavaObject, IDisposable
	{

		/// <summary>
		/// "()V" is the JNI signature for no parameters and a void return; the third string names
		/// the handler getter on the invoker type in assembly CalneRen.
		/// </summary>
		[global::Android.Runtime.Register ("onLogoutError", "()V", "GetOnLogoutErrorHandler:Com.Evnenia.Airbi.Login.ILogoutListenerInvoker, CalneRen")]
		void OnLogoutError ();

		[global::Android.Runtime.Register ("onLogoutSuccess", "()V", "GetOnLogoutSuccessHandler:Com.Evnenia.Airbi.Login.ILogoutListenerInvoker, CalneRen")]
		void OnLogoutSuccess ();

		[global::Android.Runtime.Register ("onProcedureStarted", "()V", "GetOnProcedureStartedHandler:Com.Evnenia.Airbi.Login.ILogoutListenerInvoker, CalneRen")]
		void OnProcedureStarted ();

	}
}
