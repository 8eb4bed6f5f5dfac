using System;
using System.Collections.Generic;
using Android.Content;
using GalaSoft.MvvmLight.Views;

namespace Lanravik.AroundStation.Droid.Infrastructure
{
    /// <summary>
    /// Navigation for the FragmentActivityBase activities: each page key is configured to an
    /// activity type, and navigating starts that activity from the one in front. A parameter stays
    /// in memory under a fresh id that travels in the intent extra "ParameterKey".
    /// </summary>
    public class FragmentNavigationService : INavigationService
    {
        public const string ParameterKeyName = "ParameterKey";

        private readonly Dictionary<string, Type> pagesByKey = new Dictionary<string, Type>();
        private readonly Dictionary<string, object> parametersById = new Dictionary<string, object>();

        /// <summary>
        /// The key the activity in front was opened under, or null.
        /// </summary>
        public string CurrentPageKey
        {
            get
            {
                var current = FragmentActivityBase.CurrentActivity;
                return current == null ? null : current.ActivityKey;
            }
        }

        public void Configure(string key, Type activityType)
        {
            lock (pagesByKey)
            {
                pagesByKey[key] = activityType;
            }
        }

        /// <summary>
        /// Closes the activity in front as the Back key does.
        /// </summary>
        public void GoBack()
        {
            var current = FragmentActivityBase.CurrentActivity;
            if (current != null)
                current.OnBackPressed();
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            var current = FragmentActivityBase.CurrentActivity;
            if (current == null)
                throw new InvalidOperationException("No current activity to navigate from");

            Type activityType;
            lock (pagesByKey)
            {
                if (!pagesByKey.TryGetValue(pageKey, out activityType))
                    throw new ArgumentException(string.Format("No such page: {0}", pageKey), "pageKey");
            }

            var intent = new Intent(current, activityType);
            if (parameter != null)
            {
                var id = Guid.NewGuid().ToString();
                lock (parametersById)
                {
                    parametersById[id] = parameter;
                }
                intent.PutExtra(ParameterKeyName, id);
            }

            FragmentActivityBase.NextPageKey = pageKey;
            current.StartActivity(intent);
        }

        /// <summary>
        /// Returns the parameter the intent was started with (null if none) and forgets it.
        /// </summary>
        public object GetAndRemoveParameter(Intent intent)
        {
            if (intent == null || intent.Extras == null)
                return null;
            var id = intent.Extras.GetString(ParameterKeyName);
            if (string.IsNullOrEmpty(id))
                return null;
            lock (parametersById)
            {
                object parameter;
                if (!parametersById.TryGetValue(id, out parameter))
                    return null;
                parametersById.Remove(id);
                return parameter;
            }
        }

        public T GetAndRemoveParameter<T>(Intent intent)
        {
            return (T)GetAndRemoveParameter(intent);
        }
    }
}
