// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.ICallbackManager and
// CallbackManagerFactory): hands an activity result to the callback registered for its request
// code (the login's), as the app does from OnActivityResult.

using System;
using System.Collections.Generic;
using Android.Content;

namespace Xamarin.Facebook
{
    public interface ICallbackManager
    {
        /// <summary>
        /// True when a callback was registered for the request code and got the result.
        /// </summary>
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create()
        {
            return new CallbackManager();
        }
    }

    internal class CallbackManager : ICallbackManager
    {
        readonly Dictionary<int, Action<int, Intent>> callbacks = new Dictionary<int, Action<int, Intent>>();

        internal void RegisterCallback(int requestCode, Action<int, Intent> callback)
        {
            lock (callbacks)
            {
                callbacks[requestCode] = callback;
            }
        }

        public bool OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            Action<int, Intent> callback;
            lock (callbacks)
            {
                if (!callbacks.TryGetValue(requestCode, out callback))
                {
                    return false;
                }
            }
            callback(resultCode, data);
            return true;
        }
    }
}
