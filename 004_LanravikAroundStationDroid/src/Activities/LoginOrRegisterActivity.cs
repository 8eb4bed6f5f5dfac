/*
 * Runs the first registration screen, which also serves as the edit-profile screen, on top of the
 * RegisterViewModel shared through App.Locator. Labels come from the view model, and each text
 * field and spinner pushes its value back into the view model as it changes. When a current user
 * exists, the form is prefilled from it and the password fields give way to a change-password
 * button. A Facebook login or an existing Facebook token fills the name, email and birth date from
 * a Graph "me" request. The Next button runs GoToStep2Command, and message handling is registered
 * in OnCreate and OnRestart and removed in OnStop. Each method body is wrapped in a try block that
 * shows the exception in an error dialog; lambdas registered inside these methods run later,
 * outside those blocks.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight.Messaging;
using Lanravik.AroundStation.Messages;
using Lanravik.AroundStation.Droid.Infrastructure;
using System;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using System.Collections.Generic;
using Xamarin.Facebook.Login.Widget;
using Lanravik.AroundStation.Droid.Activities.Facebook;
using Android.Content;
using Org.Json;
using Android.Content.PM;
using Lanravik.AroundStation.Droid.Adapters;
using Lanravik.AroundStation.Model;
using Android.Text;
using Android.Text.Method;
using Android.Runtime;
using System.Globalization;
using Android.Text.Util;
using GalaSoft.MvvmLight.Helpers;
using Android.Graphics.Drawables;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "LoginOrRegisterActivity", Theme = "@android:style/Theme.NoTitleBar",ScreenOrientation=ScreenOrientation.Portrait,WindowSoftInputMode=SoftInput.AdjustPan)]			
    public class LoginOrRegisterActivity : FragmentActivityBase
    {

        #region DataMembers
        /// <summary>
        /// Created in initFacebookLogin and used by OnActivityResult to hand the Facebook login
        /// result back to the SDK; it stays null if initFacebookLogin failed.
        /// </summary>
        ICallbackManager callbackManager;
        /// <summary>
        /// Assigned only by the login success callback; UpdateUI passes it to the Graph "me"
        /// request.
        /// </summary>
        AccessToken facebookToken;
        /// <summary>
        /// Requested when the Facebook button is clicked; UpdateUI reads first_name, last_name,
        /// email and birthday from the response.
        /// </summary>
        List<string> readPermissions = new List<string> { "public_profile", "email", "user_birthday" };
        /// <summary>
        /// Passed to ShowDialog when the birth date field is clicked and matched again in
        /// OnCreateDialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// When false, the next province selection event keeps the current city adapter instead of
        /// rebuilding it, then sets the flag back to true, so exactly one rebuild is skipped.
        /// </summary>
        bool updateCities = true;

        #endregion


        /// <summary>
        /// Both registration activities read the same locator instance, so values entered here are
        /// still there on the next step.
        /// </summary>
        public RegisterViewModel ViewModel
        {
            get
            {
                return App.Locator.Register;
            }
        }

        #region layout objects

        Button nextButton;
        /// <summary>
        /// Each view property finds its view on first access and caches it, so none may be read
        /// before SetContentView in OnCreate.
        /// </summary>
        public Button NextButton
        {
            get
            {
                return nextButton ?? (nextButton = FindViewById<Button>(Resource.Id.nextButton));
            }
        }
        TextView titleText;
        public TextView TitleText
        {
            get
            {
                return titleText ?? (titleText = FindViewById<TextView>(Resource.Id.titleText));
            }
        }
        TextView nomeText;
        public TextView NomeText
        {
            get
            {
                return nomeText ?? (nomeText = FindViewById<TextView>(Resource.Id.nomeText));
            }
        }
        TextView cognomeText;
        public TextView CognomeText
        {
            get
            {
                return cognomeText ?? (cognomeText = FindViewById<TextView>(Resource.Id.cognomeText));
            }
        }
        TextView passwordText;
        public TextView PasswordText
        {
            get
            {
                return passwordText ?? (passwordText = FindViewById<TextView>(Resource.Id.passwordText));
            }
        }
        TextView rePasswordText;
        public TextView RePasswordText
        {
            get
            {
                return rePasswordText ?? (rePasswordText = FindViewById<TextView>(Resource.Id.repasswordText));
            }
        }
        TextView dataNascitaText;
        public TextView DataNascitaText
        {
            get
            {
                return dataNascitaText ?? (dataNascitaText = FindViewById<TextView>(Resource.Id.dataNascitaText));
            }
        }
        TextView emailText;
        public TextView EmailText
        {
            get
            {
                return emailText ?? (emailText = FindViewById<TextView>(Resource.Id.emailText));
            }
        }
        Button authButton;
        public Button AuthButton
        {
            get
            {
                return authButton ?? (authButton = FindViewById<Button>(Resource.Id.authButton));
            }
        }
        Button loginFacebookButton;
        public Button LoginFacebookButton
        {
            get
            {
                return loginFacebookButton ?? (loginFacebookButton = FindViewById<Button>(Resource.Id.loginFacebookButton));
            }
        }
        ImageButton buttonBack;
        public ImageButton ButtonBack
        {
            get
            {
                return buttonBack ?? (buttonBack = FindViewById<ImageButton>(Resource.Id.buttonBack));
            }
        }
        TextView orLabel;
        public TextView OrLabel
        {
            get
            {
                return orLabel ?? (orLabel = FindViewById<TextView>(Resource.Id.orLabel));
            }
        }
        TextView privacyLabel;
        public TextView PrivacyLabel
        {
            get
            {
                return privacyLabel ?? (privacyLabel = FindViewById<TextView>(Resource.Id.privacyLabel));
            }
        }

        Button changePasswordButton;
        public Button ChangePasswordButton
        {
            get
            {
                return changePasswordButton ?? (changePasswordButton = FindViewById<Button>(Resource.Id.changePasswordButton));
            }
        }

        /// <summary>
        /// The province spinner's selection drives the contents of the city spinner.
        /// </summary>
        Spinner provinceSpinner;

        public Spinner ProvinceSpinner
        {
            get
            {
                return provinceSpinner ?? (provinceSpinner = FindViewById<Spinner>(Resource.Id.provinceSpinner));
            }
        }

        Spinner citySpinner;

        public Spinner CitySpinner
        {
            get
            {
                return citySpinner ?? (citySpinner = FindViewById<Spinner>(Resource.Id.citySpinner));
            }
        }
        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                Flurry.Analytics.FlurryAgent.LogEvent("RegisterPage");
                // The SDK is initialised before initFacebookLogin and before any
                // AccessToken.CurrentAccessToken check below.
                FacebookSdk.SdkInitialize(this.ApplicationContext);
                // Must come before the first view property access, because the properties look
                // their views up in this layout.
                SetContentView(Resource.Layout.LoginOrRegister);
                TitleText.Text = ViewModel.TitleLabel;
                OrLabel.Text = ViewModel.OrLabel;
				NomeText.Hint = ViewModel.FirstNameLabel;
				CognomeText.Hint = ViewModel.LastNameLabel;
				PasswordText.Hint = ViewModel.PasswordLabel;
				RePasswordText.Hint = ViewModel.RetypePasswordLabel;
				EmailText.Hint = ViewModel.MailLabel;
				DataNascitaText.Hint = ViewModel.BirthDateLabel;
				NextButton.Text = ViewModel.NextButtonLabel;
                PrivacyLabel.Text = ViewModel.Step1DescriptionLabel;
                initFacebookLogin();
				// These handlers are attached before the edit-profile prefill, so the prefill
				// assignments to the fields also pass through them into the view model.
				NomeText.TextChanged += NomeText_TextChanged;
				CognomeText.TextChanged += CognomeText_TextChanged;
				EmailText.TextChanged += EmailText_TextChanged;
				PasswordText.TextChanged += PasswordText_TextChanged;
				RePasswordText.TextChanged += RePasswordText_TextChanged;
				DataNascitaText.TextChanged += DataNascitaText_TextChanged;
				// Managed dialogs are created once per id by OnCreateDialog and then reused, so
				// the picker's starting date is taken only the first time it is shown.
				DataNascitaText.Click += (s, e) => ShowDialog(DATE_DIALOG_ID);

                ProvinceSpinner.Adapter = new ProvinceListAdapter(this, ViewModel.Provinces, ViewModel.ProvinceLabel);
                CitySpinner.Adapter = new CityListAdapter(this, ViewModel.Cities, ViewModel.CityLabel);
                // Spinners also raise this event when they are first laid out, so a new user gets
                // the city list of the province at position 0 even without touching the spinner.
                ProvinceSpinner.ItemSelected += delegate(object sender, AdapterView.ItemSelectedEventArgs e)
                {
                    ViewModel.SetProvince(ViewModel.Provinces[e.Position].Name);
                    if (updateCities)
                    {
                        // The city adapter is rebuilt from ViewModel.Cities as it stands after
                        // SetProvince has run.
                        CitySpinner.Adapter = new CityListAdapter(this, ViewModel.Cities, ViewModel.CityLabel);
                    }
                    // Resets the flag so that only the first event after the edit-profile prefill
                    // is skipped.
                    updateCities = true;
                };
                CitySpinner.ItemSelected += delegate(object sender, AdapterView.ItemSelectedEventArgs args)
                {
                    ViewModel.SetCity(ViewModel.Cities[args.Position].Name);
                };

                // Edit-profile path. Each field and its view model property are filled from the
                // current user.
                if (ViewModel.CurrentUser != null)
                {
                    TitleText.Text = ViewModel.EditProfileTitleLabel;
                    NomeText.Text = ViewModel.CurrentUser.FirstName;
                    ViewModel.FirstName = ViewModel.CurrentUser.FirstName;
                    CognomeText.Text = ViewModel.CurrentUser.LastName;
                    ViewModel.LastName = ViewModel.CurrentUser.LastName;
                    // Email is set before the passwords on purpose. In edit mode
                    // EmailText_TextChanged clears both password fields, so setting the passwords
                    // first would wipe them.
                    EmailText.Text = ViewModel.CurrentUser.Email;
                    ViewModel.Email = ViewModel.CurrentUser.Email;
                    PasswordText.Text = ViewModel.CurrentUser.Password;
                    RePasswordText.Text = ViewModel.CurrentUser.Password;
                    ViewModel.Password = ViewModel.CurrentUser.Password;
                    ViewModel.RetypePassword =ViewModel.CurrentUser.Password;
                    if (ViewModel.CurrentUser.Birthdate != null)
                    {
                        // The stored birth date is parsed with Italian culture and rewritten as
                        // dd/MM/yyyy. For example, "05/03/1990" is read as 5 March 1990 and shown
                        // as "05/03/1990".
                        DataNascitaText.Text = DateTime.Parse(ViewModel.CurrentUser.Birthdate, new CultureInfo("it-IT")).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        ViewModel.Birthdate = DataNascitaText.Text;
                    }
                    ViewModel.SetProvinceByAbbreviation(ViewModel.CurrentUser.Province);
                    var provPosition = (ProvinceSpinner.Adapter as ProvinceListAdapter).GetPositionByItem(ViewModel.Province);
                    ProvinceSpinner.SetSelection(provPosition);
                    // When the user has no city, the province name is used as the city.
                    ViewModel.SetCity(!string.IsNullOrEmpty(ViewModel.CurrentUser.City)?ViewModel.CurrentUser.City:ViewModel.Province.Name);
                    // The adapter is cleared and replaced so the city list matches the province
                    // just set, and the user's city can then be selected in it.
                    CitySpinner.Adapter = null;
                    CitySpinner.Adapter = new CityListAdapter(this, ViewModel.Cities, ViewModel.CityLabel);
                    var cityPosition = (CitySpinner.Adapter as CityListAdapter).GetPositionByItem(ViewModel.City);
                    CitySpinner.SetSelection(cityPosition);
                    // The province ItemSelected event caused by SetSelection arrives after this
                    // point, and this flag stops it from replacing the city adapter that has just
                    // been positioned.
                    updateCities = false;
                }
                else
                {
                    TitleText.Text = ViewModel.TitleLabel;
                    // A new user who is already logged into Facebook gets the form filled from the
                    // Graph profile.
                    if(AccessToken.CurrentAccessToken != null)
                    {
                        UpdateUI();
                    }
                }
                // The digest is derived from the Facebook user id. UpdateUI sets it again after a
                // fresh login.
                if (AccessToken.CurrentAccessToken != null)
                {
                    ViewModel.FbDigest = FacebookUtilities.GetDigest(AccessToken.CurrentAccessToken.UserId);
                }
                LoginFacebookButton.Click += (s, e) =>
                    {
                        // Starts the Facebook login. Its result arrives through OnActivityResult,
                        // then callbackManager, then the HandleSuccess callback set in
                        // initFacebookLogin.
                        LoginManager.Instance.LogInWithReadPermissions(this, readPermissions);
                        AuthButton.PerformClick();
                    };
                // SetCommand binds the button's Click event to the view model command, so the move
                // to step 2 happens in the view model.
                NextButton.SetCommand("Click", ViewModel.GoToStep2Command);
                ChangePasswordButton.SetCommand("Click", ViewModel.GoToChangePasswordCommand);
                ChangePasswordButton.Text = ViewModel.ChangePasswordLabel;
				// In edit mode the password fields are hidden and passwords are changed through
				// the separate button. New users never see that button.
				if (ViewModel.CurrentUser != null) {
					PasswordText.Visibility = ViewStates.Gone;
					RePasswordText.Visibility = ViewStates.Gone;
				} else {
					ChangePasswordButton.Visibility = ViewStates.Gone;
				}
                // Paired with DehandleMessages in OnStop. OnRestart registers again, so the
                // registration follows the time the activity is started.
                HandleMessages(ViewModel);
                ButtonBack.Click += ButtonBack_Click;
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("OnCreate: " + exc.Message, "Around station", "OK");
            }
        }


        void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnBackPressed();
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("ButtonBack_Click: " + exc.Message, "Around station", "OK");
            }
        }

        /// <summary>
        /// Unregisters the view model messages while the activity is stopped.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                base.OnStop();
                DehandleMessages(ViewModel);
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("OnStop: " + exc.Message, "Around station", "OK");
            }

        }

        /// <summary>
        /// OnRestart runs only when coming back from a stop, so together with OnCreate it covers
        /// every start of the activity.
        /// </summary>
        protected override void OnRestart()
        {
            try
            {
                base.OnRestart();
                HandleMessages(ViewModel);
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("OnRestart: " + exc.Message, "Around station", "OK");
            }
        }

        #region DateDialog

        protected override Dialog OnCreateDialog(int id)
        {
            try
            {
                switch (id)
                {
                    case DATE_DIALOG_ID:
                        // The picker starts at today unless the field already holds a parsable
                        // date.
                        DateTime currentDate = DateTime.Now;
                        // TryParse uses the device's current culture and leaves DateTime.MinValue
                        // on failure, including for an empty field, so the next line restores
                        // today's date.
                        if (DataNascitaText.Text != null && !DateTime.TryParse(DataNascitaText.Text, out currentDate))
                        {
                            currentDate = DateTime.Now;
                        }
                        // DatePickerDialog months are zero-based, so March (3) is passed as 2.
                        return new DatePickerDialog(this,
                            OnDateSet, currentDate.Year, currentDate.Month - 1, currentDate.Day);
                }
                // Ids other than DATE_DIALOG_ID get no dialog.
                return null;
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("OnCreateDialog: " + exc.Message, "Around station", "OK");
                return null;
            }
        }

        /// <summary>
        /// Callback received when the user "picks" a date in the dialog
        /// </summary>
        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            try
            {
                // The text is written in dd/MM/yyyy, for example 7 January 1985 becomes
                // "07/01/1985". DataNascitaText_TextChanged then copies it into
                // ViewModel.Birthdate.
                DataNascitaText.Text = e.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("OnDateSet: " + exc.Message, "Around station", "OK");
            }
        }
        #endregion

        #region FacebookLogin
        private void initFacebookLogin()
        {
            try
            {
                // Must run before any login starts, because OnActivityResult forwards results to
                // this manager.
                callbackManager = CallbackManagerFactory.Create();
                // Only success has an effect. Cancel and error are ignored and leave the form
                // unchanged.
                var callback = new FacebookCallback<LoginResult>
                {
                    HandleSuccess = loginResult =>
                    {
                        // The token is stored before UpdateUI, which passes it to the Graph
                        // request.
                        facebookToken = loginResult.AccessToken;
                        UpdateUI();
                    },
                    HandleCancel = () => { },
                    HandleError = loginError => { }
                };
                LoginManager.Instance.RegisterCallback(callbackManager, callback);
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("initFacebookLogin: " + exc.Message, "Around station", "OK");
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // Without this forwarding the Facebook callback registered in initFacebookLogin
                // would never fire.
                callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("OnActivityResult: " + exc.Message, "Around station", "OK");
            }
        }

        private void UpdateUI()
        {
            try
            {
                // The request runs asynchronously, so HandleCompleted executes after this method
                // has returned and outside its try block.
                var request = GraphRequest.NewMeRequest(facebookToken, new GraphJSONObjectCallback<JSONObject, GraphResponse>()
                {
                    HandleCompleted = (obj, response) =>
                    {
                        // Each value is written both to the visible field and directly to the view
                        // model, even though the field's TextChanged handler also copies it.
                        NomeText.Text = obj.GetString("first_name");
                        ViewModel.FirstName = obj.GetString("first_name");
                        CognomeText.Text = obj.GetString("last_name");
                        ViewModel.LastName = obj.GetString("last_name");
                        EmailText.Text = obj.GetString("email");
                        ViewModel.Email = obj.GetString("email");
                        var birthday = obj.GetString("birthday");
                        if (!String.IsNullOrEmpty(birthday))
                        {
                            // The invariant "d" pattern is MM/dd/yyyy, so Facebook's "03/25/1990"
                            // becomes "25/03/1990". The date is skipped when the birthday is
                            // empty.
                            ViewModel.Birthdate = DateTime.ParseExact(birthday, "d", CultureInfo.InvariantCulture).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                            DataNascitaText.Text = ViewModel.Birthdate;
                        }
                        // The digest uses the SDK's current token rather than the facebookToken
                        // field.
                        ViewModel.FbDigest = FacebookUtilities.GetDigest(AccessToken.CurrentAccessToken.UserId);
                    }
                });
                request.ExecuteAsync();
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("UpdateUI: " + exc.Message, "Around station", "OK");
            }
        }

        #endregion

        #region Textboxes events
        void DataNascitaText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Receives text from typing, from the date picker and from both prefill paths.
                ViewModel.Birthdate = DataNascitaText.Text;
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("DataNascitaText_TextChanged: " + exc.Message, "Around station", "OK");
            }
        }

        void RePasswordText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                ViewModel.RetypePassword = RePasswordText.Text;
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("RePasswordText_TextChanged: " + exc.Message, "Around station", "OK");
            }
        }

        void PasswordText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                ViewModel.Password = PasswordText.Text;
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("PasswordText_TextChanged: " + exc.Message, "Around station", "OK");
            }
        }

        /// <summary>
        /// In edit mode any email change clears both password fields, and their handlers then set
        /// Password and RetypePassword to empty in the view model.
        /// </summary>
        void EmailText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                ViewModel.Email = EmailText.Text;
                if (ViewModel.CurrentUser != null)
                {
                    PasswordText.Text = string.Empty;
                    RePasswordText.Text = string.Empty;
                }
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("EmailText_TextChanged: " + exc.Message, "Around station", "OK");
            }
        }

        void CognomeText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
            ViewModel.LastName = CognomeText.Text;
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("CognomeText_TextChanged: " + exc.Message, "Around station", "OK");
            }
        }

        void NomeText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
            ViewModel.FirstName = NomeText.Text;
            }
            catch (Exception exc)
            {
                FragmentDialogService dialogService = new FragmentDialogService();
                dialogService.ShowError("NomeText_TextChanged: " + exc.Message, "Around station", "OK");
            }
        }
        #endregion
    }
}
