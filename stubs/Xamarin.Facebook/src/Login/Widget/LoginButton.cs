// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.Login.Widget.LoginButton).
// The app only names this namespace in using lines; its Facebook button is a plain Button.

using Android.Content;
using Android.Widget;

namespace Xamarin.Facebook.Login.Widget
{
    public class LoginButton : Button
    {
        public LoginButton(Context context) : base(context)
        {
        }
    }
}
