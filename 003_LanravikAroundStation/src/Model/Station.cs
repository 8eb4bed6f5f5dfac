/*
 * Station record stored in the local Station table, with descriptive texts, images and their
 * checksums, location, address, feature flags, beacon, network and account settings. Many fields
 * that look structured, such as Contacts, Social, Payment, Latitude, Longitude and Enabled, are
 * held as plain strings that callers must parse. IndoorOutdoor is the only int, UpdateExpired the
 * only bool, and Timestamp and CaligooPasswordExpire the only dates.
 */
using System;

namespace Lanravik.AroundStation.Model
{
	public class Station
    {
        public Station()
        {
        }
        public string Id { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Description { get; set; }
        public string ImageUrl { get; set; }
        public string ImageMd5 { get; set; }
        public string Timetable { get; set; }
        public string Info { get; set; }
        public string Contacts { get; set; }
        public string Social { get; set; }
        public string Payment { get; set; }
		public string Parking { get; set; }
		public string Timezone { get; set; }
        public string DepartuesApi { get; set; }
        public string ArrivalsApi { get; set; }
        /// <summary>
        /// DateTime is a value type, so a Timestamp never set reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime Timestamp { get; set; }
        public string Code { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Enabled { get; set; }
        public string AddressAvailable { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string BarcodeVC { get; set; }
        public string ShopAvailable { get; set; }
        /// <summary>
        /// A real bool, unlike string flags such as Enabled and ShopAvailable, so it is tested
        /// directly rather than compared to text.
        /// </summary>
        public bool UpdateExpired { get; set; }
        public string BeaconUUID { get; set; }
        public string BeaconMajor { get; set; }
        public int IndoorOutdoor { get; set; }
        public string CaligooAccountID { get; set; }
        public string CaligooSiteID { get; set; }
        public string CaligooAccountName { get; set; }
        public string CaligooPassword { get; set; }
        public string CaligooUsername { get; set; }
        public string CaligooServiceSet { get; set; }
        public string CaligooHotSpot { get; set; }
        public DateTime CaligooPasswordExpire { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string SiteName { get; set; }
        public string ImageUrlMd5 { get; set; }
        public string TitleImageUrlMd5 { get; set; }
        public string TitleImageUrl { get; set; }
        public string IconUrl { get; set; }
        public string IconUrlMd5 { get; set; }
        public string SymedorLocationCode { get; set; }
        public string SiteUrl { get; set; }
        public string SSID { get; set; }
    }
}
