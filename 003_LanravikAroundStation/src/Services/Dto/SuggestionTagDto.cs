/*
 * Binds a suggestion tag with a numeric id, name and icon, and maps lists of them to SuggestionTag
 * model objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanravik.AroundStation.Model;
using Newtonsoft.Json;
using SQLite;

namespace Lanravik.AroundStation.Services.Dto
{
    public class SuggestionTagDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("nome")]
        public string Name { get; set; }

        [JsonProperty("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Each tag gets the same local time stamp, read once per call. The list must not be null,
        /// since Select runs on it directly, and ToList fills the results before returning.
        /// </summary>
        public static IEnumerable<SuggestionTag> GetSuggetionTags(List<SuggestionTagDto> preferences)
        {
            var timestamp = DateTime.Now;
            return preferences.Select(x => new SuggestionTag
            {
                Id     = x.Id,
                Name= x.Name,
                Icon = x.Icon,
                Timestamp = timestamp
            }).ToList();
        }
    }
}
