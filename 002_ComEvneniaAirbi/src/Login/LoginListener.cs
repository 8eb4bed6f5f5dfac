/*
 * Declares the managed form of the Java LoginListener callback interface, with three callbacks: a
 * login error carrying an int and a string, a login success carrying a short and an int, and a
 * procedure start. Each Register attribute ties its method to the Java name, the JNI signature and
 * the connector.
 */
using System;
using Android.Runtime;

namespace Com.Evnenia.Airbi.Login
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi.login']/interface[@name='LoginListener']"
	[global::Android.Runtime.Register ("com/evnenia/airbi/login/LoginListener", "", "Com.Evnenia.Airbi.Login.ILoginListenerInvoker")]
	public interface ILoginListener : IJavaObject, IDisposable
	{

		/// <summary>
		/// The connector must name an existing handler on ILoginListenerInvoker in assembly
		/// CalneRen.
		/// </summary>
		[global::Android.Runtime.Register ("onLoginError", "(ILjava/lang/String;)V", "GetOnLoginError_ILjava_lang_String_Handler:Com.Evnenia.Airbi.Login.ILoginListenerInvoker, CalneRen")]
		void OnLoginError (int p0, string p1);

		[global::Android.Runtime.Register ("onLoginSuccess", "(SI)V", "GetOnLoginSuccess_SIHandler:Com.Evnenia.Airbi.Login.ILoginListenerInvoker, CalneRen")]
		void OnLoginSuccess (short p0, int p1);

		[global::Android.Runtime.Register ("onProcedureStarted", "()V", "GetOnProcedureStartedHandler:Com.Evnenia.Airbi.Login.ILoginListenerInvoker, CalneRen")]
		void OnProcedureStarted ();

	}
}
