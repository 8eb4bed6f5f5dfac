/*
 * Types queries into the search field from the home page and checks the result list. The queries
 * are one matching a store, a promotion and a news item, a train number, a service, one with no
 * match, and the first query again with the network off.
 */
using Xunit;

namespace AroundStation.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchListsEachKindAndOpensItsScreenOrShowsTheEmptyLabel()
        {
            using var d = DeviceSession.Start();
            StartTests.GoHome(d);
            d.Run("tap homepageHeaderSearchButton");

            d.Run("type cercaText caff");
            string found = d.Run("screen");
            Assert.Contains("listView ListView rows 3", found);
            Assert.Contains("FloorText TextView \"1\"", found);
            Assert.Contains("ExpiryLabel TextView \"Scadenza\"", found);
            Assert.Contains("DateText TextView \"01/01/2025\"", found);
            Assert.DoesNotContain("emptyResultLabel", found);
            // Entry i is the screen that result row i of the caff query must open.
            string[] screens = { "StoreDetailActivity", "PromotionDetailActivity", "NewsDetailActivity" };
            for (int i = 0; i < screens.Length; i++)
            {
                d.Run("tap listView " + i);
                Assert.StartsWith(screens[i], d.Run("screen"));
                // The loop relies on back returning to the same result list, so the next row index
                // still points at the expected kind.
                d.Run("back");
            }

            d.Run("type cercaText 9612");
            found = d.Run("screen");
            Assert.Contains("TrackNumberText TextView \"14\"", found);
            Assert.Contains("DelayText TextView \"5'\"", found);
            d.Run("tap listView 0");
            Assert.StartsWith("SYMEDORActivity", d.Run("screen"));
            d.Run("back");

            d.Run("type cercaText farmacia");
            d.Run("tap listView 0");
            Assert.StartsWith("ServiceDetailActivity", d.Run("screen"));
            d.Run("back");

            d.Run("type cercaText zzzz");
            found = d.Run("screen");
            Assert.Contains("emptyResultLabel TextView \"Nessun risultato\"", found);
            Assert.DoesNotContain("listView", found);

            // Offline the train boards cannot be read: the search shows no results.
            d.Run("network off");
            Assert.DoesNotContain("crash:", d.Run("type cercaText caff"));
            Assert.Contains("emptyResultLabel TextView \"Nessun risultato\"", d.Run("screen"));
        }
    }
}
