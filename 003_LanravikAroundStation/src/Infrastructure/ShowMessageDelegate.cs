/*
 * Shows a titled, typed message with two button labels and a bool callback.
 */
using System;

namespace Lanravik.AroundStation.Infrastructure
{
    public delegate void ShowMessageDelegate (MessageType type, string title, string content, 
		string button1Label, string button2Label, Action<bool> afterHideCallback);
}
