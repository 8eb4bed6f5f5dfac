/*
 * Drives promotions and highlights through the device with StartTests' Act and Until, starting
 * each test from a fresh home page. One test opens the promotion list from the user menu and
 * checks row texts and expiry dates. It then opens the first promotion's detail and checks its
 * Facebook share intent and store link. The other swipes the highlights pager to pages 1, 3 and 5
 * and checks the screen each tap opens.
 */
using Xunit;
using static AroundStation.Tests.StartTests;

namespace AroundStation.Tests
{
    /// <summary>
    /// Promotions, news and the home page's highlights through the device and the server.
    /// </summary>
    public class PromotionNewsTests
    {
        [Fact]
        public void PromotionListAndAPromotionsDetailWithItsShareAndStoreLink()
        {
            using var d = DeviceSession.Start();
            GoHome(d);
            // Row 1 of the user menu opens the promotions; TrainTests uses row 0 for the train
            // board.
            Act(d, "tap userMenuList 1");
            string list = Until(d, "PromotionListActivity");
            Assert.Contains("promotionListView ListView rows 3", list);
            // The code keeps an expired promotion in the list, with its date; no end date shows " - ".
            Assert.Contains("PromoName TextView \"Saldi di inverno\"", list);
            Assert.Contains("ExpiryDateText TextView \"01/01/2020\"", list);
            Assert.Contains("ExpiryDateText TextView \" - \"", list);

            Act(d, "tap promotionListView 0");
            string detail = Until(d, "PromotionDetailActivity");
            Assert.Contains("titleTextView TextView \"Colazione a 2 euro\"", detail);
            Assert.Contains("descriptionTextView TextView \"Ogni mattina fino alle 10.\"", detail);
            Assert.Contains("Subtitle TextView \"01-01-2024\"", detail);
            Act(d, "tap share");
            // The share intent shows up in the tap's own answer, so that answer is checked and not
            // a later screen.
            Assert.Contains("intent: android.intent.action.VIEW http://www.facebook.com/sharer/sharer.php?u=https://www.milanocentrale.stationapp.example/it/promozioni/colazione",
                Act(d, "tap shareFacebook"));
            Act(d, "tap goToStoreLink");
            Assert.Contains("titleTextView TextView \"Caffè Centrale\"", Until(d, "StoreDetailActivity"));
        }

        [Fact]
        public void HighlightsOpenTheScreenTheirDestinationNames()
        {
            using var d = DeviceSession.Start();
            GoHome(d);
            // Swipes take absolute page numbers, and each tap on imageNews acts on the page in
            // front.
            Act(d, "swipe masterViewPage 1");
            Act(d, "tap imageNews");
            Assert.Contains("titleTextView TextView \"Libreria Binario 21\"", Until(d, "StoreDetailActivity"));
            Act(d, "back");
            Until(d, "HomePageActivity");
            Act(d, "swipe masterViewPage 3");
            Act(d, "tap imageNews");
            string news = Until(d, "NewsDetailActivity");
            Assert.Contains("newsDetailTitle TextView \"Concerto in Galleria\"", news);
            Assert.Contains("Subtitle TextView \"Galleria delle Carrozze\"", news);
            Act(d, "tap shareButton");
            Assert.Contains("intent: android.intent.action.VIEW http://twitter.com/intent/tweet?text=Concerto%20in%20Galleria%20https://www.milanocentrale.stationapp.example/it/eventi/concerto",
                Act(d, "tap shareTwitter"));
            Act(d, "back");
            Until(d, "HomePageActivity");
            Act(d, "swipe masterViewPage 5");
            Act(d, "tap imageNews");
            Until(d, "ShoppingMapActivity");
        }
    }
}
