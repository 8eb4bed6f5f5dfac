/*
 * Backs the second wizard page by giving its view a localized title, a description and two
 * navigation commands. The forward command goes directly to the page registered as Wizard05, and
 * the back command returns to whatever page the navigation service holds as previous. Strings are
 * read from the resource manager on each access, and both commands are built lazily and then
 * reused.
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

    public class Wizard02ViewModel : ViewModelBase
    {
        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        /// <summary>
        /// Source of both labels; each get performs a fresh lookup.
        /// </summary>
        private readonly IApplicationResourceManager resourceManager;

        public Wizard02ViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
        }
		
		/// <summary>
		/// Reads the key with the 1 suffix, while the description key below has no suffix.
		/// </summary>
		public string Wizard02TitleLabel
        {
            get
            {
                return this.resourceManager.GetString("Wizard02TitleLabel1");
            }
        }
        		
		public string Wizard02DescriptionLabel
        {
            get
            {
                return this.resourceManager.GetString("Wizard02DescriptionLabel");
            }
        }
        
        private RelayCommand nextStepCommand;
        /// <summary>
        /// Built on the first get and then reused, so the view always binds the same instance; it
        /// can always execute. Its forward step goes straight to Wizard05.
        /// </summary>
        public RelayCommand NextStepCommand
        {
            get
            {
                return this.nextStepCommand
                        ?? (this.nextStepCommand = new RelayCommand(
                                              () =>
                                              {
                                                  this.navigationService.NavigateTo("Wizard05");
                                              },
                                              () => true));
            }
        }

        private RelayCommand goBackCommand;
        /// <summary>
        /// Goes to the page the navigation service treats as previous, so the target depends on how
        /// this page was reached, not on a fixed wizard order.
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
