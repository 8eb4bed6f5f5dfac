 /*
  * Backs the home page by exposing localized labels, state from the shared application context, a
  * list of highlights and a set of navigation commands. Label getters look up a resource key on
  * each read, and the state properties pass straight through to the application context. The
  * constructor starts fetching highlights without waiting for them. Each command is built on first
  * use and navigates by a page-key string, and GoToPageCommand turns a highlight's Destination
  * into a page key and optional parameter. Logout asks for confirmation only when a train is
  * tracked, then clears the alert, logs out, raises CurrentUserChanged and drops the train.
  */
 using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Threading.Tasks;

namespace Lanravik.AroundStation.ViewModels
{
    /// <summary>
    /// None of the setters in this class raise PropertyChanged; the only change signal it sends is
    /// the CurrentUserChanged event.
    /// </summary>
    public class HomePageViewModel : ViewModelBase
    {
        #region Services and Fields

        /// <summary>
        /// The injected services are assigned once in the constructor and never reassigned, and no
        /// member checks them for null before use.
        /// </summary>
        private readonly IMelvoVelServices melvoVelServices;
        private readonly ISymedorServices symedorServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;
        private readonly IDialogService dialogService;
        /// <summary>
        /// Created once in the constructor and only cleared and refilled after that, so anything
        /// bound to Highlights keeps the same collection instance while its items change.
        /// </summary>
        private ObservableCollection<Highlight> highlights;
        private ObservableCollection<Notification> notifications;      
        private bool caligooAccountIsRegistered;
        /// <summary>
        /// Starts true, and in this class only the FirstAccessInHome setter changes it.
        /// </summary>
        private bool firstAccessInHome = true;

        #region Relay Commands

        /// <summary>
        /// Lazy backing fields: each stays null until its command property is first read, then
        /// holds the one instance returned from then on.
        /// </summary>
        private RelayCommand gotoLoginCommand;
        private RelayCommand gotoRegisterCommand;
        private RelayCommand gotoSettingsCommand;
        private RelayCommand gotoNewsCommand;
        private RelayCommand gotoShoppingCommand;
        private RelayCommand goToMapsCommand;
        private RelayCommand gotoPromotionsCommand;
        private RelayCommand gotoSYMEDORCommand;
        private RelayCommand gotoSelectStationCommand;
        private RelayCommand gotoContactFormCommand;
        private RelayCommand gotoWifiHelpCommand;
        private RelayCommand gotoSearchElementsCommand;
        private RelayCommand<Highlight> goToPageCommand;
        private RelayCommand closeHomePagePanelCommand;

        #endregion

        #endregion

        #region Constructor

        public HomePageViewModel(IMelvoVelServices melvoVelServices, 
                                 ISymedorServices symedorServices,
                                 INavigationService navigationService,
                                 IApplicationContext applicationContext,
                                 IApplicationResourceManager resourceManager,
                                 IDialogService dialogService)
        {
            this.melvoVelServices = melvoVelServices;
            this.symedorServices = symedorServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
            // The collection must exist before LoadHighlights runs, because that method clears and
            // fills this field.
            this.highlights = new ObservableCollection<Highlight>();
            this.dialogService = dialogService;

            // Not awaited, so the constructor returns while the fetch is still running and
            // Highlights starts out empty.
            LoadHighlights();
        }

        #endregion

        #region Properties

        #region Localized Properties

        /// <summary>
        /// Each label getter asks the resource manager again on every read instead of caching the
        /// string here.
        /// </summary>
        public string SelectStationLabel
        {
            get { return resourceManager.GetString("HomePageSelectStationLabel"); }
        }

        public string DescriptionLabel
        {
            get { return resourceManager.GetString("HomePageDescriptionLabel"); }
        }

        public string ContactsLabel
        {
            get { return resourceManager.GetString("HomePageContactsLabel"); }
        }

        public string LogoutLabel
        {
            get { return resourceManager.GetString("HomePageLogoutLabel"); }
        }

        public string LoginButtonLabel
        {
            get { return resourceManager.GetString("HomePageLoginButtonLabel"); }
        }

        public string RegisterButtonLabel
        {
            get { return resourceManager.GetString("HomePageRegisterButtonLabel"); }
        }

        public string CloseAppMessageLabel
        {
            get { return resourceManager.GetString("HomePageCloseAppMessageLabel"); }
        }

        /// <summary>
        /// YesLabel and NoLabel use the same keys that Logout passes as the dialog's button texts.
        /// </summary>
        public string YesLabel
        {
            get { return resourceManager.GetString("YesLabel"); }
        }

        public string NoLabel
        {
            get { return resourceManager.GetString("NoLabel"); }
        }

