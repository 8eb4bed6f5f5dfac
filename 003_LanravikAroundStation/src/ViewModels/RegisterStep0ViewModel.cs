/*
 * Backs the first registration screen by supplying localized label text and three navigation
 * commands: one to the home page, one to the login page and one to the login-or-register page. It
 * also passes the station distance and range values straight through to the shared application
 * context. Apart from the cached command instances it holds no state of its own, so reads and
 * writes of the distance go to whatever else shares that context.
 */
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Resources;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using System.Text;


namespace Lanravik.AroundStation.ViewModels
{
    public class RegisterStep0ViewModel : ViewModelBase
    {
        readonly IMelvoVelServices melvoVelServices;
        readonly INavigationService navigationService;
        readonly IApplicationContext applicationContext;
        readonly IApplicationResourceManager resourceManager;
        public RegisterStep0ViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
        }

        /// <summary>
        /// Each label getter looks the key up in the resource manager on every read and caches
        /// nothing, so the text follows whatever the manager resolves at that moment.
        /// </summary>
        public string LoginButtonLabel { get { return resourceManager.GetString("LoginButtonLabel"); } }
        public string RegisterButtonLabel { get { return resourceManager.GetString("RegisterButtonLabel"); } }
        public string OrLabel { get { return resourceManager.GetString("OrLabel"); } }
        public string ExploreButtonLabel { get { return resourceManager.GetString("ExploreButtonLabel"); } }

        public string TitleLabel { get { return resourceManager.GetString("Step0TitleLabel"); } }
        public string DescriptionLabel { get { return resourceManager.GetString("Step0DescriptionLabel"); } }
        public string ExploreAppMessageWarningLabel { get { return resourceManager.GetString("Step0ExploreAppMessageWarningLabel"); } }

        public string YesLabel { get { return resourceManager.GetString("YesLabel"); } }
        public string NoLabel { get { return resourceManager.GetString("NoLabel"); } }


        RelayCommand gotoHomeCommand;
        public RelayCommand GotoHomeCommand
        {
            get
            {
                // The command is created on the first read and stored in the field, so every later
                // read returns the same instance; its can-execute delegate always returns true.
                return (gotoHomeCommand = gotoHomeCommand ?? new RelayCommand(() =>
                {
                    navigationService.NavigateTo("HomePage");
                }, () => { return true; }));
            }
        }

        RelayCommand gotoLoginCommand;
        public RelayCommand GotoLoginCommand
        {
            get
            {
                return (gotoLoginCommand = gotoLoginCommand ?? new RelayCommand(() =>
                {
                    navigationService.NavigateTo("Login");
                }, () => { return true; }));
            }
        }


        RelayCommand nextStepCommand;
        public RelayCommand NextStepCommand
        {
            get
            {
                return (nextStepCommand = nextStepCommand ?? new RelayCommand(() =>
                {
                    navigationService.NavigateTo("LoginOrRegister");
                }, () => { return true; }));
            }
        }


        /// <summary>
        /// Reads and writes go directly to the application context without raising PropertyChanged,
        /// so a bound view is not told when the value changes here or elsewhere.
        /// </summary>
        public double DistanceFromTheNearbyStation
        {
            get { return applicationContext.DistanceFromTheNearbyStation; }
            set { applicationContext.DistanceFromTheNearbyStation = value; }
        }

        /// <summary>
        /// Read-only pass-through of the context value; this view model offers no way to change it.
        /// </summary>
        public double RangeAreaLimitIntoStation
        {
            get { return applicationContext.RangeAreaLimitIntoStation; }
        }
    }
}
