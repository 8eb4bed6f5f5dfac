/*
 * Shows a station's departures and arrivals from the symedor service, each filtered by train
 * number and destination, and manages the single train the user follows with an alert. RefreshData
 * starts both loads without awaiting them, so they run concurrently and each clears and refills
 * only its own list. After a load, a departure whose number matches the followed train copies its
 * fields onto that train object in place. SetCurrentTrain requires a logged-in user and a train
 * that has not yet left, then adds or removes the alert. Messages go through CallShowMessage on
 * the base class.
 */
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Utilities;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Infrastructure;
using System.Globalization;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;

namespace Lanravik.AroundStation.ViewModels
{

    public class SYMEDORViewModel : MessagingViewModelBase
    {
        #region Private Members

        private readonly ISymedorServices symedorServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;

        /// <summary>
        /// Fast collections expose AddRange, which lets the loaders fill each list in one batch
        /// instead of adding items one at a time.
        /// </summary>
        private FastObservableCollection<Arrival> arrivals;
        private FastObservableCollection<Departure> departures;

        /// <summary>
        /// Takes a bool that tells whether the page was opened from an alert; GoBack uses it to
        /// choose the destination.
        /// </summary>
        private RelayCommand<bool> goBackCommand;
        private RelayCommand goToSYMEDORDetailCommand;

        #endregion

        #region Constructor

        public SYMEDORViewModel(
            ISymedorServices symedorServices,
             INavigationService navigationService,
            IApplicationContext applicationContext,
            IApplicationResourceManager resourceManager
            )
        {
            this.symedorServices = symedorServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.arrivals = new FastObservableCollection<Arrival>();
            this.departures = new FastObservableCollection<Departure>();
            this.resourceManager = resourceManager;
        }

        #endregion

        #region Public Properties

