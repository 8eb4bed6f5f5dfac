/*
 * Binds a store reference by id and name, which PromotionDto flattens as "id|name".
 */
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class StoreDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
