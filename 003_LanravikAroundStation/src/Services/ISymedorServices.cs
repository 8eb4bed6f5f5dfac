/*
 * Declares the train and alert operations: arrival, departure and suggestion lists, device
 * registration, push token setup, and adding, removing and querying an alert, all asynchronous.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation.Services
{
    /// <summary>
    /// Train and alert API whose base address is SYMEDORServicesBaseUrl.
    /// </summary>
    public interface ISymedorServices
    {
        Task<IEnumerable<Arrival>> GetArrivals();
        Task<IEnumerable<Departure>> GetDepartures();
        Task<IEnumerable<Suggestion>> GetSuggestions();
        /// <summary>
        /// Defaults register the device in sandbox mode with badge, alert and sound enabled.
        /// </summary>
        Task<bool> RegisterDevice(ApplicationInfo applicationInfo, Device device, string mode = "sandbox", bool badge = true, bool alert = true, bool sound = true);
        Task<string> SetPushToken();
        Task<bool> AddAlert(string mode);
        Task<string> RemoveAlert();
        Task<bool> GetAlert();
    }
}
