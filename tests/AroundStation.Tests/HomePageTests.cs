/*
 * Drives the home page through the device with StartTests' helpers. Act repeats a command once,
 * after closing a push dialog that took the view. Until polls until the named activity is in
 * front. Each test starts its own session, goes home through the wizard, and checks the settings
 * rows, a station change or the contact form against the screen dump, the device log and the
 * server's stored messages.
 */
using System;
using System.Linq;
using Xunit;
using static AroundStation.Tests.StartTests;

namespace AroundStation.Tests
{
    /// <summary>
    /// The home page's settings rows, Wi-Fi help and exit dialog; changing station and the contact
    /// form. Through the device and the server.
    /// </summary>
    public class HomePageTests
    {
        [Fact]
        public void EachSettingsRowOpensItsScreenAndBackShowsTheExitDialog()
        {
            using var d = DeviceSession.Start();
            GoHome(d);
            // Entry i is the screen that row i of pageSettingList must open, so this order has to
            // follow the list's rows.
            var screens = new[] { "ChangeStationActivity", "SYMEDORActivity", "PromotionListActivity", "ShoppingActivity",
                "ShoppingMapActivity", "NewsListActivity", "ContactFormActivity", "WifiHelpActivity" };
            for (int row = 0; row < screens.Length; row++)
            {
                Act(d, "tap pageSettingList " + row);
                string screen = Until(d, screens[row]);
                // Index 7 is WifiHelpActivity in screens; these extra checks hang on that index.
                if (row == 7)
                {
                    // No Wi-Fi engine answers: the status page shows "not connected", the how-to page the station's SSID.
                    Assert.Contains("wifiStatusTitle MyTextView \"Non connesso\"", screen);
                    Act(d, "swipe viewPager 1");
                    Assert.Contains("MilanoCentrale_FreeWiFi", d.Run("screen"));
                }
                d.Run("back");
                Until(d, "HomePageActivity");
            }

            // With every row closed the home page is in front, so back raises the exit dialog, and
            // yes leaves no activity in front.
            d.Run("back");
            Assert.Contains("dialog:  | Vuoi lasciare Around Station attiva in background?", d.Run("screen"));
            d.Run("dialog yes");
            Assert.Equal("no activity", d.Run("screen"));
        }

        [Fact]
        public void ChangingStationLoadsTheOtherOnesHomeAndNoInTheExitDialogEndsTheApp()
        {
            using var d = DeviceSession.Start();
            GoHome(d);
            Act(d, "tap pageSettingList 0");
            Assert.Contains("[1] LinearLayout\n        iconStationImageView ImageView\n        nameStationTextView TextView \"Roma Termini\"", Until(d, "ChangeStationActivity"));
            // Row 1 of the list shows Roma Termini; tapping it must log station 12 and bring that
            // id's first highlight title from data.json to the home page.
            Act(d, "tap StationList 1");
            Assert.Contains("flurry: event SelectStationEvent {Station=12}", d.Log);
            Assert.Contains("textNewsTitle TextView \"" + HighlightTitles("12")[0] + "\"", Until(d, "HomePageActivity"));

            d.Run("back");
            Assert.Contains("exit: the app ended its process", d.Run("dialog no"));
        }

        [Fact]
        public void ContactFormAsksForTheEmailThenTheServerStoresTheMessage()
        {
            using var d = DeviceSession.Start();
            GoHome(d);
            Act(d, "tap pageSettingList 6");
            Until(d, "ContactFormActivity");
            d.Run("type nameText Mario Rossi");
            d.Run("tap inviaContattiButton");
            Assert.Contains("dialog: Attenzione | Inserisci l'indirizzo e-mail", d.Run("screen"));
            d.Run("dialog ok");
            // The missing e-mail stops the send before any request reaches the server, so its
            // message list is still empty.
            Assert.Empty(d.ServerState.Messages);

            d.Run("type emailText mario@example.com");
            d.Run("type messageText Manca una panchina al binario 3");
            d.Run("tap inviaContattiButton");
            Assert.Contains("dialog: Attenzione | Messaggio inviato. Grazie!", d.Run("screen"));
            var message = Assert.Single(d.ServerState.Messages);
            Assert.Contains("Manca una panchina al binario 3", message.Values);
            Assert.Equal("7", message["station"]);
            d.Run("dialog ok");
            Until(d, "HomePageActivity");
        }
    }
}
