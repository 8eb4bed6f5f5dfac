// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.Login.LoginResult): what a
// successful login hands its callback. The stand-in login never succeeds (it answers
// "cancelled"), so none is made.

namespace Xamarin.Facebook.Login
{
    public class LoginResult : Java.Lang.Object
    {
        LoginResult(AccessToken accessToken)
        {
            AccessToken = accessToken;
        }

        public AccessToken AccessToken { get; private set; }
    }
}
