using Android.Support.V4.App;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Activities.HomeNewsSlider
{
    /// <summary>
    /// One page per highlight of the home page view model, in the collection's order.
    /// </summary>
    public class HomeNewsSliderPagerAdapter : FragmentStatePagerAdapter
    {
        private HomePageViewModel viewModel;
        private HomePageActivity homePageActivity;

        public HomeNewsSliderPagerAdapter(FragmentManager fm, HomePageViewModel viewModel, HomePageActivity homePageActivity) : base(fm)
        {
            this.viewModel = viewModel;
            this.homePageActivity = homePageActivity;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            return new HomeNewsFragment(viewModel.Highlights[position], position, homePageActivity);
        }

        public override int Count
        {
            get { return viewModel.Highlights.Count; }
        }

        /// <summary>
        /// The highlights are reloaded in place, so a page already built may now show another
        /// highlight: every page is rebuilt on a change.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionNone;
        }

        /// <summary>
        /// Called by the activity when the highlights collection changes.
        /// </summary>
        public void NotifyChanged()
        {
            NotifyDataSetChanged();
        }
    }
}
