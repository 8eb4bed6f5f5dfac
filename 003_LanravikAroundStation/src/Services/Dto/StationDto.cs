/*
 * Holds one station record as read from JSON through Newtonsoft property names, and turns a list
 * of such records into Model.Station objects. The conversion copies each field across, flattens
 * the nested GPS coordinates into latitude and longitude, and stamps every result with one shared
 * read time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class StationDto
    {
        [JsonProperty("id_station")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("site_name")]
        public string SiteName { get; set; }

        [JsonProperty("gps_coordinates")]
        public GpsCoordinatesDto GpsCoordinates { get; set; }

        [JsonProperty("image_url_md5")]
        public string ImageUrlMd5 { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("image_titolo_url_md5")]
        public string TitleImageUrlMd5 { get; set; }

        [JsonProperty("image_titolo_url")]
        public string TitleImageUrl { get; set; }

        [JsonProperty("image_ico_url")]
        public string IconUrl { get; set; }

        [JsonProperty("image_ico_url_md5")]
        public string IconUrlMd5 { get; set; }

        [JsonProperty("symedor_cod_localita")]
        public string SymedorLocationCode { get; set; }

        [JsonProperty("site_url")]
        public string SiteUrl { get; set; }

        [JsonProperty("wifi")]
        public string SSID { get; set; }

        /// <summary>
        /// Throws if the list is null, and throws NullReferenceException for any entry whose
        /// GpsCoordinates is null, since both coordinates are read through it without a check.
        /// </summary>
        public static IEnumerable<Model.Station> GetStations(List<StationDto> stations)
        {
            // Taken once before the projection, so every station from one call carries the same
            // local time.
            var timestamp = DateTime.Now;

            // ToList runs the projection at once, so the timestamp and any failure belong to this
            // call rather than to later enumeration.
            return stations.Select(x =>
                new Model.Station
                {
                    Id = x.Id,
                    Name = x.Name,
                    Version = x.Version,
                    SiteName = x.SiteName,
                    Latitude = x.GpsCoordinates.Latitude,
                    Longitude = x.GpsCoordinates.Longitude,
                    ImageUrlMd5 = x.ImageUrlMd5,
                    ImageUrl = x.ImageUrl,
                    TitleImageUrlMd5 = x.TitleImageUrlMd5,
                    TitleImageUrl = x.TitleImageUrl,
                    IconUrl = x.IconUrl,
                    IconUrlMd5 = x.IconUrlMd5,
                    SymedorLocationCode = x.SymedorLocationCode,
                    Timestamp  = timestamp,
                    SiteUrl = x.SiteUrl,
                    SSID  = x.SSID
                }).ToList();
        }

    }


}
