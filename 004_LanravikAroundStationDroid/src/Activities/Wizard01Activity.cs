/*
 * Shows the setup wizard as swipeable pages and turns pages from its own touch handler rather than
 * from the pager's own swipe position. OnCreate resets the wizard view model, which is shared
 * through App.Locator, to its first step. It then builds a WizardPagerAdapter over that view model
 * and hooks the pager's Touch event. The handler compares the x coordinate at finger down with the
 * one at finger up and moves the adapter's CurrentPosition by one page, then tells the pager to
 * show it. A leftward release on the last page runs the view model's NextStepCommand instead.
 */
using Lanravik.AroundStation.Droid.Activities.Wizards;
using Lanravik.AroundStation.Droid.Infrastructure;
using Lanravik.AroundStation.ViewModels;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Flurry.Analytics;

namespace Lanravik.AroundStation.Droid.Activities
{
    [Activity(Label = "WizardActivity", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Wizard01Activity : FragmentActivityBase
    {
        /// <summary>
        /// x coordinate recorded on Down; x2 is recorded on Up, and the two are compared only on
        /// Up.
        /// </summary>
        private float x1;
        private float x2;

        /// <summary>
        /// Minimum horizontal travel in pixels, exclusive, that a release needs before it turns the
        /// page.
        /// </summary>
        private const int MinDistance = 100;

        private WizardPagerAdapter wizardPagerAdapter;
        private ViewPager viewPager;

        public WizardViewModel ViewModel
        {
            get { return App.Locator.Wizard; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            FlurryAgent.LogEvent("WizardPage");

            SetContentView(Resource.Layout.WizardLayout);

            // This runs before the adapter is built, so the page count and the view model's cursor
            // start from the first step.
            ViewModel.MoveFirst();

            wizardPagerAdapter = new WizardPagerAdapter(SupportFragmentManager, ViewModel);

            viewPager = FindViewById<ViewPager>(Resource.Id.WizardPager);
            viewPager.Adapter = wizardPagerAdapter;
            viewPager.Touch += viewPager_Touch;
        }

        private void viewPager_Touch(object sender, View.TouchEventArgs e)
        {
            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    x1 = e.Event.GetX();
                    break;
                case MotionEventActions.Up:
                    x2 = e.Event.GetX();

                    // Down at 400 and Up at 250 gives deltaX 150, which is over 100, so page 0
                    // becomes page 1. Equal coordinates fall to the else branch, where a deltaX of
                    // 0 turns nothing.
                    if (x1 > x2)
                    {
                        float deltaX = x1 - x2;
                        if (deltaX > MinDistance && wizardPagerAdapter.CurrentPosition < wizardPagerAdapter.Count - 1)
                        {
                            wizardPagerAdapter.CurrentPosition = wizardPagerAdapter.CurrentPosition + 1;
                            viewPager.SetCurrentItem(wizardPagerAdapter.CurrentPosition, true);
                        }
                        else if (wizardPagerAdapter.CurrentPosition >= wizardPagerAdapter.Count - 1)
                        {
                            ViewModel.NextStepCommand.Execute(null);
                        }
                    }
                    else
                    {
                        float deltaX = x2 - x1;
                        // Up at 300 after Down at 150 gives deltaX 150, so the previous page is
                        // shown unless this is page 0.
                        if (deltaX > MinDistance && wizardPagerAdapter.CurrentPosition > 0)
                        {
                            wizardPagerAdapter.CurrentPosition = wizardPagerAdapter.CurrentPosition - 1;
                            viewPager.SetCurrentItem(wizardPagerAdapter.CurrentPosition, true);
                        }
                    }
                    break;
            }
        }
    }
}
