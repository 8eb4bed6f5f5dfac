/*
 * Shows an animated loading screen while a worker thread loads a station's data and then navigates
 * on. loadResources waits for the station list and picks CurrentStation from an optional
 * "stationId" extra. It records the section, entry and "alertrfi" extras in fields, then awaits
 * highlights, news, stores, services, promotions and maps one after another and requests each
 * floor image. Finally it navigates by a navigation parameter, by the section from the extras, or
 * through GoAwayCommand. A second worker changes the info label every three seconds, independent
 * of the loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Droid.Infrastructure;
using System.Threading;
using GalaSoft.MvvmLight;
using Lanravik.AroundStation.ViewModels;
using CommonServiceLocator;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Droid.ComponentsUtility;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Content.PM;
using Flurry.Analytics;
using AppsFlyer;
using Android.Util;
using Android.Preferences;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "LoaderActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoaderActivity : FragmentActivityBase
    {
		/// <summary>
		/// Resolves the registered INavigationService on every read and casts it, so it throws
		/// InvalidCastException unless that registration is a FragmentNavigationService.
		/// </summary>
		public FragmentNavigationService Nav
		{
			get { return (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>(); }
		}

        private LoadingViewModel viewModel
        {
            get { return App.Locator.Loading; }
        }


        /// <summary>
        /// Written by loadResources from the launching intent's extras and read later in the same
        /// method to choose the destination.
        /// </summary>
        private string stationId;
        private string sectionId;
        private string entryId;
        private bool alertrfi;
        private AnimationDrawable _loaderDrawable;


        protected override void OnCreate(Bundle bundle)
        {
		    base.OnCreate(bundle);

            FlurryAgent.LogEvent("LoadingPage");

            if (Intent.Extras != null)
            {

                Console.WriteLine("LoaderActivity Extras: ");

                foreach (var key in Intent.Extras.KeySet())
                {
                    Console.WriteLine("Key: " + key + ", Value: " + Intent.Extras.Get(key));
                }

            }

            SetContentView(Resource.Layout.LoaderLayout);

            // The drawable resource must be an animation list, otherwise this cast throws. The
            // same instance is started here and stopped when loading ends.
            _loaderDrawable = (AnimationDrawable)Resources.GetDrawable(Resource.Drawable.AroundLoader);

            LoadingImage.SetImageDrawable(_loaderDrawable);
            _loaderDrawable.Start();

            // Loading runs off the UI thread, so LoadStations().Wait() can block without freezing
            // the animation. UI work inside it goes through RunOnUiThread.
            ThreadPool.QueueUserWorkItem(o => loadResources());

            // The label changes at roughly 0, 3, 6, 9 and 12 seconds, and Message5 then stays.
            // Nothing ties this to loading, so navigation can happen before all five messages are
            // shown.
            ThreadPool.QueueUserWorkItem(o =>
            {
                
                this.RunOnUiThread(() =>
                {
                    LoadingInfoLabel.Text = viewModel.Message1;
                });

                Thread.Sleep(3000);

                this.RunOnUiThread(() =>
                {
                    LoadingInfoLabel.Text = viewModel.Message2;
                });

                Thread.Sleep(3000);

                this.RunOnUiThread(() =>
                {
                    LoadingInfoLabel.Text = viewModel.Message3;
                });

                Thread.Sleep(3000);

                this.RunOnUiThread(() =>
                {
                    LoadingInfoLabel.Text = viewModel.Message4;
                });

                Thread.Sleep(3000);

                this.RunOnUiThread(() =>
                {
                    LoadingInfoLabel.Text = viewModel.Message5;
                });

            });
        }


        /// <summary>
        /// Any exception thrown inside the try, including one from the awaited loads, is caught and
        /// logged. In that case no navigation happens and the screen stays on the loader.
        /// </summary>
        private async void loadResources()
        {          
            try
            {
            Bundle extras = Intent.Extras;
            if (extras != null)
            {
                RunOnUiThread(() =>
                {
                    Console.WriteLine("LoaderActivity Extras: ");
                });
                foreach (var key in extras.KeySet())
                {
                    RunOnUiThread(() =>
                    {
                        Console.WriteLine("Key: " + key + ", Value: " + extras.Get(key).ToString());
                    });

                }

                // Stations must be loaded before the lookup below. First throws if no station has
                // the given id, and that exception ends up in the catch.
                this.viewModel.LoadStations().Wait();

                RunOnUiThread(() =>
                {
                    Console.WriteLine("Stations count: " + viewModel.Stations.Count);
                });

                if (extras.ContainsKey("stationId"))
                {
                    this.stationId = extras.GetString("stationId");
                    this.viewModel.CurrentStation = this.viewModel.Stations.First(x => x.Id == this.stationId);
                }

                if (extras.ContainsKey("sectionId"))
                {
                    this.sectionId = extras.GetString("sectionId");
                }

                if (extras.ContainsKey("entryId"))
                {
                    this.entryId = extras.GetString("entryId");
                }

                // Only the exact string "1" sets the flag. A missing key or any other value leaves
                // it false.
                if (extras.ContainsKey("alertrfi") && extras.GetString("alertrfi") == "1")
                {
                    this.alertrfi = true;
                }
            }

            // Without extras, CurrentStation keeps whatever value the view model already held. If
            // that is null, reading its Id throws and the method stops in the catch.
            var parametersSelectStation = new Dictionary<string, string>();
            parametersSelectStation.Add("Station", this.viewModel.CurrentStation.Id);
            FlurryAgent.LogEvent("SelectStationEvent", parametersSelectStation);

            await this.viewModel.LoadHighlights();
            await this.viewModel.LoadNews();
            await this.viewModel.LoadStores();
            await this.viewModel.LoadServices();
            await this.viewModel.LoadPromotions();
            var floors = await this.viewModel.LoadMaps();

            foreach (Floor floor in floors)
            {
                ImageManager.GetUrlImage(this, floor.ImageUrl);
            }

            _loaderDrawable.Stop();

            // A navigation parameter stored with this intent takes precedence over the extras. It
            // is read once and removed, and it needs at least two elements: index 0 is the section
            // and index 1 the entry.
            string[] paramList = Nav.GetAndRemoveParameter<string[]>(this.Intent);
            if (paramList != null && paramList.GetType() == typeof(string[]))
            {
                string sectionId = paramList[0];
                string entryId = paramList[1];

                RunOnUiThread(() =>
                {
                    Console.WriteLine("NavigateToSection");
                });
                this.viewModel.NavigateToSection(sectionId, entryId, false);
            }
            else
            {
                // A section from the extras is used next, with entryId possibly null when that
                // extra was absent. With neither source, GoAwayCommand runs.
                if (!string.IsNullOrEmpty(this.sectionId))
                {
                    RunOnUiThread(() =>
                    {
                        Console.WriteLine("NavigateToSection after start");
                    });
                    this.viewModel.NavigateToSection(this.sectionId, this.entryId, false);
                }
                else
                {

                    RunOnUiThread(() =>
                    {
                        Console.WriteLine("GoAway command");
                    });
                    this.viewModel.GoAwayCommand.Execute(null);
                }
            }
            }
            catch (Exception e)
            {
                Log.Error("LoaderActivity", e.ToString());
            }
        }


        /// <summary>
        /// Looked up on first read and cached. The label is written only from RunOnUiThread
        /// callbacks.
        /// </summary>
        public TextView LoadingInfoLabel
        {
            get { return loadingInfoLabel ?? (loadingInfoLabel = FindViewById<TextView>(Resource.Id.loadingInfoLabel)); }
        }

        private TextView loadingInfoLabel;

        public ImageView LoadingImage
        {
            get { return loadingImage ?? (loadingImage = FindViewById<ImageView>(Resource.Id.loadingImage)); }
        }

        private ImageView loadingImage;

    }
}
