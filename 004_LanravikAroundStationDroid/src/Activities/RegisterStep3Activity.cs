/*
 * This is the third registration step: a grid of stations from the RegisterViewModel in which the
 * user toggles stations on and off. The chosen station Ids are kept in ViewModel.StationSelected,
 * which is also given to the adapter. When CurrentUser is set, the screen shows the edit-profile
 * title and rebuilds the selection from the user's NewsletterSubscriptions string. The next button
 * is bound to GoToStep4Command, and its image shows the disabled arrow whenever the selection is
 * empty. Message handlers are registered in OnCreate and OnRestart and removed in OnStop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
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

using Android.Graphics;

using Android.Content.PM;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "RegisterStep3Activity", Theme = "@android:style/Theme.NoTitleBar",  ScreenOrientation = ScreenOrientation.Portrait)]
	public class RegisterStep3Activity : FragmentActivityBase
	{
		private StationListAdapter stationListAdapter;

		private Button nextButton;
		private ImageButton backButton;
		private TextView titleText;
		private TextView preferitiLabel;
		private GridView stationsListView;
		private List<Station> selectedList = new List<Station> ();

        public RegisterStep3Activity()
        {
        }

        public RegisterViewModel ViewModel
        {
            get
            {
                return App.Locator.Register;
            }
        }

		protected override void OnCreate (Android.OS.Bundle bundle)
		{
            base.OnCreate (bundle);

            FlurryAgent.LogEvent ("RegisterStep3Page");

            this.SetContentView (Resource.Layout.RegisterStep3);
						
	        TitleText.Text = ViewModel.TitleLabel;

			PreferitiLabel.Text = ViewModel.Step3DescriptionLabel;
			NextButton.Text = ViewModel.NextButtonLabel;

			// The adapter receives StationSelected when it is built and again after the saved
			// subscriptions are loaded, so it can draw which stations are chosen.
			stationListAdapter = new StationListAdapter (this, ViewModel.StationSelected);
			// The subscription comes before LoadStations, so stations added during the load reach
			// the adapter.
			ViewModel.Stations.CollectionChanged += Stations_CollectionChanged;

			ViewModel.LoadStations ();			

			StationsListView.Adapter = stationListAdapter;

			StationsListView.ItemClick += gridView_ItemClick;

			stationListAdapter.List = ViewModel.Stations;

			// When CurrentUser is set but has no NewsletterSubscriptions, StationSelected keeps
			// whatever it already holds.
			if (ViewModel.CurrentUser != null) {
				TitleText.Text = ViewModel.EditProfileTitleLabel;

				if (ViewModel.CurrentUser.NewsletterSubscriptions != null) {
					// The brackets are removed and the text is split on commas. For example, "[12,
					// 34,]" becomes "12, 34," and then the pieces "12", " 34" and "".
					string[] ns = ViewModel.CurrentUser.NewsletterSubscriptions.Replace("[", string.Empty).Replace("]", string.Empty).Split (',');

					// The old selection is cleared so that only the user's saved stations remain
					// after this rebuild.
					ViewModel.StationSelected.Clear ();

					foreach (string s in ns) {
						// Empty pieces, such as those from "[]" or a trailing comma, are skipped.
						// Pieces are added trimmed, so " 34" becomes "34".
						if (!string.IsNullOrEmpty (s.Trim ()))
							ViewModel.StationSelected.Add (s.Trim ());
					}

					stationListAdapter.StationSelected = ViewModel.StationSelected;
				}
			} else
				TitleText.Text = ViewModel.TitleLabel;

			// SetCommand binds the Click event to GoToStep4Command. The background is chosen from
			// the selection count at this point and is updated again on every grid tap.
			this.NextButton.SetCommand ("Click",ViewModel.GoToStep4Command);
			if (ViewModel.StationSelected.Count == 0)
				this.NextButton.SetBackgroundResource (Resource.Drawable.arrow_next_disabled);
			else
				this.NextButton.SetBackgroundResource (Resource.Drawable.arrow_next);

            this.BackButton.Click += BackButton_Click;

			HandleMessages (ViewModel);
		}

		private void StationsListView_ChildViewAdded (object sender, ViewGroup.ChildViewAddedEventArgs e)
		{
			var store = ViewModel.Stations [this.stationsListView.Count - 1];

			if (!ViewModel.StationSelected.Contains(store.Id) )
				e.Child.SetBackgroundResource (Resource.Drawable.select_unselect_area_button);
			else
				e.Child.SetBackgroundResource (Resource.Drawable.select_selected_area_button);
		}

        /// <summary>
        /// The handlers are removed here and registered again in OnRestart, so they stay active
        /// only while the activity is visible.
        /// </summary>
        protected override void OnStop ()
        {
            base.OnStop ();
        
            DehandleMessages (ViewModel);
        }

        protected override void OnRestart ()
        {
            base.OnRestart ();

            HandleMessages (ViewModel);
        }

        protected override void OnDestroy ()
        {
            ViewModel.Stations.CollectionChanged -= Stations_CollectionChanged;
            base.OnDestroy ();
        }

        void BackButton_Click (object sender, EventArgs e)
		{
			this.OnBackPressed ();
		}

		/// <summary>
		/// Each change hands the same collection to the adapter again, which is how the grid learns
		/// about stations loaded after OnCreate.
		/// </summary>
		private void Stations_CollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			this.stationListAdapter.List = ViewModel.Stations;
		}

		/// <summary>
		/// A tap toggles the station's Id: if it is present, it is removed and the tapped cell
		/// shows the unselected background; if not, it is added and the cell shows the selected
		/// one. For example, tapping a station twice leaves the selection as it was. The
		/// next-button image is then updated from the new count.
		/// </summary>
		private void gridView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			var station = this.ViewModel.Stations[e.Position];

			if (this.ViewModel.StationSelected.Contains (station.Id) ) {
				e.View.SetBackgroundResource (Resource.Drawable.select_unselect_area_button);
				this.ViewModel.StationSelected.Remove (station.Id);
			} else {
				e.View.SetBackgroundResource (Resource.Drawable.select_selected_area_button);
				this.ViewModel.StationSelected.Add (station.Id);
			}

			if (ViewModel.StationSelected.Count == 0)
				this.NextButton.SetBackgroundResource (Resource.Drawable.arrow_next_disabled);
			else
				this.NextButton.SetBackgroundResource (Resource.Drawable.arrow_next);
		}

        public override void OnBackPressed ()
        {
            base.OnBackPressed ();
        }

		/// <summary>
		/// Each getter below looks its view up once with FindViewById and caches it. A null result
		/// is not kept, so the next call looks it up again.
		/// </summary>
		public Button NextButton
		{
			get
			{
				if (this.nextButton == null)
				{
					this.nextButton = this.FindViewById<Button>(Resource.Id.nextButton);
				}

				return this.nextButton;
			}
		}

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

		public TextView TitleText
		{
			get
			{
				if (this.titleText == null)
				{
					this.titleText = this.FindViewById<TextView>(Resource.Id.titleText);
				}

				return this.titleText;
			}
		}

		public TextView PreferitiLabel
		{
			get
			{
				if (this.preferitiLabel == null)
				{
					this.preferitiLabel = this.FindViewById<TextView>(Resource.Id.preferitiLabel);
				}

				return this.preferitiLabel;
			}
		}

		public GridView StationsListView
		{
			get
			{
				if (this.stationsListView == null)
				{
					this.stationsListView = this.FindViewById<GridView>(Resource.Id.StationsListView);
				}

				return this.stationsListView;
			}
		}
	}
}
