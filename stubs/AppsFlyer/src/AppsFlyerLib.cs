// Stand-in for the AppsFlyer SDK binding (AppsFlyer.AppsFlyerLib), the install and launch tracker
// that the app's AppsFlyerDroid (IAppsTracker) calls. Tracking is not rebuilt: each tracking call
// prints one line to standard output and nothing is sent anywhere.

using System;
using Android.App;
using Android.Content;

namespace AppsFlyer
{
    public class AppsFlyerLib
    {
        static readonly AppsFlyerLib instance = new AppsFlyerLib();

        AppsFlyerLib()
        {
        }

        public static AppsFlyerLib Instance
        {
            get { return instance; }
        }

        public void TrackAppLaunch(Context context, string devKey)
        {
            Console.WriteLine("appsflyer: app launch " + devKey);
        }
    }
}
