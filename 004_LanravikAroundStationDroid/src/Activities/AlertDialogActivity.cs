/*
 * Dialog-styled activity that shows the main view model's no-connectivity text and a close button.
 * OnCreate must set the layout before the lazily found label and button are used. It also records
 * itself as the base class's CurrentActivity. The close button calls OnBackPressed, so it closes
 * the dialog the same way the back key does.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Lanravik.AroundStation.ViewModels;
using CommonServiceLocator;
using Lanravik.AroundStation.Droid.Infrastructure;

namespace Lanravik.AroundStation.Droid.Activities
{
	[Activity(Label = "Around Station",
		Theme = "@android:style/Theme.Dialog"
	)]			
	public class AlertDialogActivity : FragmentActivityBase {

		private TextView messageLabel;

		private Button closeButton;

		private MainViewModel viewModel { get { return App.Locator.Main; } }

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate(bundle);
	
			SetContentView (Resource.Layout.AlertDialog);
			
			MessageLabel.Text = viewModel.NoConnectivityLabel;

			CurrentActivity = this;
			
			CloseButton.Text = viewModel.CloseButtonLabel;
			CloseButton.Click += CloseButton_Click;
		}

		private void CloseButton_Click (object sender, EventArgs e)
		{
			OnBackPressed();
		}
		/// <summary>
		/// Looked up once and cached. A null lookup result, such as one made before SetContentView,
		/// isn't stored, so the next access tries again.
		/// </summary>
		public TextView MessageLabel {
			get {
				return messageLabel ?? (messageLabel = FindViewById<TextView> (Resource.Id.titleLabel));
			}
		}
		
		public Button CloseButton {
			get {
				return closeButton ?? (closeButton = FindViewById<Button> (Resource.Id.doneButton));
			}
		}
	}
}
