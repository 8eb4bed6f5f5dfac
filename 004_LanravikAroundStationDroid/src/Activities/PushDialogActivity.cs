/*
 * Shows a dialog-themed screen for a received push message. OnCreate reads the message text and
 * optional station, section and entry Ids from the intent extras, labels the buttons from
 * MainViewModel and wires them. Both buttons close the dialog through OnBackPressed, and the go-to
 * button then hands the Ids to HandlePushNotification. An intent carrying hideDialogAndNavigate
 * does that at once, without waiting for a click.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Lanravik.AroundStation.Droid.Infrastructure;
using GalaSoft.MvvmLight.Command;
using Lanravik.AroundStation.ViewModels;
using Android.Graphics;
using Android.Graphics.Drawables;


namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity (Label = "Around Station", Theme="@android:style/Theme.Dialog")]			
    public class PushDialogActivity : FragmentActivityBase
    {
        string stationId;
        string sectionId;
        string entryId;
        bool alertrfi = false;
        bool hideDialogAndNavigate = false;

        private MainViewModel viewModel
        {
            get { return App.Locator.Main; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.PushDialog);
            var extras = Intent.Extras;

            // With no extras the message stays empty and all three Ids stay null.
            if (extras != null)
            {
                var messageReceived = extras.GetString("msg");
                this.MessageLabel.Text = messageReceived;

                if (extras.ContainsKey("stationId"))
                {
                    stationId = extras.GetString("stationId");
                }
                if (extras.ContainsKey("sectionId"))
                {
                    sectionId = extras.GetString("sectionId");
                }
                if (extras.ContainsKey("entryId"))
                {
                    entryId = extras.GetString("entryId");
                }
                // Only the exact string "1" counts, and it overwrites any sectionId read above
                // with a fixed section value.
                if (extras.ContainsKey("alertrfi") && extras.GetString("alertrfi") == "1")
                {
                    alertrfi = true;
                    sectionId = "alertSymedor";
                }
                // Presence of the key is enough; its value is not read.
                if (extras.ContainsKey("hideDialogAndNavigate"))
                {
                    this.hideDialogAndNavigate = true;
                }
            }
            // Set before the automatic navigation branch below runs.
            FragmentActivityBase.CurrentActivity = this;
            
            GotoButton.Text = viewModel.GotoButtonLabel;
            CloseButton.Text = viewModel.CloseButtonLabel;

            GotoButton.Click += GotoButton_Click;
            CloseButton.Click += CloseButton_Click;

            // Closes the dialog first and then navigates, passing true where GotoButton_Click
            // passes false for the same three Ids.
            if (this.hideDialogAndNavigate)
            {
                this.OnBackPressed();
                viewModel.HandlePushNotification(this.stationId, this.sectionId, this.entryId, true);
            }
        }

        void CloseButton_Click(object sender, EventArgs e)
        {
            this.OnBackPressed();
        }

        void GotoButton_Click(object sender, EventArgs e)
        {
            this.OnBackPressed();
            viewModel.HandlePushNotification(this.stationId, this.sectionId, this.entryId, false);
        }

        public TextView MessageLabel
        {
            get { return messageLabel ?? (messageLabel = FindViewById<TextView>(Resource.Id.messageLabel)); }
        }
        private TextView messageLabel;

        public Button GotoButton
        {
            get { return gotoButton ?? (gotoButton = FindViewById<Button>(Resource.Id.gotoButton)); }
        }
        private Button gotoButton;

        public Button CloseButton
        {
            get { return closeButton ?? (closeButton = FindViewById<Button>(Resource.Id.closeButton)); }
        }
        private Button closeButton;
    }
}
