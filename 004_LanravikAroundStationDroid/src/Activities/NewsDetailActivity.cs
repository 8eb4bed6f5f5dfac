/*
 * Shows one news item on a detail screen. OnCreate reads the navigation parameter and picks the
 * matching item from the shared news view model. It then fills the title, subtitle, description
 * and image, adds a date/time/place list for events, and attaches the button handlers. The widget
 * properties look up their views lazily and cache them, so they work only after SetContentView has
 * run. The fromAlert flag, taken from the parameter, decides whether Back goes to the home page or
 * to the previous screen. The share button opens a panel whose two buttons launch browser share
 * pages.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.App;
using Lanravik.AroundStation.Droid;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.Droid.TableItems;
using Lanravik.AroundStation.ViewModels;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using Lanravik.AroundStation.Droid.Helper;
using System.Linq;
using App = Lanravik.AroundStation.Droid.App;
using Lanravik.AroundStation.Droid.ComponentsUtility;
using Lanravik.AroundStation.Droid.Adapters;
using Android.Net;
using Flurry.Analytics;
using System;
using Koush;

namespace Lanravik.AroundStation.Droid.Activities {
	[Activity (Label = "NewsListActivity", Theme="@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class NewsDetailActivity : FragmentActivityBase
	{
		/// <summary>
		/// Rows for the event info list. It is built only for items of type "event" and dropped
		/// when Back is pressed.
		/// </summary>
		private List<InfoTableItem> tableInfoItems;
		/// <summary>
		/// True when the second entry of a string-array parameter equals "fromAlert".
		/// BackButton_Click then runs the home-page command instead of OnBackPressed.
		/// </summary>
		private bool fromAlert;

		#region Native Widget
		private TextView titleTextView;
		private TextView subtitleTextView;
		private TextView descriptionTextView;
		private ImageView imageView;
		private ImageButton backButton;
		private ImageButton shareFacebook;
		private ImageButton shareTwitter;
		private ImageButton share;
		private ImageButton closeShare;
		private ListView infoListView;
		private LinearLayout infoLayout;
		private RelativeLayout shareViewLayout;
		#endregion

		/// <summary>
		/// Comes from the app locator, so CurrentNews keeps its value between screens. When no
		/// usable parameter arrives, the item shown is whatever CurrentNews already holds.
		/// </summary>
		public NewsViewModel ViewModel { get { return App.Locator.News; } }
		public FragmentNavigationService Nav { get { return (FragmentNavigationService)ServiceLocator.Current.GetInstance<INavigationService>(); } }

		#region Activity Handler

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);

			FlurryAgent.LogEvent ("NewsDetailPage");
			SetContentView (Resource.Layout.ActivityNewsDetail);

			#region Param Checker
			// A plain string parameter is a news Id. A string array carries the Id first and an
			// alert marker second.
			var param = Nav.GetAndRemoveParameter(Intent);

			if (param != null && param is string) {
				// News is reloaded before each lookup. FirstOrDefault leaves CurrentNews null when
				// no item has that Id.
				ViewModel.LoadNews ();
				ViewModel.CurrentNews = ViewModel.News.Where(x => x.Id == param.ToString()).FirstOrDefault();
			}

			if (param != null && param.GetType () == typeof(string[])) {
				ViewModel.LoadNews ();
				ViewModel.CurrentNews = ViewModel.News.Where(x => x.Id == (param as string[])[0]).FirstOrDefault();
				// For example, {"42", "fromAlert"} selects the item with Id "42" and sets
				// fromAlert. Any other second entry leaves the flag false.
				fromAlert = (param as string[])[1] == "fromAlert";
			}

			// With no match, or with no parameter and no earlier item, the screen hands off to the
			// home page and skips all setup below, so none of the handlers get attached.
			if (ViewModel.CurrentNews == null) {
				ViewModel.GotoHomePageCommand.Execute (null);
				return;
			}
			#endregion

			FlurryAgent.LogEvent ("ReadNewsEvent",new Dictionary<string, string>(){{"NewsId", ViewModel.CurrentNews.Id}});

			TitleTextView.Text = ViewModel.CurrentNews.Title;
			SubTitleTextView.Text = ViewModel.CurrentNews.SubTitle;
			DescriptionTextView.Text = ViewModel.CurrentNews.Description;
			// Uses the detail image when it has one. For example, an empty ImageDetailUrl falls
			// back to CoverImage. placeholder_details is shown until the download completes.
			UrlImageViewHelper.SetUrlDrawable(ImageView, string.IsNullOrEmpty(ViewModel.CurrentNews.ImageDetailUrl) ? ViewModel.CurrentNews.CoverImage : ViewModel.CurrentNews.ImageDetailUrl, Resource.Drawable.placeholder_details);

			if (ViewModel.CurrentNews.Type == "event") {
				tableInfoItems = new List<InfoTableItem>();
				// Format "d" is the current culture's short date pattern, so the text follows the
				// device locale.
				tableInfoItems.Add (new InfoTableItem(){Type = InfoType.CALENDAR,Title = ViewModel.DateLabel, Subtitle = ViewModel.CurrentNews.Date.ToString("d")});
				// "HH" is a 24-hour clock, so 14:30 is shown as 14:30.
				tableInfoItems.Add (new InfoTableItem(){Type = InfoType.CLOCK2,Title = ViewModel.TimeLabel, Subtitle = string.Format("{0:HH:mm}",ViewModel.CurrentNews.Date)});
				tableInfoItems.Add (new InfoTableItem(){Type = InfoType.PLACE,Title = ViewModel.PlaceLabel, Subtitle = ViewModel.CurrentNews.EventLocation});

				InfoListView.Adapter = new InfoListAdapter(this, tableInfoItems);
				// The field is read directly here. It is already set because the InfoListView
				// getter on the line above looked the view up.
				infoListView.SetListViewHeightBasedOnChildren ();
			} else {
				// Items that aren't events hide the whole info block rather than show an empty
				// list.
				InfoLayout.Visibility = ViewStates.Gone;
			}

			// Handlers are attached once per OnCreate and are not detached anywhere in this class.
			BackButton.Click += BackButton_Click;
			Share.Click += Share_Click;
			ShareFacebook.Click += ShareFacebook_Click;
			ShareTwitter.Click += ShareTwitter_Click;
			CloseShare.Click += CloseShare_Click;
		}
		/// <summary>
		/// The share panel is only toggled: Share_Click shows it and this handler hides it again.
		/// </summary>
		void CloseShare_Click (object sender, EventArgs e)
		{
			ShareViewLayout.Visibility = ViewStates.Gone;
		}
		void Share_Click (object sender, EventArgs e)
		{
			ShareViewLayout.Visibility = ViewStates.Visible;
		}
		void ShareTwitter_Click (object sender, EventArgs e)
		{
			Intent intentBrowser = new Intent(Intent.ActionView);
			// Only spaces in the title are encoded. For example, "Big Sale" becomes
			// "Big%20Sale%20" followed by the permalink as it is.
			intentBrowser.SetData(Android.Net.Uri.Parse("http://twitter.com/intent/tweet?text=" + ViewModel.CurrentNews.Title.Replace(" ", "%20") + "%20" + ViewModel.CurrentNews.Permalink));
			StartActivity(intentBrowser);
		}
		void ShareFacebook_Click (object sender, EventArgs e)
		{
			Intent intentBrowser = new Intent(Intent.ActionView);
			// The permalink is appended unencoded and opened by whatever app handles the view
			// intent.
			intentBrowser.SetData(Android.Net.Uri.Parse("http://www.facebook.com/sharer/sharer.php?u=" + ViewModel.CurrentNews.Permalink));
			StartActivity(intentBrowser);
		}
		void BackButton_Click (object sender, EventArgs e)
		{
			// Drops the row list and asks the runtime for a full collection before leaving the
			// screen.
			tableInfoItems = null;
			
			GC.Collect ();
			
			if (fromAlert)
				ViewModel.GotoHomePageCommand.Execute (null);
			else
				OnBackPressed ();
		}
		#endregion

		#region Native Widgets
		/// <summary>
		/// Each widget getter runs FindViewById once and caches the result in its backing field. If
		/// the lookup returns null, it is retried on the next access.
		/// </summary>
		public TextView TitleTextView {
			get { return titleTextView ?? (titleTextView = FindViewById<TextView>(Resource.Id.newsDetailTitle)); }
		}
		public TextView SubTitleTextView {
			get { return subtitleTextView ?? (subtitleTextView = FindViewById<TextView>(Resource.Id.newsDetailSubTitle)); }
		}
		public TextView DescriptionTextView {
			get { return descriptionTextView ?? (descriptionTextView = FindViewById<TextView>(Resource.Id.newsDetailDescription)); }
		}
		public ImageView ImageView {
			get { return imageView ?? (imageView = FindViewById<ImageView>(Resource.Id.newsDetailImage)); }
		}
		public ImageButton BackButton {
			get { return backButton ?? (backButton = FindViewById<ImageButton>(Resource.Id.backButton)); }
		}
		public ImageButton ShareFacebook {
			get { return shareFacebook ?? (shareFacebook = FindViewById<ImageButton>(Resource.Id.shareFacebook)); }
		}
		public ImageButton ShareTwitter {
			get { return shareTwitter ?? (shareTwitter = FindViewById<ImageButton>(Resource.Id.shareTwitter)); }
		}
		public ImageButton Share {
			get { return share ?? (share = FindViewById<ImageButton>(Resource.Id.shareButton)); }
		}
		public ImageButton CloseShare {
			get { return closeShare ?? (closeShare = FindViewById<ImageButton>(Resource.Id.closeShare)); }
		}
		public ListView InfoListView {
			get { return infoListView ?? (infoListView = FindViewById<ListView>(Resource.Id.infoListView)); }
		}
		public LinearLayout InfoLayout {
			get { return infoLayout ?? (infoLayout = FindViewById<LinearLayout>(Resource.Id.infoLayout)); }
		}
		public RelativeLayout ShareViewLayout {
			get { return shareViewLayout ?? (shareViewLayout = FindViewById<RelativeLayout>(Resource.Id.shareViewLayout)); }
		}
		#endregion
	}
}
