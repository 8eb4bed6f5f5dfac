/*
 * Backs a floor-selection screen with a localized label, a back command and a collection of Floor
 * maps that LoadMaps fills from melvoVelServices.GetMaps. The collection is created once in the
 * constructor and afterwards only cleared and refilled, so a view bound to Maps keeps the same
 * instance. LoadMaps is async void, so callers cannot await it or observe its failure.
 */
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Utilities;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using System.Collections.Generic;

namespace Lanravik.AroundStation.ViewModels
{
    public class PathViewModel : ViewModelBase
    {
        #region Private Members

        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;
        /// <summary>
        /// Created once in the constructor and never replaced; Maps returns this same instance.
        /// </summary>
        private FastObservableCollection<Floor> maps;

        #endregion

        #region Constructor

        public PathViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
            this.maps = new FastObservableCollection<Floor>();
        }

        #endregion

        #region Public Properties

        private RelayCommand goBackCommand;

        public string FloorSelectionLabel
        {
            get { return resourceManager.GetString("FloorSelectionLabel"); }
        }

        public FastObservableCollection<Floor> Maps
        {
            get { return maps; }
        }

        /// <summary>
        /// Getter for the GoBack Command
        /// </summary>
        public RelayCommand GoBackCommand
        {
            get
            {
                return this.goBackCommand ?? (this.goBackCommand = new RelayCommand(
                   () => { this.navigationService.GoBack(); },
                   () => { return true; }));
            }
        }
        #endregion

        #region Collection

        /// <summary>
        /// Perform a load of maps
        /// </summary>
        public async void LoadMaps()
        {
            // Any exception from the fetch or refill is discarded by the empty catch, and callers
            // get no signal.
            try
            {
                // This local maps shadows the field; the lines below use this.maps to reach the
                // collection.
                var maps = await melvoVelServices.GetMaps();

                // Clearing happens only after the fetch completes, so a failed fetch leaves the
                // previous floors in place.
                this.maps.Clear();
                this.maps.AddRange(maps);
            }
            catch
            {
            }
        }

        #endregion
    }
}
