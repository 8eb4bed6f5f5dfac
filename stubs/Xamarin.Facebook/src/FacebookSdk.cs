// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.FacebookSdk).
// Sign-in is not rebuilt (see Login/LoginManager.cs): there is nothing to initialize.

using Android.Content;

namespace Xamarin.Facebook
{
    public static class FacebookSdk
    {
        public static void SdkInitialize(Context applicationContext)
        {
        }
    }
}
