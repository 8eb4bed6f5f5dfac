// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.FacebookException).

namespace Xamarin.Facebook
{
    public class FacebookException : Java.Lang.Exception
    {
        public FacebookException(string message) : base(message)
        {
        }
    }
}
