/*
 * Runs the change-password screen. It fills labels and hints from ChangePasswordViewModel, copies
 * each password field into that view model on every keystroke, and binds the back and confirm
 * buttons to the view model's commands through MvvmLight SetCommand. The confirm field's handler
 * also shows or hides a mismatch warning, and one checkbox switches the input type of all three
 * fields together. View lookups are lazy and cached, so they must first be read after
 * SetContentView. Message handling for the view model is registered and removed along the
 * activity's start and stop cycle.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.ViewModels;
using Flurry.Analytics;
using AppsFlyer;
using Android.Preferences;
using Xamarin.Facebook;

using Android.Content.PM;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "ChangePasswordActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class ChangePasswordActivity : FragmentActivityBase
    {
        private ICallbackManager callbackManager;

        /// <summary>
        /// Resolved from App.Locator on every read rather than stored, so all handlers here use
        /// whatever ChangePassword instance the locator returns.
        /// </summary>
        public ChangePasswordViewModel ViewModel
        {
            get { return App.Locator.ChangePassword; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            FlurryAgent.LogEvent("LoginPage");

            // The layout must be set before any of the view properties below are read, since they
            // call FindViewById on first access.
            SetContentView(Resource.Layout.ChangePasswordLayout);

            TitlePage.Text = ViewModel.TitleLabel;
            ConfirmButton.Text = ViewModel.ConfirmButtonLabel;
            CurrentPasswordEditText.Hint = ViewModel.CurrentPasswordHintLabel;
            NewPasswordEditText.Hint = ViewModel.NewPasswordHintLabel;
            ConfirmNewPasswordEditText.Hint = ViewModel.ConfirmNewPasswordHintLabel;
            ShowPasswordCheckBox.Text = ViewModel.ShowPasswordLabel;
            WarningLabel.Text = ViewModel.DifferentPasswordLabel;
            // Invisible rather than Gone keeps the label's space reserved, so showing it later
            // does not shift the views around it.
            WarningLabel.Visibility = ViewStates.Invisible;
            
            ShowPasswordCheckBox.Click += ShowPasswordCheckBox_Click;
            
            CurrentPasswordEditText.TextChanged += CurrentPasswordEditText_TextChanged;
            NewPasswordEditText.TextChanged += NewPasswordEditText_TextChanged;
            ConfirmNewPasswordEditText.TextChanged += ConfirmNewPasswordEditText_TextChanged;

            // SetCommand wires the Click event to the command. Pressing confirm runs
            // ChangePasswordCommand with whatever the three TextChanged handlers last copied into
            // the view model.
            ButtonBack.SetCommand("Click", ViewModel.GoBackCommand);            
            ConfirmButton.SetCommand("Click", ViewModel.ChangePasswordCommand);

            // Paired with DehandleMessages in OnStop; OnRestart registers again.
            this.HandleMessages(ViewModel);    
        }


        /// <summary>
        /// Keeps the view model's ConfirmNewPassword current and decides the warning. It shows only
        /// when the confirm field is non-empty and differs from the new-password field: new "abc"
        /// with confirm "ab" shows it, while confirm "abc" or an empty confirm hides it. Only this
        /// handler sets the label, so a later edit to the new-password field leaves the label as it
        /// was until the confirm field changes again.
        /// </summary>
        void ConfirmNewPasswordEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            this.ViewModel.ConfirmNewPassword = this.ConfirmNewPasswordEditText.Text;
            if (!string.IsNullOrEmpty(ConfirmNewPasswordEditText.Text) && NewPasswordEditText.Text != ConfirmNewPasswordEditText.Text)
            {
                WarningLabel.Visibility = ViewStates.Visible;
            }
            else
            {
                WarningLabel.Visibility = ViewStates.Invisible;
            }
        }

        void NewPasswordEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            this.ViewModel.NewPassword = this.NewPasswordEditText.Text;
        }

        void CurrentPasswordEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            this.ViewModel.CurrentPassword = this.CurrentPasswordEditText.Text;
        }

        /// <summary>
        /// Each field is switched on its own current InputType, not on the checkbox's Checked
        /// state. A field whose type is exactly TextVariationPassword becomes ClassText |
        /// TextVariationPassword, and any other type becomes TextVariationPassword, so repeated
        /// clicks alternate between those two values.
        /// </summary>
        void ShowPasswordCheckBox_Click(object sender, EventArgs e)
        {
            if (CurrentPasswordEditText.InputType == Android.Text.InputTypes.TextVariationPassword)
            {
                CurrentPasswordEditText.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
            }
            else
            {
                CurrentPasswordEditText.InputType = Android.Text.InputTypes.TextVariationPassword;
            }
            // Changing InputType can reset the caret, so it is moved back to the end of the
            // current text.
            CurrentPasswordEditText.SetSelection(CurrentPasswordEditText.Text.Length);
            // Reapplies the asset font in bold after the type change, since setting a password
            // input type can swap the typeface. The same font file is loaded again for each field
            // on every click.
            CurrentPasswordEditText.SetTypeface(Android.Graphics.Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "avenir-next-regular.ttf"), Android.Graphics.TypefaceStyle.Bold);


            if (NewPasswordEditText.InputType == Android.Text.InputTypes.TextVariationPassword)
            {
                NewPasswordEditText.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
            }
            else
            {
                NewPasswordEditText.InputType = Android.Text.InputTypes.TextVariationPassword;
            }
            NewPasswordEditText.SetSelection(NewPasswordEditText.Text.Length);
            NewPasswordEditText.SetTypeface(Android.Graphics.Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "avenir-next-regular.ttf"), Android.Graphics.TypefaceStyle.Bold);

            if (ConfirmNewPasswordEditText.InputType == Android.Text.InputTypes.TextVariationPassword)
            {
                ConfirmNewPasswordEditText.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
            }
            else
            {
                ConfirmNewPasswordEditText.InputType = Android.Text.InputTypes.TextVariationPassword;
            }
            ConfirmNewPasswordEditText.SetSelection(ConfirmNewPasswordEditText.Text.Length);
            ConfirmNewPasswordEditText.SetTypeface(Android.Graphics.Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "avenir-next-regular.ttf"), Android.Graphics.TypefaceStyle.Bold);

        }

        protected override void OnStop()
        {
            base.OnStop();
            this.DehandleMessages(ViewModel);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            this.HandleMessages(ViewModel);
        }

        void ButtonBack_Click(object sender, EventArgs e)
        {
            this.OnBackPressed();
        }

        void loginButton_Click(object sender, EventArgs e)
        {
            IDialogService s = new DialogService();
            s.ShowMessage("OK", "Around Station");
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // callbackManager is never assigned in this activity, so the call is skipped
            // while it is null.
            if (callbackManager != null)
                callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }



        /// <summary>
        /// Each view property looks its view up on first read and caches it in the backing field. A
        /// null result is not cached, so a read before SetContentView simply tries again on the
        /// next read.
        /// </summary>
        public EditText CurrentPasswordEditText
        {
            get { return currentPasswordEditText ?? (currentPasswordEditText = FindViewById<EditText>(Resource.Id.changePasswordPageCurrentPasswordEditText)); }
        }

        private EditText currentPasswordEditText;

        public EditText NewPasswordEditText
        {
            get { return newPasswordEditText ?? (newPasswordEditText = FindViewById<EditText>(Resource.Id.changePasswordPageNewPasswordEditText)); }
        }

        private EditText newPasswordEditText;

        public EditText ConfirmNewPasswordEditText
        {
            get { return confirmNewPasswordEditText ?? (confirmNewPasswordEditText = FindViewById<EditText>(Resource.Id.changePasswordPageConfirmNewPasswordEditText)); }
        }

        private EditText confirmNewPasswordEditText;

        public CheckBox ShowPasswordCheckBox
        {
            get { return showPasswordCheckBox ?? (showPasswordCheckBox = FindViewById<CheckBox>(Resource.Id.changePasswordPageShowPasswordCheckBox)); }
        }

        private CheckBox showPasswordCheckBox;

        public Button ConfirmButton
        {
            get { return confirmButton ?? (confirmButton = FindViewById<Button>(Resource.Id.changePasswordPageConfirmButton)); }
        }

        private Button confirmButton;

        public TextView TitlePage
        {
            get { return titlePage ?? (titlePage = FindViewById<TextView>(Resource.Id.changePasswordPageTitleLabel)); }
        }

        private TextView titlePage;

        public ImageButton ButtonBack
        {
            get { return buttonBack ?? (buttonBack = FindViewById<ImageButton>(Resource.Id.changePasswordPageButtonBack)); }
        }

        private ImageButton buttonBack;


        public TextView WarningLabel
        {
            get { return warningLabel ?? (warningLabel = FindViewById<TextView>(Resource.Id.changePasswordPageConfirmNewPasswordWarningLabel)); }
        }

        private TextView warningLabel;
    }
}
