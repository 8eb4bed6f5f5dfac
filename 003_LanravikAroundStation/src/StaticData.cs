/*
 * Seeds the local store with cities and provinces read from JSON resources embedded in the
 * assembly. Cities are loaded only while the City count is zero, so after a successful load later
 * calls skip them. DeleteAll<Province> runs before the province count check, unlike for cities.
 * Each resource is read whole, deserialized into a wrapper type, and its list passed to
 * BulkInsert. A resource that is not found leaves that table unchanged.
 */
using Lanravik.AroundStation.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Lanravik.AroundStation.Infrastructure;

namespace Lanravik.AroundStation
{
    /// <summary>
    /// Contains all the static data needed
    /// </summary>
    public class StaticData : IStaticData
    {
        private readonly ILocalData localData;

        public StaticData(ILocalData localData)
        {
            this.localData = localData;
        }

        public void LoadStaticData()
        {

            // A count of zero is the only trigger. If any city rows exist, the resource is not
            // opened at all.
            if (localData.Count<City>() == 0)
            {
                var assembly = typeof(StaticData).GetTypeInfo().Assembly;
                // GetManifestResourceStream returns null when no resource has this name; items
                // then stays null and no insert happens.
                var stream = assembly.GetManifestResourceStream("Lanravik.AroundStation.StaticData.Comuni.json");

                IEnumerable<City> items = null;
                if (stream != null)
                {
                    using (var reader = new StreamReader(stream))
                    {
                        var jsonString = reader.ReadToEnd();
                        var result = JsonConvert.DeserializeObject<ListOfCities>(jsonString);
                        items = result.Cities;
                    }
                }

                if (items != null) localData.BulkInsert(items);
            }
            // Called on every run, before the count check below, while city rows are never deleted
            // here.
            localData.DeleteAll<Province>();
            if (localData.Count<Province>() == 0)
            {
                var assembly = typeof(StaticData).GetTypeInfo().Assembly;
                // Same steps as for cities: stream, whole-text read, deserialize into the wrapper,
                // then insert its list.
                var stream = assembly.GetManifestResourceStream("Lanravik.AroundStation.StaticData.Province.json");

                IEnumerable<Province> items = null;
                if (stream != null)
                {
                    using (var reader = new StreamReader(stream))
                    {
                        var jsonString = reader.ReadToEnd();
                        var result = JsonConvert.DeserializeObject<ListOfProvince>(jsonString);
                        items = result.Provinces;
                    }
                }

                if (items != null) localData.BulkInsert(items);
            }
        }
    }

    /// <summary>
    /// Row type for city data. The JSON keys match the embedded resource, and Province carries a
    /// SQLite index for lookups by province value.
    /// </summary>
    public class City
    {
        [JsonProperty("comune")]
        public string Name { get; set; }

        [SQLite.Indexed]
        [JsonProperty("provincia")]
        public string Province { get; set; }

        [JsonProperty("codice")]
        public string Code { get; set; }

        /// <summary>
        /// Returns only the name, e.g. for display in lists.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }
}
