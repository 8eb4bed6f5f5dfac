using System;
using System.Linq;
using System.Threading.Tasks;
using AroundStation.Server;
using Microsoft.AspNetCore.Builder;
using Xunit;

// Each server fixture points the process-wide AROUNDSTATION_SERVER at itself: one test class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AroundStation.Tests
{
    /// <summary>
    /// The replacement server, started in-process on a free loopback port, with
    /// AROUNDSTATION_SERVER pointed at it.
    /// </summary>
    public class ServerFixture : IAsyncLifetime
    {
        WebApplication app;

        public string Url { get; private set; }

        public ServerState State => app.Services.GetService(typeof(ServerState)) as ServerState;

        public async Task InitializeAsync()
        {
            app = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            await app.StartAsync();
            Url = app.Urls.First().TrimEnd('/') + "/";
            Environment.SetEnvironmentVariable("AROUNDSTATION_SERVER", Url);
        }

        public async Task DisposeAsync()
        {
            await app.StopAsync();
            await app.DisposeAsync();
        }
    }
}