        public string LoginCaligooMessageLabel
        {
            get { return resourceManager.GetString("LoginCaligooMessageLabel"); }
        }

        public string RegistrationCaligooMessageLabel
        {
            get { return resourceManager.GetString("RegistrationCaligooMessageLabel"); }
        }

        public string LoggedCaligooMessageLabel
        {
            get { return resourceManager.GetString("LoggedCaligooMessageLabel"); }
        }

        public string BrowseButtonLabel
        {
            get { return resourceManager.GetString("BrowseButtonLabel"); }
        }

        public string SelectWifiMessageLabel
        {
            get { return resourceManager.GetString("SelectWifiMessageLabel"); }
        }

        public string TrainTimetableLabel
        {
            get { return resourceManager.GetString("TrainTimetableLabel"); }
        }

        public string PromotionLabel
        {
            get { return resourceManager.GetString("PromotionLabel"); }
        }
        public string ShoppingAndFoodLabel
        {
            get { return resourceManager.GetString("ShoppingAndFoodLabel"); }
        }
        public string MapsLabel
        {
            get { return resourceManager.GetString("MapsLabel"); }
        }
        
        public string NewsAndEventLabel
        {
            get { return resourceManager.GetString("NewsAndEventLabel"); }
        }

        public string WifiLabel
        {
            get { return resourceManager.GetString("WifiLabel"); }
        }

        #endregion

        /// <summary>
        /// These pass-through getters read the application context on each access, so they show
        /// changes made elsewhere, but this class raises no notification when the context changes.
        /// </summary>
        public string CurrentLanguage
        {
            get { return applicationContext.Language; }
        }

        public CurrentTrain CurrentTrain
        {
            get { return applicationContext.CurrentTrain; }
        }

        public Station CurrentStation
        {
            get { return applicationContext.CurrentStation; }
        }

        /// <summary>
        /// The setter writes to the shared context first, then calls CurrentUserChanged; the null
        /// check skips the call when no handler is attached.
        /// </summary>
        public User CurrentUser
        {
            get { return applicationContext.CurrentUser; }
            set
            {
                applicationContext.CurrentUser = value;              
                if (CurrentUserChanged != null)
                    CurrentUserChanged();
           }
        }
        
        public double DistanceFromTheNearbyStation
        {
            get { return applicationContext.DistanceFromTheNearbyStation; }
        }

        public double RangeAreaLimitIntoStation
        {
            get { return applicationContext.RangeAreaLimitIntoStation; }
        }

        public ObservableCollection<Highlight> Highlights
        {
            get { return highlights; }
        }

        public ObservableCollection<Notification> Notifications
        {
            get { return notifications; }
        }

        /// <summary>
        /// This flag lives only in this view model, unlike the Caligoo flags below, which are
        /// stored in the application context.
        /// </summary>
        public bool CaligooAccountIsRegistered
        {
            get { return caligooAccountIsRegistered; }
            set
            {
                caligooAccountIsRegistered = value;       
            }
        }

        public bool FirstAccessInHome
        {
            get { return firstAccessInHome; }
            set
            {
                firstAccessInHome = value;                
            }
        }
        
        public bool IsAutoLogged
        {
            get { return applicationContext.IsAutoLogged; }
        }

        /// <summary>
        /// Stored in the application context, so the value is shared with any other code that holds
        /// the same context instance.
        /// </summary>
        public bool CaligooSDKIsInit
        {
            get { return applicationContext.CaligooSDKIsInit; }
            set
            {
                applicationContext.CaligooSDKIsInit = value;
            }
        }

        public bool CaligooIsConnected
        {
            get { return applicationContext.CaligooIsConnected; }
            set
            {
                applicationContext.CaligooIsConnected = value;
            }
        }

