/*
 * Drives the app on a device session through the shopping screens, using StartTests' Act, Until
 * and GoHome helpers to tap views, wait for activities and read the screen dump. The first three
 * tests start fresh from the home page and assert on the dump's text, including its newlines and
 * indentation, so the dump's exact layout matters. The last test checks the services view model
 * alone, with DispatchProxy recorders in place of the navigation and data services.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using GalaSoft.MvvmLight.Views;
using Lanravik.AroundStation.Infrastructure;
using Lanravik.AroundStation.Model;
using Lanravik.AroundStation.Services;
using Lanravik.AroundStation.ViewModels;
using Xunit;
using static AroundStation.Tests.StartTests;

namespace AroundStation.Tests
{
    /// <summary>
    /// Shopping through the device and the server: the store list and its
    /// search, a store's detail, the station map with its floors and markers, the route screen.
    /// </summary>
    public class ShoppingTests
    {
        [Fact]
        public void SearchNarrowsTheStoresAndAStoreShowsTheServersHoursAndContacts()
        {
            using var d = DeviceSession.Start();
            GoHome(d);
            Act(d, "tap userMenuList 2");
            Until(d, "ShoppingActivity");
            // Typing "caff" narrows the list to the one matching store; ending the search brings
            // back all three rows.
            Act(d, "type cercaShopServiceText caff");
            string found = d.Run("screen");
            Assert.Contains("promotionListView ListView rows 1", found);
            Assert.Contains("lblTitle TextView \"Caffè Centrale\"", found);
            Act(d, "tap endSearchButton");
            Assert.Contains("promotionListView ListView rows 3", d.Run("screen"));

            // With the search ended, row 0 is Libreria Binario 21, and its hours entry dumps its
            // title and subtitle as adjacent lines indented fourteen spaces.
            Act(d, "tap promotionListView 0");
            string detail = Until(d, "StoreDetailActivity");
            Assert.Contains("titleTextView TextView \"Libreria Binario 21\"", detail);
            Assert.Contains("TitleText TextView \"07:00-21:00\"\n              Subtitle TextView \"Lun-Ven\"", detail);
            Assert.Contains("TitleText TextView \"info@binario21.example\"", detail);
            Assert.Contains("TitleText TextView \"https://binario21.example\"", detail);
            // Act returns the tap's answer, which carries the intent the app fired for the phone
            // entry (row 4) and the website entry (row 5).
            Assert.Contains("intent: android.intent.action.DIAL tel:+39 02 1234567", Act(d, "tap infoListView 4"));
            Assert.Contains("intent: android.intent.action.VIEW https://binario21.example", Act(d, "tap infoListView 5"));

            Act(d, "tap gotoMapButton");
            Assert.Contains("currentFloorText TextView \"0\"", d.Run("screen"));
        }

        [Fact]
        public void TheMapShowsTheChosenFloorsMarkersAndAMarkerOpensItsDetail()
        {
            using var d = DeviceSession.Start();
            GoHome(d);
            Act(d, "tap userMenuList 3");
            Until(d, "ShoppingMapActivity");
            Act(d, "tap currentFloorButton");
            string chooser = d.Run("screen");
            Assert.Contains("TextView \"0\"", chooser);
            Assert.Contains("TextView \"1\"", chooser);
            // overlayLayout: back, time, label, close, then one button a floor.
            Act(d, "tap overlayLayout/5");
            string floor1 = d.Run("screen");
            // Floor 1 shows two markers, the two ImageButtons right after the floor text.
            Assert.Contains("currentFloorText TextView \"1\"\n      ImageButton\n      ImageButton", floor1);
            // Opening the chooser again shows each floor once.
            Act(d, "tap currentFloorButton");
            // A floor button added twice would give two matches here.
            Assert.Single(Regex.Matches(d.Run("screen"), "TextView \"1\""));
            Act(d, "tap overlayLayout/5");
            // After the services label is tapped, one marker remains, and it is the last line of
            // the dump.
            Act(d, "tap serviziLabel");
            Assert.EndsWith("currentFloorText TextView \"1\"\n      ImageButton", d.Run("screen"));
            // mapLayout: map, two bars, the floor button, then the markers.
            Act(d, "tap mapLayout/4");
            Assert.Contains("newsDetailTitle TextView \"Farmacia\"", Until(d, "ServiceDetailActivity"));
        }

        [Fact]
        public void TheRouteFromAStartingPointCrossesTheFloors()
        {
            using var d = DeviceSession.Start();
            GoHome(d);
            Act(d, "tap userMenuList 2");
            Until(d, "ShoppingActivity");
            Act(d, "tap promotionListView 1");
            Until(d, "StoreDetailActivity");
            Act(d, "tap goToPlanButton");
            Until(d, "StartingPointActivity");
            Act(d, "tap listView 1");
            string path = Until(d, "PathMapActivity");
            Assert.Contains("shop_label TextView \"Caffè Centrale\"", path);
            // On P.0 the previous button is disabled and on P.1 the next one is, so the route
            // spans exactly two floors.
            Assert.Contains("prevFloor ImageButton disabled\n      currFloor TextView \"P.0\"\n      nextFloor ImageButton", path);
            Act(d, "tap nextFloor");
            Assert.Contains("currFloor TextView \"P.1\"\n      nextFloor ImageButton disabled", d.Run("screen"));
            Act(d, "tap prevFloor");
            Assert.Contains("currFloor TextView \"P.0\"", d.Run("screen"));
        }

        [Fact]
        public void TheServicesPageOpensTheDetailOfItsCurrentService()
        {
            // Both services are proxies with no device or server behind them, so only the view
            // model's own logic runs.
            var navigation = DispatchProxy.Create<INavigationService, Recorder>();
            var vm = new ServiceViewModel(DispatchProxy.Create<IMelvoVelServices, Recorder>(), navigation, new ApplicationContext());
            vm.CurrentService = new Service { Id = "7" };
            vm.GotoSeviceDetailCommand.Execute(null);
            // The cast goes through object because the proxy is typed as the interface; exactly
            // one navigation call is expected, carrying the current service's Id.
            Assert.Equal("NavigateTo ServiceDetail 7", Assert.Single(((Recorder)(object)navigation).Calls));
        }
    }
}
