/*
 * Holds the app-wide session state: language, the two service base addresses, the signed-in user,
 * the current station, train and device, and location values such as the closest station and its
 * distance. Twelve members are settable so any holder can update the session. The API version, app
 * language, base URLs, range limit and notification distance are get-only.
 */
using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Infrastructure
{
    public interface IApplicationContext
    {
		string ApiVersion { get; }
        string Language { get; set; }
        AppLanguage AppLanguage { get; }
        string NordeDorServicesBaseUrl { get; }
        string SYMEDORServicesBaseUrl { get; }
        User CurrentUser { get; set; }
        Station CurrentStation { get; set; }
        CurrentTrain CurrentTrain { get; set; }
        bool IsFirstAccess { get; set; }
        bool IsAutoLogged { get; set; }
        Device CurrentDevice { get; set; }
        bool CaligooSDKIsInit { get; set; }
        bool CaligooIsConnected { get; set; }
        string ClosestStationId { get; set; }
        double DistanceFromTheNearbyStation { get; set; }
        double RangeAreaLimitIntoStation { get; }
        string ConnectedWifiName { get; set; }
        double LocalNotificationDistance { get; }
    }
}
