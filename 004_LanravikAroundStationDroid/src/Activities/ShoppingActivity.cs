/*
 * Shows a two-page pager of stores and services with a search box that filters whichever page is
 * current, and both pages read from the shared shopping view model. OnCreate sets the label texts,
 * builds the pager adapter and wires the label, search and back handlers. It then starts a clock
 * that refreshes every 5 seconds until OnDestroy, and reads a navigation parameter that picks the
 * starting page and whether back returns home. The field currentPage decides which list SearchText
 * filters, and only setTextColorByPage changes it, called from label clicks and from page swipes.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.ViewModels;
using CommonServiceLocator;
using Android.Views;
using Android.Views.InputMethods;
using Android.Content;
using Android.Graphics;
using Lanravik.AroundStation.Model;
using Android.Support.V4.View;
using Lanravik.AroundStation.Droid.Activities.ShoppingPager;
using Android.Support.V4.App;
using System.Threading;
using Flurry.Analytics;

namespace Lanravik.AroundStation.Droid.Activities
{
	[Activity(Label = "ShoppingActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ShoppingActivity : FragmentActivityBase
	{
		private ViewPager viewPager;
		ShoppingPagerAdapter shoppingPagerAdapter;

		/// <summary>
		/// Set from the navigation parameter; when true, the back button runs the home-page command
		/// instead of a plain back press.
		/// </summary>
		private bool fromAlert;
		private int currentPage;

		/// <summary>
		/// Volatile because the clock loop reads it on a pool thread while OnDestroy sets it on the
		/// UI thread.
		/// </summary>
		private volatile bool destroyed;

		private TextView shoppingLabel;
		public TextView ShoppingLabel
		{
			get
			{
				return shoppingLabel ?? (shoppingLabel = FindViewById<TextView>(Resource.Id.shoppingLabel));
			}
		}

		private TextView serviziLabel;
		public TextView ServiziLabel
		{
			get
			{
				return serviziLabel ?? (serviziLabel = FindViewById<TextView>(Resource.Id.serviziLabel));
			}
		}

		private ImageButton searchTextArrowButton;
		public ImageButton SearchTextArrowButton
		{
			get
			{
				return searchTextArrowButton ?? (searchTextArrowButton = FindViewById<ImageButton>(Resource.Id.searchTextArrowButton));
			}
		}

		private ImageButton endSearchButton;
		public ImageButton EndSearchButton
		{
			get
			{
				return endSearchButton ?? (endSearchButton = FindViewById<ImageButton>(Resource.Id.endSearchButton));
			}
		}

		/// <summary>
		/// The field keeps the custom edit-text type, while the property exposes it as a plain
		/// EditText.
		/// </summary>
		private Extends.MyEditText cercaShopServiceText;
		public EditText CercaShopServiceText
		{
			get
			{
				return cercaShopServiceText ?? (cercaShopServiceText = FindViewById<Extends.MyEditText>(Resource.Id.cercaShopServiceText));
			}
		}

		public ShoppingViewModel ViewModel
		{
			get
			{
				return App.Locator.Shopping;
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
				FlurryAgent.LogEvent("ShoppingPage");
				SetContentView(Resource.Layout.shopping_view);

				ShoppingLabel.Text = ViewModel.StoresLabel;
				ServiziLabel.Text = ViewModel.ServicesLabel;

				shoppingPagerAdapter = new ShoppingPagerAdapter(SupportFragmentManager, ViewModel);

				ViewModel.LoadMaps();

				viewPager = (ViewPager)FindViewById(Resource.Id.viewPager);
				viewPager.Adapter = shoppingPagerAdapter;
				viewPager.PageSelected += viewPager_PageSelected;

				ShoppingLabel.Click += ShoppingLabel_Click;
				ServiziLabel.Click += ServiziLabel_Click;

				SearchTextArrowButton.Click += SearchTextButton_Click;
				EndSearchButton.Click += EndSearchButton_Click;
				CercaShopServiceText.EditorAction += CercaShopServiceText_EditorAction;
				CercaShopServiceText.TextChanged += CercaShopServiceText_TextChanged;

				BackButton.Click += BackButton_Click;

				// Each pass posts the clock text to the UI thread and then sleeps 5 seconds, so
				// the loop can run up to 5 seconds past OnDestroy before it sees the flag.
				ThreadPool.QueueUserWorkItem(o =>
				{
					while (!destroyed)
					{
						RunOnUiThread(() =>
						{
							// Checking again inside the UI callback skips an update that was
							// queued just before OnDestroy.
							if (!destroyed)
								TimeText.Text = DateTime.Now.ToString("HH.mm");
						});
						Thread.Sleep(5000);
					}
				});

				// The parameter is either a single page key or a string array whose first item is
				// the page key and whose second item is the alert marker.
				var parameter = Nav.GetAndRemoveParameter(Intent);

				// Because currentPage starts at 0, "stores" and "stores_map" leave the pager where
				// it is, while "services" and "services_map" move it to the second page.
				if (parameter != null && parameter is String)
				{
					switch (parameter.ToString())
					{
						case "stores":
							ShoppingLabel_Click(this, null);
							break;
						case "services":
							ServiziLabel_Click(this, null);
							break;
						case "stores_map":
							ShoppingLabel_Click(this, null);
							break;
						case "services_map":
							ServiziLabel_Click(this, null);
							break;
					}
				}

				if (parameter != null && parameter.GetType() == typeof(string[]))
				{
					switch ((parameter as string[])[0])
					{
						case "stores":
							ShoppingLabel_Click(this, null);
							break;
						case "services":
							ServiziLabel_Click(this, null);
							break;
						case "stores_map":
							ShoppingLabel_Click(this, null);
							break;
						case "services_map":
							ServiziLabel_Click(this, null);
							break;
					}


					// Reads the second item, so the array needs at least two entries.
					fromAlert = (parameter as string[])[1] == "fromAlert";
				}
			}
			catch (Exception)
			{
			}
		}

		protected override void OnDestroy()
		{
			destroyed = true;
			base.OnDestroy();
		}

		/// <summary>
		/// Filters on every text change, including when the box is cleared in code.
		/// </summary>
		void CercaShopServiceText_TextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
		{
			SearchText();
		}

		/// <summary>
		/// Hides the soft keyboard on any editor action, but only the Search action runs a search.
		/// </summary>
		void CercaShopServiceText_EditorAction(object sender, TextView.EditorActionEventArgs e)
		{
			InputMethodManager inputManager = (InputMethodManager)this.GetSystemService(Context.InputMethodService);
			inputManager.HideSoftInputFromWindow(CercaShopServiceText.WindowToken, 0);

			if (e.ActionId == Android.Views.InputMethods.ImeAction.Search)
			{
				SearchText();
			}
		}

		/// <summary>
		/// Clearing the text raises TextChanged, so the current page is searched again with empty
		/// text.
		/// </summary>
		private void EndSearchButton_Click(object sender, EventArgs e)
		{
			CercaShopServiceText.Text = string.Empty;
		}

		/// <summary>
		/// Picks the list by currentPage: 0 searches stores, and any other value searches services.
		/// </summary>
		private void SearchText()
		{
			if (currentPage == 0)
			{
				ViewModel.FindStoreByText(CercaShopServiceText.Text);
			}
			else
			{
				ViewModel.FindServicesByText(CercaShopServiceText.Text);
			}
		}

		private void SearchTextButton_Click(object sender, EventArgs e)
		{
			InputMethodManager inputManager = (InputMethodManager)this.GetSystemService(Context.InputMethodService);
			inputManager.HideSoftInputFromWindow(CercaShopServiceText.WindowToken, 0);

			SearchText();
		}

		private void BackButton_Click(object sender, EventArgs e)
		{
			if (fromAlert)
				ViewModel.GotoHomePageCommand.Execute(null);
			else
				OnBackPressed();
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

		private LinearLayout adMobLayout;
		public LinearLayout AdMobLayout
		{
			get
			{
				return adMobLayout ?? (adMobLayout = FindViewById<LinearLayout>(Resource.Id.adMobLayout));
			}
		}

		/// <summary>
		/// Colours and currentPage are updated first, so the TextChanged raised by clearing the box
		/// searches the newly shown page; the explicit call then runs that page's search with empty
		/// text.
		/// </summary>
		private void viewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
		{
			setTextColorByPage(e.Position);
			CercaShopServiceText.Text = string.Empty;

			if (e.Position == 0)
			{
				ViewModel.FindStoreByText(string.Empty);
			}
			else
			{
				ViewModel.FindServicesByText(string.Empty);
			}
		}

		/// <summary>
		/// setTextColorByPage sets currentPage to 1 before SetCurrentItem scrolls there with
		/// animation; the PageSelected that follows repeats the colouring and clears the search
		/// box.
		/// </summary>
		private void ServiziLabel_Click(object sender, EventArgs e)
		{
			if (currentPage != 1)
			{
				setTextColorByPage(1);
				viewPager.SetCurrentItem(currentPage, true);
			}
		}

		/// <summary>
		/// Does nothing when the stores page is already current; otherwise it moves the pager to
		/// page 0 in the same way.
		/// </summary>
		private void ShoppingLabel_Click(object sender, EventArgs e)
		{
			if (currentPage != 0)
			{
				setTextColorByPage(0);
				viewPager.SetCurrentItem(currentPage, true);
			}
		}

		/// <summary>
		/// Stores the page, then marks the active label white and the other with the tint; page 2
		/// tints both labels, and any other value only changes currentPage.
		/// </summary>
		private void setTextColorByPage(int page)
		{
			currentPage = page;

			switch (page)
			{
				case 0:
					ServiziLabel.SetTextColor(Color.ParseColor("#EFC1AA"));
					ShoppingLabel.SetTextColor(Color.ParseColor("#FFFFFF"));
					break;
				case 1:
					ServiziLabel.SetTextColor(Color.ParseColor("#FFFFFF"));
					ShoppingLabel.SetTextColor(Color.ParseColor("#EFC1AA"));
					break;
				case 2:
					ServiziLabel.SetTextColor(Color.ParseColor("#EFC1AA"));
					ShoppingLabel.SetTextColor(Color.ParseColor("#EFC1AA"));
					break;
			}
		}
	}
}