        public string ConnectedWifiName
        {
            get { return applicationContext.ConnectedWifiName; }
            set
            {
                applicationContext.ConnectedWifiName = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// async void, so callers cannot await it; an exception from GetHighlights is caught here
        /// and the list is left as it is. The bound collection is cleared only after the fetch
        /// returns, so the old items stay on screen while loading. An empty result leaves the list
        /// empty.
        /// </summary>
        public async void LoadHighlights()
        {
            try
            {
                var highlights = await melvoVelServices.GetHighlights();
                this.highlights.Clear();
                foreach (var highlight in highlights)
                {
                    this.highlights.Add(highlight);               
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns whether the logout went ahead. If a train is tracked, the user's answer decides;
        /// otherwise the logout proceeds with no question. When the answer is no, it returns false
        /// and changes nothing.
        /// </summary>
        public async Task<bool> Logout()
        {              
            bool confirmLogout = false;

            if (applicationContext.CurrentTrain != null)
            {
                // confirmLogout is read right after this await, so the result depends on the
                // response callback having run by the time ShowMessage completes.
                await dialogService.ShowMessage(resourceManager.GetString("LogoutMessageQuestion"), resourceManager.GetString("MessageTitle"), resourceManager.GetString("YesLabel"), resourceManager.GetString("NoLabel"), (response) => { confirmLogout = response; });
            }
            else
            {
                confirmLogout = true;
            }
            
            if (confirmLogout)
            {
                // A non-null result is shown as an error dialog, but the logout still carries on
                // with the service logout and the steps after it.
                var error = await symedorServices.RemoveAlert();
                if (error != null)
                    await dialogService.ShowError(error, "Around Station", "OK", null);

                // The user-changed event below fires only after this call completes, so its
                // handlers run after the service logout.
                await melvoVelServices.Logout();

                // Change IsLogged property and banner in homepage
                if (CurrentUserChanged != null)
                    CurrentUserChanged();

                // Remove current train
                if (applicationContext.CurrentTrain != null)
                    applicationContext.CurrentTrain = null;
            }
            
            return confirmLogout;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Every parameterless command here follows this pattern: it is created with a
        /// ??-assignment on first read, then reused, and its CanExecute always returns true, so
        /// these commands never disable their controls.
        /// </summary>
        public RelayCommand GotoLoginCommand
        {
            get
            {
                return gotoLoginCommand ?? (gotoLoginCommand = new RelayCommand(() =>
                {
                    navigationService.NavigateTo("Login");
                }, () =>
                {
                    return true;
                }));
            }
        }

        public RelayCommand GotoRegisterCommand
        {
            get
            {
                return gotoRegisterCommand ?? (gotoRegisterCommand = new RelayCommand(() =>
                {
                    navigationService.NavigateTo("LoginOrRegister");
                }, () =>
                {
                    return true;
                }));
            }
        }

        /// <summary>
        /// This navigates to the same "LoginOrRegister" key as GotoRegisterCommand.
        /// </summary>
        public RelayCommand GotoSettingsCommand
        {
            get
            {
                return gotoSettingsCommand ?? (gotoSettingsCommand = new RelayCommand(() =>
                {
                    navigationService.NavigateTo("LoginOrRegister");
                }, () =>
                {
                    return true;
                }));
            }
        }

        public RelayCommand GotoNewsCommand
        {
            get
            {
                return gotoNewsCommand ?? (gotoNewsCommand = new RelayCommand(() =>
                {
                    navigationService.NavigateTo("News");
                }, () =>
                {                                   
                    return true;
                }));   
            }
        }

        public RelayCommand GotoShoppingCommand
        {
            get
            {
                return gotoShoppingCommand ?? (gotoShoppingCommand = new RelayCommand(() =>
                {
                     navigationService.NavigateTo("Shopping");
                }, () =>
                {                   
                    return true;
                }));    
            }
        }

        /// <summary>
        /// No parameter is passed here, unlike the map highlights in GoToPageCommand, which pass a
        /// tab key.
        /// </summary>
        public RelayCommand GoToMapsCommand
        {
            get {
                return goToMapsCommand ?? (goToMapsCommand = new RelayCommand(() => {
                    navigationService.NavigateTo("ShoppingMap");
                }, () => {
                    return true;
                }));
            }
        }
      
        public RelayCommand GotoPromotionsCommand
        {
            get
            {
                return gotoPromotionsCommand ?? (gotoPromotionsCommand = new RelayCommand(() =>
                {
                    navigationService.NavigateTo("Promotion");
                }, () =>
                {
                    return true;
                }));
            }
        }

        /// <summary>
        /// The target is chosen each time the command runs, from the current train in the context:
        /// the detail page when a train is tracked, the list page otherwise.
        /// </summary>
        public RelayCommand GotoSYMEDORCommand
        {
            get
            {
                return gotoSYMEDORCommand ?? (gotoSYMEDORCommand = new RelayCommand(() =>
                {
                    if (CurrentTrain != null)
                        navigationService.NavigateTo("SYMEDORDetail");
                    else
                        navigationService.NavigateTo("SYMEDOR");
                }, () =>
                {
                    return true;
                }));
            }
        }

        public RelayCommand GotoSelectStationCommand
        {
            get
            {
                return gotoSelectStationCommand ?? (gotoSelectStationCommand = new RelayCommand(() =>
                {
                    navigationService.NavigateTo("UserCurrStation");
                }, () =>
                {
                    return true;
                }));
            }
        }

        public RelayCommand GotoContactFormCommand
        {
            get
            {
                return gotoContactFormCommand ?? (gotoContactFormCommand = new RelayCommand(() =>
                {
                    navigationService.NavigateTo("ContactForm");
                }, () =>
                {
                    return true;
                }));
            }
        }

        public RelayCommand GotoWifiHelpCommand
        {
            get
            {
                return gotoWifiHelpCommand ?? (gotoWifiHelpCommand = new RelayCommand(() =>
                {
                    navigationService.NavigateTo("WifiHelp");
                }, () =>
                {
                    return true;
                }));
            }
        }

        public RelayCommand GotoSearchElementsCommand
        {
            get {
                return gotoSearchElementsCommand ?? (gotoSearchElementsCommand = new RelayCommand(() => {
                    navigationService.NavigateTo("Search");
                }, () => { return true; }));
            }
        }

        /// <summary>
        /// Maps a highlight's Destination to a page key plus an optional parameter. Store,
        /// Promozioni, Servizi and News go to a detail page with DetailId when it is non-empty, and
        /// otherwise to the section page. For example, Destination "Store" with an empty DetailId
        /// leads to "Shopping" with "stores", while "Store" with DetailId "42" leads to
        /// "StoreDetail" with "42".
        /// </summary>
        public RelayCommand<Highlight> GoToPageCommand
        {
            get {
                return goToPageCommand ?? (goToPageCommand = new RelayCommand<Highlight>((highlight) =>
                    {
                        // String cases match exactly and case-sensitively, so a Destination such
                        // as "store" or any unlisted value matches no case and the command does
                        // nothing.
                        switch (highlight.Destination)
                        {
                            case "Store":
                                if (!string.IsNullOrEmpty(highlight.DetailId))
                                    navigationService.NavigateTo("StoreDetail", highlight.DetailId);
                                else
                                    navigationService.NavigateTo("Shopping", "stores");
                                break;
                            case "Promozioni":
                                if (!string.IsNullOrEmpty(highlight.DetailId))
                                    navigationService.NavigateTo("PromotionDetail", highlight.DetailId);
                                else
                                    navigationService.NavigateTo("Promotion");
                                break;
                            case "Servizi":
                                if (!string.IsNullOrEmpty(highlight.DetailId))
                                    navigationService.NavigateTo("ServiceDetail", highlight.DetailId);
                                else
                                    navigationService.NavigateTo("Shopping", "services");
                                break;
                            case "News":
                                if (!string.IsNullOrEmpty(highlight.DetailId))
                                    navigationService.NavigateTo("NewsDetail", highlight.DetailId);
                                else
                                    navigationService.NavigateTo("News");
                                break;
                            // For the SYMEDOR cases DetailId only picks the arrivals or departures
                            // tab; its value is not passed on.
                            case "SYMEDORArrivi":
                                if (!string.IsNullOrEmpty(highlight.DetailId))
                                    navigationService.NavigateTo("SYMEDOR", "arrivals");
                                else
                                    navigationService.NavigateTo("SYMEDOR");
                                break;
                            case "SYMEDORPartenze":
                                if (!string.IsNullOrEmpty(highlight.DetailId))
                                    navigationService.NavigateTo("SYMEDOR", "departures");
                                else
                                    navigationService.NavigateTo("SYMEDOR");
                                break;
                            // The three map cases ignore DetailId and always pass a fixed tab key.
                            case "MappaServizi":
                                navigationService.NavigateTo("ShoppingMap", "services_map");
                                break;
                            case "MappaShopping":
                                navigationService.NavigateTo("ShoppingMap", "stores_map");
                                break;
                            // Unlike the other two map cases, this one opens the "Promotion" page
                            // rather than "ShoppingMap", with "promotions_map" as its parameter.
                            case "MappaPromozioni":
                                navigationService.NavigateTo("Promotion", "promotions_map");
                                break;
                        }
                    }, (highlight) =>
                    {
                        // This checks the view model's collection field, not the argument; the
                        // constructor sets that field and nothing here sets it to null, so the
                        // result is true for any highlight once the object is built.
                        return highlights != null;
                    }));
            }
        }

        /// <summary>
        /// Set from outside by whoever hosts the panel; while it is null, CloseHomePagePanelCommand
        /// runs but does nothing.
        /// </summary>
        public System.Action CloseHomePagePanelAction { set;  get; }

        public RelayCommand CloseHomePagePanelCommand
        {
            get
            {
                return closeHomePagePanelCommand ?? (closeHomePagePanelCommand = new RelayCommand(() =>
                {
                    if (CloseHomePagePanelAction != null)
                        CloseHomePagePanelAction();
                }, () =>
                {
                    return true;
                }));
            }
        }

        /// <summary>
        /// Raised with no arguments by the CurrentUser setter and by a confirmed Logout, so
        /// handlers must read the new state from the view model or context themselves.
        /// </summary>
        public delegate void CurrentUserChangedDelegate();
        public event CurrentUserChangedDelegate CurrentUserChanged;

        #endregion
    }
}
