/*
 * Mutable record of one train as held in the application context: number, category, carrier,
 * schedule strings, delay, track, two flags, a TrainType and its stops. Times, dates and delay are
 * kept as raw strings with no parsing.
 */
using System;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Infrastructure
{
    public class CurrentTrain
    {
        public CurrentTrain()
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
        public TrainType Type { get; set; }
        public IEnumerable<Model.TrainStop> TrainStops { get; set; }
    }
}
