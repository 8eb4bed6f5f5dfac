using System.Linq;
using System.Threading.Tasks;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Xunit;

namespace AroundStation.Tests
{
    /// <summary>
    /// The replacement server through the core's own services.
    /// </summary>
    public class ServerTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture server;

        public ServerTests(ServerFixture server)
        {
            this.server = server;
        }

        static async Task<CoreApp> AtStation(string id)
        {
            var app = new CoreApp();
            app.Context.CurrentStation = (await app.Services.GetStations()).First(x => x.Id == id);
            return app;
        }

        [Fact]
        public async Task StationListAndContentOfEachStation()
        {
            var app = new CoreApp();
            var stations = (await app.Services.GetStations()).ToList();
            Assert.Equal(new[] { "Milano Centrale", "Roma Termini" }, stations.Select(x => x.Name));
            Assert.Equal("45.4862", stations[0].Latitude);

            app.Context.CurrentStation = stations[0];
            var stores = (await app.Services.GetStores()).ToList();
            Assert.Equal(new[] { "101", "102", "103" }, stores.Select(x => x.Id));
            Assert.StartsWith(server.Url + "img/", stores[0].ImageUrl);
            var floors = (await app.Services.GetMaps()).ToList();
            Assert.Equal("72", floors[0].PassPointList.First().DestinationList.First().TargetFloor);
            Assert.Equal(2, (await app.Services.GetNewNotifications("7")).Count());

            app.Context.CurrentStation = stations[1];
            Assert.Equal(new[] { "111", "112" }, (await app.Services.GetStores()).Select(x => x.Id));
            app.Delete();
        }

        [Fact]
        public async Task RegisterThenLogin()
        {
            var app = await AtStation("7");
            Assert.Equal("", await app.Services.RegisterOrUpdateProfile("Mario", "Rossi", "01/02/1980", "mario@example.org", "p&ss", "015146", null, "1,2", "[7]", true));
            Assert.NotEmpty(await app.Services.RegisterOrUpdateProfile("Mario", "Rossi", "01/02/1980", "mario@example.org", "x", "015146", null, "", "[7]", true));

            Assert.Equal("E-mail o password non corretti", await app.Services.Login("mario@example.org", "wrong", null));
            Assert.Null(app.Context.CurrentUser);

            Assert.Equal("", await app.Services.Login("mario@example.org", "p&ss", null));
            Assert.Equal("Milano", app.Context.CurrentUser.City);
            Assert.Equal("MI", app.Context.CurrentUser.Province);
            Assert.Equal("1,2", app.Context.CurrentUser.SuggestionTags);
            app.Delete();
        }

        [Fact]
        public async Task TrainBoardAndFollowedTrain()
        {
            var app = await AtStation("7");
            var departures = (await app.Symedor.GetDepartures()).ToList();
            Assert.Equal(new[] { "9612", "2615", "10431" }, departures.Select(x => x.TrainNumber));
            Assert.Equal("Bologna Centrale", departures[0].TrainStops.First().Name);
            Assert.Equal(3, (await app.Symedor.GetArrivals()).Count());

            await app.Services.RegisterOrUpdateProfile("Anna", "Bianchi", "03/04/1990", "anna@example.org", "pw", "015146", null, "", "[]", true);
            await app.Services.Login("anna@example.org", "pw", null);
            Assert.True(await app.Symedor.RegisterDevice(new ApplicationInfo { Name = "AroundStation", Version = "1" }, new Device { Id = "dev1", OperatingSystem = "Android", Token = "tok" }));

            app.Context.CurrentTrain = new CurrentTrain { TrainNumber = "9612" };
            Assert.True(await app.Symedor.AddAlert(string.Empty));
            app.Context.CurrentTrain = null;
            Assert.True(await app.Symedor.GetAlert());
            Assert.Equal("Roma Termini", app.Context.CurrentTrain.Locality);
            Assert.Equal("11:10", app.Context.CurrentTrain.TrainStops.Last().Time);

            Assert.Null(await app.Symedor.RemoveAlert());
            app.Context.CurrentTrain = null;
            Assert.True(await app.Symedor.GetAlert());
            Assert.Null(app.Context.CurrentTrain);
            app.Delete();
        }
    }
}
