/*
 * Binds one social link's id, name, link and check-in value as strings, which ElementDto joins as
 * "Id|Name|Link|Checkin".
 */
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class SocialDto
    {
        [JsonProperty("social_id")]
        public string Id { get; set; }

        [JsonProperty("social_name")]
        public string Name { get; set; }

        [JsonProperty("social_link")]
        public string Link { get; set; }

        [JsonProperty("social_checkin")]
        public string Checkin { get; set; }
    }
}
