/*
 * Drives the loading screen: it supplies localized loading messages, runs the data-loading calls
 * through the service layer, and then picks the first page to show. Each Load method is a task for
 * the caller to await. Only LoadStations keeps its result on this view model, in Stations, while
 * LoadMaps hands its floors back to the caller. After loading, NavigateToSection routes to a
 * section chosen by an id, or GoAwayCommand chooses between wizard, registration and home page
 * from the shared application context. The firstLoading flag makes that choice apply only to the
 * first run of GoAwayCommand on this instance.
 */
namespace Lanravik.AroundStation.ViewModels
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using Lanravik.AroundStation.Infrastructure;
    using GalaSoft.MvvmLight.Views;
    using Lanravik.AroundStation.Model;
    using Lanravik.AroundStation.Services;
    using Lanravik.AroundStation.Utilities;

    public class LoadingViewModel : ViewModelBase
    {
        /// <summary>
        /// Source for every Load method; apart from stations and maps, nothing it returns is kept
        /// here.
        /// </summary>
        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        /// <summary>
        /// Shared state: CurrentStation, IsFirstAccess and CurrentUser are all read from it, so
        /// values set elsewhere change the routing in GoAwayCommand.
        /// </summary>
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;

        /// <summary>
        /// Appended as the last navigation parameter in every numbered case of NavigateToSection;
        /// the alertSymedor case passes no parameters at all.
        /// </summary>
        private const string FROM_ALERT = "fromAlert";

        /// <summary>
        /// True until GoAwayCommand runs once on this instance; after that every run goes straight
        /// to HomePage.
        /// </summary>
        private bool firstLoading = true; 

        public LoadingViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
        }
        	

        /// <summary>
        /// Null until LoadStations completes; each LoadStations call swaps in a new collection, so
        /// code holding the old instance keeps the old list.
        /// </summary>
        private FastObservableCollection<Station> stations;
		public FastObservableCollection<Station> Stations
        {
            get
            {
                return this.stations;
            }
        }

        /// <summary>
        /// Passes straight through to the application context, so a station set here is seen by any
        /// other code sharing that context; no copy is kept.
        /// </summary>
        public Station CurrentStation
        {
            get
            {
                return this.applicationContext.CurrentStation;
            }
            set
            {
                this.applicationContext.CurrentStation = value;
            }
        }

        /// <summary>
        /// Each of Message1 to Message5 reads its resource key on every get; nothing is cached.
        /// </summary>
        public string Message1
        {
			get
			{
				return resourceManager.GetString("LoadingMessage1");
			}
		}

		public string Message2
        {
			get
			{
				return resourceManager.GetString("LoadingMessage2");
			}
		}

		public string Message3
        {
			get
			{
				return resourceManager.GetString("LoadingMessage3");
			}
		}

		public string Message4
        {
			get
			{
				return resourceManager.GetString("LoadingMessage4");
			}
		}

		public string Message5
        {
			get
			{
				return resourceManager.GetString("LoadingMessage5");
			}
		}        

        /// <summary>
        /// Each of the plain Load methods only awaits the matching service call and returns
        /// nothing; any exception from the service surfaces through the returned task.
        /// </summary>
        public async Task LoadNews()
        {
            await this.melvoVelServices.GetNews();
        }

        public async Task LoadHighlights()
        {
            await this.melvoVelServices.GetHighlights();
        }

        public async Task LoadStores()
        {
            await this.melvoVelServices.GetStores();            
        }

        public async Task LoadServices()
        {
            await this.melvoVelServices.GetServices();
        }

        public async Task LoadPromotions()
        {
            await this.melvoVelServices.GetPromotions();
        }

        /// <summary>
        /// Unlike the other loads, the floors go back to the caller instead of being kept on this
        /// view model.
        /// </summary>
        public async Task<IEnumerable<Floor>> LoadMaps()
        {
            return await this.melvoVelServices.GetMaps();
        }

        public async Task LoadStations()
        {
            var response = await this.melvoVelServices.GetStations();
            // Wraps the service result in a fresh collection, replacing any earlier one.
            this.stations = new FastObservableCollection<Station>(response);
        }

        /// <summary>
        /// Opens the page for a section id, with entryId choosing a detail page when present.
        /// Example: ("4", "12") goes to StoreDetail with {"12", "fromAlert"}, while ("4", "") or
        /// ("4", null) goes to Shopping with {"stores", "fromAlert"}.
        /// </summary>
        public void NavigateToSection(string sectionId, string entryId, bool showHomepageFirst = false)
        {
            // The home page is opened before the section page only when asked; the switch below
            // runs either way.
            if (showHomepageFirst)
            {
                this.navigationService.NavigateTo("HomePage");
            }

            // An id that matches no case, null included, navigates nowhere beyond the optional
            // home page above.
            switch (sectionId)
            {
                // Departures and arrivals share one page, told apart by the first parameter;
                // entryId is ignored in both.
                case "1": // symedor departures
                    this.navigationService.NavigateTo("SYMEDOR", new[]{"departures", FROM_ALERT});
                    break;
                case "2": // symedor arrivals
                    this.navigationService.NavigateTo("SYMEDOR", new[]{"arrivals", FROM_ALERT});
                    break;
                case "3": // promotions
                    // Null and empty entryId are treated alike and fall back to the list page; the
                    // same rule holds for cases 4 to 7.
                    if (!string.IsNullOrEmpty(entryId))
                    {
                        this.navigationService.NavigateTo("PromotionDetail", new[]{entryId, FROM_ALERT});
                    }
                    else
                    {
                        this.navigationService.NavigateTo("Promotion", new[] { FROM_ALERT });
                    }
                    break;
                case "4": // stores
                    if (!string.IsNullOrEmpty(entryId))
                    {
                        this.navigationService.NavigateTo("StoreDetail", new[]{entryId, FROM_ALERT});
                    }
                    else
                    {
                        this.navigationService.NavigateTo("Shopping", new[]{"stores", FROM_ALERT});
                    }
                    break;
                case "5": //services
                    if (!string.IsNullOrEmpty(entryId))
                    {
                        this.navigationService.NavigateTo("ServiceDetail", new[]{entryId, FROM_ALERT});
                    }
                    else
                    {
                        this.navigationService.NavigateTo("Shopping", new[]{"services", FROM_ALERT});
                    }
                    break;
                // Both branches open the same map page with stores_map first; a present entryId
                // sits between it and the alert marker, giving three parameters instead of two.
                case "6": //shopping map
                    if (!string.IsNullOrEmpty(entryId))
                    {
                        this.navigationService.NavigateTo("ShoppingMap", new[] { "stores_map", entryId, FROM_ALERT });
                    }
                    else
                    {
                        this.navigationService.NavigateTo("ShoppingMap", new[] { "stores_map", FROM_ALERT });
                    }
                    break;
                case "7": // news
                    if (!string.IsNullOrEmpty(entryId))
                    {
                        this.navigationService.NavigateTo("NewsDetail", new[]{entryId, FROM_ALERT});
                    }
                    else
                    {
                        this.navigationService.NavigateTo("News", new[] { FROM_ALERT });
                    }
                    break;
                // The only case that passes no parameters and ignores entryId.
                case "alertSymedor":
                    this.navigationService.NavigateTo("SYMEDORDetail");
                    break;                
            }
        }

        private RelayCommand goAwayCommand;
        /// <summary>
        /// Created on first get and cached, so every binding shares one instance; its can-execute
        /// check always returns true.
        /// </summary>
        public RelayCommand GoAwayCommand
        {
            get
            {
                return this.goAwayCommand
                        ?? (this.goAwayCommand = new RelayCommand(
                                              () =>
                                              {
                                                  // The routing below applies only to the first
                                                  // execution on this instance.
                                                  if (this.firstLoading)
                                                  {
                                                      // On first access, a user already set in the context
                                                      // skips the wizard; with no user the wizard starts
                                                      // at Wizard01.
                                                      if (this.applicationContext.IsFirstAccess)
                                                      {
                                                          if (this.applicationContext.CurrentUser == null)
                                                          {
                                                              this.navigationService.NavigateTo("Wizard01");
                                                          }
                                                          else
                                                          {
                                                              this.navigationService.NavigateTo("HomePage");
                                                          }
                                                      }
                                                      else if (this.applicationContext.CurrentUser == null)
                                                      {
                                                          // A later access with no current user goes to
                                                          // registration rather than the wizard.
                                                          this.navigationService.NavigateTo("RegisterStep0");
                                                      }
                                                      else
                                                      {
                                                          this.navigationService.NavigateTo("HomePage");
                                                      }

                                                      // Cleared after whichever branch ran, so any further
                                                      // execution takes the HomePage branch below.
                                                      this.firstLoading = false;
                                                  }
                                                  else
                                                  {
                                                      this.navigationService.NavigateTo("HomePage");
                                                  }

                                              },
                                              () => true));
            }
        }

        private RelayCommand goToHomeCommand;
        /// <summary>
        /// Unconditional route to HomePage, without the first-run checks of GoAwayCommand; cached
        /// and always executable like it.
        /// </summary>
        public RelayCommand GoToHomeCommand
        {
            get
            {
                return this.goToHomeCommand
                        ?? (this.goToHomeCommand = new RelayCommand(
                                              () =>
                                              {
                                                  navigationService.NavigateTo("HomePage");
                                              },
                                              () => true));
            }
        }
    }
}
