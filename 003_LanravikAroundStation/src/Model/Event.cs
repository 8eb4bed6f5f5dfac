/*
 * JSON-mapped event item: Newtonsoft.Json binds each property to the key named in its attribute,
 * so a property can be renamed freely but a changed attribute string stops that field from being
 * read. InsideStation is an integer and SubCategories takes the sub_cat array.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Model
{
    public class Event
    {
        public Event()
        {
        }
		[JsonProperty("id")]
		public string Id { get; set; }
		[JsonProperty("title")]
		public string Title { get; set; }
		[JsonProperty("sub_title")]
		public string SubTitle { get; set; }
		[JsonProperty("date")]
		public string Date { get; set; }
		[JsonProperty("image_url")]
		public string ImageUrl { get; set; }
		[JsonProperty("image_url_md5")]
		public string ImageUrlMd5 { get; set; }
		[JsonProperty("floor_number")]
		public string FloorNumber { get; set; }
		[JsonProperty("floorId")]
		public string FloorId { get; set; }
		[JsonProperty("inside_station")]
		public int InsideStation { get; set; }
		[JsonProperty("sub_cat")]
		public List<string> SubCategories { get; set; }
		[JsonProperty("storePositionLabel")]
		public string StorePositionLabel { get; set; }

    }
}
