/*
 * Binds notification JSON onto NotificationDto through the JsonProperty names, then converts a
 * list of these into Notification rows field by field. The string Id becomes the integer key, and
 * IsNew is left behind because GetNotifications does not copy it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class NotificationDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("message_en")]
        public string MessageEn { get; set; }
        [JsonProperty("id_stazione")]
        public string StationId { get; set; }
        [JsonProperty("id_sezione")]
        public string SectionId { get; set; }
        [JsonProperty("id_entry")]
        public string EntryId { get; set; }
        [JsonProperty("id_entry_en")]
        public string EntryIdEn { get; set; }
        [JsonProperty("id_stazione_temporiz")]
        public string TempStationId { get; set; }
        [JsonProperty("dataDa")]
        public DateTime StartDate { get; set; }
        [JsonProperty("dataA")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Has no JsonProperty name, and GetNotifications does not copy it into Notification.
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// Null input gives an empty list. Otherwise ToList converts every item at once, so a
        /// single Id that is not an integer string, e.g. "12a" or null, makes int.Parse throw and
        /// no list is returned.
        /// </summary>
        public static IEnumerable<Notification> GetNotifications(List<NotificationDto> notifications)
        {
            if (notifications == null)
                return new List<Notification>();

            return notifications.Select(x => new Notification
            {
                Id = int.Parse(x.Id),
                Message = x.Message,
                MessageEn = x.MessageEn,
                StationId = x.StationId,
                SectionId = x.SectionId,
                EntryId = x.EntryId,
                EntryIdEn = x.EntryIdEn,
                TempStationId = x.TempStationId,
                StartDate = x.StartDate,
                EndDate = x.EndDate
                
            }).ToList();
        }
    }

}
