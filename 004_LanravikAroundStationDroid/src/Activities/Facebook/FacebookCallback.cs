/*
 * Adapts the Facebook SDK's untyped callback to managed delegates: each callback calls its
 * matching action if one is set and otherwise does nothing; success first casts the Java result to
 * TResult.
 */
using System;
using Xamarin.Facebook;

namespace Lanravik.AroundStation.Droid.Activities.Facebook
{
    /// <summary>
    /// A Facebook callback that forwards success, cancel and error to the actions set on it.
    /// </summary>
    public class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback where TResult : Java.Lang.Object
    {
        public Action<TResult> HandleSuccess { get; set; }
        public Action HandleCancel { get; set; }
        public Action<FacebookException> HandleError { get; set; }

        public void OnSuccess(Java.Lang.Object result)
        {
            // A null result still reaches HandleSuccess, as null, because casting null always
            // succeeds.
            if (HandleSuccess != null)
                HandleSuccess((TResult)result);
        }

        public void OnCancel()
        {
            if (HandleCancel != null)
                HandleCancel();
        }

        public void OnError(FacebookException error)
        {
            if (HandleError != null)
                HandleError(error);
        }
    }
}
