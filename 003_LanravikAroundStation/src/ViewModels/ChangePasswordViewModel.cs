/*
 * View model for a change-password screen: it exposes localized labels, three bound password
 * strings and a command that checks the strings, then sends the current user's details with both
 * passwords to UpdatePassword on zenreVelServices. Each outcome is reported through
 * CallShowMessage from MessagingViewModelBase. On success it writes the new password into the
 * shared applicationContext user and passes a callback that navigates back. Labels are looked up
 * in resourceManager by key, and user data is read from applicationContext on every use.
 */
using System;
using System.Text;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Infrastructure;
using System.Globalization;
using GalaSoft.MvvmLight.Command;

namespace Lanravik.AroundStation.ViewModels
{
    public class ChangePasswordViewModel : MessagingViewModelBase
    {
        #region Private Members

        private readonly ISymedorServices symedorServices;
        private readonly IMelvoVelServices zenreVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IDialogService dialogService;
        private readonly IApplicationResourceManager resourceManager;

        #endregion

        #region Constructor

        public ChangePasswordViewModel(ISymedorServices symedorServices, IMelvoVelServices zenreVelServices, INavigationService navigationService, IApplicationContext applicationContext, IDialogService dialogService, IApplicationResourceManager resourceManager)
        {
            this.symedorServices = symedorServices;
            this.zenreVelServices = zenreVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.dialogService = dialogService;
            this.resourceManager = resourceManager;
        }

        #endregion

        #region Public Properties

        private RelayCommand changePasswordCommand;
        private RelayCommand goBackCommand;

        public string TitleLabel
        {
            get { return resourceManager.GetString("ChangePasswordTitleLabel"); }
        }

        public string ConfirmButtonLabel
        {
            get { return resourceManager.GetString("ConfirmLabel"); }
        }

        public string CurrentPasswordHintLabel
        {
            get { return resourceManager.GetString("CurrentPasswordLabel"); }
        }

        public string NewPasswordHintLabel
        {
            get { return resourceManager.GetString("NewPasswordLabel"); }
        }

        public string ConfirmNewPasswordHintLabel
        {
            get { return resourceManager.GetString("ConfirmNewPasswordLabel"); }
        }

        public string ShowPasswordLabel
        {
            get { return resourceManager.GetString("ShowPasswordLabel"); }
        }

        public string DifferentPasswordLabel
        {
            get { return resourceManager.GetString("DifferentPasswordLabel"); }
        }

        /// <summary>
        /// Plain auto-properties that raise no change notification; the command reads whatever the
        /// view last wrote into them.
        /// </summary>
        public string CurrentPassword { get; set; }
        public string NewPassword { get; set; }
        public string ConfirmNewPassword { get; set; }

        public string CurrentLanguage
        {
            get { return applicationContext.Language; }
        }

        public Model.User CurrentUser
        {
            get { return applicationContext.CurrentUser; }
        }

        /// <summary>
        /// Getter for the change password command
        /// </summary>
        public RelayCommand ChangePasswordCommand
        {
            get
            {
                // The command is built on first access and cached, so every later get returns the
                // same instance.
                return changePasswordCommand ?? (changePasswordCommand = new RelayCommand(
                   async () =>
                   {
                       // The checks below are independent ifs, not else-ifs, so when several fail
                       // the last one wins. Example: CurrentPassword null, NewPassword "a",
                       // ConfirmNewPassword "b" first sets the current-password-empty text, then
                       // ends with DifferentPasswordLabel.
                       string result = string.Empty;
                       if (string.IsNullOrEmpty(this.CurrentPassword))
                           result = this.resourceManager.GetString("CurrentPasswordIsEmptyLabel");
                       if (string.IsNullOrEmpty(this.NewPassword))
                           result = this.resourceManager.GetString("NewPasswordIsEmptyLabel");
                       if (string.IsNullOrEmpty(this.ConfirmNewPassword))
                           result = this.resourceManager.GetString("ConfirmNewPasswordIsEmptyLabel");
                       // With all three fields null, the three empty checks fire, then null ==
                       // null also matches here, while the next check does not, so the message
                       // shown is NewPasswordEqualToTheOldOneLabel.
                       if (this.NewPassword == this.CurrentPassword)
                           result = this.resourceManager.GetString("NewPasswordEqualToTheOldOneLabel");
                       if (this.NewPassword != this.ConfirmNewPassword)
                           result = this.resourceManager.GetString("DifferentPasswordLabel");

                       // An empty result means every local check passed; only then is the service
                       // called.
                       if (string.IsNullOrEmpty(result))
                       {
                           try
                           {
                               // Birthdate is parsed day-first under the it-IT culture and
                               // rewritten as dd/MM/yyyy with invariant digits and separator, so
                               // "05/03/1990" stays "05/03/1990" and means 5 March. A parse
                               // failure or a missing user throws and lands in the catch below.
                               DateTime birthday = DateTime.Parse(this.applicationContext.CurrentUser.Birthdate, new CultureInfo("it-IT"));
                               // The service returns a string that goes through the same test as
                               // local errors: null or empty counts as success, any other text is
                               // shown as an error.
                               result = await this.zenreVelServices.UpdatePassword(this.applicationContext.CurrentUser.FirstName, this.applicationContext.CurrentUser.LastName, birthday.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), this.applicationContext.CurrentUser.Email, this.CurrentPassword, this.NewPassword);
                           }
                           catch (Exception ex)
                           {
                               // Exceptions become message text, so they reach the user through
                               // the same error dialog as validation failures.
                               result = "Change Password Error: " + ex.Message;
                           }
                       }

                       if (!string.IsNullOrEmpty(result))
                       {
                           this.CallShowMessage(MessageType.Error, this.resourceManager.GetString("MessageTitle"), result, this.resourceManager.GetString("OkButtonLabel"), null, null);
                       }
                       else
                       {
                           // The cached password on the shared user is updated only after the
                           // service reported success.
                           this.applicationContext.CurrentUser.Password = this.NewPassword;
                           // Navigation back happens only if the ShowMessage subscriber invokes
                           // the callback.
                           this.CallShowMessage(MessageType.Info, this.resourceManager.GetString("MessageTitle"), this.resourceManager.GetString("PasswordChangedLabel"), this.resourceManager.GetString("OkButtonLabel"), null, x => this.navigationService.GoBack());
                       }
                   },
                   () => { return true; }));
            }
        }

        /// <summary>
        /// Getter for the GoBack Command
        /// </summary>
        public RelayCommand GoBackCommand
        {
            get
            {
                return this.goBackCommand ?? (this.goBackCommand = new RelayCommand(
                   () => { this.navigationService.GoBack(); },
                   () => { return true; }));
            }
        }
        #endregion
    }
}
