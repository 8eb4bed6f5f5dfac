// Stand-in for MVVM Light's Android platform part (GalaSoft.MvvmLight.Views.ActivityBase): the
// activity base class that remembers the activity in the foreground and the navigation key it
// was started with, for NavigationService and DialogService.

using Android.App;

namespace GalaSoft.MvvmLight.Views
{
    public class ActivityBase : Activity
    {
        /// <summary>
        /// The ActivityBase that was resumed last.
        /// </summary>
        public static ActivityBase CurrentActivity { get; private set; }

        /// <summary>
        /// The key that the next started ActivityBase takes as its ActivityKey (set by
        /// NavigationService.NavigateTo just before it starts the activity).
        /// </summary>
        public static string NextPageKey { get; set; }

        /// <summary>
        /// The navigation key this activity was started with; null for one not started by
        /// NavigationService.
        /// </summary>
        public string ActivityKey { get; private set; }

        public static void GoBack()
        {
            if (CurrentActivity != null)
            {
                CurrentActivity.OnBackPressed();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (ActivityKey == null)
            {
                ActivityKey = NextPageKey;
                NextPageKey = null;
            }
            CurrentActivity = this;
        }
    }
}
