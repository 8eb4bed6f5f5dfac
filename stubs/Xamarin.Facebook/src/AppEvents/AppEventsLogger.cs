// Stand-in for the Facebook Android SDK binding (Xamarin.Facebook.AppEvents.AppEventsLogger).
// The app only names this namespace in a using line; app events are not rebuilt.

namespace Xamarin.Facebook.AppEvents
{
    public static class AppEventsLogger
    {
    }
}
