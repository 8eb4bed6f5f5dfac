/*
 * Runs the login screen. The email and password fields are copied into LoginViewModel on every
 * keystroke and the login button runs LoginCommand, while Facebook login goes through the SDK and
 * ends in the same command. initFacebookLogin creates the callback manager and registers a
 * LoginManager callback. The custom Facebook button forwards its click to AuthButton, the SDK
 * result comes back through OnActivityResult into the callback manager, and a successful result
 * sets FbDigest from the Facebook user id before executing LoginCommand. Message handling for the
 * view model is registered in OnCreate and OnRestart and removed in OnStop.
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
using Android.Text;
using Flurry.Analytics;
using AppsFlyer;
using Android.Preferences;
using Java.Lang;
using System.IO;
using System.Resources;
using CommonServiceLocator;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Login.Widget;
using Lanravik.AroundStation.ViewModels.Facebook;
using Android.Content.PM;
using Lanravik.AroundStation.Droid.Activities.Facebook;
using Android.Graphics;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "LoginOrRegisterActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class LoginActivity : FragmentActivityBase
    {
        private ICallbackManager callbackManager;

        public LoginViewModel ViewModel
        {
            // Read from App.Locator each time, so the field handlers, the Facebook callback and
            // the message registration all use the instance the locator returns.
            get { return App.Locator.Login; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            FlurryAgent.LogEvent("LoginPage");

			// Initialized before the layout is set and before initFacebookLogin uses
			// CallbackManagerFactory and LoginManager.
			FacebookSdk.SdkInitialize(ApplicationContext);

			SetContentView(Resource.Layout.LoginLayout);

            TitlePage.Text = ViewModel.TitleLabel;
            LoginButton.Text = ViewModel.LoginButtonLabel;
            LoginFacebookButton.Text = ViewModel.LoginWithFacebookButtonLabel;
            OrLabel.Text = ViewModel.OrLabel;
            LostPasswordLabel.Text = ViewModel.LostPasswordLabel;

            LostPasswordLabel.SetCommand("Click", ViewModel.LostPasswordCommand);


            // Seeds the view model with the fields' starting text, since the TextChanged handlers
            // attached below only report later edits.
            ViewModel.Email=EmailEditText.Text;
            ViewModel.Password=PasswordEditText.Text;

            ShowPasswordCheckBox.Text = ViewModel.ShowPasswordLabel;
            ShowPasswordCheckBox.Click += ShowPasswordCheckBox_Click;
            

            EmailEditText.TextChanged += EmailEditText_TextChanged;
            PasswordEditText.TextChanged += PasswordEditText_TextChanged;


            ButtonBack.SetCommand("Click", ViewModel.GoBackCommand);
                        
            {
                this.initFacebookLogin();
                
                // The visible Facebook button only forwards its click, so AuthButton carries the
                // Facebook login behaviour and its result arrives through OnActivityResult.
                LoginFacebookButton.Click += (s, e) =>
                {
                    AuthButton.PerformClick();
                };
              
            }

            
            // Cleared after the Facebook setup so that a digest left in the view model does not
            // carry into this screen. Only a successful Facebook callback sets it again.
            ViewModel.FbDigest = null;

            LoginButton.SetCommand("Click", ViewModel.LoginCommand);
			this.HandleMessages(ViewModel);
        }

            
        /// <summary>
        /// Switches on the field's current InputType, not on the checkbox's Checked state. Exactly
        /// TextVariationPassword becomes ClassText | TextVariationPassword and anything else
        /// becomes TextVariationPassword, so clicks alternate between the two values.
        /// </summary>
        void ShowPasswordCheckBox_Click(object sender, EventArgs e)
        {
            if (PasswordEditText.InputType ==  Android.Text.InputTypes.TextVariationPassword)
            {
                PasswordEditText.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
            }
            else
            {
                PasswordEditText.InputType = Android.Text.InputTypes.TextVariationPassword;
            }

            // Changing InputType can move the caret, so it is put back at the end. The asset font
            // is then reapplied in bold because the type change can swap the typeface.
            PasswordEditText.SetSelection(PasswordEditText.Text.Length);
            // The backing field is already filled here because the PasswordEditText property was
            // read just above.
            passwordEditText.SetTypeface(Android.Graphics.Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "avenir-next-regular.ttf"), Android.Graphics.TypefaceStyle.Bold);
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
            // callbackManager is dereferenced without a check. It is set by initFacebookLogin
            // during OnCreate, which runs before any result can arrive.
            callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }


        private void initFacebookLogin()
        {
            callbackManager = CallbackManagerFactory.Create();

            // On success, the Facebook user id becomes FbDigest and the same LoginCommand as the
            // email button runs; any exception from that is shown in a dialog with its message. A
            // cancel shows a fixed message, and an SDK error shows the error's own message.
            var fbLoginCallback = new
                FacebookCallback<LoginResult>()
            {
                HandleSuccess = loginResult =>
                {
                    try
                    {
                        ViewModel.FbDigest = FacebookUtilities.GetDigest(loginResult.AccessToken.UserId);
                        ViewModel.LoginCommand.Execute(null);
                    }
                    catch (System.Exception e)
                    {
                        var service = new FragmentDialogService();
                        service.ShowMessage(e.Message, "Around Station", "Ok", null);
                    }

                },
                HandleCancel = () =>
                {
                    var service = new FragmentDialogService();
                    service.ShowMessage("Hai annullato il login facebook", "Around Station", "Ok", null);
                },
                HandleError = loginError =>
                {
                    var service = new FragmentDialogService();
                    service.ShowMessage(loginError.Message, "Around Station", "Ok", null);
                }

            };

            // Links the callback to the SDK's shared LoginManager through this activity's
            // callbackManager, which is what OnActivityResult feeds.
            LoginManager.Instance.RegisterCallback(callbackManager, fbLoginCallback);
        }

        void PasswordEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            this.ViewModel.Password = this.PasswordEditText.Text;
        }

        void EmailEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            this.ViewModel.Email = this.EmailEditText.Text;
        }

        /// <summary>
        /// Each view property looks up its view on first read and caches it. A null lookup is not
        /// cached and is retried on the next read.
        /// </summary>
        public EditText EmailEditText
        {
            get { return emailEditText ?? (emailEditText = FindViewById<EditText>(Resource.Id.loginPageEmailEditText)); }
        }

        private EditText emailEditText;

        public EditText PasswordEditText
        {
            get { return passwordEditText ?? (passwordEditText = FindViewById<EditText>(Resource.Id.loginPagePasswordEditText)); }
        }

        private EditText passwordEditText;

        public CheckBox ShowPasswordCheckBox
        {
            get { return showPasswordCheckBox ?? (showPasswordCheckBox = FindViewById<CheckBox>(Resource.Id.loginPageShowPasswordCheckBox)); }
        }

        private CheckBox showPasswordCheckBox;		

        public Button LoginButton
        {
            get { return loginButton ?? (loginButton = FindViewById<Button>(Resource.Id.loginPageLoginButton)); }
        }

        private Button loginButton;

        public Button AuthButton
        {
            get { return authButton ?? (authButton = FindViewById<Button>(Resource.Id.loginPageAuthButton)); }
        }

        private Button authButton;

        public Button LoginFacebookButton
        {
            get { return loginFacebookButton ?? (loginFacebookButton = FindViewById<Button>(Resource.Id.loginPageLoginFacebookButton)); }
        }

        private Button loginFacebookButton;

        public TextView TitlePage
        {
            get { return titlePage ?? (titlePage = FindViewById<TextView>(Resource.Id.loginPageTitleLabel)); }
        }

        private TextView titlePage;



        public TextView LostPasswordLabel
        {
            get { return lostPasswordLabel ?? (lostPasswordLabel = FindViewById<TextView>(Resource.Id.loginPageLostPasswordLabel)); }
        }

        private TextView lostPasswordLabel;

        public TextView OrLabel
        {
            get { return orLabel ?? (orLabel = FindViewById<TextView>(Resource.Id.loginPageOrLabel)); }
        }

        private TextView orLabel;

        public ImageButton ButtonBack
        {
            get { return buttonBack ?? (buttonBack = FindViewById<ImageButton>(Resource.Id.loginPageButtonBack)); }
        }

        private ImageButton buttonBack;
    }


}
