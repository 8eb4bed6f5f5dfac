/*
 * Notification and TappedNotification are plain data classes with an integer SQLite primary key,
 * so each instance can be stored as a table row. BackgroundFetch keeps a fetched payload and its
 * timestamp, both as strings.
 */
using System;
using SQLite;

namespace Lanravik.AroundStation
{
    public class Notification
    {
        /// <summary>
        /// Id is the primary key, so each stored notification row needs its own Id.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        public string Message { get; set; }
        public string MessageEn { get; set; }
        public string StationId { get; set; }
        public string SectionId { get; set; }
        public string EntryId { get; set; }
        public string EntryIdEn { get; set; }
        public string TempStationId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
    
    public class TappedNotification
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string TempStationId { get;set; }
        public string UserId { get; set; }
    }
    
    public class BackgroundFetch
    {
        public string FetchData { get; set; }
        public string FetchTimestamp { get; set; }
    }
}
