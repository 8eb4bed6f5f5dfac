/*
 * Binds a point given by x and y strings together with its list of DestinationDto entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class PassPointDto
    {
        [JsonProperty("x")]
        public string X { get; set; }

        [JsonProperty("y")]
        public string Y { get; set; }

        [JsonProperty("destinations")]
        public List<DestinationDto> Destinations { get; set; }
    }
}
