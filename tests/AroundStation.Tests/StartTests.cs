using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace AroundStation.Tests
{
    /// <summary>
    /// The app's start through the device and the server: first start to the home page,
    /// a returning user's start, and the offline start.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Runs a command; when a timed push's dialog came in front and took the view, closes it
        /// and runs the command again.
        /// </summary>
        internal static string Act(DeviceSession d, string command)
        {
            string answer = d.Run(command);
            if (answer.Contains("error: no view") && d.Run("screen").StartsWith("PushDialogActivity"))
            {
                d.Run("tap closeButton");
                answer = d.Run(command);
            }
            return answer;
        }

        /// <summary>The screen once the activity in front is the one named (loads may outlast one answer).</summary>
        internal static string Until(DeviceSession d, string activity)
        {
            string screen = "";
            for (int i = 0; i < 15; i++)
            {
                screen = d.Run("screen");
                if (screen.StartsWith(activity + "\n"))
                    return screen;
                if (screen.StartsWith("PushDialogActivity"))
                    d.Run("tap closeButton");
                else
                    d.Run("wait 1");
            }
            throw new Xunit.Sdk.XunitException("Not " + activity + ":\n" + screen);
        }

        /// <summary>A fresh start to the home page with the carousel's station: Loader, the wizard, Step0's "explore".</summary>
        internal static string GoHome(DeviceSession d)
        {
            Act(d, "tap selectStationButton");
            Until(d, "Wizard01Activity");
            Act(d, "swipe WizardPager 3");
            Until(d, "Step0Activity");
            Act(d, "tap gotoHome");
            return Until(d, "HomePageActivity");
        }

        internal static string[] HighlightTitles(string stationId)
        {
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
            return data["content"][stationId]["highlights"].AsArray().Select(h => (string)h["title"]).ToArray();
        }

        [Fact]
        public void FirstStartNearRomaReachesItsHomePageAndASecondStartAsksToSignUp()
        {
            using var d = DeviceSession.Start();
            d.Run("location 41.90 12.50");
            Assert.Contains("txtName TextView \"Roma Termini\"", d.Run("screen"));
            // Once the nearest station is shown, a later fix leaves the user's own choice in place.
            d.Run("swipe carousel_detail_pager 202");
            d.Run("location 41.90 12.50");
            Assert.Contains("txtName TextView \"Milano Centrale\"", d.Run("screen"));
            d.Run("swipe carousel_detail_pager 201");

            Act(d, "tap selectStationButton");
            Assert.Contains("WizardText TextView \"Benvenuto in AroundStation\"", Until(d, "Wizard01Activity"));
            Assert.Contains("SelectStationEvent {Station=12}", d.Log);
            Act(d, "swipe WizardPager 3");
            Until(d, "Step0Activity");
            // In the station (the fix is within its range), "explore" first offers sign-up; "no" goes on browsing.
            Act(d, "tap gotoHome");
            Assert.Contains("informationGeolocalizationLabel TextView \"Sei in stazione", d.Run("screen"));
            Act(d, "tap noText");
            string home = Until(d, "HomePageActivity");
            Assert.Matches(@"timeText TextView ""\d\d\.\d\d""", home);
            Assert.Contains("nameUserMenuTextView TextView \"Orari treni\"", home);
            var titles = HighlightTitles("12");
            Assert.Contains("masterViewPage ViewPager page 0/" + titles.Length, home);
            for (int i = 0; i < titles.Length; i++)
            {
                Act(d, "swipe masterViewPage " + i);
                Assert.Contains("textNewsTitle TextView \"" + titles[i] + "\"", d.Run("screen"));
            }

            // Not a first access any more and nobody signed in: RegisterStep0 after loading.
            d.Restart();
            Until(d, "SelectStationActivity");
            Act(d, "tap selectStationButton");
            Until(d, "Step0Activity");
        }

        [Fact]
        public void OfflineStartShowsTheAlertOverTheSplashScreenAndBackTwiceExitsOnceOnline()
        {
            using var d = DeviceSession.Start();
            d.Run("network off");
            d.Restart();
            Assert.Contains("titleLabel TextView \"Il dispositivo non è connesso a Internet\"", Until(d, "AlertDialogActivity"));
            // The dialog only paused the splash screen: closing resumes it, its start does not run again.
            d.Run("tap doneButton");
            Assert.Equal("SplashScreen", d.Run("screen"));

            d.Run("network on");
            d.Restart();
            Until(d, "SelectStationActivity");
            Assert.Contains("toast: Tocca di nuovo per uscire.", d.Run("back"));
            Assert.Contains("exit: the app ended its process", d.Run("back"));
        }
    }
}
