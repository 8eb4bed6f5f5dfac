// Stand-in for the Gcm.Client component (Gcm.Client.GcmBroadcastReceiverBase<TService>), the
// receiver base that hands the push service's intents (registration, message) to the app's
// GcmServiceBase subclass TService.

using Android.Content;

namespace Gcm.Client
{
    public abstract class GcmBroadcastReceiverBase<TService> : BroadcastReceiver where TService : GcmServiceBase
    {
        public override void OnReceive(Context context, Intent intent)
        {
            GcmClient.RunService(typeof(TService), context, intent);
        }
    }
}
