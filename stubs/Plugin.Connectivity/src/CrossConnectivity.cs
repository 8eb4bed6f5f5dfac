// Stands in for Xam.Plugin.Connectivity (Plugin.Connectivity.CrossConnectivity), which is not served here.
// Only the members the core calls: Current.IsConnected and Current.IsRemoteReachable.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        static readonly Connectivity current = new Connectivity();

        public static Connectivity Current
        {
            get { return current; }
        }

        /// <summary>
        /// Set by the host to cut the connection (the device's "network off").
        /// </summary>
        public static bool NetworkOff { get; set; }
    }

    public class Connectivity
    {
        /// <summary>
        /// True when this machine has a network interface that is up, other than loopback.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return !CrossConnectivity.NetworkOff && NetworkInterface.GetAllNetworkInterfaces()
                    .Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            }
        }

        /// <summary>
        /// Opens a TCP connection to host:port; false when it fails or takes longer than msTimeout.
        /// </summary>
        public async Task<bool> IsRemoteReachable(string host, int port, int msTimeout)
        {
            if (CrossConnectivity.NetworkOff)
                return false;
            using (var client = new TcpClient())
            using (var timeout = new CancellationTokenSource(msTimeout))
            {
                try
                {
                    await client.ConnectAsync(host, port, timeout.Token);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
