/*
 * Supplies a Wi-Fi status screen with localized labels for the connected and disconnected states
 * and three how-to-connect steps, and with properties that read and write straight through to the
 * shared applicationContext. Apart from the lazily created back command it keeps no state of its
 * own, so values set here are seen by anything else reading the same context. None of its setters
 * raise PropertyChanged. The injected melvoVelServices is stored but not called in this class.
 */
using System.Text;
using GalaSoft.MvvmLight;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Utilities;
using Lanravik.AroundStation.Infrastructure;
using GalaSoft.MvvmLight.Command;

namespace Lanravik.AroundStation.ViewModels
{
    public class WifiViewModel : ViewModelBase
    {
        #region Private Members

        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;

        #endregion

        #region Constructor

        public WifiViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
        }

        #endregion

        #region Public Properties

        private RelayCommand goBackCommand;

        /// <summary>
        /// Every label getter calls resourceManager.GetString on each read, with no caching in this
        /// class.
        /// </summary>
        public string StatusLabel
        {
            get { return resourceManager.GetString("StatusLabel"); }
        }

        public string HowToConnectLabel
        {
            get { return resourceManager.GetString("HowToConnectLabel"); }
        }

        public string ConnectedStatusLabel
        {
            get { return resourceManager.GetString("ConnectedStatusLabel"); }
        }

        public string ConnectedInfoLabel
        {
            get { return resourceManager.GetString("ConnectedInfoLabel"); }
        }

        public string DisconnectedStatusLabel
        {
            get { return resourceManager.GetString("DisconnectedStatusLabel"); }
        }

        public string DisconnectedInfoLabel
        {
            get { return resourceManager.GetString("DisconnectedInfoLabel"); }
        }

        /// <summary>
        /// The three title and subtitle pairs are the numbered how-to-connect steps; each resource
        /// key matches its property name.
        /// </summary>
        public string HowToConnectTitle1Label
        {
            get { return resourceManager.GetString("HowToConnectTitle1Label"); }
        }

        public string HowToConnectSubtitle1Label
        {
            get { return resourceManager.GetString("HowToConnectSubtitle1Label"); }
        }

        public string HowToConnectTitle2Label
        {
            get { return resourceManager.GetString("HowToConnectTitle2Label"); }
        }

        public string HowToConnectSubtitle2Label
        {
            get { return resourceManager.GetString("HowToConnectSubtitle2Label"); }
        }

        public string HowToConnectTitle3Label
        {
            get { return resourceManager.GetString("HowToConnectTitle3Label"); }
        }

        public string HowToConnectSubtitle3Label
        {
            get { return resourceManager.GetString("HowToConnectSubtitle3Label"); }
        }

        public Station CurrentStation
        {
            get { return applicationContext.CurrentStation; }
        }

        /// <summary>
        /// The setter writes into applicationContext without raising PropertyChanged, so a bound
        /// view is not told of the change by this class.
        /// </summary>
        public bool IsCaligooConnected
        {
            get { return applicationContext.CaligooIsConnected; }
            set { applicationContext.CaligooIsConnected = value; }
        }

        public string ConnectedWifiName
        {
            get { return applicationContext.ConnectedWifiName; }
            set { applicationContext.ConnectedWifiName = value; }
        }

        /// <summary>
        /// Like the properties around it, this flag lives in applicationContext, so setting it here
        /// changes it for every reader of the context.
        /// </summary>
        public bool CaligooSDKIsInit
        {
            get { return applicationContext.CaligooSDKIsInit; }
            set { applicationContext.CaligooSDKIsInit = value; }
        }

        /// <summary>
        /// Assigning a user here replaces the context's CurrentUser, which other view models, such
        /// as the change-password one, read.
        /// </summary>
        public User CurrentUser
        {
            get { return applicationContext.CurrentUser; }
            set { applicationContext.CurrentUser = value; }
        }

        /// <summary>
        /// Read-only here; the value is supplied entirely by applicationContext.
        /// </summary>
        public double RangeAreaLimitIntoStation
        {
            get { return applicationContext.RangeAreaLimitIntoStation; }
        }

        /// <summary>
        /// Getter for the GoBack Command
        /// </summary>
        public RelayCommand GoBackCommand
        {
            get
            {
                // Built on first access and cached; CanExecute is always true, so going back is
                // never blocked.
                return this.goBackCommand ?? (this.goBackCommand = new RelayCommand(
                   () => { this.navigationService.GoBack(); },
                   () => { return true; }));
            }
        }

        #endregion
    }
}
