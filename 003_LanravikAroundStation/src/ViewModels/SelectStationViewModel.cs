/*
 * Backs a station picker. LoadStations appends stations from a service to a bindable collection,
 * and GetPositionOfNearestStation scans that collection for the station closest to given
 * coordinates. Several properties read and write through the shared application context, so the
 * nearest distance and station Id found here are visible to other code using that context.
 * Selecting a station stores it in the context and then navigates to the loading page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Services.Dto;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;


namespace Lanravik.AroundStation.ViewModels
{
    public class SelectStationViewModel : ViewModelBase
    {
        private readonly IMelvoVelServices melvoVelServices;
        private readonly ISymedorServices symedorServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;
        private readonly IDialogService dialogService;

        /// <summary>
        /// Created once in the constructor and never replaced, so bindings to Stations stay on the
        /// same instance.
        /// </summary>
        private Utilities.FastObservableCollection<Station> stations;
        private Station currentStation;

        private RelayCommand<Station> selectStationCommand;
        private RelayCommand goBackCommand;

        public SelectStationViewModel(
                IMelvoVelServices melvoVelServices,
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
            this.dialogService = dialogService;
            this.stations = new Utilities.FastObservableCollection<Station>();
        }

        public string SelectStationLabel
        {
            get
            {
                return this.resourceManager.GetString("SelectStationLabel");
            }
        }

        public string EnterButtonLabel
        {
            get
            {
                return this.resourceManager.GetString("EnterButtonLabel");
            }
        }

        public string NoConnectivityLabel
        {
            get
            {
                return this.resourceManager.GetString("DeviceNotConnected");
            }
        }

        public Utilities.FastObservableCollection<Station> Stations
        {
            get
            {
                return this.stations;
            }
        }

        public Station CurrentStation
        {
            get
            {
                return currentStation;
            }

            set
            {
                if (this.Set(() => this.CurrentStation, ref this.currentStation, value))
                {
                    this.RaisePropertyChanged(() => this.CurrentStation);
                }
            }
        }

        /// <summary>
        /// This property and the two below keep no field of their own; they pass straight through
        /// to the application context.
        /// </summary>
        public bool CaligooSDKIsInit
        {
            get
            {
                return this.applicationContext.CaligooSDKIsInit;
            }

            set
            {
                this.applicationContext.CaligooSDKIsInit = value;
            }
        }

        /// <summary>
        /// During GetPositionOfNearestStation this holds kilometres, and it holds metres only once
        /// that method returns.
        /// </summary>
        public double DistanceFromTheNearbyStation
        {
            get
            {
                return this.applicationContext.DistanceFromTheNearbyStation;
            }
            set
            {
                this.applicationContext.DistanceFromTheNearbyStation = value;
            }
        }

        public string ClosestStationId
        {
            get
            {
                return this.applicationContext.ClosestStationId;
            }
            set
            {
                this.applicationContext.ClosestStationId = value;
            }
        }

        public RelayCommand<Station> SelectStationCommand
        {
            get
            {
                // Built lazily and cached. The can-execute check keeps the command disabled for a
                // null station.
                return this.selectStationCommand ?? (this.selectStationCommand = new RelayCommand<Station>(
                            station =>
                            {
                                this.applicationContext.CurrentStation = station;
                                // The station is set before navigating, so the context already
                                // holds the choice when the loading page opens.
                                this.navigationService.NavigateTo(ViewModelLocator.LoadingKey);
                            },
                            station => station != null
                            ));
            }
        }

        public RelayCommand GoBackCommand
        {
            get
            {
                return this.goBackCommand ?? (this.goBackCommand = new RelayCommand(
                            () =>
                            {
                                this.navigationService.GoBack();
                            },
                            () => true
                           ));
            }
        }

        // Index of the closest station to the given geo-location
        public int GetPositionOfNearestStation(double latitude, double longitude){

            // Starts at -1 so that the first increment gives 0 for the first station.
            int index = -1;
            // Stays 0 when the list is empty or no station has parseable coordinates. The caller
            // then gets 0 while the distance, Double.MaxValue times 1000, becomes positive
            // infinity.
            int locClosestStationIndex = 0;


            double locDistance;
            // Starts at the largest double so that the first valid station always wins the
            // comparison.
            DistanceFromTheNearbyStation = Double.MaxValue;
            foreach (var station in Stations)
            {
                try{
                    // Incremented before parsing, so index keeps matching the station's position
                    // even when a parse throws and the station is skipped.
                    index = index + 1;
                    // Coordinates are strings parsed with the invariant culture, so a dot is the
                    // decimal separator whatever the device locale. A null or malformed value
                    // throws and lands in the catch.
                    locDistance= distance(latitude, longitude, double.Parse(station.Latitude, System.Globalization.CultureInfo.InvariantCulture), double.Parse(station.Longitude, System.Globalization.CultureInfo.InvariantCulture), 'K');
                    // A strict less-than, so on a tie the earlier station stays the closest.
                    if (locDistance < DistanceFromTheNearbyStation)
                    {
                        DistanceFromTheNearbyStation = locDistance;
                        ClosestStationId = station.Id;
                        locClosestStationIndex = index;
                    }
                }
                catch (Exception)
                {
                        // Ignore Stazioni con Latitudine E Longitudine non valide
                }
            }

            // Converts kilometres to metres, e.g. 1.25 becomes 1250.
            DistanceFromTheNearbyStation = DistanceFromTheNearbyStation * 1000;

            return locClosestStationIndex;
        }
               

        /// <summary>
        /// Spherical law of cosines. It computes the cosine of the central angle between the two
        /// points, turns the angle into degrees, then into statute miles at 60 nautical miles per
        /// degree times 1.1515. 'K' then scales to kilometres, 'N' to nautical miles, and any other
        /// unit leaves miles.
        /// </summary>
        private double distance(double lat1, double lon1, double lat2, double lon2, char unit = 'K') {
            double theta = lon1 - lon2;
            double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
            // Rounding can push the cosine just above 1 for identical points, and Math.Acos would
            // then return NaN. Clamping gives a distance of 0 instead.
            if (dist > 1.0) dist = 1.0;
            dist = Math.Acos(dist);
            dist = rad2deg(dist);
            // Worked example: two points one degree of latitude apart give 1 × 60 × 1.1515 = 69.09
            // miles, which times 1.609344 is about 111.19 km.
            dist = dist * 60 * 1.1515;
            if (unit == 'K') {
                dist = dist * 1.609344;
            } else if (unit == 'N') {
                dist = dist * 0.8684;
            }
            return dist;
        }

        private double deg2rad(double deg) {
            return (deg * Math.PI / 180.0);
        }

        private double rad2deg(double rad) {
            return rad / Math.PI * 180.0;
        }

        public async Task LoadStations()
        {
            var locStations = await melvoVelServices.GetStations();

            // Appends to the existing collection instead of replacing it.
            this.stations.AddRange(locStations);

        }

    }
}
