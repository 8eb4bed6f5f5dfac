// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.AccessToken).
// No one signs in through Facebook here (the login answers "cancelled"), so no token is ever made
// and CurrentAccessToken stays null.

namespace Xamarin.Facebook
{
    public class AccessToken : Java.Lang.Object
    {
        AccessToken(string userId)
        {
            UserId = userId;
        }

        public static AccessToken CurrentAccessToken { get; private set; }

        public string UserId { get; private set; }
    }
}
