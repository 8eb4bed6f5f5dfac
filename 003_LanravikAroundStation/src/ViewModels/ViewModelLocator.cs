/*
 * Makes the MvvmLight SimpleIoc container the global service locator and registers into it the
 * application context, services, static data, resource manager, navigation and dialog services and
 * the view models. Each view model is then exposed through a property that resolves it from the
 * container. SimpleIoc returns one cached default instance per registered type, so a view model
 * keeps its state between reads. The string constants are page keys for the navigation service.
 * The constructor has to run before any property is read, because it sets up the locator.
 */
using Lanravik.AroundStation.Infrastructure;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Views;


namespace Lanravik.AroundStation.ViewModels
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Page keys passed to INavigationService.NavigateTo. SelectStationViewModel uses
        /// LoadingKey, and WizardViewModel uses RegisterStep0Key.
        /// </summary>
        public const string SelectStationKey = "SelectStation";

        public const string LoginOrRegisterKey = "LoginOrRegister";

        public const string RegisterStep2Key = "RegisterStep2";

        public const string RegisterStep3Key = "RegisterStep3";

        public const string RegisterStep4Key = "RegisterStep4";

        public const string UserPreferencesKey = "UserPreferences";

        public const string FirstAccessWizardKey = "FirstAccessWizard";

        public const string Wizard01Key = "Wizard01";

        public const string Wizard02Key = "Wizard02";

        public const string Wizard03Key = "Wizard03";

        public const string Wizard04Key = "Wizard04";

        public const string Wizard05Key = "Wizard05";

        public const string HomePageKey = "HomePage";

        /// <summary>
        /// Target of WizardViewModel's NextStepCommand, which navigates here from any tutorial
        /// page.
        /// </summary>
        public const string RegisterStep0Key = "RegisterStep0";
        
        public const string LoginKey = "Login";

        public const string NewsKey = "News";

        public const string NewsDetailKey = "NewsDetail";

        public const string SYMEDORKey = "SYMEDOR";

        public const string SYMEDORDetailKey = "SYMEDORDetail";

        public const string UserCurrStationKey = "UserCurrStation";

        public const string ShoppingKey = "Shopping";

        public const string ShoppingMapKey = "ShoppingMap";

        public const string StoreDetailKey = "StoreDetail";

        public const string ServiceDetailKey = "ServiceDetail";

        public const string PromotionKey = "Promotion";

        public const string PromotionDetailKey = "PromotionDetail";

        public const string ShopPromotionDetailKey = "ShopPromotionDetail";

        /// <summary>
        /// Navigated to by SelectStationViewModel right after the chosen station is stored in the
        /// application context.
        /// </summary>
        public const string LoadingKey = "Loading";

        public const string ContactFormKey = "ContactForm";

        public const string StartingPointKey = "StartingPoint";

        public const string PathKey = "Path";

        public const string SearchKey = "Search";

        public const string TrainStopsKey = "TrainStops";

        public const string ChangePasswordKey = "ChangePassword";

        /// <summary>
        /// The constant is named WifiKey but its value is "WifiHelp"; navigation uses the value.
        /// </summary>
        public const string WifiKey = "WifiHelp";

        /// <summary>
        /// The platform's navigation and dialog services arrive as ready instances and are
        /// registered as factories returning them. Every other dependency is registered as a type
        /// for the container to build on demand.
        /// </summary>
        public ViewModelLocator(INavigationService navigationService, IDialogService dialogService)
        {
            // Points ServiceLocator.Current at SimpleIoc.Default. Every property below resolves
            // through it, so this line must run before any of them is read.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            // Application Context
            SimpleIoc.Default.Register<IApplicationContext, ApplicationContext>();

            // Services
            SimpleIoc.Default.Register<Services.IMelvoVelServices, Services.MelvoVelServices>();
            // Registered by interface, so view model constructors that ask for ISymedorServices or
            // IMelvoVelServices receive these classes.
            SimpleIoc.Default.Register<Services.ISymedorServices, Services.SymedorServices>();
            // StaticData is built with its ILocalData constructor argument resolved from the
            // container.
            SimpleIoc.Default.Register<IStaticData, StaticData>();
            // navigation service
            SimpleIoc.Default.Register<INavigationService>(() => navigationService);

            // register the only IDialogService to use in ViewModels
            if (dialogService != null)
            {
                // The factory returns the instance that was passed in, so every resolve yields
                // that same object. With a null dialogService nothing is registered here, and
                // RegisterDialogService can add it later.
                SimpleIoc.Default.Register<IDialogService>(() => dialogService);
            }

            // View models
            SimpleIoc.Default.Register<MainViewModel>();
            // Registering only records the type. An instance is built on first request, with its
            // constructor parameters resolved from the container. That is why services registered
            // further down, such as the resource manager, are still available to these view
            // models.
            SimpleIoc.Default.Register<SelectStationViewModel>();
            SimpleIoc.Default.Register<LoginViewModel>();
            SimpleIoc.Default.Register<RegisterViewModel>();
            SimpleIoc.Default.Register<RegisterStep0ViewModel>();
            SimpleIoc.Default.Register<UserPreferencesViewModel>();
            SimpleIoc.Default.Register<Wizard01ViewModel>();
            SimpleIoc.Default.Register<Wizard02ViewModel>();
            SimpleIoc.Default.Register<Wizard03ViewModel>();
            SimpleIoc.Default.Register<Wizard04ViewModel>();
            SimpleIoc.Default.Register<Wizard05ViewModel>();
            SimpleIoc.Default.Register<WizardViewModel>();
            SimpleIoc.Default.Register<HomePageViewModel>();
            SimpleIoc.Default.Register<NewsViewModel>();
            SimpleIoc.Default.Register<SYMEDORViewModel>();
            SimpleIoc.Default.Register<SYMEDORDetailViewModel>();
            SimpleIoc.Default.Register<ShoppingViewModel>();
            SimpleIoc.Default.Register<StoreViewModel>();
            SimpleIoc.Default.Register<ServiceViewModel>();
            SimpleIoc.Default.Register<PromotionViewModel>();
            SimpleIoc.Default.Register<SelectCurrentStationViewModel>();
            SimpleIoc.Default.Register<LoadingViewModel>();
            SimpleIoc.Default.Register<ContactFormViewModel>();
            SimpleIoc.Default.Register<StartingPointViewModel>();
            SimpleIoc.Default.Register<PathViewModel>();
            SimpleIoc.Default.Register<SearchViewModel>();
            // Every type resolved by the properties below is registered above this point or in the
            // lines that follow it.
            SimpleIoc.Default.Register<WifiViewModel>();

            // Resources
            SimpleIoc.Default.Register<IApplicationResourceManager, ApplicationResourceManager>();
            // ChangePassword
            SimpleIoc.Default.Register<ChangePasswordViewModel>();
        }

        /// <summary>
        /// Returns the container's default instance, created on first access and reused after that;
        /// every property below works the same way.
        /// </summary>
        public MainViewModel Main
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        /// <summary>
        /// Because the same instance comes back each time, stations loaded into it are still there
        /// on later reads.
        /// </summary>
        public SelectStationViewModel SelectStation
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SelectStationViewModel>();
            }
        }

        public RegisterStep0ViewModel RegisterStep0
        {
            get
            {
                return ServiceLocator.Current.GetInstance<RegisterStep0ViewModel>();
            }
        }

        public LoginViewModel Login
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LoginViewModel>();
            }
        }

        public ChangePasswordViewModel ChangePassword
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChangePasswordViewModel>();
            }
        }

        public RegisterViewModel Register
        {
            get
            {
                return ServiceLocator.Current.GetInstance<RegisterViewModel>();
            }
        }

        public UserPreferencesViewModel UserPreferences
        {
            get
            {
                return ServiceLocator.Current.GetInstance<UserPreferencesViewModel>();
            }
        }

        public Wizard01ViewModel Wizard01
        {
            get
            {
                return ServiceLocator.Current.GetInstance<Wizard01ViewModel>();
            }
        }

        public Wizard02ViewModel Wizard02
        {
            get
            {
                return ServiceLocator.Current.GetInstance<Wizard02ViewModel>();
            }
        }

        public Wizard03ViewModel Wizard03
        {
            get
            {
                return ServiceLocator.Current.GetInstance<Wizard03ViewModel>();
            }
        }

        public Wizard04ViewModel Wizard04
        {
            get
            {
                return ServiceLocator.Current.GetInstance<Wizard04ViewModel>();
            }
        }

        public Wizard05ViewModel Wizard05
        {
            get
            {
                return ServiceLocator.Current.GetInstance<Wizard05ViewModel>();
            }
        }

        public WizardViewModel Wizard
        {
            get
            {
                return ServiceLocator.Current.GetInstance<WizardViewModel>();
            }
        }

        public HomePageViewModel HomePage
        {
            get
            {
                return ServiceLocator.Current.GetInstance<HomePageViewModel>();
            }
        }

        public NewsViewModel News
        {
            get
            {
                return ServiceLocator.Current.GetInstance<NewsViewModel>();
            }
        }

        public SYMEDORViewModel SYMEDOR
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SYMEDORViewModel>();
            }
        }

        public SYMEDORDetailViewModel SYMEDORDetail
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SYMEDORDetailViewModel>();
            }
        }

        public ShoppingViewModel Shopping
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ShoppingViewModel>();
            }
        }

        public StoreViewModel Store
        {
            get
            {
                return ServiceLocator.Current.GetInstance<StoreViewModel>();
            }
        }

        public ServiceViewModel Service
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ServiceViewModel>();
            }
        }

        public PromotionViewModel Promotion
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PromotionViewModel>();
            }
        }

        /// <summary>
        /// Resolves SelectCurrentStationViewModel, a different type from the SelectStation property
        /// above.
        /// </summary>
        public SelectCurrentStationViewModel SelectCurrentStation
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SelectCurrentStationViewModel>();
            }
        }

        public LoadingViewModel Loading
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LoadingViewModel>();
            }
        }

        public ContactFormViewModel ContactForm
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ContactFormViewModel>();
            }
        }

        public StartingPointViewModel StartingPoint
        {
            get
            {
                return ServiceLocator.Current.GetInstance<StartingPointViewModel>();
            }
        }

        public PathViewModel Path
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PathViewModel>();
            }
        }

        public SearchViewModel Search
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SearchViewModel>();
            }
        }
        /// <summary>
        /// Exposed as WifiHelp, the same string as WifiKey's value, while it resolves
        /// WifiViewModel.
        /// </summary>
        public WifiViewModel WifiHelp
        {
            get
            {
                return ServiceLocator.Current.GetInstance<WifiViewModel>();
            }
        }

        /// <summary>
        /// Registers a factory returning the given dialog service, the only IDialogService
        /// registration when the constructor received null.
        /// </summary>
        public void RegisterDialogService(IDialogService dialogService)
        {
            SimpleIoc.Default.Register<IDialogService>(() => dialogService);
        }
    }
}
