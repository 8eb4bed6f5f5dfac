// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.FacebookSdk).
// Sign-in is not rebuilt (see Login/LoginManager.cs): initializing only keeps the application
// context.

using Android.Content;

namespace Xamarin.Facebook
{
    public static class FacebookSdk
    {
        static Context applicationContext;

        public static void SdkInitialize(Context applicationContext)
        {
            FacebookSdk.applicationContext = applicationContext;
        }
    }
}
