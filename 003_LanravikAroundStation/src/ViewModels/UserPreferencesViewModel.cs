/*
 * Supplies the user-preferences step with suggestion tags fetched from the services layer and a
 * command that moves on to the first wizard page. Unlike the other view models it does not derive
 * from ViewModelBase and raises no change notifications.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Resources;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Model;
using System.Collections.Generic;

namespace Lanravik.AroundStation.ViewModels
{
    public class UserPreferencesViewModel
    {
        readonly IMelvoVelServices melvoVelServices;
        readonly INavigationService navigationService;
        readonly IApplicationContext applicationContext;

        public UserPreferencesViewModel(IMelvoVelServices melvoVelServices, INavigationService navigationService, IApplicationContext applicationContext)
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
        }

        public IEnumerable<SuggestionTag> GetPreferences()
        {
            // Result blocks the calling thread until the tag fetch finishes, and an exception from
            // the fetch surfaces wrapped in an AggregateException.
            return melvoVelServices.GetSuggestionTags().Result;
        }

        RelayCommand nextStepCommand;
        public RelayCommand NextStepCommand
        {
            get
            {
                // Created once on first read and cached; its can-execute delegate always returns
                // true.
                return (nextStepCommand = nextStepCommand ?? new RelayCommand(() =>
                {
                    navigationService.NavigateTo("Wizard01");
                }, () => { return true; }));
            }
        }
    }
}
