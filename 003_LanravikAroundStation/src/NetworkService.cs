/*
 * Implements the connectivity contract on the cross-platform connectivity plugin's current
 * instance.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;

using Plugin.Connectivity;

namespace Lanravik.AroundStation
{
    public class NetworkService : INetworkService
    {
        public bool IsConnected
        {
            get { return CrossConnectivity.Current.IsConnected; }
        }

        public async Task<bool> IsHostReachable(string host)
        {
            // Probes the host on port 80, giving up after 5000 milliseconds.
            return await CrossConnectivity.Current.IsRemoteReachable(host, 80, 5000);
        }
    }
}
