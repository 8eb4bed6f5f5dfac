/*
 * Abstracts connectivity checks: a connected flag and asynchronous host reachability.
 */
using System.Threading.Tasks;

namespace Lanravik.AroundStation
{
    public interface INetworkService
    {
        bool IsConnected { get; }
        Task<bool> IsHostReachable (string host);
    }
}
