// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.IFacebookCallback): the result
// callback of a Facebook operation such as the login.

namespace Xamarin.Facebook
{
    public interface IFacebookCallback
    {
        void OnSuccess(Java.Lang.Object result);

        void OnCancel();

        void OnError(FacebookException error);
    }
}
