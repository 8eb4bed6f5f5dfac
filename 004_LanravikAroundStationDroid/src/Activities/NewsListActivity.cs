/*
 * Shows the news items of the NewsViewModel in a ListView and keeps that list in step with the
 * view model's News collection. OnCreate builds the adapter and subscribes to News changes before
 * calling LoadNews, so items added during the load reach the adapter. It then gives the collection
 * to the adapter directly. Tapping a row stores that item as CurrentNews and runs the detail
 * command. The back button goes to the home page when the activity was opened with the "fromAlert"
 * parameter, and otherwise acts like the system back key. The change subscription lasts from
 * OnCreate until OnDestroy.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Media;
using Android.Widget;

using CommonServiceLocator;

using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.ViewModels;

using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.Adapters;

using System.Collections.Specialized;

using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;

using Messages = Lanravik.AroundStation.Messages;

using Flurry.Analytics;

using Android.Content.PM;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "NewsListActivity", Theme = "@android:style/Theme.NoTitleBar",  ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewsListActivity : FragmentActivityBase
    {
        private ImageButton backButton;
		private bool fromAlert = false;
		private NewsListAdapter newsAdapter;
		private ListView listView;
        public NewsListActivity()
        {
        }

        /// <summary>
        /// Every access goes through App.Locator.News, and nothing is cached in the activity.
        /// </summary>
        public NewsViewModel ViewModel
        {
            get
            {
                return App.Locator.News;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the registered INavigationService is not a
        /// FragmentNavigationService.
        /// </summary>
        public FragmentNavigationService Nav
        {
            get
            {
                return (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>();
            }
        }

		protected override void OnCreate (Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);

            FlurryAgent.LogEvent ("NewsPage");

			SetContentView (Resource.Layout.NewsList);

			listView = FindViewById<ListView> (Resource.Id.newsListView);
			// The adapter gets the DateLabel text once, when it is built.
			newsAdapter = new NewsListAdapter (this,ViewModel.DateLabel);
			// This subscription is removed in OnDestroy, so the view model does not keep a reference
			// to this activity after it closes.
			ViewModel.News.CollectionChanged += News_CollectionChanged;

            ViewModel.LoadNews ();

            listView.Adapter = newsAdapter;

            // The list is assigned here as well as in the change handler, so the adapter has the
            // collection even if LoadNews raises no CollectionChanged event.
            newsAdapter.List = ViewModel.News;

            listView.ItemClick += listView_ItemClick;

			BackButton.Click += BackButton_Click;

			// fromAlert is set only when the parameter is a string array whose first element
			// equals "fromAlert". Any other parameter, or none, leaves it false.
			object parameter = Nav.GetAndRemoveParameter (Intent);
			if (parameter != null && parameter.GetType () == typeof(string[]))
				fromAlert = (parameter as string [])[0] == "fromAlert";
		}

		protected override void OnDestroy ()
		{
			ViewModel.News.CollectionChanged -= News_CollectionChanged;
			base.OnDestroy ();
		}

		private void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			var listView = sender as ListView;

			// e.Position indexes straight into ViewModel.News, which is the same collection the
			// adapter was given, so the row order matches.
			this.ViewModel.CurrentNews = ViewModel.News [e.Position];

			this.ViewModel.GotoNewsDetailCommand.Execute (null);
		}

		private void News_CollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			// The back button sets the adapter and list view to null. A change that arrives after
			// that rebuilds both here before the list is assigned again.
			if (newsAdapter == null) {
				newsAdapter = new NewsListAdapter (this,ViewModel.DateLabel);
				listView = FindViewById<ListView> (Resource.Id.newsListView);
				listView.Adapter = newsAdapter;
			}

            newsAdapter.List = ViewModel.News;
        }

		private void BackButton_Click (object sender, System.EventArgs e)
		{
			newsAdapter = null;
			listView = null;
			GC.Collect ();
			if (fromAlert)
				ViewModel.GotoHomePageCommand.Execute (null);
			else
				OnBackPressed ();
		}
			
        #region property accessor gui

        public ImageButton BackButton
		{
			get
			{
				if (this.backButton == null)
				{
					this.backButton = this.FindViewById<ImageButton>(Resource.Id.backButton);
				}

				return this.backButton;
			}
		}
		#endregion
    }
}
