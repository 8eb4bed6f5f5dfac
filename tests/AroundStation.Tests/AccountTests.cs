/*
 * Tests the account flows two ways. The end-to-end tests drive a DeviceSession's screens by text
 * commands, and each command returns its output. The view-model tests call the view models
 * directly, with recording proxies taking the place of navigation and services. The end-to-end
 * tests share one path: ToStep0 brings a fresh phone to the sign-up or login choice,
 * RegisterOnServer creates the user over HTTP, and Login fills in the login page and returns the
 * screen. The view-model tests collect the messages raised through Watch, check their order, and
 * check the navigation or service calls that follow once the checks pass.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Reflection;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.ViewModels;
using Xunit;

namespace AroundStation.Tests
{
    /// <summary>The account: sign-up, login, password change, and the checks their view models make.</summary>
    public class AccountTests
    {
        /// <summary>
        /// The one account the tests use: RegisterOnServer registers it, Login types it, and the
        /// culture test expects it in the recorded UpdatePassword call.
        /// </summary>
        internal const string Email = "mario@example.org";

        /// <summary>A fresh phone from the station choice to Step0 (sign-up, login or explore).</summary>
        static DeviceSession ToStep0()
        {
            // Each call starts a new session; the caller owns it and disposes it, as the tests'
            // using declarations do.
            var d = DeviceSession.Start();
            // Away from the stations: no timed notification comes in front during the test.
            d.Run("location 45.0703 7.6869");
            StartTests.Act(d, "tap selectStationButton");
            StartTests.Until(d, "Wizard01Activity");
            d.Run("swipe WizardPager 10");
            StartTests.Until(d, "Step0Activity");
            return d;
        }

        /// <summary>A user the server knows, registered through its own web service.</summary>
        internal static void RegisterOnServer(DeviceSession d, string password)
        {
            using var client = new HttpClient();
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["member_name"] = "Mario", ["member_lastname"] = "Rossi", ["member_birth_date"] = "05/03/1990",
                ["member_codice_citta"] = "015146", ["email"] = Email, ["password"] = password,
            });
            // Blocks on the post and on reading the body, then requires the reply to hold a true
            // result. If the server refused the user, the test fails here rather than later at
            // login. The city code sent is the one the static data gives Milano.
            Assert.Contains("\"result\":true", client.PostAsync(d.ServerUrl + "ws/station/7/register", form).Result.Content.ReadAsStringAsync().Result);
        }

        internal static string Login(DeviceSession d, string password)
        {
            d.Run("type loginPageEmailEditText " + Email);
            d.Run("type loginPagePasswordEditText " + password);
            d.Run("tap loginPageLoginButton");
            // Returns the screen dump taken after the tap. A caller can check which activity is in
            // front (its first word) and any dialog, shown as "dialog: title | text".
            return d.Run("screen");
        }

        [Fact]
        public void RegisteringShowsTheNewUserOnHomePage()
        {
            using var d = ToStep0();
            d.Run("tap gotoRegisterBtn");
            d.Run("type nomeText Mario");
            d.Run("type cognomeText Rossi");
            d.Run("type emailText " + Email);
            d.Run("type passwordText segreta1");
            d.Run("type repasswordText segreta1");
            d.Run("tap dataNascitaText");
            d.Run("dialog date 1990-03-05");
            d.Run("dialog ok");
            // The picked date comes back day first with slashes, the same form RegisterOnServer
            // sends.
            Assert.Contains("dataNascitaText EditText \"05/03/1990\"", d.Run("screen"));
            d.Run("tap provinceSpinner 3");
            d.Run("tap citySpinner 1");
            d.Run("tap nextButton");
            d.Run("tap StationsListView 0");
            d.Run("tap nextButton");
            d.Run("tap PreferenceListView 1");
            d.Run("tap nextButton");
            // Tapping the privacy link is checked through the tap's output, which reports the VIEW
            // intent it fired.
            Assert.Contains("intent: android.intent.action.VIEW https://www.milanocentrale.stationapp.example/", d.Run("tap privacyLabelLink"));
            d.Run("tap buttonYesPrivacyShopping");
            d.Run("tap buttonYesMarketing");
            d.Run("tap nextButton");
            // This ok dismisses the dialog that follows the last step; after it, the home page
            // must be in front.
            d.Run("dialog ok");

            var home = d.Run("screen");
            Assert.StartsWith("HomePageActivity", home);
            Assert.Contains("userNameText TextView \"Mario Rossi\"", home);
            // The city shown follows from the province and city spinner positions chosen above (3
            // and 1).
            Assert.Contains("userCityText TextView \"Milano\"", home);
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            using var d = ToStep0();
            RegisterOnServer(d, "segreta1");
            d.Run("tap gotoLoginBtn");

            // The user exists with another password, so the login must stay on LoginActivity and
            // show its error dialog.
            var screen = Login(d, "sbagliata");
            Assert.StartsWith("LoginActivity", screen);
            Assert.Contains("dialog: Attenzione | E-mail o password non corretti", screen);
        }

        [Fact]
        public void AfterAPasswordChangeOnlyTheNewPasswordLogsIn()
        {
            using var d = ToStep0();
            RegisterOnServer(d, "segreta1");
            d.Run("tap gotoLoginBtn");
            // Logs in with the first password before changing it, so the change runs for a
            // signed-in user.
            Assert.StartsWith("HomePageActivity", Login(d, "segreta1"));
            d.Run("tap buttonSettings");
            d.Run("tap changePasswordButton");
            d.Run("type changePasswordPageCurrentPasswordEditText segreta1");
            d.Run("type changePasswordPageNewPasswordEditText nuova123");
            d.Run("type changePasswordPageConfirmNewPasswordEditText nuova123");
            d.Run("tap changePasswordPageConfirmButton");
            // The confirmation is matched only by its text after the separator, whatever its
            // title.
            Assert.Contains("| La password è stata cambiata", d.Run("screen"));
            d.Run("dialog ok");
            // Back on the profile, which was stopped meanwhile, its checks still show their message.
            d.Run("type nomeText");
            d.Run("tap nextButton");
            Assert.Contains("dialog: Attenzione | Inserisci il nome", d.Run("screen"));
            d.Run("dialog ok");
            d.Run("back");
            d.Run("tap pageSettingList 8");
            d.Run("tap buttonLogin");

            // Back on the login page through the settings list, the old password must now fail.
            // Its error dialog is dismissed before the new password is tried.
            Assert.Contains("E-mail o password non corretti", Login(d, "segreta1"));
            d.Run("dialog ok");
            var home = Login(d, "nuova123");
            Assert.StartsWith("HomePageActivity", home);
            Assert.Contains("userNameText TextView \"Mario Rossi\"", home);
        }

        /// <summary>The messages a view model asked its view to show, and where it navigated.</summary>
        static List<string> Watch(MessagingViewModelBase viewModel)
        {
            var shown = new List<string>();
            // Keeps only the content argument of each ShowMessage call, in the order raised.
            // Titles, buttons and the callback are dropped, and the handler never calls the
            // callback.
            viewModel.ShowMessage += (type, title, content, button1, button2, callback) => shown.Add(content);
            return shown;
        }

        [Fact]
        public void RegisterChecksStopOnTheirMessage()
        {
            var context = new ApplicationContext { Language = "it" };
            var strings = new ApplicationResourceManager(context);
            // The proxy records each navigation call as text, so NavigateTo with the key
            // RegisterStep3 becomes "NavigateTo RegisterStep3".
            var navigation = DispatchProxy.Create<INavigationService, Recorder>();
            var vm = new RegisterViewModel(null, null, null, navigation, context, strings);
            var shown = Watch(vm);

            vm.Password = "segreta1";
            vm.RetypePassword = "segreta2";
            // Three failing runs, each with one fault: mismatched passwords, then an empty first
            // name once the passwords match, then an e-mail with nothing after the @. The three
            // runs must yield exactly these three messages in this order and no navigation.
            vm.GoToStep2Command.Execute(null);
            vm.RetypePassword = "segreta1";
            vm.GoToStep2Command.Execute(null);
            vm.FirstName = "Mario";
            vm.LastName = "Rossi";
            vm.Birthdate = "05/03/1990";
            vm.Province = new Province();
            vm.City = new City();
            vm.Email = "mario@";
            vm.GoToStep2Command.Execute(null);
            Assert.Equal(new[] { strings.GetString("PasswordCompareError"), strings.GetString("FirstnameRequired"), strings.GetString("MailNotValid") }, shown);
            Assert.Empty(((Recorder)(object)navigation).Calls);

            vm.Email = Email;
            vm.GoToStep2Command.Execute(null);
            // With every field valid, the command navigates once, to RegisterStep3.
            Assert.Equal("NavigateTo RegisterStep3", Assert.Single(((Recorder)(object)navigation).Calls));
        }

        [Fact]
        public void PasswordChecksShowTheLastRuleBroken()
        {
            var context = new ApplicationContext { Language = "it" };
            var strings = new ApplicationResourceManager(context);
            var change = new ChangePasswordViewModel(null, null, null, context, null, strings);
            var shown = Watch(change);
            change.CurrentPassword = "segreta1";
            change.NewPassword = "segreta1";
            change.ConfirmNewPassword = "segreta1";
            change.ChangePasswordCommand.Execute(null);
            change.ConfirmNewPassword = "segreta2";
            // The first run has a new password equal to the current one and confirmed, and shows
            // only the equality message. The second run keeps that equality but changes the
            // confirmation, and only the mismatch message appears, so the later check's message is
            // the one shown.
            change.ChangePasswordCommand.Execute(null);

            // The login check rejects the same incomplete e-mail with the same MailNotValid string
            // as the register check.
            var login = new LoginViewModel(null, null, null, context, null, strings) { Email = "mario@", Password = "segreta1" };
            var loginShown = Watch(login);
            login.LoginCommand.Execute(null);

            Assert.Equal(new[] { strings.GetString("NewPasswordEqualToTheOldOneLabel"), strings.GetString("DifferentPasswordLabel") }, shown);
            Assert.Equal(new[] { strings.GetString("MailNotValid") }, loginShown);
        }

        [Fact]
        public void APasswordChangeSendsTheBirthDateWithSlashesOnAGermanPhone()
        {
            var culture = CultureInfo.CurrentCulture;
            // Under de-DE a default date format uses dots (05.03.1990). The recorded call must
            // still carry the birth date with slashes, exactly as stored.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var context = new ApplicationContext { Language = "it", CurrentUser = new User { FirstName = "Mario", LastName = "Rossi", Birthdate = "05/03/1990", Email = Email } };
                var services = DispatchProxy.Create<IMelvoVelServices, Recorder>();
                var change = new ChangePasswordViewModel(null, services, null, context, null, new ApplicationResourceManager(context))
                {
                    CurrentPassword = "segreta1", NewPassword = "nuova123", ConfirmNewPassword = "nuova123",
                };
                change.ChangePasswordCommand.Execute(null);
                // The recorder joins the arguments with spaces: first name, last name, birth date,
                // e-mail, current password, new password.
                Assert.Equal("UpdatePassword Mario Rossi 05/03/1990 " + Email + " segreta1 nuova123", Assert.Single(((Recorder)(object)services).Calls));
            }
            finally
            {
                // Restores the culture so later tests on this thread do not run under de-DE.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
