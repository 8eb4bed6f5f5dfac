// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.Login.LoginManager).
// Sign-in is not rebuilt: there is no Facebook login screen on this device, so a login answers
// "cancelled": the activity result that comes back is RESULT_CANCELED, handed through the
// registered callback manager to the callback's OnCancel.

using System.Collections.Generic;
using Android.App;

namespace Xamarin.Facebook.Login
{
    public class LoginManager : Java.Lang.Object
    {
        // The request code of the login's activity result.
        public const int LoginRequestCode = 64206;
        const int ResultCanceled = 0;

        static readonly LoginManager instance = new LoginManager();

        CallbackManager callbackManager;

        LoginManager()
        {
        }

        public static LoginManager Instance
        {
            get { return instance; }
        }

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
        {
            var manager = (CallbackManager)callbackManager;
            manager.RegisterCallback(LoginRequestCode, (resultCode, data) =>
            {
                if (resultCode == ResultCanceled)
                {
                    callback.OnCancel();
                }
                else
                {
                    callback.OnError(new FacebookException("Facebook sign-in is not available on this device."));
                }
            });
            this.callbackManager = manager;
        }

        public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
        {
            var manager = callbackManager;
            if (manager == null)
            {
                return;
            }
            // The login screen would answer later, on the UI thread.
            activity.RunOnUiThread(() => manager.OnActivityResult(LoginRequestCode, ResultCanceled, null));
        }
    }
}
