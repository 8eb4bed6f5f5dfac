using Android.App;
using Android.Content;
using Gcm.Client;

namespace Lanravik.AroundStation.Droid.Infrastructure
{
    /// <summary>
    /// Receives the GCM intents and hands them to GcmService.
    /// </summary>
    [BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter(new string[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    [IntentFilter(new string[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    [IntentFilter(new string[] { "com.google.android.gcm.intent.RETRY" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    public class GcmBroadcastReceiver : GcmBroadcastReceiverBase<GcmService>
    {
        /// <summary>
        /// The GCM sender ids (project numbers) the app registers with.
        /// </summary>
        public static string[] SENDER_IDS = new string[] { "YOUR_GCM_SENDER_ID" };
    }
}
