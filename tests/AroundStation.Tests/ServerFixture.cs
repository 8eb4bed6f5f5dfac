using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AroundStation.Server;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Services;
using Microsoft.AspNetCore.Builder;
using SQLite;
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

    /// <summary>
    /// The core's two services joined as the ViewModelLocator joins them, on one context and a
    /// fresh SQLite file.
    /// </summary>
    public class CoreApp : LocalData
    {
        string file;

        public ApplicationContext Context { get; } = new ApplicationContext { Language = "it" };

        public MelvoVelServices Services { get; }

        public SymedorServices Symedor { get; }

        public CoreApp()
        {
            Services = new MelvoVelServices(Context, this, null, null);
            Symedor = new SymedorServices(Context);
        }

        public override SQLiteConnection GetConnection()
        {
            file = Path.Combine(Path.GetTempPath(), "aroundstation-test-" + Guid.NewGuid().ToString("N") + ".db3");
            return new SQLiteConnection(file);
        }

        public void Delete()
        {
            Dispose();
            File.Delete(file);
        }
    }
}
