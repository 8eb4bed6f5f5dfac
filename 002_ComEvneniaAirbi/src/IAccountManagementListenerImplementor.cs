/*
 * Bridges a Java listener interface to .NET events. Construction creates a matching Java peer
 * through JNI, and each callback from Java wraps its arguments in an event-args object and invokes
 * the matching handler field with the stored sender. Each handler is copied to a local before the
 * null check, so a handler cleared meanwhile is not called as null. __IsEmpty reports whether no
 * handler is attached.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Com.Evnenia.Airbi.Descriptors;

namespace Com.Evnenia.Airbi {
	[global::Android.Runtime.Register ("mono/com/evnenia/airbi/AccountManagementListenerImplementor")]
	internal sealed class IAccountManagementListenerImplementor : global::Java.Lang.Object, global::Com.Evnenia.Airbi.IAccountManagementListener {
		private object sender;

		public IAccountManagementListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evnenia/airbi/AccountManagementListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java peer that StartCreateInstance began in the base call, using the
			// same no-argument constructor signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// Handlers receive this stored object as their sender, not the implementor itself.
			this.sender = sender;
		}

		public void OnAccountCreated (UserAccount p0)
		{
			var __h = OnAccountCreatedHandler;
			if (__h != null)
				__h (this.sender, new AccountCreatedEventArgs (p0));
		}
		public System.EventHandler<AccountCreatedEventArgs> OnAccountCreatedHandler;

		public void OnAccountError (int p0, string p1)
		{
			var __h = OnAccountErrorHandler;
			if (__h != null)
				__h (this.sender, new AccountErrorEventArgs (p0, p1));
		}
		public System.EventHandler<AccountErrorEventArgs> OnAccountErrorHandler;

		public void OnAccountRetrieved (UserAccount p0)
		{
			var __h = OnAccountRetrievedHandler;
			if (__h != null)
				__h (this.sender, new AccountRetrievedEventArgs (p0));
		}
		public System.EventHandler<AccountRetrievedEventArgs> OnAccountRetrievedHandler;

		public void OnAccountUpdated (UserAccount p0)
		{
			var __h = OnAccountUpdatedHandler;
			if (__h != null)
				__h (this.sender, new AccountUpdatedEventArgs (p0));
		}
		public System.EventHandler<AccountUpdatedEventArgs> OnAccountUpdatedHandler;
		internal static bool __IsEmpty (IAccountManagementListenerImplementor value)
		{
			// True only when all four handler fields are null.
			return value.OnAccountCreatedHandler == null && value.OnAccountErrorHandler == null && value.OnAccountRetrievedHandler == null && value.OnAccountUpdatedHandler == null;
		}
	}
}
