using System;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder
{
    /// <summary>
    /// A cell of a floor from which the route can move to each of its destinations, usually on
    /// another floor (stairs, lifts).
    /// </summary>
    public class PassPoint
    {
        public PassPoint()
        {
            Destinations = new List<FloorPoint>();
        }

        public string floor { get; set; }
        public short X { get; set; }
        public short Y { get; set; }
        public List<FloorPoint> Destinations { get; set; }
    }
}
