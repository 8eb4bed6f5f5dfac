using System.Collections.Generic;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Activities.Carousel
{
    /// <summary>
    /// Station carousel: the stations repeat LOOPS times, so the pager can be swiped either way
    /// from the middle without reaching an end. The page in front is drawn at BIG_SCALE and its
    /// neighbours at SMALL_SCALE; the selected page makes its station the view model's current one.
    /// </summary>
    public class CarouselPagerAdapter : FragmentStatePagerAdapter, ViewPager.IOnPageChangeListener
    {
        private SelectStationActivity context;
        private SelectStationViewModel viewModel;

        // Pages alive in the pager by position, so a scroll can rescale the two pages it moves.
        private Dictionary<int, CarouselFragment> pages = new Dictionary<int, CarouselFragment>();

        public CarouselPagerAdapter(SelectStationActivity context, FragmentManager fm, SelectStationViewModel viewModel) : base(fm)
        {
            this.context = context;
            this.viewModel = viewModel;
        }

        /// <summary>
        /// Every position maps to the station at position % station count.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            var station = viewModel.Stations[position % viewModel.Stations.Count];
            var scale = (context.pager != null && position == context.pager.CurrentItem) ? SelectStationActivity.BIG_SCALE : SelectStationActivity.SMALL_SCALE;

            var fragment = new CarouselFragment(station, scale);
            pages[position] = fragment;
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            pages.Remove(position);
            base.DestroyItem(container, position, @object);
        }

        public override int Count
        {
            get { return viewModel.Stations.Count * SelectStationActivity.LOOPS; }
        }

        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// While the pager moves from a page to the next one, the first shrinks and the second
        /// grows by the same amount.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            CarouselFragment current;
            CarouselFragment next;
            if (pages.TryGetValue(position, out current))
                current.SetScale(SelectStationActivity.BIG_SCALE - SelectStationActivity.DIFF_SCALE * positionOffset);
            if (pages.TryGetValue(position + 1, out next))
                next.SetScale(SelectStationActivity.SMALL_SCALE + SelectStationActivity.DIFF_SCALE * positionOffset);
        }

        /// <summary>
        /// The station in front is the one the select button enters.
        /// </summary>
        public void OnPageSelected(int position)
        {
            if (viewModel.Stations.Count > 0)
            {
                viewModel.CurrentStation = viewModel.Stations[position % viewModel.Stations.Count];
            }
        }
    }
}
