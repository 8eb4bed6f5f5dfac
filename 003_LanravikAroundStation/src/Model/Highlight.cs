/*
 * Highlighted content record for a station: image, destination and detail id, title, subtitle,
 * description, a date and a Timestamp.
 */
using System;

namespace Lanravik.AroundStation.Model
{
	public class Highlight
    {
        public Highlight()
        {
        }
        public string Id { get; set; }
        public string Image { get; set; }
        public string Destination { get; set; }
        public string DetailId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public DateTime Timestamp { get; set; }
		public string StationId { get; set; }
        public string SubTitle { get; set; }
	}
}
