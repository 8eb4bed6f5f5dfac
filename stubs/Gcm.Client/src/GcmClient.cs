// Stand-in for the Gcm.Client component (Gcm.Client.GcmClient), the client of Google Cloud
// Messaging. Push delivery is not rebuilt: Register makes the registration id on the device (once:
// it is kept in the phone's data folder, as a registered phone keeps its id) and hands it to the
// app's push service (OnRegistered); a message comes only from the device, which
// calls DeliverMessage (its `push key=value ...` command), and reaches the service's OnMessage.
// The service is the GcmServiceBase subclass named by the app's GcmBroadcastReceiverBase<TService>
// receiver; the host starts it.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;

namespace Gcm.Client
{
    public static class GcmClient
    {
        public const string ActionRegistration = "com.google.android.c2dm.intent.REGISTRATION";
        public const string ActionReceive = "com.google.android.c2dm.intent.RECEIVE";
        public const string ExtraRegistrationId = "registration_id";
        public const string PermissionReceive = "com.google.android.c2dm.permission.RECEIVE";
        public const string ManifestPath = "Properties/AndroidManifest.xml";

        /// <summary>
        /// The device has the push service, so there is nothing it lacks.
        /// </summary>
        public static void CheckDevice(Context context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
        }

        /// <summary>
        /// Throws when the app's manifest lacks the push permissions: the GCM receive permission and
        /// the app's own PACKAGE.permission.C2D_MESSAGE.
        /// </summary>
        public static void CheckManifest(Context context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            var path = Path.Combine(AppContext.BaseDirectory, ManifestPath);
            if (!File.Exists(path))
            {
                throw new InvalidOperationException("The application has no manifest at " + ManifestPath + ".");
            }

            var manifest = XDocument.Load(path).Root;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var packageName = (string)manifest.Attribute("package");
            var permissions = manifest.Elements("uses-permission")
                .Select(e => (string)e.Attribute(android + "name"))
                .ToList();
            foreach (var permission in new[] { PermissionReceive, packageName + ".permission.C2D_MESSAGE" })
            {
                if (!permissions.Contains(permission))
                {
                    throw new InvalidOperationException("Expecting permission " + permission + " in the application's manifest.");
                }
            }
        }

        /// <summary>
        /// Hands this device's registration id (made at the first registration) to the app's push service.
        /// </summary>
        public static void Register(Context context, params string[] senderIds)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            if (senderIds == null || senderIds.Length == 0)
            {
                throw new ArgumentException("At least one sender id is needed.", "senderIds");
            }

            var intent = new Intent(ActionRegistration);
            var file = Path.Combine(Android.Host.DeviceHost.Current.DataDirectory, "gcm-registration-id");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "device-" + Guid.NewGuid().ToString("N"));
            }
            intent.PutExtra(ExtraRegistrationId, File.ReadAllText(file));
            Deliver(context, intent);
        }

        /// <summary>
        /// The device's entry point for a push message: the data becomes the extras of the intent
        /// that the app's push service gets in OnMessage.
        /// </summary>
        public static void DeliverMessage(Context context, IDictionary<string, string> data)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            var intent = new Intent(ActionReceive);
            var extras = new Bundle();
            if (data != null)
            {
                foreach (var pair in data)
                {
                    extras.PutString(pair.Key, pair.Value);
                }
            }
            intent.PutExtras(extras);
            Deliver(context, intent);
        }

        // Through the app's receiver, as the push service would.
        static void Deliver(Context context, Intent intent)
        {
            var receiverType = AppAssemblies(context).SelectMany(LoadableTypes).FirstOrDefault(IsReceiver);
            if (receiverType == null)
            {
                throw new InvalidOperationException("The application has no GcmBroadcastReceiverBase receiver.");
            }
            var receiver = (BroadcastReceiver)Activator.CreateInstance(receiverType);
            receiver.OnReceive(context, intent);
        }

        // Starts the service with the intent, as the push service would.
        internal static void RunService(Type serviceType, Context context, Intent intent)
        {
            var start = new Intent(context, serviceType);
            start.SetAction(intent.Action);
            if (intent.Extras != null)
            {
                start.PutExtras(intent.Extras);
            }
            context.StartService(start);
        }

        // The context's own assembly (the app's) first, then the other loaded ones.
        static IEnumerable<Assembly> AppAssemblies(Context context)
        {
            var own = context.GetType().Assembly;
            return new[] { own }.Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => a != own && !a.IsDynamic));
        }

        static bool IsReceiver(Type type)
        {
            if (type.IsAbstract)
            {
                return false;
            }
            for (var t = type.BaseType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(GcmBroadcastReceiverBase<>))
                {
                    return true;
                }
            }
            return false;
        }

        static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
