/*
 * Implements the IAppsTracker launch call by forwarding it to the single AppsFlyerLib instance,
 * with the application-wide context and this class's developer key.
 */
using Android.App;
using AppsFlyer;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation.Droid.Infrastructure
{
    /// <summary>
    /// Reports the app's launches to AppsFlyer.
    /// </summary>
    public class AppsFlyerDroid : IAppsTracker
    {
        private const string DevKey = "YOUR_APPSFLYER_DEV_KEY";

        public void TrackAppLaunch()
        {
            AppsFlyerLib.Instance.TrackAppLaunch(Application.Context, DevKey);
        }
    }
}
