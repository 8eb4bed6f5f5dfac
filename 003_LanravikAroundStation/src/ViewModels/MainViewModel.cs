/*
 * Acts as the view model for the app's main screen. At startup it restores the saved user and
 * first-access settings. It registers the device for push messages and refills a bindable list of
 * notifications for the nearest station. It also turns alerts and push messages into on-screen
 * messages and page navigation. Shared state lives in applicationContext, mainly CurrentStation,
 * CurrentUser and the distance values. A push for another station first sets CurrentStation and
 * goes to the Loading page with the section and entry ids, while a push for the current station
 * goes straight to NavigateToSection.
 */
using Lanravik.AroundStation.Infrastructure;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.ViewModels
{
	public class MainViewModel : MessagingViewModelBase
	{
		private readonly IMelvoVelServices melvoVelServices;
        private readonly ISymedorServices symedorServices;
		private readonly INavigationService navigationService;
        private readonly ILocalData localData;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;
        /// <summary>
        /// Passed as the last navigation parameter on every route opened by NavigateToSection.
        /// </summary>
        const string FROM_ALERT = "fromAlert";
        private readonly IStaticData staticData;
		public MainViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, ISymedorServices symedorServices, 
			ILocalData localData, IApplicationContext applicationContext, IApplicationResourceManager resourceManager, IStaticData staticData)
		{
			this.melvoVelServices = melvoVelServices;
			this.navigationService = navigationService;
            this.symedorServices = symedorServices;
            this.localData = localData;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
            this.staticData = staticData;
			// The collection is created only here. CheckForNewNotification clears and refills this
			// same instance, so any binding on Notifications receives the collection change
			// events.
			notifications = new ObservableCollection<Notification>();
		}

		private ObservableCollection<Notification> notifications;
		public ObservableCollection<Notification> Notifications
		{
			get { return notifications; }
		}

        /// <summary>
        /// Each label is fetched from the resource manager on every read and never cached.
        /// </summary>
        public string GotoButtonLabel
        {
            get
            {
                return resourceManager.GetString("GotoButtonLabel");
            }
        }

        public string CloseButtonLabel
        {
            get
            {
                return resourceManager.GetString("CloseButtonLabel");
            }
        }

        public string NoConnectivityLabel
        {
            get
            {
                return resourceManager.GetString("DeviceNotConnected");
            }
        }
        
        /// <summary>
        /// Passes straight through to applicationContext and raises no property-changed event
        /// itself.
        /// </summary>
        public string CurrentLanguage
        {
            get { return applicationContext.Language; }
            set { applicationContext.Language = value; }
        }

        public async Task RegisterDevice(ApplicationInfo applicationInfo, Device device, string mode, bool badge = true, bool alert = true, bool sound = true)
        {
            bool registrationResult;
            try
            {
                var fResult = await symedorServices.RegisterDevice(applicationInfo, device, mode, badge, alert, sound);
                // The flag means "show the error". It becomes true when the service returns false
                // or throws, and the error message appears only then.
                registrationResult = !fResult;
            }
            catch
            {
                registrationResult = true;
            }

            if (registrationResult)
            {
                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("DeviceRegistrationError"), resourceManager.GetString("OkButtonLabel"), null, null);
            }
        }

        public void LoadDataFromStaticResources()
        {
            staticData.LoadStaticData();
        }

        /// <summary>
        /// Fetches only when a station is set and the distance is strictly below the threshold. For
        /// example, 150 against 200 fetches, but 200 against 200 does nothing. The lookup uses
        /// ClosestStationId, not CurrentStation.Id.
        /// </summary>
        public async Task CheckForNewNotification()
		{
			if (applicationContext.CurrentStation != null)
			{
                if (applicationContext.DistanceFromTheNearbyStation < applicationContext.LocalNotificationDistance)
                {
                    var newNotifications = await melvoVelServices.GetNewNotifications(applicationContext.ClosestStationId);

                    // The old contents are cleared only after the await succeeds, so a failed
                    // fetch leaves the previous list in place.
                    Notifications.Clear();
                    foreach (var newNotification in newNotifications)
                    {
                        Notifications.Add(newNotification);

                    }
                }
			}
		}

        /// <summary>
        /// Asks the service to drop expired notifications only when a station is selected.
        /// </summary>
        public void RemoveExpiredNotification()
        {
            if (applicationContext.CurrentStation != null)
            {
                melvoVelServices.RemoveExpiredNotification();
            }
        }

        /// <summary>
        /// This is async void, so failures from GetAlert are swallowed here. The message is shown
        /// only after GetAlert completes, and its result is not used.
        /// </summary>
        public async void Notify(string message)
        {
            try
            {
                var fResult = await symedorServices.GetAlert();
                CallShowMessage(MessageType.Info, resourceManager.GetString("MessageTitle"), message, resourceManager.GetString("GotoButtonLabel"), resourceManager.GetString("CloseButtonLabel"), ResponseCallback);
            }
            catch (Exception)
            {
                
            }
        }

        private void ResponseCallback(bool response)
        {
            // Only a positive answer (the Goto button) navigates; a negative answer just closes
            // the message.
            if (response)
            {
                navigationService.NavigateTo("SYMEDORDetail");
            }
        }

        public async void NotifyAndHandlePushNotification(string message, string stationId, string sectionId, string entryId)
        {
            try
            {
                // An Alert with no callback is shown only when both ids are null. If either id is
                // set, an Info message is shown whose positive answer routes through
                // HandlePushNotification without the home page first.
                if (stationId == null && sectionId == null)
                    CallShowMessage(MessageType.Alert, resourceManager.GetString("MessageTitle"), message, resourceManager.GetString("GotoButtonLabel"), resourceManager.GetString("CloseButtonLabel"), null);
                else
                    CallShowMessage(MessageType.Info, resourceManager.GetString("MessageTitle"), message, resourceManager.GetString("GotoButtonLabel"), resourceManager.GetString("CloseButtonLabel"), (response) => { if (response) HandlePushNotification(stationId, sectionId, entryId, showHomePageFirst: false); });
            }
            catch (Exception)
            {

            }
        }

		public void UpdateBackgroundFetchCount(string str)
		{
			// Stores the local timestamp text and the notification count plus the caller's text.
			// For example, 3 notifications and "bg" give "3 bg".
			localData.Save(new BackgroundFetch() {FetchTimestamp = DateTime.Now.ToString(), FetchData = notifications.Count.ToString() + " " + str });
		}

		public void GoToSelectStation()
		{
			navigationService.NavigateTo("SelectStation");
		}

        /// <summary>
        /// Navigation exceptions are swallowed, so a failed navigation leaves the user on the
        /// current page.
        /// </summary>
        public void GoToSYMEDORDetail()
        {
            try
            {
                navigationService.NavigateTo("SYMEDORDetail");
            }
            catch (Exception)
            {
                
            }
           
        }

        public bool SetLocalNotificationAsViewed(string localNotificationId)
        {
            return melvoVelServices.TapNotification(localNotificationId);
        }

        /// <summary>
        /// Switches station only when stationId is non-empty and either no station is set or it
        /// differs from the current one. With current "12", a push for "15" loads the station list,
        /// sets CurrentStation and opens Loading with [sectionId, entryId]. A push for "12", or one
        /// with an empty stationId, goes straight to NavigateToSection.
        /// </summary>
        public async void HandlePushNotification(string stationId, string sectionId, string entryId, bool showHomePageFirst = false)
        {
            if (!String.IsNullOrEmpty(stationId) && (applicationContext.CurrentStation == null || (applicationContext.CurrentStation != null && stationId != applicationContext.CurrentStation.Id)))
            {
                try
                {
                    var stations = await melvoVelServices.GetStations();
                    // First throws if the station id is not in the list; this method is async void, so
                    // that exception is caught here and the push is not routed.
                    var station = stations.First(x => x.Id == stationId);
                    applicationContext.CurrentStation = station;
                    // The section and entry ids are handed to the Loading page rather than routed
                    // here once the station has changed.
                    navigationService.NavigateTo("Loading", new string[] { sectionId, entryId});
                }
                catch (Exception)
                {

                }
            }
            else
            {
                NavigateToSection(sectionId, entryId, showHomePageFirst);
            }
		}

        public void NavigateToSection(string sectionId, string entryId, bool showHomePageFirst = false)
        {
            // When requested, HomePage is navigated to before the section page.
            if (showHomePageFirst)
            {
                navigationService.NavigateTo("HomePage");
            }

            // Section ids are string codes. A null or unknown sectionId matches no case, so no
            // section navigation happens; with showHomePageFirst set, only HomePage is shown.
            switch (sectionId)
            {
                // Sections 1 and 2 open the same SYMEDOR page and are told apart only by the first
                // parameter.
                case "1":
                    navigationService.NavigateTo("SYMEDOR", new string[] { "departures", FROM_ALERT });
                    break;

                case "2":
                    navigationService.NavigateTo("SYMEDOR", new string[] { "arrivals", FROM_ALERT });
                    break;

                // For sections 3 to 7, a non-empty entryId opens a detail page with that id first
                // in the parameters, and an empty one opens the list page.
                case "3":
                    if (!String.IsNullOrEmpty(entryId))
                        navigationService.NavigateTo("PromotionDetail", new string[] { entryId, FROM_ALERT });
                    else
                        navigationService.NavigateTo("Promotion", new string[] { FROM_ALERT });
                    break;

                case "4":
                    if (!String.IsNullOrEmpty(entryId))
                        navigationService.NavigateTo("StoreDetail", new string[] { entryId, FROM_ALERT });
                    else
                        navigationService.NavigateTo("Shopping", new string[] { "stores", FROM_ALERT });
                    break;

                case "5":
                    if (!String.IsNullOrEmpty(entryId))
                        navigationService.NavigateTo("ServiceDetail", new string[] { entryId, FROM_ALERT });
                    else
                        navigationService.NavigateTo("Shopping", new string[] { "services", FROM_ALERT });
                    break;

                case "6":
                    // Both branches open ShoppingMap on "stores_map". The entry id, when present,
                    // is inserted between the map key and FROM_ALERT.
                    if (!String.IsNullOrEmpty(entryId))
                        navigationService.NavigateTo("ShoppingMap", new string[] { "stores_map", entryId, FROM_ALERT });
                    else
                        navigationService.NavigateTo("ShoppingMap", new string[] { "stores_map", FROM_ALERT });
                    break;
                case "7":
                    if (!String.IsNullOrEmpty(entryId))
                        navigationService.NavigateTo("NewsDetail", new string[] { entryId, FROM_ALERT });
                    else
                        navigationService.NavigateTo("News", new string[] { FROM_ALERT });
                    break;
                // An alert-driven route that ignores entryId.
                case "alertSymedor":
                	navigationService.NavigateTo("SYMEDORDetail", new string[] {FROM_ALERT});
                	break;
            }
		}

		/// <summary>
		/// Any exception is swallowed. If reading Settings throws, the user restored just before
		/// stays applied.
		/// </summary>
		public async Task Loading()
		{
		    try
			{
				var  localUser = localData.Get<User>();
                // The first stored User becomes the current user and marks the session as
                // auto-logged. GetAlert is started without being awaited.
                if (localUser != null && localUser.Count() > 0)
                {
                    applicationContext.CurrentUser = localUser.First();
                    applicationContext.IsAutoLogged = true;
                    symedorServices.GetAlert();
                }
			
                var settings = localData.Get<Settings>();
                // Any existing Settings record means this is not the first access.
                if (settings != null && settings.Count() > 0)
                    applicationContext.IsFirstAccess = false;
                else
                {
                    // When no Settings record exists, one is saved so the next Loading call finds
                    // it and sets IsFirstAccess to false.
                    applicationContext.IsFirstAccess = true;
                    var s = new Settings() { IsFirstAccess = true };
                    localData.Save(s);
                }
 
			}
			catch (Exception)
			{
				 
			}
		}

		/// <summary>
		/// Like the other Load methods below, this awaits one service call and keeps the result
		/// only in a local variable, so any lasting effect comes from the service. A failure
		/// propagates to the caller as a faulted Task.
		/// </summary>
		public async Task LoadNews()
		{
			var news = await melvoVelServices.GetNews();
		}

		public async Task LoadHighlights()
		{
			var highlights = await melvoVelServices.GetHighlights();
		}

		public async Task LoadStores()
        {
            var stores = await melvoVelServices.GetStores();
        }

		public async Task LoadServices()
		{
			var services = await melvoVelServices.GetServices();
		}

		public async Task LoadPromotions()
        {
            var promotions = await melvoVelServices.GetPromotions();
        }

		public async Task LoadStations()
		{
			var stations = await melvoVelServices.GetStations();
		}

		public async Task LoadMaps()
        {
            var maps = await melvoVelServices.GetMaps();
        }
	}
}
