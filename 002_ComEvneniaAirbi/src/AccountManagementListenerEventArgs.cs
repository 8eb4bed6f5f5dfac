/*
 * Four EventArgs types carry the arguments of AccountManagementListener callbacks to .NET event
 * handlers: three hold the UserAccount passed when an account is created, retrieved or updated,
 * and one holds the int and string of an account error. Each type stores its values once in its
 * constructor and exposes them only through read-only properties.
 */
using System;
using Android.Runtime;
using Com.Evnenia.Airbi.Descriptors;

namespace Com.Evnenia.Airbi
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi']/interface[@name='AccountManagementListener']"
	public class AccountCreatedEventArgs : global::System.EventArgs
	{
		public AccountCreatedEventArgs (UserAccount p0)
		{
			this.p0 = p0;
		}

		/// <summary>
		/// Set only by the constructor and never checked, so a null account reaches handlers as
		/// null.
		/// </summary>
		UserAccount p0;
		public UserAccount P0 {
			get { return p0; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi']/interface[@name='AccountManagementListener']"
	public class AccountErrorEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Carries the two onAccountError arguments unchanged.
		/// </summary>
		public AccountErrorEventArgs (int p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		/// <summary>
		/// Kept exactly as received; no range or known set of values is enforced here.
		/// </summary>
		int p0;
		public int P0 {
			get { return p0; }
		}

		string p1;
		public string P1 {
			get { return p1; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi']/interface[@name='AccountManagementListener']"
	public class AccountRetrievedEventArgs : global::System.EventArgs
	{
		public AccountRetrievedEventArgs (UserAccount p0)
		{
			this.p0 = p0;
		}

		UserAccount p0;
		public UserAccount P0 {
			get { return p0; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evnenia.airbi']/interface[@name='AccountManagementListener']"
	public class AccountUpdatedEventArgs : global::System.EventArgs
	{
		public AccountUpdatedEventArgs (UserAccount p0)
		{
			this.p0 = p0;
		}

		UserAccount p0;
		public UserAccount P0 {
			get { return p0; }
		}
	}
}
