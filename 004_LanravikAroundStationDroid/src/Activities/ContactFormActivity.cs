/*
 * Fills every label and the send button's text from the view model, copies the stored name, e-mail
 * and message into the three input fields, and then keeps the view model in step with each edit
 * through TextChanged handlers. The back and send buttons are bound to the view model's commands,
 * so the form's code here only moves text into the view model and never sends anything itself.
 * Message handling is registered in OnCreate and again in OnRestart, and removed in OnStop, so it
 * is active only from creation or restart until the activity stops. Every view is reached through
 * a property that looks it up on first read and caches it.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Flurry.Analytics;
using GalaSoft.MvvmLight.Helpers;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Activities
{
    /// <summary>
    /// Contact form: name, e-mail and message go to the view model, which checks them and sends
    /// the message; its answers come back as messages.
    /// </summary>
    [Activity(Label = "ContactFormActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class ContactFormActivity : FragmentActivityBase
    {
        public ContactFormViewModel ViewModel
        {
            get { return App.Locator.ContactForm; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            FlurryAgent.LogEvent("ContactFormPage");

            // The view properties below look up their views in this layout, so none of them may be
            // read before this call.
            SetContentView(Resource.Layout.ContactForm);

            TitleLabel.Text = ViewModel.TitleLabel;
            DescriptionLabel.Text = ViewModel.DescriptionLabel;
            NameLabel.Text = ViewModel.NameLabel;
            MailLabel.Text = ViewModel.MailLabel;
            MessageLabel.Text = ViewModel.MessageLabel;
            DisclaimerLabel.Text = ViewModel.DisclaimerLabel;
            PrivacyLabel.Text = ViewModel.PrivacyLabel;
            PersonalDataLabel.Text = ViewModel.PersonalDataLabel;
            // The labels are set once here; a later change to a label value in the view model does
            // not reach the screen.
            SendButton.Text = ViewModel.SendButtonLabel;

            // The view model keeps what was typed last time, so the fields start from it; the
            // text-changed handlers are attached afterwards and carry every edit back.
            NameText.Text = ViewModel.Name;
            EmailText.Text = ViewModel.Email;
            MessageText.Text = ViewModel.Message;

            NameText.TextChanged += NameText_TextChanged;
            EmailText.TextChanged += EmailText_TextChanged;
            MessageText.TextChanged += MessageText_TextChanged;

            ButtonBack.SetCommand("Click", ViewModel.GoBackCommand);
            // Sending has no code in this activity: the command can only see the values that the
            // text-changed handlers have already written into the view model.
            SendButton.SetCommand("Click", ViewModel.SendMessageCommand);

            // Paired with DehandleMessages in OnStop; OnRestart registers again.
            this.HandleMessages(ViewModel);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Without this, the activity would still be registered for the view model's messages
            // while it is stopped.
            this.DehandleMessages(ViewModel);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            this.HandleMessages(ViewModel);
        }

        void NameText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Every edit writes the field's whole current text, not the change, so the view model
            // always holds the latest value, including an empty string once the field is cleared.
            this.ViewModel.Name = this.NameText.Text;
        }

        void EmailText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            this.ViewModel.Email = this.EmailText.Text;
        }

        void MessageText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            this.ViewModel.Message = this.MessageText.Text;
        }

        /// <summary>
        /// Each view property follows the same pattern: FindViewById runs only while the cached
        /// field is null, so a missing view is looked up again on the next read instead of being
        /// remembered as null.
        /// </summary>
        public TextView TitleLabel
        {
            get { return titleLabel ?? (titleLabel = FindViewById<TextView>(Resource.Id.titleLabel)); }
        }

        private TextView titleLabel;

        public TextView DescriptionLabel
        {
            get { return descriptionLabel ?? (descriptionLabel = FindViewById<TextView>(Resource.Id.descriptionLabel)); }
        }

        private TextView descriptionLabel;

        public TextView NameLabel
        {
            get { return nameLabel ?? (nameLabel = FindViewById<TextView>(Resource.Id.nameLabel)); }
        }

        private TextView nameLabel;

        public TextView MailLabel
        {
            get { return mailLabel ?? (mailLabel = FindViewById<TextView>(Resource.Id.mailLabel)); }
        }

        private TextView mailLabel;

        public TextView MessageLabel
        {
            get { return messageLabel ?? (messageLabel = FindViewById<TextView>(Resource.Id.messageLabel)); }
        }

        private TextView messageLabel;

        public TextView DisclaimerLabel
        {
            get { return disclaimerLabel ?? (disclaimerLabel = FindViewById<TextView>(Resource.Id.disclaimerLabel)); }
        }

        private TextView disclaimerLabel;

        public TextView PrivacyLabel
        {
            get { return privacyLabel ?? (privacyLabel = FindViewById<TextView>(Resource.Id.privacyLabel)); }
        }

        private TextView privacyLabel;

        public TextView PersonalDataLabel
        {
            get { return personalDataLabel ?? (personalDataLabel = FindViewById<TextView>(Resource.Id.personalDataLabel)); }
        }

        private TextView personalDataLabel;

        public EditText NameText
        {
            get { return nameText ?? (nameText = FindViewById<EditText>(Resource.Id.nameText)); }
        }

        private EditText nameText;

        public EditText EmailText
        {
            get { return emailText ?? (emailText = FindViewById<EditText>(Resource.Id.emailText)); }
        }

        private EditText emailText;

        public EditText MessageText
        {
            get { return messageText ?? (messageText = FindViewById<EditText>(Resource.Id.messageText)); }
        }

        private EditText messageText;

        public Button SendButton
        {
            get { return sendButton ?? (sendButton = FindViewById<Button>(Resource.Id.inviaContattiButton)); }
        }

        private Button sendButton;

        public ImageButton ButtonBack
        {
            get { return buttonBack ?? (buttonBack = FindViewById<ImageButton>(Resource.Id.backButton)); }
        }

        private ImageButton buttonBack;
    }
}
