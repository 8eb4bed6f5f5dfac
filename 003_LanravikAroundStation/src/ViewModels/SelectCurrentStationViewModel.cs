/*
 * Lists the stations the user can choose from and switches the application's current station.
 * Stations start loading as soon as the view model is built and are added to Stations one at a
 * time; a failed load shows a not-connected message. CanGoToSelectedStation decides whether a
 * choice may proceed. SetCurrentStation then asks for confirmation when a train is set, removes
 * the alert, clears the train, stores the new station and opens the loading page.
 */
using System;
using System.Threading.Tasks;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System.Collections.ObjectModel;

namespace Lanravik.AroundStation.ViewModels
{
    public class SelectCurrentStationViewModel : MessagingViewModelBase
    {
        private readonly IMelvoVelServices melvoVelServices;
        private readonly ISymedorServices symedorServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IDialogService dialogService;
        private readonly IApplicationResourceManager resourceManager;
        private ObservableCollection<Station> stations; 

        public SelectCurrentStationViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IDialogService dialogService, IApplicationResourceManager resourceManager, ISymedorServices symedorServices)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.dialogService = dialogService;
            this.resourceManager = resourceManager;
            this.symedorServices = symedorServices;
            stations = new ObservableCollection<Station>();
            // The load is not awaited, so Stations is still empty when the constructor returns and
            // fills in later.
            LoadStations();
        }

        public string SelectStationLabel
        {
            get { return resourceManager.GetString("SelectStationLabel"); }
        }

        public ObservableCollection<Station> Stations
        {
            get { return stations; }
        }

        /// <summary>
        /// Read through to the application context, so it always shows the stored station without a
        /// field of its own.
        /// </summary>
        public Station CurrentStation
        {
            get { return applicationContext.CurrentStation; }
        }

        private RelayCommand goBackCommand;
        public RelayCommand GoBackCommand
        {
            get
            {
                return goBackCommand ?? (goBackCommand = new RelayCommand(() =>
                {
                    navigationService.GoBack();

                }, () => true));
            }
        }

        public async void LoadStations()
        {
            try
            {
                var loadedStations = await melvoVelServices.GetStations();
                foreach (var station in loadedStations)
                {
                    stations.Add(station);
                }
            }
            catch (Exception)
            {
                // A failure from GetStations or while adding shows the not-connected message;
                // stations already added stay in the list.
                CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("DeviceNotConnected"), resourceManager.GetString("OkButtonLabel"), null, null);
            }
        }

        public bool CanGoToSelectedStation(Station station, bool isConnectedToAnyNetwork)
        {
            // Re-selecting the current station is allowed whatever the connection state.
            if (applicationContext.CurrentStation.Id == station.Id)
                return true;

            if (isConnectedToAnyNetwork)
                return true;

            CallShowMessage(MessageType.Error, resourceManager.GetString("MessageTitle"), resourceManager.GetString("DeviceNotConnected"), resourceManager.GetString("OkButtonLabel"), null, null);
            return false;
        }

        public async Task SetCurrentStation(Station station)
        {
            // When the chosen station is already current, nothing happens, not even navigation.
            if (applicationContext.CurrentStation.Id != station.Id)
            {
                // Starts as true, so with no current train the change goes ahead without a
                // question; otherwise the dialog callback sets it to the user's answer.
                var confirmChoose = true;
                if (applicationContext.CurrentTrain != null)
                    await dialogService.ShowMessage(resourceManager.GetString("ChangeStationAlertQuestion"), resourceManager.GetString("MessageTitle"), resourceManager.GetString("YesLabel"), resourceManager.GetString("NoLabel"), new Action<bool>(response => confirmChoose = response));
                if (confirmChoose)
                {
                    // The alert is removed and the train cleared before the new station is stored.
                    await symedorServices.RemoveAlert();
                    applicationContext.CurrentTrain = null;
                    applicationContext.CurrentStation = station;
                }

                // The loading page opens whether or not the change was confirmed.
                navigationService.NavigateTo(ApplicationPage.Loading.ToString());
            }
        }
    }
}
