// Stand-in for the Gcm.Client component (Gcm.Client.GcmServiceBase), the IntentService base of the
// app's push service. It turns the intents that GcmClient hands it into the callbacks: a
// registration intent becomes OnRegistered with the registration id, a received message becomes
// OnMessage with the message's data as the intent's extras.

using System;
using Android.App;
using Android.Content;

namespace Gcm.Client
{
    public abstract class GcmServiceBase : IntentService
    {
        protected GcmServiceBase(params string[] senderIds)
        {
        }

        protected override void OnHandleIntent(Intent intent)
        {
            if (intent == null)
            {
                return;
            }

            if (intent.Action == GcmClient.ActionRegistration)
            {
                OnRegistered(this, intent.GetStringExtra(GcmClient.ExtraRegistrationId));
            }
            else if (intent.Action == GcmClient.ActionReceive)
            {
                OnMessage(this, intent);
            }
        }

        protected abstract void OnRegistered(Context context, string registrationId);

        protected abstract void OnUnRegistered(Context context, string registrationId);

        protected abstract void OnMessage(Context context, Intent intent);

        /// <summary>
        /// A recoverable error: true lets the registration be retried.
        /// </summary>
        protected virtual bool OnRecoverableError(Context context, string errorId)
        {
            return true;
        }

        protected abstract void OnError(Context context, string errorId);
    }
}
