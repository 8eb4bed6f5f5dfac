/*
 * Binds one category from the JSON feed: its id, name, an image link with that link's checksum,
 * and the elements listed under it as ElementDto items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class ElementCategoryDto
    {
        [JsonProperty("cat_id")]
        public string Id { get; set; }

        [JsonProperty("cat_name")]
        public string Name { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("image_url_md5")]
        public string ImageUrlMd5 { get; set; }

        [JsonProperty("elements")]
        public List<ElementDto> Items { get; set; }
    }
}
