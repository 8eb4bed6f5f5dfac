/*
 * Binds a promotion from the JSON feed and converts a list of them into Promotion model objects
 * for one station. Dates arrive as Unix seconds in text. Linked stores arrive as a nested list and
 * are flattened into one string. Every converted promotion is marked as new.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanravik.AroundStation.Model;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class PromotionDto
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("entry_date")]
        public string EntryDate { get; set; }

        [JsonProperty("expiration_date")]
        public string ExpirationDate { get; set; }

        [JsonProperty("promo_id")]
        public string Id { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("sub_title")]
        public string SubTitle { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("image_url_md5")]
        public string ImageUrlMd5 { get; set; }

        [JsonProperty("video")]
        public string Video { get; set; }

        [JsonProperty("link")]
        public string Link { get; set; }

        [JsonProperty("shopping_station")]
        public bool ShoppingStation { get; set; }

        [JsonProperty("sub_cat")]
        public string SubCat { get; set; }

        [JsonProperty("stores")]
        public List<StoreDto> Stores { get; set; }

        [JsonProperty("preview_url")]
        public string PreviewUrl { get; set; }

        /// <summary>
        /// A null list yields an empty list. All results share one local time stamp, and ToList
        /// runs the mapping inside this call, so any parse failure surfaces here rather than later
        /// during enumeration.
        /// </summary>
        public static IEnumerable<Promotion> GetPromotions(List<PromotionDto> promotions, string stationId)
        {
            if (promotions == null)
            {
                return new List<Promotion>();
            }
            var timestamp = DateTime.Now;
            var startConversionDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);

            // A missing entry date gives null instead of throwing. A missing expiration date, or
            // one of "0", also gives null, so "0" means no expiration rather than the epoch.
            // Stores become "id|name" slots joined by "||", e.g. two stores give "1|A||2|B", and a
            // null store leaves an empty slot.
            return promotions.Select(x => new Promotion
            {
                Id = x.Id,
                Description = x.Description,
                EntryDate = (x.EntryDate != null) ? startConversionDate.AddSeconds(int.Parse(x.EntryDate)) : (DateTime?)null,
                ExpirationDate = (x.ExpirationDate != null && x.ExpirationDate != "0") ? startConversionDate.AddSeconds(int.Parse(x.ExpirationDate)) : (DateTime?)null,
                ImageUrl = x.ImageUrl,
                Link = x.Link,
                ShoppingStation = x.ShoppingStation,
                Stores = (x.Stores != null && x.Stores.Count() > 0) ? string.Join("||", x.Stores.Select(y => (y != null) ? y.Id + "|" + y.Name : string.Empty)) : null,
                SubCat = x.SubCat,
                SubTitle = x.SubTitle,
                Title = x.Title,
                Video = x.Video,
                StationId = stationId,
                Timestamp = timestamp,
                PreviewUrl = x.PreviewUrl,
                IsNew = true
            }).ToList();
         }
    }
}
