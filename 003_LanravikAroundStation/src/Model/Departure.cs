/*
 * Record of one departing train, with the same string fields and flags as an Arrival plus its list
 * of stops, and no Timestamp.
 */
using System.Collections.Generic;

namespace Lanravik.AroundStation.Model
{
    public class Departure
    {
        public Departure()
        {
        }
        public string TrainNumber { get; set; }
		public string TrainCategory { get; set; }
		public string Carrier { get; set; }
		public string Time { get; set; }
		public string Date { get; set; }
		public string Locality { get; set; }
		public string Delay { get; set; }
		public string Track { get; set; }
		public bool TrackConfirmed { get; set; }
		public bool Canceled { get; set; }
		public string Info { get; set; }
		public IEnumerable<TrainStop> TrainStops { get; set; }
    }
}
