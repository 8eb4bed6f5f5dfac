/*
 * Backs a train-detail page that lists suggestions and keeps the train alert in step with the
 * selected train. Assigning CurrentTrain writes to the shared application context and adds or
 * removes the alert through ISymedorServices. The constructor starts LoadSuggestions without
 * waiting for it, so the list fills in later and only when a user is signed in. Navigation
 * commands take a fromAlert flag that picks between going back and going home, or adds parameters
 * for the SYMEDOR page. A selected suggestion opens a store or a promotion page depending on its
 * Type.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Lanravik.AroundStation.ViewModels
{
    public class SYMEDORDetailViewModel
        : ViewModelBase
    {
        readonly ISymedorServices symedorServices;
        readonly INavigationService navigationService;
        readonly Lanravik.AroundStation.Infrastructure.IApplicationContext applicationContext;
        readonly IApplicationResourceManager resourceManager;

        /// <summary>
        /// Created once in the constructor and afterwards only cleared and refilled, so views bound
        /// to Suggestions always see the same instance.
        /// </summary>
        FastObservableCollection<Suggestion> suggestions;
        RelayCommand<bool> goBackCommand;
        RelayCommand removeAlertCommand;
        RelayCommand<bool> goToListCommand;
        RelayCommand goToTrainStopListCommand;
        RelayCommand goToDetailCommand;

        public SYMEDORDetailViewModel(
            IMelvoVelServices melvoVelServices,
            ISymedorServices symedorServices,
            INavigationService navigationService,
            Lanravik.AroundStation.Infrastructure.IApplicationContext applicationContext,
            IApplicationResourceManager resourceManager)
        {
            this.symedorServices = symedorServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            suggestions = new FastObservableCollection<Suggestion>();
            this.resourceManager = resourceManager;

            // LoadSuggestions is async void, so the constructor returns before any data arrives
            // and loading errors never reach the caller.
            LoadSuggestions();
        }

        #region Public properties

        public string SuggestionLabel1 { get { return resourceManager.GetString("SYMEDORDetailSuggestionLabel1"); } }
        public string SuggestionLabel2 { get { return resourceManager.GetString("SYMEDORDetailSuggestionLabel2"); } }
        public string SuggestionLabel3 { get { return resourceManager.GetString("SYMEDORDetailSuggestionLabel3"); } }
        public string TrainLeftLabel { get { return resourceManager.GetString("SYMEDORDetailTrainLeftLabel"); } }
        public string DelayLabel { get { return resourceManager.GetString("SYMEDORDetailDelayLabel"); } }
        public string InfoStopsLabel { get { return resourceManager.GetString("SYMEDORDetailInfoStopsLabel"); } }
        public FastObservableCollection<Suggestion> Suggestions { get { return suggestions; } }
        public Lanravik.AroundStation.Infrastructure.CurrentTrain CurrentTrain
        {
            get { return applicationContext.CurrentTrain; }
            // The context is updated first; a non-null train then adds an alert with an empty
            // argument, and null removes the alert.
            set
            {
                applicationContext.CurrentTrain = value;
                if (value != null)
                    symedorServices.AddAlert(string.Empty);
                else
                    symedorServices.RemoveAlert();
            }
        }

        /// <summary>
        /// Set by the view when a suggestion is picked, and read by GoToDetailCommand.
        /// </summary>
        public Suggestion CurrentSuggestion { get; set; }

        #endregion

        #region Private methods

        /// <summary>
        /// The alert result is discarded, and because the method is async void, callers cannot
        /// await it.
        /// </summary>
        public async void GetAlert()
        {
            await symedorServices.GetAlert();
        }

        public async void LoadSuggestions()
        {
            try
            {
                // With no signed-in user nothing is fetched and the list keeps whatever it held.
                if (applicationContext.CurrentUser != null)
                {
                    var result = await symedorServices.GetSuggestions();
                    // Clear runs only after the fetch succeeds, so a failed call keeps the old
                    // items, while a null result leaves the list empty.
                    suggestions.Clear();
                    if (result != null)
                        suggestions.AddRange(result);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With fromAlert true the page is popped; otherwise the app goes to HomePage.
        /// </summary>
        public void GoBack(bool fromAlert)
        {
            if (fromAlert)
                navigationService.GoBack();
            else
                navigationService.NavigateTo("HomePage");
        }

        /// <summary>
        /// With fromAlert true the SYMEDOR page gets the parameters "departures" and "fromAlert";
        /// otherwise it gets none.
        /// </summary>
        public void GoToTrainList(bool fromAlert)
        {
            if (fromAlert)
                navigationService.NavigateTo("SYMEDOR", new string[] { "departures", "fromAlert" });
            else
                navigationService.NavigateTo("SYMEDOR");
        }

        #endregion

        #region Commands

        public RelayCommand<bool> GoBackCommand
        {
            get
            {
                return goBackCommand ??
                       (goBackCommand = new RelayCommand<bool>(
                           fromAlert => { GoBack(fromAlert); },
                           fromAlert => { return true; }));
            }
        }

        public RelayCommand RemoveAlertCommand
        {
            get
            {
                return removeAlertCommand ??
                       (removeAlertCommand = new RelayCommand(
                           () =>
                           {
                               // Setting CurrentTrain to null below runs the setter, which calls
                               // RemoveAlert again and clears the context's train.
                               symedorServices.RemoveAlert();
                               CurrentTrain = null;
                               // Popping first and then navigating puts the SYMEDOR list in place
                               // of this page rather than on top of it.
                               navigationService.GoBack();
                               navigationService.NavigateTo("SYMEDOR");
                           },
                           () => { return true; }));
            }
        }

        public RelayCommand<bool> GoToListCommand
        {
            get
            {
                return goToListCommand ??
                       (goToListCommand = new RelayCommand<bool>(
                           fromAlert =>
                           {
                               if (fromAlert)
                                   navigationService.NavigateTo("SYMEDOR", new string[] { "departures", "fromAlert" });
                               else
                                   navigationService.NavigateTo("SYMEDOR");
                           },
                           fromAlert => { return true; }));
            }
        }

        public RelayCommand GoToTrainStopListCommand
        {
            get
            {
                return goToTrainStopListCommand ??
                       (goToTrainStopListCommand = new RelayCommand(
                           () => { navigationService.NavigateTo("TrainStops"); },
                           () => { return true; }));
            }
        }

        public RelayCommand GoToDetailCommand
        {
            get
            {
                return goToDetailCommand ??
                       (goToDetailCommand = new RelayCommand(
                           () =>
                           {
                               if (CurrentSuggestion != null)
                               {
                                   // The comparison is exact and case-sensitive, so only "store"
                                   // opens StoreDetail, and any other Type, null included, opens
                                   // PromotionDetail.
                                   switch (CurrentSuggestion.Type)
                                   {
                                       case "store":
                                           navigationService.NavigateTo("StoreDetail", CurrentSuggestion.Id);
                                           break;
                                       default:
                                           navigationService.NavigateTo("PromotionDetail", CurrentSuggestion.Id);
                                           break;
                                   }
                               }
                           },
                           () => { return true; }));
            }
        }

        #endregion
    }
}
