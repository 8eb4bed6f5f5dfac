using System;
using System.Collections.Generic;
using Android.App;
using Android.Support.V4.App;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.ViewModels;

namespace Lanravik.AroundStation.Droid.Infrastructure
{
    /// <summary>
    /// Base of the app's activities: remembers the activity in front (for navigation and dialogs),
    /// the navigation key it was opened under, and shows the messages its view models raise.
    /// </summary>
    public class FragmentActivityBase : FragmentActivity
    {
        private readonly Dictionary<MessagingViewModelBase, ShowMessageDelegate> messageHandlers = new Dictionary<MessagingViewModelBase, ShowMessageDelegate>();

        /// <summary>
        /// The activity in front; set each time an activity resumes.
        /// </summary>
        public static FragmentActivityBase CurrentActivity { get; set; }

        /// <summary>
        /// The key this activity was opened under through FragmentNavigationService (null when it
        /// was started another way).
        /// </summary>
        public string ActivityKey { get; private set; }

        /// <summary>
        /// The key of the activity being started; the next activity to resume takes it.
        /// </summary>
        internal static string NextPageKey { get; set; }

        protected override void OnResume()
        {
            CurrentActivity = this;
            if (string.IsNullOrEmpty(ActivityKey))
            {
                ActivityKey = NextPageKey;
                NextPageKey = null;
            }
            base.OnResume();
        }

        /// <summary>
        /// Shows every message the view model raises in an alert dialog on this activity.
        /// </summary>
        public void HandleMessages(MessagingViewModelBase viewModel)
        {
            if (viewModel == null || messageHandlers.ContainsKey(viewModel))
                return;
            ShowMessageDelegate handler = (type, title, content, button1Label, button2Label, afterHideCallback) =>
                ShowAlert(this, title, content, button1Label, button2Label, afterHideCallback);
            messageHandlers.Add(viewModel, handler);
            viewModel.ShowMessage += handler;
        }

        /// <summary>
        /// Stops showing the view model's messages on this activity.
        /// </summary>
        public void DehandleMessages(MessagingViewModelBase viewModel)
        {
            ShowMessageDelegate handler;
            if (viewModel != null && messageHandlers.TryGetValue(viewModel, out handler))
            {
                viewModel.ShowMessage -= handler;
                messageHandlers.Remove(viewModel);
            }
        }

        /// <summary>
        /// Shows an alert dialog; button1 calls back with true, button2 (only when it has a label)
        /// with false.
        /// </summary>
        internal static void ShowAlert(Activity activity, string title, string content, string button1Label, string button2Label, Action<bool> afterHideCallback)
        {
            var builder = new AlertDialog.Builder(activity);
            builder.SetTitle(title);
            builder.SetMessage(content);
            builder.SetCancelable(false);
            builder.SetPositiveButton(button1Label, (sender, e) =>
            {
                if (afterHideCallback != null)
                    afterHideCallback(true);
            });
            if (button2Label != null)
            {
                builder.SetNegativeButton(button2Label, (sender, e) =>
                {
                    if (afterHideCallback != null)
                        afterHideCallback(false);
                });
            }
            builder.Create().Show();
        }
    }
}