        public string DeparturesLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORDeparturesLabel");
            }
        }

        public string ArrivalsLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORArrivalsLabel");
            }
        }

        public string AlertActivatedLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORAlertActivatedLabel");
            }
        }

        public string DelayLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORDelayLabel");
            }
        }

        public string SearchByTrainNumberLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORSearchByTrainNumberLabel");
            }
        }

        public string SearchByTrainDestinationLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORSearchByTrainDestinationLabel");
            }
        }

        public string SearchByTrainDepartureLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORSearchByTrainDepartureLabel");
            }
        }

        public string TrainStopLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORTrainStopLabel");
            }
        }

        public string TrainStopsLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDORTrainStopsLabel");
            }
        }

        public string EmptyTrainStopsLabel
        {
            get
            {
                return resourceManager.GetString("SYMEDOREmptyTrainStopsLabel");
            }
        }

        public FastObservableCollection<Arrival> Arrivals
        {
            get { return this.arrivals; }
        }

        public FastObservableCollection<Departure> Departures
        {
            get { return this.departures; }
        }

        /// <summary>
        /// Empty or null turns the filter off. Otherwise it is matched with Contains against
        /// upper-cased text, so letters in the filter must be upper case to match.
        /// </summary>
        public string TrainNumberFilter { get; set; }

        public string DestinationFilter { get; set; }

        public CurrentTrain CurrentTrain
        {
            get
            {
                return this.applicationContext.CurrentTrain;
            }
        }

        /// <summary>
        /// Logged in with a train: minutes to start are time to departure plus delay. A train due
        /// at 10:30 with delay "5", checked at 10:28, gives 2 + 5 = 7, so it is followed. Checked
        /// at 10:40, it gives -10 + 5 = -5, so the user is told it already left. Because the cast
        /// to int truncates, a train 0.9 minutes away with no delay gives 0 and counts as already
        /// left.
        /// </summary>
        public async Task SetCurrentTrain(CurrentTrain value)
        {
            if(this.applicationContext.CurrentUser!=null)
            {
                if (value != null)
                {
                    try
                    {
                        // Any failure to parse the time, date or delay lands in the catch below,
                        // and the current train and alert stay unchanged with no message shown.
                        var t = TimeSpan.Parse(value.Time);
                        // The date is read with Italian culture, so day comes before month; the
                        // parsed time of day is then added to that date.
                        var d = DateTime.Parse(value.Date, new CultureInfo("it-IT"));
                        var dt = d.Add(t);
                        // An empty or null delay counts as zero minutes; a non-numeric delay
                        // throws into the catch.
                        int delay = string.IsNullOrEmpty(value.Delay) ? 0 : int.Parse(value.Delay);
                        TimeSpan dff = dt - DateTime.Now;
                        var minutesToStart = (int)dff.TotalMinutes + delay;
                        if (minutesToStart > 0)
                        {
                            // The context is updated before the service call, so CurrentTrain
                            // already shows the new train even if AddAlert fails.
                            this.applicationContext.CurrentTrain = value;
                            await symedorServices.AddAlert(string.Empty);
                        }
                        else
                        {
                            CallShowMessage(MessageType.Info, this.resourceManager.GetString("MessageTitle"), this.resourceManager.GetString("TrainAlreadyLeft"), this.resourceManager.GetString("OkButtonLabel"), null, null);
                            // Tracking is dropped after the message is requested, so a train that
                            // has left is never kept as current.
                            this.applicationContext.CurrentTrain = null;
                            await this.symedorServices.RemoveAlert();
                        }

                    }
                    catch (Exception)
                    {
                        //Eccezioni nel parsing dell'orario
                    }
                }
                else
                {
                    // Passing null stops following any train and removes the alert.
                    this.applicationContext.CurrentTrain = null;
                    await this.symedorServices.RemoveAlert();
                }
            }
            else
            {
                //si obbliga a registrarsi
                CallShowMessage(MessageType.Info, this.resourceManager.GetString("MessageTitle"), this.resourceManager.GetString("AlertRequireLogin"), this.resourceManager.GetString("YesLabel"), this.resourceManager.GetString("NoLabel"), choose =>
                 {
                     if (choose)
                     {
                         // Pops the current page first, so back from registration does not return
                         // here.
                         this.navigationService.GoBack();
                         this.navigationService.NavigateTo("RegisterStep0");
                     }
                 });
            }
        }

        public Station CurrentStation
        {
            get
            {
                return this.applicationContext.CurrentStation;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Both loads are async void and not awaited, so this returns before any data arrives, and
        /// they may finish in either order.
        /// </summary>
        public void RefreshData()
        {
            LoadDepartures();
            LoadArrivals();
        }

        public void ClearData()
        {
            // Empties both lists directly with no service call; filters and the followed train are
            // left as they are.
            this.arrivals.Clear();
            this.departures.Clear();
        }

        public async void LoadArrivals()
        {
            try
            {
                var arrivalsForStation = await this.symedorServices.GetArrivals();

                // Cleared only after the await, so the old arrivals stay visible while the request
                // runs.
                this.arrivals.Clear();

                if (!string.IsNullOrEmpty(this.TrainNumberFilter))
                {
                    // Matches on category and number joined with no separator. For example,
                    // category "AB" with number "123" gives "AB123", so the filter "B12" matches.
                    arrivalsForStation = arrivalsForStation.Where((a) => string.Format("{0}{1}", a.TrainCategory, a.TrainNumber).ToUpper().Contains(this.TrainNumberFilter));
                }

                if (!string.IsNullOrEmpty(this.DestinationFilter))
                {
                    // Arrivals match only on Locality; departures also search their stop names.
                    arrivalsForStation = arrivalsForStation.Where((a) => a.Locality.ToUpper().Contains(this.DestinationFilter));
                }

                // The Where chain is lazy, so Count() runs the filters once and AddRange runs them
                // again.
                if (arrivalsForStation != null && arrivalsForStation.Count() > 0)
                {
                    this.arrivals.AddRange(arrivalsForStation);

                    // The followed train is refreshed from the departures list, matched by train
                    // number, as in LoadDepartures. The lambda's null check makes nothing match
                    // when no train is followed.
                    Departure currentTrain = this.departures.FirstOrDefault((d) => this.CurrentTrain != null && d.TrainNumber == CurrentTrain.TrainNumber);

                    if(currentTrain!=null)
                    {
                        // Fields are copied onto the instance the context holds instead of
                        // replacing it, so every holder of that object sees the refreshed values.
                        this.CurrentTrain.Canceled = currentTrain.Canceled;
                        this.CurrentTrain.Carrier = currentTrain.Carrier;
                        this.CurrentTrain.Delay = currentTrain.Delay;
                        this.CurrentTrain.Info = currentTrain.Info;
                        this.CurrentTrain.Locality = currentTrain.Locality;
                        this.CurrentTrain.Time = currentTrain.Time;
                        this.CurrentTrain.Date = currentTrain.Date;
                        this.CurrentTrain.Track = currentTrain.Track;
                        this.CurrentTrain.TrackConfirmed = currentTrain.TrackConfirmed;                        
                        this.CurrentTrain.TrainCategory = currentTrain.TrainCategory;
                        this.CurrentTrain.TrainNumber = currentTrain.TrainNumber;
                    }
                }
            }
            catch(Exception)
            { 
            }
        }

        public async void LoadDepartures()
        {
            try
            {
                var departuresForStation = await this.symedorServices.GetDepartures();

                // As with arrivals, the clear happens after data arrives so the old list stays
                // visible until then.
                this.departures.Clear();

                if (!string.IsNullOrEmpty(this.TrainNumberFilter))
                {
                    departuresForStation = departuresForStation.Where((d) => string.Format("{0}{1}", d.TrainCategory, d.TrainNumber).ToUpper().Contains(this.TrainNumberFilter));
                }

                if (!string.IsNullOrEmpty(this.DestinationFilter))
                {
                    // A departure matches if its Locality or any stop name contains the filter.
                    // Null or empty stop lists are skipped, so those departures match only on
                    // Locality.
                    departuresForStation = departuresForStation.Where((d) => d.Locality.ToUpper().Contains(this.DestinationFilter) ||
                    (d.TrainStops!=null && d.TrainStops.Count()>0 && d.TrainStops.Count((s) => s.Name.ToUpper().Contains(this.DestinationFilter)) > 0));

                }

                if (departuresForStation != null && departuresForStation.Count() > 0)
                {
                    // ToList runs the filters once here, and the FirstOrDefault below searches the
                    // refilled collection rather than the query.
                    this.departures.AddRange(departuresForStation.ToList());

                    Departure currentDeparture = this.departures.FirstOrDefault((d) => this.CurrentTrain != null && d.TrainNumber == CurrentTrain.TrainNumber);
                    if(currentDeparture!=null)
                    {
                        this.CurrentTrain.Canceled = currentDeparture.Canceled;
                        this.CurrentTrain.Carrier = currentDeparture.Carrier;
                        this.CurrentTrain.Delay = currentDeparture.Delay;
                        this.CurrentTrain.Info = currentDeparture.Info;
                        this.CurrentTrain.Locality = currentDeparture.Locality;
                        this.CurrentTrain.Time = currentDeparture.Time;
                        this.CurrentTrain.Date = currentDeparture.Date;
                        this.CurrentTrain.Track = currentDeparture.Track;
                        this.CurrentTrain.TrackConfirmed = currentDeparture.TrackConfirmed;
                        this.CurrentTrain.TrainCategory = currentDeparture.TrainCategory;
                        this.CurrentTrain.TrainNumber = currentDeparture.TrainNumber;
                    }
                }

            }
            catch(Exception)
            { 
            }
        }

        public void SetDestinationFilter(string destination)
        {
            // Setting a filter immediately reloads both lists from the service rather than
            // filtering the items already loaded.
            this.DestinationFilter = destination;
            this.RefreshData();
        }

        public void SetTrainNumberFilter(string trainNumber)
        {
            this.TrainNumberFilter = trainNumber;
            this.RefreshData();
        }

        /// <summary>
        /// Unlike the setters, this does not refresh, so the lists keep their filtered content
        /// until the next RefreshData.
        /// </summary>
        public void ClearFilterSYMEDORLists()
        {
            this.TrainNumberFilter = string.Empty;
            this.DestinationFilter = string.Empty;
        }

        public void GoBack(bool fromAlert)
        {
            // Opened from an alert, back returns to the previous page; otherwise it goes to the
            // home page by key.
            if(fromAlert)
            {
                this.navigationService.GoBack();
            }
            else
            {
                this.navigationService.NavigateTo("HomePage");
            }
        }
        #endregion

        #region Commands

        public RelayCommand<bool> GoBackCommand
        {
            get
            {
                // Built once and cached. Can-execute is always true, so the bool only selects the
                // destination in GoBack.
                return this.goBackCommand ?? (this.goBackCommand = new RelayCommand<bool>((fromAlert) => this.GoBack(fromAlert), (fromAlert) => true));
            }
        }

        public RelayCommand GoToSYMEDORDetailCommand
        {
            get
            {
                return this.goToSYMEDORDetailCommand ?? (this.goToSYMEDORDetailCommand = new RelayCommand(() =>
                {
                    if(this.applicationContext.CurrentTrain!=null)
                    {
                        // The SYMEDOR page is popped before showing the detail, so back from the
                        // detail skips the list. This only happens when a current train is set.
                        this.navigationService.GoBack();//toglie la pagina symedor
                        this.navigationService.NavigateTo("SYMEDORDetail");
                    }
                }, () => true));
            }
        }

        #endregion
    }
}
