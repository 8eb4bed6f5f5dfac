/*
 * Backs the last wizard page, exposing a localized title and description plus forward and back
 * commands. Unlike the earlier steps, forward does not name a fixed page: it reads CurrentUser
 * from the shared application context and sends the user either to registration or to the home
 * page. Back returns to the navigation service's previous page. Labels are looked up on every get,
 * and both commands are created lazily and cached.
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

    public class Wizard05ViewModel : ViewModelBase
    {
        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        /// <summary>
        /// Shared context whose CurrentUser decides where the wizard ends.
        /// </summary>
        private readonly IApplicationResourceManager resourceManager;

        public Wizard05ViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext, IApplicationResourceManager resourceManager)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
        }
        		
		public string Wizard05TitleLabel
        {
            get
            {
                // Reads the key with the 1 suffix, while the description key below has none.
                return this.resourceManager.GetString("Wizard05TitleLabel1");
            }
        }
        		
		public string Wizard05DescriptionLabel
        {
            get
            {
                return this.resourceManager.GetString("Wizard05DescriptionLabel");
            }
        }
        
        private RelayCommand nextStepCommand;
        /// <summary>
        /// Cached after the first get and always executable.
        /// </summary>
        public RelayCommand NextStepCommand
        {
            get
            {
                return this.nextStepCommand
                        ?? (this.nextStepCommand = new RelayCommand(
                                              () =>
                                              {
                                                  // The user is checked on each execution, not when
                                                  // the command is built. Example: with no current
                                                  // user the wizard continues at RegisterStep0; with
                                                  // one set it ends on HomePage.
                                                  if (this.applicationContext.CurrentUser == null)
                                                  {
                                                      this.navigationService.NavigateTo("RegisterStep0");
                                                  }
                                                  else
                                                  { 
                                                      this.navigationService.NavigateTo("HomePage");
                                                  }
                                              },
                                              () => true));
            }
        }

        private RelayCommand goBackCommand;
        /// <summary>
        /// Goes to the page the navigation service holds as previous, so the target depends on how
        /// this page was reached.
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
