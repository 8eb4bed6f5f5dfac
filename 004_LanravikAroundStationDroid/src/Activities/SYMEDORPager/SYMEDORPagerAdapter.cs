/*
 * Supplies the two pages of the station board pager, departures at position 0 and arrivals at
 * position 1, each built around the view model given to the constructor. As a state pager adapter,
 * it lets the fragment manager destroy off-screen pages and calls GetItem again to rebuild them.
 * Each field therefore holds only the latest fragment made for its position.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using static Android.Widget.AdapterView;

namespace Lanravik.AroundStation.Droid.Activities.SYMEDORPager
{
    public class SYMEDORPagerAdapter : Android.Support.V4.App.FragmentStatePagerAdapter
    {
        private const int FragmentSYMEDORCount = 2;

        private ViewModels.SYMEDORViewModel viewModel;

        private DeparturePagerFragment departurePagerFragment;
        private ArrivalPagerFragment arrivalPagerFragment;

        public SYMEDORPagerAdapter(Android.Support.V4.App.FragmentManager fm, ViewModels.SYMEDORViewModel vm) : base(fm)
        {
            viewModel = vm;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    departurePagerFragment = new DeparturePagerFragment(viewModel);
                    return departurePagerFragment;
                case 1:
                    arrivalPagerFragment = new ArrivalPagerFragment(viewModel);
                    return arrivalPagerFragment;
                default:
                    // Not reached by the pager, which only asks for positions below Count.
                    return null;
            }
        }

        public override int Count => FragmentSYMEDORCount;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
