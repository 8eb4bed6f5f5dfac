/*
 * Binds a highlight entry from the JSON feed and maps a list of them to Highlight model objects
 * tagged with a station id. The entry date is read as Unix seconds, and only the URL of the nested
 * image is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanravik.AroundStation.Model;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class HighlightDto
    {
        [JsonProperty("entry_id")]
        public string Id { get; set; }

        [JsonProperty("highlight_immagine")]
        public ImageDto Image { get; set; }

        [JsonProperty("highlight_destinazione")]
        public string Destination { get; set; }

        [JsonProperty("highlight_id_dettaglio")]
        public string DetailId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("highlight_sottotitolo")]
        public string SubTitle { get; set; }

        [JsonProperty("highlight_descrizione")]
        public string Description { get; set; }

        [JsonProperty("entry_date")]
        public string Date { get; set; }

        /// <summary>
        /// The list must not be null, since Select runs on it directly. A null or non-numeric Date
        /// throws in int.Parse. Every result shares one local time stamp taken at the start, and a
        /// missing image gives a null Image.
        /// </summary>
        public static IEnumerable<Highlight> GetHighlights(List<HighlightDto> highlights, string stationId)
        {
            var timestamp = DateTime.Now;
            var startConversionDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);

            return highlights.Select(x => new Highlight
            {
                StationId = stationId,
                Date = startConversionDate.AddSeconds(int.Parse(x.Date)),
                Description = x.Description,
                Destination = x.Destination,
                DetailId = x.DetailId,
                Id = x.Id,
                Image = (x.Image != null) ? x.Image.Url : null,
                Timestamp = timestamp,
                Title = x.Title,
                SubTitle = x.SubTitle
            }).ToList();
        }
    }
}
