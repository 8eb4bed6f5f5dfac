// Stand-in for MVVM Light's Android platform part (GalaSoft.MvvmLight.Views.NavigationService):
// page keys configured to activity types; NavigateTo starts the key's activity from the current
// ActivityBase. A navigation parameter stays in memory here, and the started activity's Intent
// carries its id in the extra "ParameterKey" so that GetAndRemoveParameter can hand it over.

using System;
using System.Collections.Generic;
using Android.Content;

namespace GalaSoft.MvvmLight.Views
{
    public class NavigationService : INavigationService
    {
        public const string ParameterKeyName = "ParameterKey";

        readonly Dictionary<string, Type> pagesByKey = new Dictionary<string, Type>();
        readonly Dictionary<string, object> parametersByKey = new Dictionary<string, object>();

        public string CurrentPageKey
        {
            get { return ActivityBase.CurrentActivity == null ? null : ActivityBase.CurrentActivity.ActivityKey; }
        }

        public void Configure(string key, Type activityType)
        {
            lock (pagesByKey)
            {
                pagesByKey[key] = activityType;
            }
        }

        public object GetAndRemoveParameter(Intent intent)
        {
            if (intent == null)
            {
                throw new ArgumentNullException("intent");
            }

            var extras = intent.Extras;
            var id = extras == null ? null : extras.GetString(ParameterKeyName);
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            lock (parametersByKey)
            {
                object parameter;
                if (!parametersByKey.TryGetValue(id, out parameter))
                {
                    return null;
                }
                parametersByKey.Remove(id);
                return parameter;
            }
        }

        public void GoBack()
        {
            ActivityBase.GoBack();
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            var current = ActivityBase.CurrentActivity;
            if (current == null)
            {
                throw new InvalidOperationException("No activity is in the foreground to navigate from.");
            }

            Type activityType;
            lock (pagesByKey)
            {
                if (!pagesByKey.TryGetValue(pageKey, out activityType))
                {
                    throw new ArgumentException("No page is configured for the key " + pageKey + ".", "pageKey");
                }
            }

            var intent = new Intent(current, activityType);
            if (parameter != null)
            {
                var id = Guid.NewGuid().ToString();
                lock (parametersByKey)
                {
                    parametersByKey[id] = parameter;
                }
                intent.PutExtra(ParameterKeyName, id);
            }

            ActivityBase.NextPageKey = pageKey;
            current.StartActivity(intent);
        }
    }
}
