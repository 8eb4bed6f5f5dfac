/*
 * Shows the list of services and navigates to a service's detail page. The constructor starts a
 * load that is not awaited and adds each service returned by GetServices to Service. A failure is
 * ignored and leaves the list empty or only partly filled. GotoSeviceDetailCommand reads
 * CurrentService, so the view must set that property before running the command.
 */
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.ObjectModel;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation.ViewModels
{
    public class ServiceViewModel : ViewModelBase
    {

        #region propertyServices
        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;

        private readonly IApplicationContext applicationContext;

        /// <summary>
        /// Created once in the constructor; loading adds items to this same instance.
        /// </summary>
        private ObservableCollection<Service> service;
        #endregion
        #region constructor
        public ServiceViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            service = new ObservableCollection<Service>();

            loadService();
        }
        public ObservableCollection<Service> Service
        {
            get
            {
                return service;
            }
        }

        private async void loadService()
        {
            try
            {
                var loadedServices = await melvoVelServices.GetServices();
                foreach (var s in loadedServices)
                    service.Add(s);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// A plain auto-property that raises no change notification; its value is read only when
        /// the detail command runs.
        /// </summary>
        public Service CurrentService
        {
            get;
            set;
        }

        #endregion

        #region Command

      
   
        private RelayCommand<bool> goBackCommand;
        public RelayCommand<bool> GoBackCommand
        {
            get
            {
                // True returns to the previous page; false goes to the home page instead.
                return goBackCommand ?? (goBackCommand = new RelayCommand<bool>(fromAlert =>
                {
                    if (fromAlert)
                        navigationService.GoBack();
                    else
                        navigationService.NavigateTo(ApplicationPage.HomePage.ToString());

                }, fromAlert => true));
            }
        }


       

        private RelayCommand gotoServiceDetailCommand;
        public RelayCommand GotoSeviceDetailCommand
        {
            get
            {
                // When CurrentService is null, the id passed to the page is null.
                return gotoServiceDetailCommand ?? (gotoServiceDetailCommand = new RelayCommand(() =>
                {
                    // Hands the detail page the id of the current service.
                    navigationService.NavigateTo(ApplicationPage.ServiceDetail.ToString(), CurrentService?.Id);

                }, () => true));
            }
        }

        #endregion
    }
}
