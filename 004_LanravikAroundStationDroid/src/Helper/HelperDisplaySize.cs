using Android.Content.Res;

namespace Lanravik.AroundStation.Droid.Helper
{
    /// <summary>
    /// The size of the device's screen.
    /// </summary>
    public static class HelperDisplaySize
    {
        /// <summary>
        /// The screen width, in density-independent pixels when inDp is true, else in pixels.
        /// </summary>
        public static int GetWidthScreenSize(bool inDp)
        {
            var metrics = Resources.System.DisplayMetrics;
            return inDp ? (int)(metrics.WidthPixels / metrics.Density) : metrics.WidthPixels;
        }
    }
}
