/*
 * Checks the train board and train alerts through the device and the server. ServerAlerts skips
 * the app: it posts the account's e-mail and password straight to the server's getSYMEDORAlert and
 * returns the raw body, so a test can read what the server stored. The first test reads the board
 * and its filters without login. The second registers and logs in with AccountTests' helpers,
 * follows a train, checks its detail and stops, reopens it from a highlight and turns the alert
 * off.
 */
using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace AroundStation.Tests
{
    public class TrainTests
    {
        /// <summary>
        /// Registration, login and ServerAlerts share this value, so all three must agree on it.
        /// </summary>
        const string Password = "pw1";

        static string ServerAlerts(DeviceSession d)
        {
            using var http = new HttpClient();
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["email"] = AccountTests.Email, ["password"] = Password });
            // ServerUrl always ends in "/", so the endpoint name is appended directly.
            return http.PostAsync(d.ServerUrl + "getSYMEDORAlert", form).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void BoardListsTheServersTrainsAndTheFiltersNarrowIt()
        {
            using var d = DeviceSession.Start();
            StartTests.GoHome(d);
            d.Run("tap userMenuList 0");
            string board = d.Run("screen");
            Assert.Contains("symedorListView ListView rows 3", board);
            Assert.Contains("txtTrainNumber TextView \"FR 9612\"", board);
            Assert.Contains("txtDelay TextView \"Ritardo: 5 min\"", board);
            Assert.Contains("txtTrack TextView \"14\"", board);

            // The number filter with 26 keeps only RV 2615 of the three rows.
            d.Run("type searchByTrainNumberEditText 26");
            board = d.Run("screen");
            Assert.Contains("rows 1", board);
            Assert.Contains("RV 2615", board);
            d.Run("tap ClearTrainNumberTextButton");
            // A stop on the way matches the destination filter too.
            d.Run("type searchByTrainDestinationEditText firenze");
            board = d.Run("screen");
            Assert.Contains("rows 1", board);
            Assert.Contains("FR 9612", board);
            d.Run("tap ClearTrainDestinationTextButton");
            Assert.Contains("rows 3", d.Run("screen"));

            d.Run("swipe symedor_pager 1");
            Assert.Contains("txtLocality TextView \"Napoli Centrale\"", d.Run("screen"));
            // Not logged in: choosing a train asks for login.
            d.Run("tap symedorListView 0");
            Assert.Contains("dialog: Attenzione | Per seguire un treno devi accedere", d.Run("screen"));
        }

        [Fact]
        public void FollowingATrainStoresTheAlertAndTheDetailShowsIt()
        {
            using var d = DeviceSession.Start();
            AccountTests.RegisterOnServer(d, Password);
            StartTests.GoHome(d);
            d.Run("tap buttonLogin");
            AccountTests.Login(d, Password);

            d.Run("tap userMenuList 0");
            // Row 0 is FR 9612, the train whose alert the server then holds with numero_treno
            // 9612.
            d.Run("tap symedorListView 0");
            d.Run("tap llAlarm");
            string detail = d.Run("screen");
            Assert.StartsWith("SYMEDORDetailsActivity", detail);
            Assert.Contains("hourLabel TextView \"08:15\"", detail);
            Assert.Contains("infoLabel TextView \"Ritardo: 5 min\"", detail);
            Assert.Contains("trackNumberLabel TextView \"14\"", detail);
            Assert.Matches("suggestionTextLabel TextView \"Mancano \\d+ minuti", detail);
            Assert.Contains("Un caffè prima di partire al Caffè Centrale", detail);
            Assert.Contains("\"numero_treno\":\"9612\"", ServerAlerts(d));

            d.Run("tap infoStopsButton");
            string stops = d.Run("screen");
            Assert.StartsWith("SYMEDORDetailTrainStopsActivity", stops);
            Assert.Contains("stopName TextView \"Bologna Centrale\"", stops);
            d.Run("back");
            // listView here is the detail's suggestion list, and its row 0 opens a store.
            d.Run("tap listView 0");
            Assert.StartsWith("StoreDetailActivity", d.Run("screen"));
            d.Run("back");

            // The board opened again (from a highlight) expands the followed train; its strip opens the detail.
            StartTests.Act(d, "tap backButton");
            StartTests.Act(d, "swipe masterViewPage 4");
            StartTests.Act(d, "tap imageNews");
            StartTests.Act(d, "tap llAlarm");
            Assert.StartsWith("SYMEDORDetailsActivity", d.Run("screen"));

            // Turning the alert off returns to the board and empties the server's alert list,
            // shown as "data":[].
            d.Run("tap detailAlertOff");
            Assert.StartsWith("SYMEDORActivity", d.Run("screen"));
            Assert.Contains("\"data\":[]", ServerAlerts(d));
        }
    }
}
