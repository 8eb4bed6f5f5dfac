/*
 * Binds one station element from the JSON feed and turns lists of them into News, Store or Service
 * model objects. The three static converters share one pattern. A null input list yields an empty
 * list, and one local time stamp is taken per call. Each element's Date is read as Unix seconds,
 * and nested lists are flattened into delimited strings. They differ only in which fields they
 * copy, and GetNews takes its image from the preview field rather than the full image link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanravik.AroundStation.Model;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class ElementDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("sub_title")]
        public string SubTitle { get; set; }

        /// <summary>
        /// Seconds since the Unix epoch, as text; every converter parses it with int.Parse, so a
        /// null, non-numeric or out-of-range value throws and the whole call fails with no partial
        /// result.
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Preview image link; GetNews puts this, not ImageUrl, into News.ImageUrl.
        /// </summary>
        [JsonProperty("image_preview")]
        public string ImagePreview { get; set; }

        [JsonProperty("image_url_md5")]
        public string ImageUrlMd5 { get; set; }

        /// <summary>
        /// Both floor fields are kept as text and copied unchanged into the model.
        /// </summary>
        [JsonProperty("floor_number")]
        public string FloorNumber { get; set; }

        [JsonProperty("floorId")]
        public string FloorId { get; set; }

        /// <summary>
        /// An integer in the JSON, copied as is into the model's InsideStation.
        /// </summary>
        [JsonProperty("inside_station")]
        public int InsideStation { get; set; }

        /// <summary>
        /// Optional; when absent, the model's CoordinateX and CoordinateY are left null.
        /// </summary>
        [JsonProperty("coordinates")]
        public CoordinatesDto Coordinates { get; set; }

        /// <summary>
        /// Optional; when absent, the model's GpsLatitude and GpsLongitude are left null.
        /// </summary>
        [JsonProperty("geoCoord")]
        public GeoCoordinatesDto GeographicsCoordinate { get; set; }

        /// <summary>
        /// Joined with "||" into the model's SubCategories, e.g. ["a","b"] becomes "a||b"; unlike
        /// the other lists, an empty list gives an empty string rather than null.
        /// </summary>
        [JsonProperty("sub_cat")]
        public List<string> SubCategories { get; set; }

        [JsonProperty("store_position_label")]
        public string StorePositionLabel { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("image_cover")]
        public string CoverImage { get; set; }

        [JsonProperty("image_cover_md5")]
        public string CoverImageMd5 { get; set; }

        [JsonProperty("image_detail_url")]
        public string ImageDetailUrl { get; set; }

        /// <summary>
        /// Only each item's URL survives conversion, joined with "||"; GetNews does not copy the
        /// gallery at all.
        /// </summary>
        [JsonProperty("gallery")]
        public List<GalleryDto> Gallery { get; set; }

        [JsonProperty("video")]
        public string Video { get; set; }

        /// <summary>
        /// Each entry becomes "Day|Hour" and entries are joined with "||", so two entries give e.g.
        /// "Mon|9-18||Sun|10-13".
        /// </summary>
        [JsonProperty("orari")]
        public List<TimeDto> Times { get; set; }

        /// <summary>
        /// Each entry becomes "Type|Image" in the flattened model field.
        /// </summary>
        [JsonProperty("pagamento")]
        public List<PaymentDto> Payments { get; set; }

        [JsonProperty("contatti")]
        public List<ContactDto> Contacts { get; set; }

        /// <summary>
        /// Each entry becomes four fields, "Id|Name|Link|Checkin", per "||"-separated slot.
        /// </summary>
        [JsonProperty("social")]
        public List<SocialDto> Socials { get; set; }

        [JsonProperty("web")]
        public string Web { get; set; }

        [JsonProperty("event_nome_location")]
        public string EventLocationName { get; set; }

        [JsonProperty("permalink")]
        public string Permalink { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("event_giorno")]
        public string EventDay { get; set; }

        /// <summary>
        /// Builds one News per element, in input order, and returns them as a filled list. Besides
        /// the fields it shares with stores and services, it copies Permalink, Type, EventDay and
        /// the event location name. It skips the gallery and uses ImagePreview as the image.
        /// </summary>
        public static IEnumerable<News> GetNews(List<ElementDto> elements, string stationId)
        {
            // A null list is treated as empty instead of throwing.
            if (elements == null)
            {
                return new List<News>();
            }

            // Read once, so every item produced by this call carries the same local time stamp.
            var timestamp = DateTime.Now;
            // The Unix epoch with unspecified kind; adding the parsed seconds turns e.g. "86400"
            // into one day after the epoch, with no time zone conversion.
            var startConversionDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            ICollection<News> news = new List<News>();

            foreach (var element in elements)
            {
                // Nested lists are flattened alike: null or empty gives null, an item's fields are
                // joined with "|" and items with "||", and a null item leaves an empty slot, so
                // Contacts [{Type "tel", Value "123"}, null] gives "tel|123||".
                var n = new News
                {
                    Date = startConversionDate.AddSeconds(int.Parse(element.Date)),
                    FloorId = element.FloorId,
                    FloorNumber = element.FloorNumber,
                    GpsLatitude = (element.GeographicsCoordinate != null) ? element.GeographicsCoordinate.Latitude : null,
                    GpsLongitude = (element.GeographicsCoordinate != null) ? element.GeographicsCoordinate.Longitude : null,
                    Id = element.Id,
                    StationId = stationId,
                    CoordinateX = (element.Coordinates != null) ? element.Coordinates.X : null,
                    CoordinateY = (element.Coordinates != null) ? element.Coordinates.Y : null,
                    ImageUrl = element.ImagePreview,
                    InsideStation = element.InsideStation,
                    StorePositionLabel = element.StorePositionLabel,
                    SubCategories = element.SubCategories != null ? string.Join("||", element.SubCategories.ToArray()) : null,
                    SubTitle = element.SubTitle,
                    Title = element.Title,
                    Timestamp = timestamp,
                    Description = element.Description,
                    Video = element.Video,
                    Times = (element.Times != null && element.Times.Count() > 0) ? string.Join("||", element.Times.Select(x => (x != null) ? x.Day + "|" + x.Hour : string.Empty)) : null,
                    Payments = (element.Payments != null && element.Payments.Count() > 0) ? string.Join("||", element.Payments.Select(x => (x != null) ? x.Type + "|" + x.Image : string.Empty)) : null,
                    Contacts = (element.Contacts != null && element.Contacts.Count() > 0) ? string.Join("||", element.Contacts.Select(x => (x != null) ? x.Type + "|" + x.Value : string.Empty)) : null,
                    Socials = (element.Socials != null && element.Socials.Count() > 0) ? string.Join("||", element.Socials.Select(x => (x != null) ? x.Id + "|" + x.Name + "|" + x.Link + "|" + x.Checkin : string.Empty)) : null,
                    Web = element.Web,
                    CoverImage = element.CoverImage,
                    ImageDetailUrl = element.ImageDetailUrl,
                    Permalink = element.Permalink,
                    Type = element.Type,
                    EventDay = element.EventDay,
                    EventLocation = element.EventLocationName
                };

                news.Add(n);
            }
            return news;
        }

        /// <summary>
        /// Same conversion as GetNews, with three differences. The image comes from ImageUrl and
        /// gallery URLs are kept. Permalink, Type and the event fields are not copied.
        /// </summary>
        public static IEnumerable<Store> GetStores(List<ElementDto> elements, string stationId)
        {
            if (elements == null)
            {
                return new List<Store>();
            }

            var timestamp = DateTime.Now;
            var startConversionDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            ICollection<Store> stores = new List<Store>();

            foreach (var element in elements)
            {
                // Gallery items that are null become empty slots, so [g1, null] gives "url1||";
                // other lists follow the same rules as in GetNews.
                var s = new Store
                {
                    Date = startConversionDate.AddSeconds(int.Parse(element.Date)),
                    FloorId = element.FloorId,
                    FloorNumber = element.FloorNumber,
                    GpsLatitude = (element.GeographicsCoordinate != null) ? element.GeographicsCoordinate.Latitude : null,
                    GpsLongitude = (element.GeographicsCoordinate != null) ? element.GeographicsCoordinate.Longitude : null,
                    Id = element.Id,
                    StationId = stationId,
                    CoordinateX = (element.Coordinates != null) ? element.Coordinates.X : null,
                    CoordinateY = (element.Coordinates != null) ? element.Coordinates.Y : null,
                    ImageUrl = element.ImageUrl,
                    InsideStation = element.InsideStation,
                    StorePositionLabel = element.StorePositionLabel,
                    SubCategories = element.SubCategories != null ? string.Join("||", element.SubCategories.ToArray()) : null,
                    SubTitle = element.SubTitle,
                    Title = element.Title,
                    Timestamp = timestamp,
                    Gallery = (element.Gallery != null && element.Gallery.Count() > 0) ? string.Join("||", element.Gallery.Select(x => (x != null) ? x.Url : string.Empty).ToList()) : null,
                    Description = element.Description,
                    Video = element.Video,
                    Times = (element.Times != null && element.Times.Count() > 0) ? string.Join("||", element.Times.Select(x => (x != null) ? x.Day + "|" + x.Hour : string.Empty)) : null,
                    Payments = (element.Payments != null && element.Payments.Count() > 0) ? string.Join("||", element.Payments.Select(x => (x != null) ? x.Type + "|" + x.Image : string.Empty)) : null,
                    Contacts = (element.Contacts != null && element.Contacts.Count() > 0) ? string.Join("||", element.Contacts.Select(x => (x != null) ? x.Type + "|" + x.Value : string.Empty)) : null,
                    Socials = (element.Socials != null && element.Socials.Count() > 0) ? string.Join("||", element.Socials.Select(x => (x != null) ? x.Id + "|" + x.Name + "|" + x.Link + "|" + x.Checkin : string.Empty)) : null,
                    Web = element.Web,
                    CoverImage = element.CoverImage
                };
                stores.Add(s);
            }
            return stores;
        }

        /// <summary>
        /// Field for field the same mapping as GetStores, producing Service objects instead.
        /// </summary>
        public static IEnumerable<Service> GetServices(List<ElementDto> elements, string stationId)
        {
            if (elements == null)
            {
                return new List<Service>();
            }

            var timestamp = DateTime.Now;
            var startConversionDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            ICollection<Service> services = new List<Service>();

            foreach (var element in elements)
            {
                var s = new Service
                {
                    Date = startConversionDate.AddSeconds(int.Parse(element.Date)),
                    FloorId = element.FloorId,
                    FloorNumber = element.FloorNumber,
                    GpsLatitude =
                        (element.GeographicsCoordinate != null) ? element.GeographicsCoordinate.Latitude : null,
                    GpsLongitude =
                        (element.GeographicsCoordinate != null) ? element.GeographicsCoordinate.Longitude : null,
                    Id = element.Id,
                    StationId = stationId,
                    CoordinateX = (element.Coordinates != null) ? element.Coordinates.X : null,
                    CoordinateY = (element.Coordinates != null) ? element.Coordinates.Y : null,
                    ImageUrl = element.ImageUrl,
                    InsideStation = element.InsideStation,
                    StorePositionLabel = element.StorePositionLabel,
                    SubCategories = element.SubCategories != null ? string.Join("||", element.SubCategories.ToArray()) : null,
                    SubTitle = element.SubTitle,
                    Title = element.Title,
                    Timestamp = timestamp,
                    Gallery =
                        (element.Gallery != null && element.Gallery.Count() > 0)
                            ? string.Join("||", element.Gallery.Select(x => (x != null) ? x.Url : string.Empty).ToList())
                            : null,
                    Description = element.Description,
                    Video = element.Video,
                    Times =
                        (element.Times != null && element.Times.Count() > 0)
                            ? string.Join("||",
                                element.Times.Select(x => (x != null) ? x.Day + "|" + x.Hour : string.Empty))
                            : null,
                    Payments =
                        (element.Payments != null && element.Payments.Count() > 0)
                            ? string.Join("||",
                                element.Payments.Select(x => (x != null) ? x.Type + "|" + x.Image : string.Empty))
                            : null,
                    Contacts =
                        (element.Contacts != null && element.Contacts.Count() > 0)
                            ? string.Join("||",
                                element.Contacts.Select(x => (x != null) ? x.Type + "|" + x.Value : string.Empty))
                            : null,
                    Socials =
                        (element.Socials != null && element.Socials.Count() > 0)
                            ? string.Join("||",
                                element.Socials.Select(
                                    x => (x != null) ? x.Id + "|" + x.Name + "|" + x.Link + "|" + x.Checkin : string.Empty))
                            : null,
                    Web = element.Web,
                    CoverImage = element.CoverImage
                };
                services.Add(s);
            }
            return services;

        }
    }
}
