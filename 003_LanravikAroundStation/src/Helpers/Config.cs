using System;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation.Helpers
{
    public static class Config
    {
        /// <summary>
        /// The AROUNDSTATION_SERVER setting (for example http://127.0.0.1:5080/). When set, it takes
        /// the place of the scheme, host and port of every service address; unset, they stay.
        /// </summary>
        public static string Server
        {
            get { return Environment.GetEnvironmentVariable("AROUNDSTATION_SERVER"); }
        }

        /// <summary>
        /// Base address of the station web service, ending in "/".
        /// </summary>
        public static string WSHOST
        {
            get { return new ApplicationContext().NordeDorServicesBaseUrl; }
        }

        /// <summary>
        /// The given address moved onto Server, keeping its path; the address itself when Server is unset.
        /// </summary>
        public static string OnServer(string url)
        {
            var server = Server;
            if (string.IsNullOrEmpty(server))
                return url;
            return new Uri(new Uri(server.TrimEnd('/') + "/"), new Uri(url).PathAndQuery.TrimStart('/')).ToString();
        }
    }
}
