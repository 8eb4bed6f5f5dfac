/*
 * Backs the first screen of a wizard. It exposes two display strings, fetched by resource key
 * through the injected resource manager, and one command that moves the user to the page
 * registered under the key "Wizard02". All collaborators arrive through the constructor and are
 * held for the object's lifetime.
 */
using System.Text;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Lanravik.AroundStation.Services;
using GalaSoft.MvvmLight.Threading;
using Lanravik.AroundStation.Model;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation.ViewModels
{
    public class Wizard01ViewModel : ViewModelBase
    {
        #region [ Dependencies ]

        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;

        #endregion [ Dependencies ]

        public Wizard01ViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
        }

        #region [ Labels ]

        public string Wizard01TitleLabel
        {
            get
            {
                // The string is looked up again on every read, not cached.
                return resourceManager.GetString("Wizard01TitleLabel1");
            }
        }

        public string Wizard01DescriptionLabel
        {
            get
            {
                return resourceManager.GetString("Wizard01DescriptionLabel");
            }
        }

        #endregion [ Labels ]

        #region [ Commands ]
        
        RelayCommand nextStepCommand;
        public RelayCommand NextStepCommand
        {
            get
            {
                // The command is built on the first read and then reused, so every binding shares
                // one instance.
                return nextStepCommand ?? (nextStepCommand = new RelayCommand(
                    () =>
                    {
                        // The navigation service resolves the target page by this key.
                        navigationService.NavigateTo("Wizard02");
                    },
                    () =>
                    {
                        // Execution is never blocked, so the bound control stays enabled.
                        return true;
                    }));
            }
        }

        #endregion [ Commands ]
    }
}
