// Stand-in for MVVM Light's Android platform part (GalaSoft.MvvmLight.Views.ActivityBase): the
// activity base class that remembers the activity in the foreground, for DialogService.

using Android.App;

namespace GalaSoft.MvvmLight.Views
{
    public class ActivityBase : Activity
    {
        /// <summary>
        /// The ActivityBase that was resumed last.
        /// </summary>
        public static ActivityBase CurrentActivity { get; private set; }

        protected override void OnResume()
        {
            base.OnResume();
            CurrentActivity = this;
        }
    }
}
