/*
 * Reads the station names from data.json beside the tests and starts a device session. It checks
 * that swiping the carousel from its first shown page shows every name in file order, that
 * choosing a station opens the wizard, and that back from the wizard leads to the loader.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace AroundStation.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void AppStartsOnTheServersStationsAndEntersTheChosenOne()
        {
            var names = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))["stations"]
                .AsArray().Select(s => (string)s["name"]).ToList();
            using var d = DeviceSession.Start();

            string screen = d.Run("screen");
            Assert.StartsWith("SelectStationActivity", screen);
            // The page is read from the dump's "page N/" text. Swipes take absolute page numbers,
            // so the i-th name is expected at page first + i.
            int first = int.Parse(Regex.Match(screen, @"carousel_detail_pager ViewPager page (\d+)/").Groups[1].Value);
            for (int i = 0; i < names.Count; i++)
            {
                d.Run("swipe carousel_detail_pager " + (first + i));
                Assert.Contains("txtName TextView \"" + names[i] + "\"", d.Run("screen"));
            }

            d.Run("tap selectStationButton");
            Assert.StartsWith("Wizard01Activity", d.Run("screen"));
            d.Run("back");
            Assert.StartsWith("LoaderActivity", d.Run("screen"));
        }
    }
}
