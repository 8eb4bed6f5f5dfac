// Stand-in for the Flurry Analytics SDK binding (Flurry.Analytics.FlurryAgent).
// Tracking is not rebuilt: each call the app makes prints one line to standard output and
// nothing is sent anywhere.

using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Flurry.Analytics
{
    public static class FlurryAgent
    {
        public static void Init(Context context, string apiKey)
        {
            Console.WriteLine("flurry: init " + apiKey);
        }

        public static void SetLogEnabled(bool enabled)
        {
            Console.WriteLine("flurry: log enabled " + enabled);
        }

        public static void SetLogEvents(bool logEvents)
        {
            Console.WriteLine("flurry: log events " + logEvents);
        }

        public static void SetLogLevel(int level)
        {
            Console.WriteLine("flurry: log level " + level);
        }

        public static void LogEvent(string eventId)
        {
            Console.WriteLine("flurry: event " + eventId);
        }

        public static void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            var text = parameters == null ? "" : string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value));
            Console.WriteLine("flurry: event " + eventId + " {" + text + "}");
        }
    }
}
