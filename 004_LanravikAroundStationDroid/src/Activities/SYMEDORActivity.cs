/*
 * Shows a station's train board as two swipeable pages held by SYMEDORPagerAdapter, with filtering
 * by train number and by destination. OnCreate fills the header labels from the view model, wires
 * the pager, the labels and the search fields, and picks the first page from the navigation
 * parameter. The header labels and the pager stay in step through setTextColorByPage, which is the
 * only writer of currentPage. Between OnStart and OnStop a thread-pool loop updates the clock and
 * refreshes the view model every 30 seconds. OnStop then clears the filters and data held by the
 * view model.
 */
using System;
using System.Linq;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Lanravik.AroundStation.ViewModels;

using CommonServiceLocator;

using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;

using Flurry.Analytics;
using Lanravik.AroundStation.Droid.Activities.SYMEDORPager;
using Android.Support.V4.View;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Droid.Infrastructure;
using Java.Net;
using Android.Net;

namespace Lanravik.AroundStation.Droid.Activities
{
	[Activity(Label = "SYMEDORActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SYMEDORActivity : FragmentActivityBase
	{
		ViewPager viewPager;
		SYMEDORPagerAdapter symedorPagerAdapter;
		/// <summary>
		/// Index of the selected page, 0 or 1. The label click handlers read it so they skip
		/// switching to the page already shown.
		/// </summary>
		int currentPage = 0;
		/// <summary>
		/// Cleared by OnStop and OnDestroy to end the refresh loop. The loop checks it only after
		/// each 30-second sleep, so it can live up to 30 seconds after being told to stop.
		/// </summary>
		bool isRunning = true;
		/// <summary>
		/// Number of the newest refresh loop. OnStart increments it and passes the new value to
		/// RefreshData. A loop from an earlier start sees the mismatch when it wakes and exits, so
		/// two loops never keep refreshing together.
		/// </summary>
		int refreshLoop;

		/// <summary>
		/// Read from App.Locator on every access rather than held in a field.
		/// </summary>
		public SYMEDORViewModel ViewModel => App.Locator.SYMEDOR;
		/// <summary>
		/// Throws InvalidCastException if the registered INavigationService is not a
		/// FragmentNavigationService.
		/// </summary>
		public FragmentNavigationService Nav => (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>();

		protected override void OnCreate(Bundle bundle)
		{
			try
			{
				base.OnCreate(bundle);
				FlurryAgent.LogEvent("SYMEDORPage");

				// Set our view from the "SYMEDOR" layout resource
				SetContentView(Resource.Layout.SYMEDOR);

				// Each label shows two lines: the board label, a newline, then the current
				// station's name.
				this.ArrivalLabel.Text = string.Format("{0}{1}{2}", ViewModel.ArrivalsLabel, System.Environment.NewLine, ViewModel.CurrentStation.Name);
				this.DepartureLabel.Text = string.Format("{0}{1}{2}", ViewModel.DeparturesLabel, System.Environment.NewLine, ViewModel.CurrentStation.Name);

				//Initialize pager adapter to manage SYMEDORList and SYMEDORListByStation
				symedorPagerAdapter = new SYMEDORPagerAdapter(this.SupportFragmentManager, ViewModel);
				this.viewPager = this.FindViewById<ViewPager>(Resource.Id.symedor_pager);
				this.viewPager.Adapter = symedorPagerAdapter;
				// Swipes reach setTextColorByPage through PageSelected, so the labels follow the
				// pager however the page changes.
				this.viewPager.PageSelected += viewPager_PageSelected;

				this.DepartureLabel.Click += DepartureLabel_Click;
				this.ArrivalLabel.Click += ArrivalLabel_Click;

				this.BackButton.Click += BackButton_Click;

				this.SearchByTrainDestinationEditText.Hint = ViewModel.SearchByTrainDestinationLabel;
				this.SearchByTrainNumberEditText.Hint = ViewModel.SearchByTrainNumberLabel;

				this.SearchByTrainNumberEditText.TextChanged += SearchByTrainNumberEditText_TextChanged;
				this.SearchByTrainDestinationEditText.TextChanged += SearchByTrainDestinationEditText_TextChanged;

				// The clear buttons start hidden and are shown only while their field holds text.
				ClearTrainNumberTextButton.Visibility = ViewStates.Invisible;
				ClearTrainDestinationTextButton.Visibility = ViewStates.Invisible;

				this.ClearTrainNumberTextButton.Click += ClearTrainNumberTextButton_Click;
				this.ClearTrainDestinationTextButton.Click += ClearTrainDestinationTextButton_Click;

				// HH.mm gives a 24-hour clock with a dot, e.g. 14:05 shows as 14.05. RefreshData
				// rewrites it every 30 seconds.
				TimeText.Text = DateTime.Now.ToString("HH.mm");

				// The navigation parameter (a string, or a string array whose first item is the
				// board) chooses the first board: "arrivals" opens page 1 and any other non-null
				// value opens page 0; null keeps the pager default.
				var parameter = Nav.GetAndRemoveParameter(this.Intent);
				var departureOrArrivalPage = parameter as string ?? (parameter as string[])?[0];
				if (departureOrArrivalPage != null)
				{
					if (departureOrArrivalPage == "arrivals")
					{
						ArrivalLabel_Click(this, null);
					}
					else
					{
						DepartureLabel_Click(this, null);
					}
				}
			}
			catch (Exception)
			{
			}
		}


		protected override void OnResume()
		{
			base.OnResume();
			try
			{
				// Message handlers are attached here and detached in OnPause, so they are active
				// only while the activity is in the foreground.
				HandleMessages(ViewModel);
			}
			catch (Exception)
			{
			}
		}

		void ClearTrainDestinationTextButton_Click(object sender, EventArgs e)
		{
			// Setting Text also raises TextChanged, which hides the button and sends an empty
			// filter. The next two lines set that same state directly.
			this.SearchByTrainDestinationEditText.Text = string.Empty;
			ViewModel.SetDestinationFilter(string.Empty);
			ClearTrainDestinationTextButton.Visibility = ViewStates.Invisible;
		}
		void ClearTrainNumberTextButton_Click(object sender, EventArgs e)
		{
			this.SearchByTrainNumberEditText.Text = string.Empty;
			ViewModel.SetTrainNumberFilter(string.Empty);
			ClearTrainNumberTextButton.Visibility = ViewStates.Invisible;
		}
		void SearchByTrainDestinationEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
		{
			if (string.IsNullOrEmpty(this.SearchByTrainDestinationEditText.Text))
			{
				ClearTrainDestinationTextButton.Visibility = ViewStates.Invisible;
			}
			else
			{
				ClearTrainDestinationTextButton.Visibility = ViewStates.Visible;
			}
			// The filter is sent uppercased, e.g. typing r12 filters by R12. An empty field sends
			// an empty filter.
			ViewModel.SetDestinationFilter(this.SearchByTrainDestinationEditText.Text.ToUpper());
		}
		void SearchByTrainNumberEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
		{
			if (string.IsNullOrEmpty(this.SearchByTrainNumberEditText.Text))
			{
				ClearTrainNumberTextButton.Visibility = ViewStates.Invisible;
			}
			else
			{
				ClearTrainNumberTextButton.Visibility = ViewStates.Visible;
			}
			// Same rule for train numbers: ic5 is sent as IC5.
			ViewModel.SetTrainNumberFilter(this.SearchByTrainNumberEditText.Text.ToUpper());
		}
		protected override void OnStart()
		{
			base.OnStart();
			// Starts the periodic refresh loop on a pool thread so the UI thread never blocks on
			// the sleep; a loop left from an earlier start ends when it wakes.
			isRunning = true;
			// The captured value tags this loop; see refreshLoop for how older loops stop.
			var loop = ++refreshLoop;
			ThreadPool.QueueUserWorkItem(o => RefreshData(loop));
		}
		protected override void OnPause()
		{
			base.OnPause();
			try
			{
				DehandleMessages(ViewModel);
			}
			catch (Exception)
			{
			}
		}
		protected override void OnStop()
		{
			base.OnStop();
			isRunning = false;
			// Filters and loaded data in the view model are cleared whenever the activity leaves
			// the screen.
			ViewModel.ClearFilterSYMEDORLists();
			ViewModel.ClearData();
		}
		protected override void OnDestroy()
		{
			base.OnDestroy();
			this.isRunning = false;
		}

		private void RefreshData(int loop)
		{
			while (isRunning)
			{
				// The sleep comes before the first refresh, so the first periodic update happens
				// 30 seconds after OnStart.
				Thread.Sleep(30 * 1000);
				// Checked again after waking, because OnStop may have run during the sleep or a
				// newer OnStart may have started another loop.
				if (!isRunning || loop != refreshLoop)
					break;
				// View and view model updates are posted to the UI thread because this loop runs
				// on a pool thread.
				this.RunOnUiThread(() =>
				{
					TimeText.Text = DateTime.Now.ToString("HH.mm");
				});
				this.RunOnUiThread(() =>
				{
					ViewModel.RefreshData();
				});
			}
		}
		void BackButton_Click(object sender, EventArgs e)
		{
			ViewModel.GoBack(false);
		}

		void viewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
		{
			setTextColorByPage(e.Position);
		}

		void ArrivalLabel_Click(object sender, EventArgs e)
		{
			// Does nothing when page 1 is already selected.
			if (currentPage != 1)
			{
				setTextColorByPage(1);
				// setTextColorByPage has just set currentPage to 1, so this scrolls to page 1 with
				// animation.
				viewPager.SetCurrentItem(currentPage, true);
			}
		}

		void DepartureLabel_Click(object sender, EventArgs e)
		{
			if (currentPage != 0)
			{
				this.setTextColorByPage(0);
				viewPager.SetCurrentItem(currentPage, true);
			}
		}

		/// <summary>
		/// Records the page and recolours the header labels. Page 0 gives ArrivalLabel #b69d4b and
		/// DepartureLabel #333232, and page 1 swaps the two colours. The destination field's hint
		/// also changes per page. Any other page number only updates currentPage.
		/// </summary>
		void setTextColorByPage(int page)
		{
			currentPage = page;
			switch (page)
			{
				case 0:
					ArrivalLabel.SetTextColor(Color.ParseColor("#b69d4b"));
					DepartureLabel.SetTextColor(Color.ParseColor("#333232"));
					this.SearchByTrainDestinationEditText.Hint = ViewModel.SearchByTrainDestinationLabel;
					break;
				case 1:
					ArrivalLabel.SetTextColor(Color.ParseColor("#333232"));
					DepartureLabel.SetTextColor(Color.ParseColor("#b69d4b"));
					this.SearchByTrainDestinationEditText.Hint = ViewModel.SearchByTrainDepartureLabel;
					break;
			}
		}

		#region Views

		TextView departureLabel;
		public TextView DepartureLabel
		{
			get
			{
				// Each view is looked up once and cached. A null result, such as one before
				// SetContentView, is not stored, so the lookup is tried again on the next access.
				return this.departureLabel ?? (this.departureLabel = this.FindViewById<TextView>(Resource.Id.departureLabel));
			}
		}
		TextView arrivalLabel;
		public TextView ArrivalLabel
		{
			get
			{
				return this.arrivalLabel ?? (this.arrivalLabel = this.FindViewById<TextView>(Resource.Id.arrivalLabel));
			}
		}
		ImageButton backButton;
		public ImageButton BackButton
		{
			get
			{
				return this.backButton ?? (this.backButton = this.FindViewById<ImageButton>(Resource.Id.backButton));
			}
		}
		TextView timeText;
		public TextView TimeText
		{
			get
			{
				return this.timeText ?? (this.timeText = this.FindViewById<TextView>(Resource.Id.timeText));
			}
		}
		EditText searchByTrainNumberEditText;
		public EditText SearchByTrainNumberEditText
		{
			get
			{
				return this.searchByTrainNumberEditText ?? (this.searchByTrainNumberEditText = this.FindViewById<EditText>(Resource.Id.searchByTrainNumberEditText));
			}
		}
		EditText searchByTrainDestinationEditText;
		public EditText SearchByTrainDestinationEditText
		{
			get
			{
				return this.searchByTrainDestinationEditText ?? (this.searchByTrainDestinationEditText = this.FindViewById<EditText>(Resource.Id.searchByTrainDestinationEditText));
			}
		}
		Button clearTrainNumberTextButton;
		public Button ClearTrainNumberTextButton
		{
			get
			{
				return this.clearTrainNumberTextButton ?? (this.clearTrainNumberTextButton = this.FindViewById<Button>(Resource.Id.ClearTrainNumberTextButton));
			}
		}
		Button clearTrainDestinationTextButton;
		public Button ClearTrainDestinationTextButton
		{
			get
			{
				return this.clearTrainDestinationTextButton ?? (this.clearTrainDestinationTextButton = this.FindViewById<Button>(Resource.Id.ClearTrainDestinationTextButton));
			}
		}
		#endregion
	}
}
