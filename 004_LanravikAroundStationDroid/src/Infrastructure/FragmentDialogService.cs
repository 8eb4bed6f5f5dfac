/*
 * All overloads funnel into the private Show, which reads FragmentActivityBase.CurrentActivity and
 * passes the title, message and button labels to FragmentActivityBase.ShowAlert. Errors and plain
 * messages pass a null second label, so only one button appears, and their Action callbacks are
 * wrapped to ignore the bool. The confirm/cancel overload is the only one that can show a second
 * button, and it returns the user's choice as the task result.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;

namespace Lanravik.AroundStation.Droid.Infrastructure
{
    /// <summary>
    /// Dialogs shown as alert dialogs on the activity in front. Each returned task completes when
    /// the user presses a button, after the callback has run.
    /// </summary>
    public class FragmentDialogService : IDialogService
    {
        public Task ShowError(string message, string title, string buttonText, Action afterHideCallback)
        {
            return Show(message, title, buttonText, null, confirmed =>
            {
                if (afterHideCallback != null)
                    afterHideCallback();
            });
        }

        public Task ShowError(Exception error, string title, string buttonText, Action afterHideCallback)
        {
            // Only the exception's Message is shown; error must not be null because it is
            // dereferenced here.
            return ShowError(error.Message, title, buttonText, afterHideCallback);
        }

        public Task ShowError(string message, string title, string buttonText)
        {
            return ShowError(message, title, buttonText, null);
        }

        public Task ShowMessage(string message, string title)
        {
            // Uses a fixed "OK" label and no callback; the task still completes when that button
            // is pressed.
            return Show(message, title, "OK", null, null);
        }

        public Task ShowMessage(string message, string title, string buttonText, Action afterHideCallback)
        {
            return Show(message, title, buttonText, null, confirmed =>
            {
                if (afterHideCallback != null)
                    afterHideCallback();
            });
        }

        public Task<bool> ShowMessage(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback)
        {
            // The task result is true for the confirm button and false for cancel; a null cancel
            // text shows only the confirm button.
            return Show(message, title, buttonConfirmText, buttonCancelText, afterHideCallback);
        }

        public Task ShowMessageBox(string message, string title)
        {
            return ShowMessage(message, title);
        }

        private static Task<bool> Show(string message, string title, string button1Label, string button2Label, Action<bool> afterHideCallback)
        {
            var completion = new TaskCompletionSource<bool>();
            var activity = FragmentActivityBase.CurrentActivity;
            if (activity == null)
            {
                // No activity to show the dialog on: the message is dropped, as nobody can answer it.
                completion.SetResult(false);
                return completion.Task;
            }
            FragmentActivityBase.ShowAlert(activity, title, message, button1Label, button2Label, confirmed =>
            {
                if (afterHideCallback != null)
                    afterHideCallback(confirmed);
                // The task completes only after the caller's callback has run, so code awaiting it
                // sees the callback's effects; if that callback throws, the task never completes.
                completion.TrySetResult(confirmed);
            });
            return completion.Task;
        }
    }
}
