/*
 * Shows a two-page Wi-Fi help pager, with a status label and a how-to-connect label acting as tabs
 * for pages 0 and 1 and a clock in the header. OnCreate sets the label texts from the Wi-Fi view
 * model, builds the pager adapter, wires the tab labels and the back button, and starts the clock
 * loop. Only setTextColorByPage changes currentPage, and both label clicks and page swipes call
 * it, so the highlighted label follows the shown page.
 */
using System;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.ViewModels;
using CommonServiceLocator;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.App;
using Lanravik.AroundStation.Droid.Activities.WifiHelpPager;
using Android.Support.V4.View;
using Flurry.Analytics;

namespace Lanravik.AroundStation.Droid.Activities
{
	[Activity(Label = "WifiHelpActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class WifiHelpActivity : FragmentActivityBase
	{
		private ViewPager viewPager;
		private WifiHelpPagerAdapter wifiHelpPagerAdapter;
		private int currentPage;
		/// <summary>
		/// Volatile because the clock loop reads it on a pool thread while OnDestroy sets it on the
		/// UI thread.
		/// </summary>
		private volatile bool isDestroyed;

		private TextView statusLabel;
		public TextView StatusLabel
		{
			get
			{
				return statusLabel ?? (statusLabel = FindViewById<TextView>(Resource.Id.statusLabel));
			}
		}

		private TextView howToConnectLabel;
		public TextView HowToConnectLabel
		{
			get
			{
				return howToConnectLabel ?? (howToConnectLabel = FindViewById<TextView>(Resource.Id.howToConnectLabel));
			}
		}

		public WifiViewModel ViewModel
		{
			get
			{
				return App.Locator.WifiHelp;
			}
		}

		public FragmentNavigationService Nav
		{
			get
			{
				return (FragmentNavigationService)ServiceLocator.Current.GetInstance<GalaSoft.MvvmLight.Views.INavigationService>();
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			try
			{
				base.OnCreate(bundle);
				FlurryAgent.LogEvent("WifiHelpPage");
				SetContentView(Resource.Layout.wifi_help_view);

				StatusLabel.Text = ViewModel.StatusLabel;
				HowToConnectLabel.Text = ViewModel.HowToConnectLabel;

				wifiHelpPagerAdapter = new WifiHelpPagerAdapter(SupportFragmentManager, ViewModel);
				viewPager = (ViewPager)FindViewById(Resource.Id.viewPager);
				viewPager.Adapter = wifiHelpPagerAdapter;
				viewPager.PageSelected += viewPager_PageSelected;

				StatusLabel.Click += StatusLabel_Click;
				HowToConnectLabel.Click += HowToConnectLabel_Click;

				BackButton.Click += BackButton_Click;

				// Refreshes the clock every 5 seconds on a pool thread, with the text set through
				// RunOnUiThread. The loop ends once the activity is destroyed.
				ThreadPool.QueueUserWorkItem(o =>
				{
					while (!isDestroyed)
					{
						RunOnUiThread(() =>
						{
							TimeText.Text = DateTime.Now.ToString("HH.mm");
						});

						Thread.Sleep(5000);
					}
				});
			}
			catch (Exception)
			{
			}
		}

		private ImageButton backButton;
		public ImageButton BackButton
		{
			get
			{
				return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton));
			}
		}
		
		private TextView timeText;
		public TextView TimeText
		{
			get
			{
				return timeText ?? (timeText = FindViewById<TextView>(Resource.Id.timeText));
			}
		}


		/// <summary>
		/// Always a plain back press; this screen has no alert flag.
		/// </summary>
		private void BackButton_Click(object sender, EventArgs e)
		{
			OnBackPressed();
		}

		protected override void OnDestroy()
		{
			isDestroyed = true;
			base.OnDestroy();
		}


		private void viewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
		{
			setTextColorByPage(e.Position);
		}
		/// <summary>
		/// setTextColorByPage updates currentPage to the target first; SetCurrentItem then scrolls
		/// there with animation, and the PageSelected that follows repeats the same colouring.
		/// </summary>
		private void HowToConnectLabel_Click(object sender, EventArgs e)
		{
			if (currentPage != 1)
			{
				setTextColorByPage(1);
				viewPager.SetCurrentItem(currentPage, true);
			}
		}
		/// <summary>
		/// Does nothing when the status page is already current.
		/// </summary>
		private void StatusLabel_Click(object sender, EventArgs e)
		{
			if (currentPage != 0)
			{
				setTextColorByPage(0);
				viewPager.SetCurrentItem(currentPage, true);
			}
		}
		/// <summary>
		/// The active label turns white and the other takes the tint; any other page value only
		/// changes currentPage.
		/// </summary>
		private void setTextColorByPage(int page)
		{
			currentPage = page;

			switch (page)
			{
				case 0:
					HowToConnectLabel.SetTextColor(Color.ParseColor("#E0C9E8"));
					StatusLabel.SetTextColor(Color.ParseColor("#FFFFFF"));
					break;
				case 1:
					HowToConnectLabel.SetTextColor(Color.ParseColor("#FFFFFF"));
					StatusLabel.SetTextColor(Color.ParseColor("#E0C9E8"));
					break;
			}
		}
	}
}
