using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Koush;
using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Droid.Activities.HomeNewsSlider
{
    /// <summary>
    /// One highlight on the home slider: image, title, subtitle and description. A tap on the
    /// image hands the highlight to the home page; a drag on the page moves the home panel.
    /// </summary>
    public class HomeNewsFragment : Fragment
    {
        private Highlight highlight;
        private int position;
        private HomePageActivity homePageActivity;

        private ImageView imageNews;

        /// <summary>
        /// The highlight is passed into the constructor, so the framework cannot rebuild this
        /// fragment by itself, because that needs a parameterless constructor.
        /// </summary>
        public HomeNewsFragment(Highlight highlight, int position, HomePageActivity homePageActivity)
        {
            this.highlight = highlight;
            this.position = position;
            this.homePageActivity = homePageActivity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var homeNewsLayout = inflater.Inflate(Resource.Layout.HomeNewsFragment, container, false);

            imageNews = homeNewsLayout.FindViewById<ImageView>(Resource.Id.imageNews);
            UrlImageViewHelper.SetUrlDrawable(imageNews, highlight.Image, Resource.Drawable.placeholder_details);

            homeNewsLayout.FindViewById<TextView>(Resource.Id.textNewsTitle).Text = highlight.Title;
            homeNewsLayout.FindViewById<TextView>(Resource.Id.textNewsSubtitle).Text = highlight.SubTitle;
            homeNewsLayout.FindViewById<TextView>(Resource.Id.textNewsDescription).Text = highlight.Description;

            imageNews.Click += imageNews_Click;
            // The home page slides its panel with the same handler it uses for its own touches.
            homeNewsLayout.SetOnTouchListener(homePageActivity);

            return homeNewsLayout;
        }

        private void imageNews_Click(object sender, EventArgs e)
        {
            homePageActivity.CurrentHighlight = highlight;
            homePageActivity.CurrentPageIndex = position;
            homePageActivity.viewPager_Click();
        }
    }
}
