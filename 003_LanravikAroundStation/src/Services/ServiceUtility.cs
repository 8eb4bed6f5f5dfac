using System;
using System.Net.Http;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation.Services
{
    /// <summary>
    /// HttpClient and version for the train service, whose base address is SYMEDORServicesBaseUrl.
    /// </summary>
    public static class ServiceUtility
    {
        public static string ApiVersion
        {
            get { return new ApplicationContext().ApiVersion; }
        }

        public static HttpClient CreateClient()
        {
            return new HttpClient { BaseAddress = new Uri(new ApplicationContext().SYMEDORServicesBaseUrl) };
        }
    }
}
