/*
 * Backs a search page for the current station. SearchElements matches the typed text against the
 * station's locally stored elements and against the departure and arrival boards from the symedor
 * services, then replaces the contents of SearchedElements with the merged results. The three
 * lookups run at the same time, and the list is refilled only after all of them have finished. The
 * label properties read localized text from the resource manager. GoToPageCommand picks a
 * destination page for a tapped result from its Type and Id, and GoBackCommand returns to the
 * previous page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Utilities;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System.Collections.Generic;

namespace Lanravik.AroundStation.ViewModels
{
    public class SearchViewModel : ViewModelBase
    {

        private readonly ILocalData localData;
        private readonly ISymedorServices symedorServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;

        /// <summary>
        /// Created once in the constructor and never reassigned; searches clear and refill this
        /// same instance, so bindings to SearchedElements keep working.
        /// </summary>
        private FastObservableCollection<SearchElement> searchedElements;

        public SearchViewModel(ILocalData localData, INavigationService navigationService, IApplicationContext applicationContext, ISymedorServices symedorServices,  IApplicationResourceManager resourceManager)
        {
            this.localData = localData;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.symedorServices = symedorServices;
            this.resourceManager = resourceManager;
            searchedElements = new FastObservableCollection<SearchElement>();
        }

        /// <summary>
        /// Each label is looked up again on every get; nothing is cached here.
        /// </summary>
        public string SearchHintLabel
        {
            get { return resourceManager.GetString("SearchHintLabel"); }
        }

        public string EmptyResultLabel
        {
            get { return resourceManager.GetString("SearchEmptyResultLabel"); }
        }

        public string DataLabel
        {
            get { return resourceManager.GetString("SearchDataNewsLabel"); }
        }

        public string ExpiryLabel
        {
            get { return resourceManager.GetString("SearchExpiryPromoLabel"); }
        }

        public string FloorLabel
        {
            get { return resourceManager.GetString("SearchFloorStoreLabel"); }
        }

        public string TrackLabel
        {
            get { return resourceManager.GetString("SearchTackTrainLabel"); }
        }

        public string DelayLabel
        {
            get { return resourceManager.GetString("SearchDelayTrainLabel"); }
        }

        public FastObservableCollection<SearchElement> SearchedElements
        {
            get { return searchedElements; }
        }

        /// <summary>
        /// Returns void, so callers cannot await it and see the results only through changes to
        /// SearchedElements. A null or empty param clears the list without starting any request.
        /// </summary>
        public async void SearchElements(string param)
        {
            // The station id is read before the param check, so CurrentStation must be set even
            // when param is empty.
            var id = applicationContext.CurrentStation.Id;

            if (!string.IsNullOrEmpty(param))
            {
                // All three tasks are started before any is awaited, so the local query and both
                // remote calls run at the same time.
                var elementsReq = localData.SearchElementByParamAndStationId(param, id);
                var departuresReq = symedorServices.GetDepartures();
                var arrivalsReq = symedorServices.GetArrivals();
                try
                {
                    // If any of the three fails, WhenAll throws and the catch leaves an empty list
                    // rather than partial results.
                    await Task.WhenAll(elementsReq, departuresReq, arrivalsReq);
                }
                catch (Exception)
                {
                    searchedElements.Clear();
                    return;
                }

                // Clearing only after the await keeps the previous results on screen while the
                // lookups run.
                searchedElements.Clear();

                var elements = elementsReq.Result;
                // A train matches when param, ignoring case, appears in the category and number
                // joined without a space or in the locality. For category RV and number 2105 the
                // key is RV2105, so rv21 matches, while the shown TrainNumber gets a space, RV
                // 2105. Id stays null, which sends GoToPageCommand to the departures board.
                var departures = departuresReq.Result.Where(w => string.Format("{0}{1}",w.TrainCategory, w.TrainNumber).ToUpper().Contains(param.ToUpper()) || w.Locality.ToUpper().Contains(param.ToUpper())).Select(s => new SearchElement()
                    {
                        Id = null,
                        Title = string.Format("{0} - {1}", s.Time, s.Locality),
                        TrainNumber = string.Format("{0} {1}", s.TrainCategory, s.TrainNumber),
                        TrackNumber = s.Track,
                        Delay = s.Delay,
                        Type = ElementTypeSearch.RFIDEPARTURE
                    });
                // Same matching as for departures, tagged RFIARRIVAL so that a tap opens the
                // arrivals board.
                var arrivals = arrivalsReq.Result.Where(w => string.Format("{0}{1}", w.TrainCategory, w.TrainNumber).ToUpper().Contains(param.ToUpper()) || w.Locality.ToUpper().Contains(param.ToUpper())).Select(s => new SearchElement()
                    {
                        Id = null,
                        Title = string.Format("{0} - {1}", s.Time, s.Locality),
                        TrainNumber = string.Format("{0} {1}", s.TrainCategory, s.TrainNumber),
                        TrackNumber = s.Track,
                        Delay = s.Delay,
                        Type = ElementTypeSearch.RFIARRIVAL
                    });

                // The departure and arrival queries are lazy and run here. Union also drops
                // duplicates by SearchElement equality and keeps local elements first, then
                // departures, then arrivals.
                searchedElements.AddRange(elements.Union(departures).Union(arrivals));
            }
            else
                searchedElements.Clear();


        }

        private RelayCommand<SearchElement> goToPageCommand;
        public RelayCommand<SearchElement> GoToPageCommand
        {
            get
            {
                // Created on first access and reused afterwards; the command can run only for a
                // non-null element.
                return goToPageCommand ?? (goToPageCommand = new RelayCommand<SearchElement>(element =>
                {
                    // A Type with no case below leads to no navigation.
                    switch (element.Type)
                    {
                        case ElementTypeSearch.STORE:
                            // With an Id, that store's detail page opens; without one, the
                            // shopping page opens with the stores parameter.
                            if (!string.IsNullOrEmpty(element.Id))
                                navigationService.NavigateTo(ApplicationPage.StoreDetail.ToString(), element.Id);
                            else
                                navigationService.NavigateTo(ApplicationPage.Shopping.ToString(), "stores");
                            break;
                        case ElementTypeSearch.SERVICE:
                            if (!string.IsNullOrEmpty(element.Id))
                                navigationService.NavigateTo(ApplicationPage.ServiceDetail.ToString(), element.Id);
                            else
                                navigationService.NavigateTo(ApplicationPage.Shopping.ToString(), "services");
                            break;
                        // Promotions and news without an Id open their list page with no
                        // parameter.
                        case ElementTypeSearch.PROMOTION:
                            if (!string.IsNullOrEmpty(element.Id))
                                navigationService.NavigateTo(ApplicationPage.PromotionDetail.ToString(), element.Id);
                            else
                                navigationService.NavigateTo(ApplicationPage.Promotion.ToString());
                            break;
                        case ElementTypeSearch.NEWS:
                            if (!string.IsNullOrEmpty(element.Id))
                                navigationService.NavigateTo(ApplicationPage.NewsDetail.ToString(), element.Id);
                            else
                                navigationService.NavigateTo(ApplicationPage.News.ToString());
                            break;
                        // Train results carry no Id, so both train cases open the SYMEDOR page and
                        // pass only which board to show.
                        case ElementTypeSearch.RFIDEPARTURE:
                            navigationService.NavigateTo(ApplicationPage.SYMEDOR.ToString(), "departures");
                            break;
                        case ElementTypeSearch.RFIARRIVAL:
                            navigationService.NavigateTo(ApplicationPage.SYMEDOR.ToString(), "arrivals");
                            break;
                    }


                }, element => element != null));


            }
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
    }



}
