/*
 * Binds one point given by x and y values, both kept as strings.
 */
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class ImpassablePointDto
    {
        [JsonProperty("x")]
        public string X { get; set; }

        [JsonProperty("y")]
        public string Y { get; set; }
    }
}
