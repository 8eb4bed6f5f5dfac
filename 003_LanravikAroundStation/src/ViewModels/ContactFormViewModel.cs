/*
 * Validates a contact form and sends it through IMelvoVelServices.SendMessage, reporting the
 * result through CallShowMessage from the base class. Both commands are built on first read and
 * cached in their backing fields. Sending checks the name, the e-mail's presence and format, then
 * the message, and stops at the first check that fails. A false result and an exception from the
 * service both produce the same error dialog. The success dialog is given a callback that
 * navigates back, so the page closes only after a send that succeeded.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Services.Responses;
using System;
using System.Text.RegularExpressions;

namespace Lanravik.AroundStation.ViewModels
{
    public class ContactFormViewModel
        : MessagingViewModelBase
    {
        /// <summary>
        /// Only SendMessageCommand uses this service; the other dependencies supply texts, context
        /// data and navigation.
        /// </summary>
        readonly IMelvoVelServices melvoVelServices;
        readonly Lanravik.AroundStation.Infrastructure.IApplicationContext applicationContext;
        readonly IApplicationResourceManager resourceManager;
        readonly INavigationService navigationService;

        /// <summary>
        /// These stay null until their command property is first read; after that the same instance
        /// is returned on every read.
        /// </summary>
        RelayCommand sendMessageCommand;
        RelayCommand goBackCommand;

        public ContactFormViewModel(
            IMelvoVelServices melvoVelServices,
            INavigationService navigationService,
            Lanravik.AroundStation.Infrastructure.IApplicationContext applicationContext,
            IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
        }

        #region Public properties

        /// <summary>
        /// Each label calls the resource manager on every read instead of storing the text.
        /// </summary>
        public string NameLabel { get { return resourceManager.GetString("ContactFormNameLabel"); } }
        public string MailLabel { get { return resourceManager.GetString("ContactFormMailLabel"); } }
        public string MessageLabel { get { return resourceManager.GetString("ContactFormMessageLabel"); } }
        public string TitleLabel { get { return resourceManager.GetString("ContactFormTitleLabel"); } }
        public string DescriptionLabel { get { return resourceManager.GetString("ContactFormDescriptionLabel"); } }
        public string DisclaimerLabel { get { return resourceManager.GetString("ContactFormDisclaimerLabel"); } }
        public string PrivacyLabel { get { return resourceManager.GetString("ContactFormPrivacyLabel"); } }
        public string PersonalDataLabel { get { return resourceManager.GetString("ContactFormPersonalDataLabel"); } }
        public string SendButtonLabel { get { return resourceManager.GetString("ContactFormSendButtonLabel"); } }

        /// <summary>
        /// Bound form values; they are read only when the send command runs, and a null value fails
        /// validation just as an empty one does.
        /// </summary>
        public string Name { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// A fixed string, passed as the fourth argument of SendMessage on every send.
        /// </summary>
        string VerificationCode
        {
            get
            {
                return "YOUR_VERIFICATION_CODE";
            }
        }

        /// <summary>
        /// Read through from the application context each time; this class keeps no copy.
        /// </summary>
        public Lanravik.AroundStation.Model.Station CurrentStation
        {
            get { return applicationContext.CurrentStation; }
        }

        #endregion

        #region View Model methods

        public string CurrentLanguage {  get { return applicationContext.Language; } }

        #endregion

        #region Commands

        public RelayCommand SendMessageCommand
        {
            get
            {
                return sendMessageCommand ?? (sendMessageCommand = new RelayCommand(
                    async () =>
                    {
                        // IsNullOrEmpty lets a whitespace-only value through, so a name of " "
                        // passes and reaches the service.
                        if (string.IsNullOrEmpty(Name))
                        {
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("NameRequired"), resourceManager.GetString("OkButtonLabel"));
                            return;
                        }
                        else if (string.IsNullOrEmpty(Email))
                        {
                            // Each failed check shows one error dialog and returns, so at most one
                            // message appears per tap and nothing is sent.
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("MailRequired"), resourceManager.GetString("OkButtonLabel"));
                            return;
                        }
                        else if (!Regex.IsMatch(Email, @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250)))
                        {
                            // Reached when Regex.IsMatch rejects the address; the match ignores
                            // case and is given a 250 ms timeout.
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("MailNotValid"), resourceManager.GetString("OkButtonLabel"));
                            return;
                        }
                        else if (string.IsNullOrEmpty(Message))
                        {
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("MessageRequired"), resourceManager.GetString("OkButtonLabel"));
                            return;
                        }

                        // Set both when the service returns false and when it throws, so both
                        // cases lead to the same SendMessageError dialog.
                        bool failed = false;
                        try
                        {
                            failed = !await melvoVelServices.SendMessage(Name, Email, Message, VerificationCode);
                        }
                        catch (Exception)
                        {
                            failed = true;
                        }

                        if (failed)
                        {
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("SendMessageError"), resourceManager.GetString("OkButtonLabel"));
                        }
                        else
                        {
                            // The lambda passed last calls GoBack; on errors the form stays open
                            // with its values so the user can correct them.
                            CallShowMessage(MessageType.Info, resourceManager.GetString("MessageTitle"), resourceManager.GetString("SendMessageSuccess"), resourceManager.GetString("OkButtonLabel"), null, response => { navigationService.GoBack(); return; });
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

        #endregion
    }
}
