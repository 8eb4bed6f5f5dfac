/*
 * Drives the shopping screens of a station. It fetches stores, services, promotions and floor maps
 * from the services layer into observable collections, and turns user actions into navigation
 * requests that carry an id or a station element. Text searches over stores and services write
 * into separate filtered collections, and promotions can be looked up by id. The Find methods read
 * only collections the Load methods have already filled. IsSearchOn tells the view which list to
 * show: a text search sets it, and a successful store or service load clears it.
 */
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Resources;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Utilities;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanravik.AroundStation.ViewModels
{
    public class ShoppingViewModel : ViewModelBase
    {
        readonly IMelvoVelServices melvoVelServices;
        readonly INavigationService navigationService;
        readonly IApplicationContext applicationContext;
        readonly IApplicationResourceManager resourceManager;

      
        /// <summary>
        /// All six collections are created once in the constructor and afterwards only cleared and
        /// refilled, so views bound to them keep the same instances for the life of the view model.
        /// </summary>
        FastObservableCollection<Store> stores;
        FastObservableCollection<Store> filteredStores;
        FastObservableCollection<Service> services;
        FastObservableCollection<Service> filteredServices;
        FastObservableCollection<Promotion> promotions;
        FastObservableCollection<Floor> maps;


        public ShoppingViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;

            stores = new FastObservableCollection<Store>();
            services = new FastObservableCollection<Service>();
            filteredStores = new FastObservableCollection<Store>();
            filteredServices = new FastObservableCollection<Service>();
            promotions = new FastObservableCollection<Promotion>();
            maps = new FastObservableCollection<Floor>();
        }

        public string PromotionsLabel { get { return resourceManager.GetString("ShoppingPromotionsLabel"); } }
        public string StoresLabel { get { return resourceManager.GetString("ShoppingStoresLabel"); } }
        public string ServicesLabel { get { return resourceManager.GetString("ShoppingServicesLabel"); } }
        public string PlaceLabel { get { return resourceManager.GetString("StorePlaceLabel"); } }

        public string FloorSelectionLabel { get { return resourceManager.GetString("FloorSelectionLabel"); } }
        public string SearchHintLabel { get { return resourceManager.GetString("SearchHintLabel"); } } 

        public FastObservableCollection<Store> Stores { get { return stores; } }
        public FastObservableCollection<Store> FilteredStores { get { return filteredStores; } }
        public FastObservableCollection<Service> Services { get { return services; } }
        public FastObservableCollection<Service> FilteredServices { get { return filteredServices; } }
        public FastObservableCollection<Promotion> Promotions { get { return promotions; } }
        /// <summary>
        /// Plain auto-properties that raise no change notification, so a bound view sees a new
        /// value only when it reads the property again.
        /// </summary>
        public Service CurrentService { get; set; }
        public Store CurrentStore { get; set; }
        public Promotion CurrentPromotion { get; set; }
        /// <summary>
        /// Reads through to the shared application context on each access, so it reflects the
        /// station currently held there.
        /// </summary>
        public Station CurrentStation { get { return applicationContext.CurrentStation;  } }      

        public FastObservableCollection<Floor> Maps { get { return maps; } }

        /// <summary>
        /// Auto-property without change notification; FindStoreByText and FindServicesByText set it
        /// to true, and a successful LoadStores or LoadServices sets it back to false.
        /// </summary>
        public bool IsSearchOn { get; set; }

        RelayCommand<string> gotoStoreDetailCommand;
        public RelayCommand<string> GotoStoreDetailCommand
        {
            get
            {
                // Created on first read and cached; the string parameter from the binding is
                // forwarded unchanged as the navigation argument of the StoreDetail page, and
                // can-execute always returns true.
                return (gotoStoreDetailCommand = gotoStoreDetailCommand ?? new RelayCommand<string>((storeId) =>
                {
                    navigationService.NavigateTo("StoreDetail", storeId);
                }, (storeId) => {  return true; }));
            }
        }

        RelayCommand<string> gotoServiceDetailCommand;
        public RelayCommand<string> GotoServiceDetailCommand
        {
            get
            {
                return (gotoServiceDetailCommand = gotoServiceDetailCommand ?? new RelayCommand<string>((serviceId) =>
                {
                    navigationService.NavigateTo("ServiceDetail", serviceId);
                }, (serviceId) => { return true; }));
            }
        }

        RelayCommand<string> gotoPromotionDetailCommand;
        public RelayCommand<string> GotoPromotionDetailCommand
        {
            get
            {
                return (gotoPromotionDetailCommand = gotoPromotionDetailCommand ?? new RelayCommand<string>((promotionId) =>
                {
                    navigationService.NavigateTo("ShopPromotionDetail", promotionId);
                }, (promotionId) => { return true; }));
            }
        }

        RelayCommand<StationElement> goToStartingPointCommand;
        public RelayCommand<StationElement> GoToStartingPointCommand
        {
            get
            {
                // Same lazy creation, but the argument is a StationElement object passed as the
                // navigation parameter for the StartingPoint page.
                return (goToStartingPointCommand = goToStartingPointCommand ?? new RelayCommand<StationElement>((StationElement stationElement) =>
                {
                    navigationService.NavigateTo("StartingPoint", stationElement);
                }, (StationElement stationElement)  => { return true; }));
            }
        }

        RelayCommand goBackCommand;
        public RelayCommand GoBackCommand
        {
            get
            {
                return (goBackCommand = goBackCommand ?? new RelayCommand(() =>
                {
                    // Returns to the previous page in the navigation service's back stack rather
                    // than to a named page.
                    navigationService.GoBack();
                }, () => { return true; }));
            }
        }

        RelayCommand gotoHomePageCommand;
        public RelayCommand GotoHomePageCommand
        {
            get
            {
                return (gotoHomePageCommand = gotoHomePageCommand ?? new RelayCommand(() =>
                {
                    navigationService.NavigateTo("HomePage");
                }, () => { return true; }));
            }
        }

        /// <summary>
        /// Being async void, it cannot be awaited: it returns at the first await and the collection
        /// fills in later. Clear runs only after GetStores returns. A failed fetch therefore leaves
        /// the previous stores in place and IsSearchOn unchanged, and the empty catch hides the
        /// error.
        /// </summary>
        public async void LoadStores()
        {
            try
            {
                var shops = await melvoVelServices.GetStores();
                stores.Clear();
                stores.AddRange(shops);
                IsSearchOn = false;
            }
            catch
            {
            }
        }

        public  void FindStoreByText(string searchText)
        {
            if (this.stores != null)
            {
                filteredStores.Clear();
                // Matching lowers both sides to ignore case and checks Title, SubTitle and
                // Description, skipping null or empty fields. For example, the search "cafe"
                // matches a store titled "Station Cafe" because "station cafe" contains "cafe". An
                // empty search text matches every store with at least one non-empty field. A null
                // search text throws as soon as a non-empty field is tested.
                filteredStores.AddRange(this.stores.Where(s => (!String.IsNullOrEmpty(s.Title) && s.Title.ToLower().Contains(searchText.ToLower())) || 
                                                               (!String.IsNullOrEmpty(s.SubTitle) && s.SubTitle.ToLower().Contains(searchText.ToLower())) || 
                                                               (!String.IsNullOrEmpty(s.Description) && s.Description.ToLower().Contains(searchText.ToLower()))).ToList());
            }
            // Set even when no store matched, so the view switches to the filtered list, which may
            // then be empty.
            IsSearchOn = true;
        }

 
        /// <summary>
        /// Mirrors LoadStores for services: the list is replaced only after a successful fetch,
        /// errors are swallowed, and IsSearchOn returns to false on success.
        /// </summary>
        public async void LoadServices()
        {
            try
            {
                var serviceList = await melvoVelServices.GetServices();
                services.Clear();
                services.AddRange(serviceList);
                IsSearchOn = false;
            }
            catch
            {
            }
        }

        public void FindServicesByText(string searchText)
        {
            if (this.services != null)
            {
                filteredServices.Clear();
                // Uses the same three-field, case-insensitive match as FindStoreByText, writing
                // results into filteredServices and leaving the full services list untouched.
                filteredServices.AddRange(this.services.Where(s =>  (!String.IsNullOrEmpty(s.Title) && s.Title.ToLower().Contains(searchText.ToLower())) || 
                                                                    (!String.IsNullOrEmpty(s.SubTitle) && s.SubTitle.ToLower().Contains(searchText.ToLower())) || 
                                                                    (!String.IsNullOrEmpty(s.Description) && s.Description.ToLower().Contains(searchText.ToLower()))).ToList());
            }
            IsSearchOn = true;
        }

        /// <summary>
        /// Same pattern as LoadStores: failures are swallowed.
        /// </summary>
        public async void LoadPromotions()
        {
            try
            {
                // Unlike the store and service loads, this leaves IsSearchOn as it was.
                var promotionList = await melvoVelServices.GetPromotions();
                promotions.Clear();
                promotions.AddRange(promotionList);
            }
            catch
            {
            }
        }

        public Promotion FindPromotionsById(string promoId)
        {
            if (this.promotions != null)
            {
                // Ids are compared with ordinal string equality and the first match is taken.
                // First throws InvalidOperationException when no promotion has the id, which
                // includes the case where LoadPromotions has not yet filled the list.
                Promotion p = this.promotions.Where(x => x.Id == promoId).First<Promotion>();
                return p;
            }
            return null;
        }

        /// <summary>
        /// Like LoadPromotions, failures are swallowed. The maps list is replaced only after the
        /// fetch succeeds.
        /// </summary>
        public async void LoadMaps()
        {
            try
            {
                // Floors are kept in the order the service returns them; nothing here sorts them.
                var mapsList = await melvoVelServices.GetMaps();

                maps.Clear();
                maps.AddRange(mapsList);
            }
            catch
            {
            }
        }
  
    }
}
