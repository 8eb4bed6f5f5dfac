/*
 * JSON wrapper whose "comuni" array deserializes into a sequence of cities.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Lanravik.AroundStation
{
    public class ListOfCities
    {
        [JsonProperty("comuni")]
		public IEnumerable<City> Cities { get; set;}
    }
}
