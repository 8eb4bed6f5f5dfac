/*
 * Holds app-wide session state behind IApplicationContext: language, current user, station, train
 * and device, connection flags, the nearest-station distance and id, and fixed limits. Most
 * members are plain settable properties shared by whoever holds this instance. The derived ones
 * read a constant or Language on every access. ApplicationResourceManager reads Language from here
 * on each lookup to pick a string table.
 */
using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Infrastructure
{
	public class ApplicationContext : IApplicationContext
    {
		private const string DEV_URL = "https://dev.stationapp.example/ws/";
		private const string PRODUCTION_URL = "https://admin.stationapp.example/ws/";
        private const string STAGING_URL = "https://staging.stationapp.example/ws/";
		private const double RANGE_AREA_LIMIT_INTO_STATION = 500;
		private const double LOCAL_NOTIFICATION_DISTANCE = 300;
		public ApplicationContext()
        {

        }
        public string ApiVersion
        {
            get { return "140"; }
        }
        public string Language { get; set; }
        /// <summary>
        /// Only the exact value "en" gives English; null, "EN" or any other value falls back to
        /// Italian.
        /// </summary>
        public AppLanguage AppLanguage { get { return Language == "en" ? AppLanguage.en : AppLanguage.it; } }
        /// <summary>
        /// Both base URL properties pass the same production constant to Helpers.Config.OnServer on
        /// every read.
        /// </summary>
        public string NordeDorServicesBaseUrl { get { return Helpers.Config.OnServer(PRODUCTION_URL); } }
        public string SYMEDORServicesBaseUrl { get { return Helpers.Config.OnServer(PRODUCTION_URL); } }
		public User CurrentUser { get; set; }
        public Station CurrentStation { get; set; }
        public CurrentTrain CurrentTrain { get; set; }
        public bool IsFirstAccess { get; set; }
        public bool IsAutoLogged { get; set; }
        public Device CurrentDevice { get; set; }
        public bool CaligooSDKIsInit { get; set; }
        public bool CaligooIsConnected { get; set; }
        public double DistanceFromTheNearbyStation { get; set; }
        public string ClosestStationId { get; set; }
        public string ConnectedWifiName { get; set; }
		public double LocalNotificationDistance { get { return LOCAL_NOTIFICATION_DISTANCE; } }
		public double RangeAreaLimitIntoStation { get { return RANGE_AREA_LIMIT_INTO_STATION; } }
	}
}
