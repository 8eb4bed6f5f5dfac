/*
 * Sets up the app-wide services for the Android app. App.Locator builds the ViewModelLocator on
 * first access. It maps each navigation key to the activity a FragmentNavigationService will open
 * for it and hands that service, with a FragmentDialogService, to the locator. It then registers
 * the Android implementations of local data and network access in the default SimpleIoc container.
 * AroundstationApplicaton is the process-wide Application object: it attaches a console logger for
 * unhandled exceptions as soon as it is constructed and starts Flurry analytics in OnCreate.
 */
using System;
using System.IO;
using Lanravik.AroundStation.ViewModels;
using Lanravik.AroundStation.Droid.Activities;
using Lanravik.AroundStation.Droid.Infrastructure;
using GalaSoft.MvvmLight.Ioc;
using Lanravik.AroundStation.Infrastructure;
using Android.App;
using Android.Runtime;
using Flurry.Analytics;
namespace Lanravik.AroundStation.Droid {
    public static class App
    {
        /// <summary>
        /// Stays null until Locator is first read; after that the same instance is returned on
        /// every read.
        /// </summary>
        private static ViewModelLocator locator;

        public static ViewModelLocator Locator
        {
            get
            {
                if(locator == null)
                {
                    var navigationService = new FragmentNavigationService();
                    // Each key links a navigation name to the activity opened for it. A name need
                    // not match its activity: for example, "RegisterStep0" opens Step0Activity and
                    // "UserCurrStation" opens ChangeStationActivity.
                    navigationService.Configure("SelectStation", typeof(SelectStationActivity));
                    navigationService.Configure("LoginOrRegister", typeof(LoginOrRegisterActivity));
                    navigationService.Configure("RegisterStep2", typeof(RegisterStep2Activity));
                    navigationService.Configure("RegisterStep3", typeof(RegisterStep3Activity));
                    navigationService.Configure("RegisterStep4", typeof(RegisterStep4Activity));
                    navigationService.Configure("UserPreferences", typeof(UserPreferencesActivity));
                    navigationService.Configure("Wizard01", typeof(Wizard01Activity));
                    navigationService.Configure("HomePage", typeof(HomePageActivity));
                    navigationService.Configure("RegisterStep0", typeof(Step0Activity));
                    navigationService.Configure("News", typeof(NewsListActivity));
                    navigationService.Configure("NewsDetail", typeof(NewsDetailActivity));
                    navigationService.Configure("Promotion", typeof(PromotionListActivity));
                    navigationService.Configure("UserCurrStation", typeof(ChangeStationActivity));
                    navigationService.Configure("ContactForm", typeof(ContactFormActivity));
                    navigationService.Configure("Shopping", typeof(ShoppingActivity));
                    navigationService.Configure("Loading", typeof(LoaderActivity));
                    navigationService.Configure("StoreDetail", typeof(StoreDetailActivity));
                    navigationService.Configure("ServiceDetail", typeof(ServiceDetailActivity));
                    navigationService.Configure("ShopPromotionDetail", typeof(ShopPromotionDetailActivity));
                    navigationService.Configure("PromotionDetail", typeof(PromotionDetailActivity));
                    navigationService.Configure("Login", typeof(LoginActivity));
                    navigationService.Configure("SYMEDOR", typeof(SYMEDORActivity));
                    navigationService.Configure("SYMEDORDetail", typeof(SYMEDORDetailsActivity));
                    navigationService.Configure("ShoppingMap", typeof(ShoppingMapActivity));
                    navigationService.Configure("StartingPoint", typeof(StartingPointActivity));
                    navigationService.Configure("Path", typeof(PathMapActivity));
                    navigationService.Configure("Search", typeof(SearchElementsActivity));
                    navigationService.Configure("TrainStops", typeof(SYMEDORDetailTrainStopsActivity));
                    navigationService.Configure("ChangePassword", typeof(ChangePasswordActivity));
                    navigationService.Configure("WifiHelp", typeof(WifiHelpActivity));

                    // The locator is created only after every key is configured, so the service it
                    // receives already knows all the routes above.
                    locator = new ViewModelLocator(navigationService, new FragmentDialogService());

                    // These two registrations are made here only on the first read of Locator, and
                    // only after the locator itself has been created.
                    GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<ILocalData, AndroidLocalData>();
                    GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<INetworkService, NetworkService>();
                }                

                return locator;
            }
        }        
    }

    /// <summary>
    /// Marks this class as the app's Application subclass, which is created once per process before
    /// any activity.
    /// </summary>
    [Application]
    public class AroundstationApplicaton : Application
    {
        /// <summary>
        /// The (IntPtr, JniHandleOwnership) constructor lets the Android runtime create this
        /// managed object from its Java peer. The handler is attached here so it is in place before
        /// OnCreate runs.
        /// </summary>
        public AroundstationApplicaton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) 
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// Only writes the exception message and stack trace to the console; an unhandled exception
        /// still ends the process.
        /// </summary>
        void CurrentDomain_UnhandledException (object sender, UnhandledExceptionEventArgs e)
        {
            var exept = (Exception)e.ExceptionObject;
            Console.WriteLine("AroundStation Unexpected expeption: \nException:{0}\n{1}StackTrace:{1}", exept.Message, exept.StackTrace);
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Flurry's logging options are set before Init, which starts the agent with this
            // Application as its context and the given key.
            FlurryAgent.SetLogEnabled(true);
            FlurryAgent.SetLogEvents(true);
            FlurryAgent.SetLogLevel(0);

            FlurryAgent.Init(this, "YOUR_FLURRY_API_KEY");
            
        }

    }
}
