/*
 * Holds the state and commands behind a multi-page registration flow that also handles profile
 * editing, exposing localized labels, form fields and lookup lists to the views. Provinces are
 * loaded from local data when the object is built. Setting a province reloads the city list for
 * that province, and stations and suggestion tags are fetched from the remote service only when a
 * view calls their load methods. The navigation commands move between the pages, and one of them
 * checks the entered data first. The register command then sends everything to the service, logs
 * in, registers the push token and goes to the home page.
 */
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Utilities;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Lanravik.AroundStation.ViewModels
{
    /// <summary>
    /// View model shared by the registration pages, so one instance carries the entered values from
    /// page to page until RegisterCommand submits them.
    /// </summary>
    public class RegisterViewModel : MessagingViewModelBase
    {
        #region private fields
        private readonly ISymedorServices symedorServices;
        private readonly IMelvoVelServices melvoVelServices;
        private readonly ILocalData localData;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;

        /// <summary>
        /// Backing field for Province, whose setter also reloads the city list.
        /// </summary>
        private Province province;
        private City city;

        /// <summary>
        /// These collections are created once in the constructor and then refilled in place with
        /// Clear and AddRange, so bindings to the same instance keep working.
        /// </summary>
        private FastObservableCollection<SuggestionTag> suggestionTags;
        private FastObservableCollection<Station> stations;
        private FastObservableCollection<Province> provinces;

        private FastObservableCollection<City> cities;


        #endregion

        /// <summary>
        /// The dependencies and empty collections must be set before LoadProvinces runs, because it
        /// reads applicationContext.Language and refills the provinces collection.
        /// </summary>
        public RegisterViewModel(ISymedorServices symedorServices, IMelvoVelServices melvoVelServices, ILocalData localData,
            INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.symedorServices = symedorServices;
            this.melvoVelServices = melvoVelServices;
            this.localData = localData;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.suggestionTags = new FastObservableCollection<SuggestionTag>();
            this.stations = new FastObservableCollection<Station>();
            this.SuggestionTagsSelected = new List<int>();
            this.StationSelected = new FastObservableCollection<String>();
            this.resourceManager = resourceManager;
            this.cities = new FastObservableCollection<City>();
            this.provinces = new FastObservableCollection<Province>();
            LoadProvinces();
        }

        #region Label's test
        /// <summary>
        /// Each label getter asks the resource manager on every read, so nothing is cached here.
        /// </summary>
        public string TitleLabel
        {
            get
            { return resourceManager.GetString("RegistrationTitleLabel"); }
        }

        public string LoginWithFacebookButtonLabel
        {
            get
            { return resourceManager.GetString("LoginWithFacebookButtonLabel"); }
        }

        public string OrLabel
        {
            get
            { return resourceManager.GetString("OrLabel"); }
        }

        public string FirstNameLabel
        {
            get
            { return resourceManager.GetString("RegistrationFirstNameLabel"); }
        }

        public string LastNameLabel
        {
            get
            { return resourceManager.GetString("RegistrationLastNameLabel"); }
        }

        public string BirthDateLabel
        {
            get
            { return resourceManager.GetString("RegistrationBirthDateLabel"); }
        }

        public string MailLabel
        {
            get
            { return resourceManager.GetString("RegistrationMailLabel"); }
        }

        public string PasswordLabel
        {
            get
            { return resourceManager.GetString("RegistrationPasswordLabel"); }
        }

        public string RetypePasswordLabel
        {
            get
            { return resourceManager.GetString("RegistrationRetypePasswordLabel"); }
        }

        public string Step1DescriptionLabel
        {
            get
            { return resourceManager.GetString("RegistrationStep1DescriptionLabel"); }
        }

        public string Step2DescriptionLabel
        {
            get
            { return resourceManager.GetString("RegistrationStep2DescriptionLabel"); }
        }

        public string Step3DescriptionLabel
        {
            get
            { return resourceManager.GetString("RegistrationStep3DescriptionLabel"); }
        }

        public string PrivacyPolicyDescriptionLabel
        {
            get
            { return resourceManager.GetString("RegistrationPrivacyPolicyDescriptionLabel"); }
        }

        public string PrivacyPolicyLinkLabel
        {
            get
            { return resourceManager.GetString("RegistrationPrivacyPolicyLinkLabel"); }
        }

        public string PersonalDataDescriptionLabel
        {
            get
            { return resourceManager.GetString("RegistrationPersonalDataDescriptionLabel"); }
        }

        public string PersonalDataLinkLabel
        {
            get
            { return resourceManager.GetString("RegistrationPersonalDataLinkLabel"); }
        }

        public string YesLabel
        {
            get
            { return resourceManager.GetString("YesLabel"); }
        }

        public string NoLabel
        {
            get
            { return resourceManager.GetString("NoLabel"); }
        }

        public string NextButtonLabel
        {
            get
            { return resourceManager.GetString("RegistrationNextButtonLabel"); }
        }

        public string EditProfileTitleLabel
        {
            get
            { return resourceManager.GetString("EditProfileTitleLabel"); }
        }

        public string FacebookLoginCancelledMessage
        {
            get
            { return resourceManager.GetString("FacebookLoginCancelledMessage"); }
        }

        public string MessageTitle
        {
            get
            { return resourceManager.GetString("MessageTitle"); }
        }

        public string OkButtonLabel
        {
            get
            { return resourceManager.GetString("OkButtonLabel"); }
        }

        public string CancelButtonLabel
        {
            get
            { return resourceManager.GetString("CancelButtonLabel"); }
        }

        public string DoneButtonLabel
        {
            get
            { return resourceManager.GetString("DoneButtonLabel"); }
        }

        public string AddPasswordLabel
        {
            get
            { return resourceManager.GetString("AddPasswordTitleLabel"); }
        }

        public string ChangePasswordLabel
        {
            get
            { return resourceManager.GetString("ChangePasswordTitleLabel"); }
        }

        public string ProvinceLabel
        {
            get
            { return resourceManager.GetString("ProvinceLabel"); }
        }

        public string CityLabel
        {
            get
            { return resourceManager.GetString("CityLabel"); }
        }
        #endregion

        #region data's properties
        /// <summary>
        /// Reads straight through to the shared application context, so the value reflects whatever
        /// the context holds at the moment of the read.
        /// </summary>
        public Station CurrentStation
        {
            get { return applicationContext.CurrentStation; }
        }

        /// <summary>
        /// A non-null user here marks the flow as a profile edit rather than a new registration,
        /// and RegisterCommand uses it to choose what happens after saving.
        /// </summary>
        public User CurrentUser
        {
            get { return applicationContext.CurrentUser; }
        }

        /// <summary>
        /// Language in which the applciation will be localized
        /// </summary>
        public string CurrentLanguage
        {
            get { return applicationContext.Language; }
        }

        /// <summary>
        /// Filled by LoadSuggestionTags, and empty until that method is called.
        /// </summary>
        public FastObservableCollection<SuggestionTag> SuggestionTags
        {
            get { return suggestionTags; }
        }

        /// <summary>
        /// Filled by LoadStations, and empty until that method is called.
        /// </summary>
        public FastObservableCollection<Station> Stations
        {
            get { return stations; }
        }

        /// <summary>
        /// Filled by LoadProvinces from local data during construction.
        /// </summary>
        public FastObservableCollection<Province> Provinces
        {
            get { return provinces; }
        }

        /// <summary>
        /// Holds only the cities of the selected province, or every city when no province is set.
        /// </summary>
        public FastObservableCollection<City> Cities
        {
            get { return cities; }
        }

        public String FirstName { get; set; }

        public String LastName { get; set; }

        /// <summary>
        /// Data di nascita in formato dd/MM/yyyy
        /// </summary>
        public String Birthdate { get; set; }

        public String Password { get; set; }

        public String RetypePassword { get; set; }

        /// <summary>
        /// Assigning a province triggers LoadCities, so the city list always matches the current
        /// province.
        /// </summary>
        public Province Province
        {
            get { return province; }
            // The field is written before LoadCities runs because LoadCities reads this.province
            // to filter.
            set { province = value;
                LoadCities();
            }
        }

        /// <summary>
        /// The setter only stores the value and has no side effects, unlike Province.
        /// </summary>
        public City City
        {
            get { return city; }
            set { city = value; }
        }


        public string Email { get; set; }

        /// <summary>
        /// When this value is non-empty, GoToStep2Command skips all password checks, and the value
        /// is passed to both the profile call and the login call.
        /// </summary>
        public String FbDigest { get; set; }

        /// <summary>
        /// Station entries chosen by the user, and GoToStep4Command needs at least one before it
        /// moves on.
        /// </summary>
        public FastObservableCollection<String> StationSelected { get; set; }

        /// <summary>
        /// Chosen suggestion tag ids, sent to the service as a comma-separated string, so ids 3 and
        /// 7 become "3,7".
        /// </summary>
        public IList<int> SuggestionTagsSelected { get; set; }

        /// <summary>
        /// Must be true before RegisterCommand sends anything.
        /// </summary>
        public bool PrivacyPolicyAccepted { get; set; }

        /// <summary>
        /// Null means the user has not answered. Both true and false pass RegisterCommand's check,
        /// and the value is sent as given.
        /// </summary>
        public bool? PersonalDataAccepted { get; set; }
        #endregion

        /// <summary>
        /// Runs as fire-and-forget async void, so callers cannot await it. If the service call
        /// throws, the exception is swallowed before Clear runs, and the previous tags stay in
        /// place.
        /// </summary>
        public async void LoadSuggestionTags()
        {
            try
            {
                var suggestionTags = await melvoVelServices.GetSuggestionTags();
                this.suggestionTags.Clear();
                // The collection is refilled only after the await succeeds, so views never see a
                // half-loaded list from a failed call.
                this.suggestionTags.AddRange(suggestionTags);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Same pattern as LoadSuggestionTags: an async void refill of the stations collection,
        /// with failures swallowed before the list is cleared.
        /// </summary>
        public async void LoadStations()
        {
            try
            {
                var stations = await melvoVelServices.GetStations();
                this.stations.Clear();
                this.stations.AddRange(stations);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Reads provinces synchronously from local storage. When the language is "en", the entry
        /// with abbreviation "EE" is renamed "--Abroad" before it is published.
        /// </summary>
        public void LoadProvinces()
        {
            try
            {
                var pr = localData.Get<Province>();
                if (applicationContext.Language == "en")
                {
                    // First throws when no "EE" province exists. That exception lands in the empty
                    // catch, so on an English device the provinces collection is then left
                    // unchanged.
                    var c = pr.First(x => x.Abbreviation == "EE");
                    c.Name = "--Abroad";
                }

                // The collection is cleared only after the rename succeeds, so any failure earlier
                // in the method leaves the previous list intact.
                this.provinces.Clear();
                this.provinces.AddRange(pr);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Called by the Province setter. It filters local cities by the selected province's
        /// abbreviation, or loads every city when no province is set. For example, selecting a
        /// province with abbreviation "EE" loads only cities whose Province is "EE".
        /// </summary>
        public void LoadCities()
        {
            try
            {
                var localCities = this.province != null ? localData.Get<City>(x => x.Province == this.province.Abbreviation) : localData.Get<City>();
                if (applicationContext.Language == "en")
                { 
                    // The Count guard keeps First from throwing when the loaded cities contain no
                    // "EE" entry. Only the first matching city is renamed "--Abroad".
                    if (localCities.Count(x => x.Province == "EE") > 0)
                    {
                        var c = localCities.First(x => x.Province == "EE");
                        c.Name = "--Abroad";
                    }

                }

                // Exceptions from local data are swallowed, and in that case the previous city
                // list stays as it was.
                this.cities.Clear();
                this.cities.AddRange(localCities);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Looks the city up by display name in the currently loaded list, so the province must be
        /// set first. First throws InvalidOperationException when nothing matches, and this method
        /// does not catch it. On an English device the renamed "EE" entry has to be looked up as
        /// "--Abroad".
        /// </summary>
        public void SetCity(string cityName)
        {
            // Writes the field directly, which is the same as using the City setter because that
            // setter has no side effects.
            city = cities.First(x => x.Name == cityName);
        }
        /// <summary>
        /// Goes through the Province property so the city list is reloaded. An unknown name makes
        /// First throw to the caller.
        /// </summary>
        public void SetProvince(string provinceName)
        {
            this.Province = provinces.First(x => x.Name == provinceName);
        }

        /// <summary>
        /// Same as SetProvince but matches on abbreviation, which is not affected by the "--Abroad"
        /// rename of the display name.
        /// </summary>
        public void SetProvinceByAbbreviation(string provinceAbbr)
        {
            this.Province = provinces.First(x => x.Abbreviation == provinceAbbr);
        }

        /// <summary>
        /// Validates the personal-data page and then navigates to the "RegisterStep3" page. Each
        /// check shows one error message and returns, so only the first failing rule is reported.
        /// </summary>
        public RelayCommand GoToStep2Command
        {
            get
            {
                // The command is built once and cached in goToStep2Command, so bindings always get
                // the same instance.
                if (goToStep2Command == null)
                {
                    goToStep2Command = new RelayCommand(async () =>
                    {
                        // The three password checks apply only when FbDigest is empty, so a
                        // Facebook-based registration passes with no password at all.
                        if (String.IsNullOrEmpty(this.FbDigest) && string.IsNullOrEmpty(this.Password))
                        {
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), 
                                    resourceManager.GetString("PasswordRequired"), resourceManager.GetString("OkButtonLabel"));
                                return;
                        }
                        else if (String.IsNullOrEmpty(this.FbDigest) && String.IsNullOrEmpty(this.RetypePassword))
                        {
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), 
                                    resourceManager.GetString("RetypePasswordRequired"), resourceManager.GetString("OkButtonLabel"));
                                return;
                        }
                        else if (String.IsNullOrEmpty(this.FbDigest) && this.Password != this.RetypePassword)
                        {
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), 
                                    resourceManager.GetString("PasswordCompareError"), resourceManager.GetString("OkButtonLabel"));
                                return;
                        }
                        if (string.IsNullOrEmpty(this.FirstName))
                        {
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), 
                                    resourceManager.GetString("FirstnameRequired"), resourceManager.GetString("OkButtonLabel"));
                                return;
                        }
                        if (string.IsNullOrEmpty(this.LastName))
                        {
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                    resourceManager.GetString("LastnameRequired"), resourceManager.GetString("OkButtonLabel"));
                                return;
                        }

                        if (string.IsNullOrEmpty(this.Birthdate))
                        {
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                    resourceManager.GetString("BirthdateRequired"), resourceManager.GetString("OkButtonLabel"));
                                return;
                        }

                        // Province and City are checked here so that RegisterCommand can later
                        // read City.Code.
                        if (this.Province == null)
                        {
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), 
                                    resourceManager.GetString("ProvinceRequired"), resourceManager.GetString("OkButtonLabel"));
                                return;
                        }

                        if (this.City == null)
                        {
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                    resourceManager.GetString("CityRequired"), resourceManager.GetString("OkButtonLabel"));
                                return;
                        }
                        DateTime parserBirthdate = new DateTime();
                        // Requires the exact dd/MM/yyyy shape with the Italian culture. For
                        // example, "15/03/1990" passes, while "1990-03-15" fails because the
                        // pattern does not match, and "31/02/1990" fails because that day does not
                        // exist.
                        if (!DateTime.TryParseExact(this.Birthdate,
                                                    "dd/MM/yyyy",
                                                    new CultureInfo("it-IT"),
                                                    DateTimeStyles.None,
                                                    out parserBirthdate))
                        {
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                    resourceManager.GetString("BirthdateNotValid"), resourceManager.GetString("OkButtonLabel"));
                            return;
                        }

                        if (String.IsNullOrEmpty(this.Email))
                        {
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                    resourceManager.GetString("EmailRequired"), resourceManager.GetString("OkButtonLabel"));
                            return;
                        }
                        // Email syntax check that ignores case. If the 250 ms timeout is exceeded,
                        // Regex.IsMatch throws RegexMatchTimeoutException instead of returning
                        // false.
                        if (!Regex.IsMatch(Email, @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                                         @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$",
                                        RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250)))
                        {
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                    resourceManager.GetString("MailNotValid"), resourceManager.GetString("OkButtonLabel"));
                            return;
                        }

                        // Navigation happens only after every check above has passed.
                        navigationService.NavigateTo("RegisterStep3");



                    },
                    () => true);
                }
                return goToStep2Command;
            }
        }

        /// <summary>
        /// Moves to the "RegisterStep4" page without any validation.
        /// </summary>
        public RelayCommand GoToStep3Command
        {
            get { return goToStep3Command ?? (goToStep3Command = new RelayCommand(() => navigationService.NavigateTo("RegisterStep4"), () => true)); }
        }

        public RelayCommand GoToStep4Command
        {
            get { 
                // Moves to the "RegisterStep2" page only when at least one station is selected.
                // With none selected, the command does nothing and shows no message.
                return goToStep4Command ?? (goToStep4Command = new RelayCommand(() => { if (StationSelected.Count > 0)  navigationService.NavigateTo("RegisterStep2"); }, () => true)); }
        }

        /// <summary>
        /// Opens the password change page without any checks, using the same lazy cached
        /// construction as the other commands.
        /// </summary>
        public RelayCommand GoToChangePasswordCommand
        {
            get
            {

                return
                    goToChangePasswordCommand ??
                    (goToChangePasswordCommand =
                     new RelayCommand(() => navigationService.NavigateTo("ChangePassword"), () => true));
            }
        }


        /// <summary>
        /// Final submit step, used for both new registrations and profile edits. It checks the
        /// consent answers, saves the profile, logs in, registers the push token and then
        /// navigates. An empty message from a service call means success, and any other text is
        /// shown to the user as an error.
        /// </summary>
        public RelayCommand RegisterCommand
        {
            get
            {
                if (registerCommand == null)
                {
                    registerCommand = new RelayCommand(async () =>
                    {
                        // check user accept privacy policy.
                        if (!PrivacyPolicyAccepted)
                        {
                            this.CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                                        resourceManager.GetString("PrivacyPolicyRequired"),
                                                        resourceManager.GetString("OkButtonLabel"));
                            return;
                        }

                        // check user accept personal data privacy policy
                        if (PersonalDataAccepted == null)
                        {
                            this.CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                                        resourceManager.GetString("PersonalDataRequired"),
                                                        resourceManager.GetString("OkButtonLabel"));
                            return;
                        }

                        // Captured before the service calls, which may change the current user, so
                        // the branch chosen at the end reflects the state when the command
                        // started.
                        var fromViewEditProfile = CurrentUser != null ? true : false;

                        // City.Code assumes a city was chosen, which GoToStep2Command enforces.
                        // Station entries are wrapped as "[" + joined + "]" without quoting, so
                        // stations A and B are sent as "[A,B]".
                        var message =
                            await
                                melvoVelServices.RegisterOrUpdateProfile(
                                        FirstName,
                                        LastName,
                                        Birthdate,
                                        Email,
                                        Password,
                                        City.Code,
                                        FbDigest,
                                        string.Join(",", SuggestionTagsSelected),
                                        "[" + string.Join(",", StationSelected) + "]",
                                        PersonalDataAccepted.Value);

                        if (String.IsNullOrEmpty(message))
                        {
                            // Logs in with the same credentials right after a successful save, so
                            // the session reflects the new or updated profile.
                            message = await melvoVelServices.Login(Email, Password, FbDigest);
                            if (String.IsNullOrEmpty(message))
                            {
                                // Push registration runs only after a successful login. A
                                // non-empty result counts as a failure of the whole flow.
                                string pushMessage = await this.symedorServices.SetPushToken();

                                if (!String.IsNullOrEmpty(pushMessage))
                                {
                                    // Remove the current user
                                    applicationContext.CurrentUser = null;

                                    CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                    resourceManager.GetString("LoginAfterRegistrationFailed") + message, resourceManager.GetString("OkButtonLabel"));
                                    return;
                                }
                                // A new registration shows a success message and goes to the home
                                // page only from its callback, after the user dismisses it.
                                if (!fromViewEditProfile)
                                {
                                    CallShowMessage(MessageType.Info, resourceManager.GetString("MessageTitle"),
                                                    resourceManager.GetString("RegisterSuccessMessage"),
                                                    resourceManager.GetString("NextButtonLabel"),
                                                    callback: response => this.navigationService.NavigateTo("HomePage"));
                                }
                                else
                                {
                                    // è stata effettuata una modifica del profilo
                                    this.navigationService.NavigateTo("HomePage");
                                }
                            }
                            else
                            {
                                // Login failed after the profile was saved, so the service text is
                                // appended to the localized prefix.
                                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"),
                                    resourceManager.GetString("LoginAfterRegistrationFailed") + message, resourceManager.GetString("OkButtonLabel"));
                            }
                        }
                        else
                        {
                            // The save failed, so the service's own message is shown as is.
                            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), message, resourceManager.GetString("OkButtonLabel"));
                        }
                    }, () => true);
                }
                return registerCommand;
            }
        }

        /// <summary>
        /// Returns to the previous page through the navigation service, with no state reset, so
        /// entered values persist in this instance.
        /// </summary>
        public RelayCommand GoBackCommand
        {
            get { return goBackCommand ?? (goBackCommand = new RelayCommand(() => navigationService.GoBack(), () => true)); }
        }


        #region private commands
        /// <summary>
        /// Backing fields for the lazily created commands. Each is null until its property is first
        /// read.
        /// </summary>
        private RelayCommand goToStep2Command;
        private RelayCommand goToStep3Command;
        private RelayCommand goToStep4Command;
        private RelayCommand goToChangePasswordCommand;
        private RelayCommand registerCommand;
        private RelayCommand goBackCommand;
        #endregion
    }

}
