/*
 * Feeds wizard fragments to a ViewPager, one per view model step. GetItem moves the shared cursor
 * before reading Current, so the cursor ends on whichever page was built last, possibly a
 * neighbour. CurrentPosition is advanced only by the activity's touch handler.
 */
using Android.Support.V4.App;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Activities.Wizards
{
    public class WizardPagerAdapter : FragmentStatePagerAdapter
    {
        private WizardViewModel wizardViewModel;

        public WizardPagerAdapter(FragmentManager fm, WizardViewModel wizardViewModel) : base(fm)
        {
            this.wizardViewModel = wizardViewModel;

            CurrentPosition = 0;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            // The index passed here is 0-based, while a fragment's Wizard.Step is this index plus
            // one.
            wizardViewModel.MoveTo(position);
            return new WizardFragment(wizardViewModel) { Wizard = wizardViewModel.Current };
        }

        public override int Count
        {
            get { return wizardViewModel.Length; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public int CurrentPosition { get; set; }
    }
}
