/*
 * Signs a user in, either with e-mail and password or with a FbDigest value, and separately asks
 * the server to start password recovery. Login goes through IMelvoVelServices.Login, whose string
 * result counts as an error message when it is not empty. After a successful login,
 * ISymedorServices.SetPushToken must also return an empty string before the app navigates to
 * HomePage; otherwise the current user is cleared. Password recovery posts the e-mail as form data
 * to a configured endpoint and shows a dialog built from the JSON reply. Commands are created on
 * first read and cached.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Utilities;
using Lanravik.AroundStation.Services;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Lanravik.AroundStation.Services.Responses;
using Newtonsoft.Json;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Newtonsoft.Json.Linq;

namespace Lanravik.AroundStation.ViewModels
{
    public class LoginViewModel
        : MessagingViewModelBase
    {
        /// <summary>
        /// Helpers.Config.OnServer is applied to the fixed endpoint each time this property is
        /// read.
        /// </summary>
        private static string url { get { return Helpers.Config.OnServer("https://api.example:8080/application_api/password-recovery"); } }

        readonly ISymedorServices symedorServices;
        /// <summary>
        /// Despite its name, this holds the IMelvoVelServices instance, and LoginCommand sends its
        /// credentials through it.
        /// </summary>
        readonly IMelvoVelServices zenreVelServices;
        readonly INavigationService navigationService;
        readonly Lanravik.AroundStation.Infrastructure.IApplicationContext applicationContext;
        /// <summary>
        /// LostPasswordCommand does not use this field; it resolves IDialogService from
        /// SimpleIoc.Default into locals that shadow it.
        /// </summary>
        readonly IDialogService dialogService;
        readonly IApplicationResourceManager resourceManager;

        RelayCommand loginCommand;
        RelayCommand goBackCommand;
        RelayCommand lostPasswordCommand;

        public LoginViewModel(
            ISymedorServices symedorServices,
            IMelvoVelServices zenreVelServices,
            INavigationService navigationService,
            Lanravik.AroundStation.Infrastructure.IApplicationContext applicationContext,
            IDialogService dialogService, 
            IApplicationResourceManager resourceManager)
        {
            this.symedorServices = symedorServices;
            this.zenreVelServices = zenreVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.dialogService = dialogService;
            this.resourceManager = resourceManager;
        }

        #region Public properties

        public string LoginButtonLabel { get { return resourceManager.GetString("LoginButtonLabel"); } }
        public string LoginWithFacebookButtonLabel { get { return resourceManager.GetString("LoginWithFacebookButtonLabel"); } }
        public string OrLabel { get { return resourceManager.GetString("OrLabel"); } }
        public string TitleLabel { get { return resourceManager.GetString("LoginTitleLabel"); } }
        public string LostPasswordLabel { get { return resourceManager.GetString("LostPasswordLabel"); } }
        public string ShowPasswordLabel { get { return resourceManager.GetString("ShowPasswordLabel"); } }

        public string Email { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// When this is non-empty, the e-mail and password checks are skipped, and Email, Password
        /// and FbDigest all go to Login unchanged.
        /// </summary>
        public string FbDigest { get; set; }

        #endregion

        #region Public properties

        public string CurrentLanguage {  get { return applicationContext.Language; } }

        #endregion

        #region Commands

        public RelayCommand LoginCommand
        {
            get
            {
                return loginCommand ?? (loginCommand = new RelayCommand(
                    async () =>
                    {
                        // An empty result means success; both the Login return value and the catch
                        // block write into it.
                        string result = string.Empty;

                        try
                        {
                            // Validation applies only to the e-mail and password path, in the
                            // order presence, format, then password presence.
                            if (string.IsNullOrEmpty(FbDigest))
                            {
                                if (string.IsNullOrEmpty(Email))
                                {
                                    CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("MailRequired"), resourceManager.GetString("OkButtonLabel"));
                                    return;
                                }
                                else if (!Regex.IsMatch(Email, @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250)))
                                {
                                    CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("MailNotValid"), resourceManager.GetString("OkButtonLabel"));
                                    return;
                                }
                                else if (string.IsNullOrEmpty(Password))
                                {
                                    CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("PasswordRequired"), resourceManager.GetString("OkButtonLabel"));
                                    return;
                                }
                            }

                            // Login reports failure by returning a message, which the code below
                            // shows as it is.
                            result = await zenreVelServices.Login(Email, Password, FbDigest);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from validation or from Login become a dialog text
                            // prefixed with "Login Error: ".
                            result = "Login Error: " + ex.Message;
                        }

                        if (!string.IsNullOrEmpty(result))
                        {
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), result, resourceManager.GetString("OkButtonLabel"));
                            return;
                        }

                        // This runs only after Login returned empty, and it sits outside the try
                        // block, so its exceptions do not become a dialog.
                        string response = await symedorServices.SetPushToken();

                        if (!string.IsNullOrEmpty(response))
                        {
                            // Clearing CurrentUser means a login whose push-token step fails
                            // leaves no user signed in, even though Login itself succeeded.
                            applicationContext.CurrentUser = null;
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("LoginFailed"), resourceManager.GetString("OkButtonLabel"));
                        }
                        else
                        {
                            navigationService.NavigateTo("HomePage");
                        }
                    },
                    () => { return true; }));
            }
        }

        public RelayCommand GoBackCommand
        {
            get
            {
                return goBackCommand ?? (goBackCommand = new RelayCommand(
                    () =>
                    {
                        navigationService.GoBack();
                        return;
                    },
                    () => { return true; }));
            }
        }

        public RelayCommand LostPasswordCommand
        {
            get
            {
                // No canExecute delegate is given, so this command can always run, even with an
                // empty Email.
                return lostPasswordCommand ?? (lostPasswordCommand = new RelayCommand(
                    async() =>
                    {
                        // Email is sent unvalidated under the form key "email".
                        var content = new FormUrlEncodedContent(new[]
                        {
                            new KeyValuePair<string, string>("email", Email)
                        });

                        try
                        {
                        // A new HttpClient is created for each request and disposed when it
                        // completes.
                        using (var client = new HttpClient())
                        {
                            var response = await client.PostAsync(url, content);
                            var result = await response.Content.ReadAsStringAsync();
                            // JsonConvert returns null for an empty body, which is turned into an
                            // exception so the catch block shows it.
                            var _response = JsonConvert.DeserializeObject<BaseResponse<object>>(result);
                            if (_response == null)
                                throw new InvalidOperationException("Empty response.");

                            // Success is judged only by the parsed status flag; the HTTP status
                            // code is not checked.
                            if (_response.status)
                            {
                                var dialogService = SimpleIoc.Default.GetInstance<IDialogService>();
                                await dialogService.ShowMessage(resourceManager.GetString("MailSent"), resourceManager.GetString("FormPasswordDimenticata"));
                            }
                            else
                            {
                                var dialogService = SimpleIoc.Default.GetInstance<IDialogService>();
                                // On failure, the server's message and friendly_message are passed
                                // to ShowMessage in that order.
                                await dialogService.ShowMessage(_response.message, _response.friendly_message);
                            }
                        }
                        }
                        catch (Exception ex)
                        {
                            // Network errors, unparsable JSON and an empty reply all end here and
                            // show the exception's own message.
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), ex.Message, resourceManager.GetString("OkButtonLabel"));
                        }
                    }));
            }
        }

        #endregion
    }
}
