/*
 * Base view model that lets subclasses ask for a dialog by raising ShowMessage, which a view is
 * expected to subscribe to and render.
 */
using Lanravik.AroundStation.Infrastructure;
using GalaSoft.MvvmLight;
using System;

namespace Lanravik.AroundStation.ViewModels
{
    public class MessagingViewModelBase : ViewModelBase
    {
        public MessagingViewModelBase()
        {

        }
        public event ShowMessageDelegate ShowMessage;
        public void CallShowMessage(MessageType type, string title, string content, string button1Label, string button2Label = null, Action<bool> callback = null)
        {
            // With no subscriber the call does nothing, and any callback is never run.
            if (this.ShowMessage != null)
                this.ShowMessage(type, title, content, button1Label, button2Label, callback);

        }
    }
}
