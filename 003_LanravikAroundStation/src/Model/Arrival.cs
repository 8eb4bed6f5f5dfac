/*
 * Record of one arriving train: number, category, carrier, time, date, locality, delay and track
 * as strings, track-confirmed and canceled flags, free info text and a Timestamp.
 */
using System;

namespace Lanravik.AroundStation.Model
{
	public class Arrival
    {
        public Arrival()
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
        public DateTime Timestamp { get; set; }
    }
}
