// Stand-in for MVVM Light's Android platform part (GalaSoft.MvvmLight.Views.DialogService):
// IDialogService shown as an Android AlertDialog on the current ActivityBase. Each task completes
// when the user presses a button; the after-hide callback runs then.

using System;
using System.Threading.Tasks;
using Android.App;

namespace GalaSoft.MvvmLight.Views
{
    public class DialogService : IDialogService
    {
        public Task ShowError(string message, string title, string buttonText, Action afterHideCallback)
        {
            return Show(message, title, buttonText ?? "OK", null, afterHideCallback == null ? (Action<bool>)null : ok => afterHideCallback());
        }

        public Task ShowError(Exception error, string title, string buttonText, Action afterHideCallback)
        {
            return ShowError(error == null ? string.Empty : error.Message, title, buttonText, afterHideCallback);
        }

        public Task ShowMessage(string message, string title)
        {
            return Show(message, title, "OK", null, null);
        }

        public Task ShowMessage(string message, string title, string buttonText, Action afterHideCallback)
        {
            return Show(message, title, buttonText ?? "OK", null, afterHideCallback == null ? (Action<bool>)null : ok => afterHideCallback());
        }

        public Task<bool> ShowMessage(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback)
        {
            return Show(message, title, buttonConfirmText ?? "OK", buttonCancelText ?? "Cancel", afterHideCallback);
        }

        public Task ShowMessageBox(string message, string title)
        {
            return ShowMessage(message, title);
        }

        // Shows the dialog on the UI thread; the task's result is true for the confirm button.
        static Task<bool> Show(string message, string title, string confirmText, string cancelText, Action<bool> afterHideCallback)
        {
            var activity = ActivityBase.CurrentActivity;
            if (activity == null)
            {
                throw new InvalidOperationException("No activity is in the foreground to show the dialog on.");
            }

            var completion = new TaskCompletionSource<bool>();
            Action<bool> close = confirmed =>
            {
                if (afterHideCallback != null)
                {
                    afterHideCallback(confirmed);
                }
                completion.TrySetResult(confirmed);
            };

            activity.RunOnUiThread(() =>
            {
                var builder = new AlertDialog.Builder(activity)
                    .SetMessage(message)
                    .SetTitle(title)
                    .SetCancelable(false)
                    .SetPositiveButton(confirmText, (s, e) => close(true));
                if (cancelText != null)
                {
                    builder.SetNegativeButton(cancelText, (s, e) => close(false));
                }
                builder.Create().Show();
            });

            return completion.Task;
        }
    }
}
