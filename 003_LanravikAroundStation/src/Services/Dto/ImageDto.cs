/*
 * Binds an image's URL and its md5 checksum from JSON.
 */
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class ImageDto
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("md5")]
        public string Md5 { get; set; }
    }
}
