// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.Login.Widget.LoginButton): the
// SDK's sign-in button, which the app's layouts hold hidden and click from their own Facebook
// button. A click starts the login through LoginManager, whose registered callback gets the result
// (on this device: cancelled).

using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Xamarin.Facebook.Login.Widget
{
    public class LoginButton : Button
    {
        public LoginButton(Context context) : base(context)
        {
        }

        public LoginButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public override bool PerformClick()
        {
            base.PerformClick();
            LoginManager.Instance.LogInWithReadPermissions((Activity)Context, new List<string>());
            return true;
        }
    }
}
