/*
 * Binds a suggestion with its id, type, text and time, and maps lists of them to Suggestion model
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanravik.AroundStation.Model;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class SuggestionDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("tipo")]
        public string Type { get; set; }

        [JsonProperty("suggestion")]
        public string Description { get; set; }

        [JsonProperty("suggestion_time")]
        public string Time { get; set; }
      
        /// <summary>
        /// Copies the four fields one to one and keeps Time as raw text, with no parsing. It sets
        /// no station id or time stamp on the results. The list must not be null, since Select runs
        /// on it directly.
        /// </summary>
        public static IEnumerable<Suggestion> GetSuggestions(List<SuggestionDto> suggestions)
        {
            var timestamp = DateTime.Now;
            return suggestions.Select(x => new Suggestion
            {
                Type = x.Type,
                Id = x.Id,
                Description = x.Description,
                Time = x.Time
            }).ToList();
        }
    }
}
