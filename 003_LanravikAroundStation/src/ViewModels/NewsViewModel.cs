/*
 * Loads the current station's news into one list that stays bound for the view model's whole life,
 * and turns three commands into navigation calls. LoadNews fetches through the melvoVel service
 * and refills that same collection in place. The labels and CurrentStation are read through on
 * every access, and the commands are built on first use and then reused.
 */
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.Utilities;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.ObjectModel;
using System.Text;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation.ViewModels
{
    /// <summary>
    /// Holds the current station's news from the melvoVel service and handles navigation to
    /// the detail and home pages. The labels are looked up on every read, so they follow the
    /// resource manager's current culture.
    /// </summary>
    public class NewsViewModel : ViewModelBase
    {
        #region Private Members

        private readonly IMelvoVelServices melvoVelServices;
        private readonly INavigationService navigationService;
        private readonly IApplicationContext applicationContext;
        private readonly IApplicationResourceManager resourceManager;

        /// <summary>
        /// Created once in the constructor and never replaced, so anything bound to News keeps
        /// receiving changes when LoadNews refills it.
        /// </summary>
        private ObservableCollection<News> news;

        private RelayCommand goBackCommand;

        private RelayCommand gotoNewsDetailCommand;

        private RelayCommand gotoHomePageCommand;
        #endregion

        #region Constructor

        public NewsViewModel(
            IMelvoVelServices melvoVelServices,
             INavigationService navigationService,
            IApplicationContext applicationContext,
            IApplicationResourceManager resourceManager
            )
        {
            this.melvoVelServices = melvoVelServices;
            this.navigationService = navigationService;
            this.applicationContext = applicationContext;
            this.resourceManager = resourceManager;
            // Starts empty, so the News binding has a collection to show before the first LoadNews
            // completes.
            this.news = new ObservableCollection<News>();
        }

        #endregion

        #region Public Properties

        public string TitleLabel
        {
            get
            {
                return resourceManager.GetString("NewsTitleLabel");
            }
        }

        public string DateLabel
        {
            get
            {
                return resourceManager.GetString("NewsDateLabel");
            }
        }

        public string TimeLabel
        {
            get
            {
                return resourceManager.GetString("NewsTimeLabel");
            }
        }

        public string PlaceLabel
        {
            get
            {
                return resourceManager.GetString("NewsPlaceLabel");
            }
        }

        public string ShareLabel
        {
            get
            {
                return resourceManager.GetString("NewsShareLabel");
            }
        }
        public ObservableCollection<News> News
        {
            get { return this.news; }
        }

        /// <summary>
        /// Plain auto-property that raises no change notification, so bindings only see a new value
        /// when they read it again.
        /// </summary>
        public News CurrentNews { get; set; }

        /// <summary>
        /// Reads through to the application context each time and raises no notification when the
        /// context changes.
        /// </summary>
        public Station CurrentStation
        {
            get
            {
                return this.applicationContext.CurrentStation;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This is async void, so a failing GetNews is caught here and the current list is left
        /// as it is. The list is cleared only after data arrives, so the old news stays visible while
        /// loading.
        /// </summary>
        public async void LoadNews()
        {
            try
            {
                var newsForStation = await this.melvoVelServices.GetNews();

                // If GetNews returns null, the list has already been cleared, so the foreach
                // throws into the catch and the list ends up empty.
                this.news.Clear();

                foreach (var n in newsForStation)
                {
                    this.news.Add(n);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion



        #region Commands

        public RelayCommand GoBackCommand
        {
            get
            {
                // The command is built on first read and cached in the field, so every binding
                // gets the same instance. Its can-execute always returns true, so it never needs
                // to raise CanExecuteChanged.
                return this.goBackCommand ?? (this.goBackCommand = new RelayCommand(() => this.navigationService.GoBack(), () => true));
            }
        }

        public RelayCommand GotoNewsDetailCommand
        {
            get
            {
                // Navigates by page key only and passes no parameter.
                return this.gotoNewsDetailCommand ?? (this.gotoNewsDetailCommand = new RelayCommand(() =>
                {
                    this.navigationService.NavigateTo("NewsDetail");
                }, () => true));
            }
        }

        public RelayCommand GotoHomePageCommand
        {
            get
            {
                // Navigates to the home page by key rather than popping the back stack, unlike
                // GoBackCommand.
                return this.gotoHomePageCommand ?? (this.gotoHomePageCommand = new RelayCommand(() => this.navigationService.NavigateTo("HomePage"), () => true));
            }
        }
        #endregion
    }
}
