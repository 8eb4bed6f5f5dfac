// Stand-in for Google Play services' advertising-id binding (Android.Gms.Ads.Identifier).
// The app only names this namespace in a using line; no advertising id exists on this device.

namespace Android.Gms.Ads.Identifier
{
    public static class AdvertisingIdClient
    {
    }
}
