/*
 * JSON wrapper mapping the "province" array to a sequence of provinces.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Lanravik.AroundStation
{
    public class ListOfProvince
    {
        [JsonProperty("province")]
		public IEnumerable<Province> Provinces { get;set;}
    }
}
