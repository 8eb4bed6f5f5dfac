/*
 * Backs the third wizard page, exposing a localized title and description plus forward and back
 * commands. Forward always opens the page registered as Wizard04, and back defers to the
 * navigation service's previous page. Labels are looked up again on every get, and each command is
 * created on first access and cached for later bindings.
 */
namespace Lanravik.AroundStation.ViewModels
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Views;
    using Model;
    using Services;
    using Lanravik.AroundStation.Infrastructure;
    using ViewModels.ViewCriterias;

    public class Wizard03ViewModel : ViewModelBase
    {
        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        /// <summary>
        /// Supplies both labels; lookups are not cached here.
        /// </summary>
        private readonly IApplicationResourceManager resourceManager;

        public Wizard03ViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
        }
		
		/// <summary>
		/// Uses the key with the 1 suffix; the description key has none.
		/// </summary>
		public string Wizard03TitleLabel
        {
            get
            {
                return this.resourceManager.GetString("Wizard03TitleLabel1");
            }
        }
        		
		public string Wizard03DescriptionLabel
        {
            get
            {
                return this.resourceManager.GetString("Wizard03DescriptionLabel");
            }
        }

        private RelayCommand nextStepCommand;
        /// <summary>
        /// Lazily created and reused afterwards; can always execute. Moves on to Wizard04 with no
        /// parameters.
        /// </summary>
        public RelayCommand NextStepCommand
        {
            get
            {
                return this.nextStepCommand
                        ?? (this.nextStepCommand = new RelayCommand(
                                              () =>
                                              {
                                                  this.navigationService.NavigateTo("Wizard04");
                                              },
                                              () => true));
            }
        }

        private RelayCommand goBackCommand;
        /// <summary>
        /// Returns to the navigation service's previous page, whichever page that is, rather than
        /// to a fixed wizard step.
        /// </summary>
        public RelayCommand GoBackCommand
        {
            get
            {
                return this.goBackCommand
                        ?? (this.goBackCommand = new RelayCommand(
                                              () =>
                                              {
                                                  this.navigationService.GoBack();
                                              },
                                              () => true));
            }
        }
    }
}
