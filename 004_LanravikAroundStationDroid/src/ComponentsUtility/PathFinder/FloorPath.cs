using System;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder
{
    /// <summary>
    /// The part of a route that lies on one floor, as grid cells from its first to its last.
    /// </summary>
    public class FloorPath
    {
        public FloorPath()
        {
            Path = new List<System.Drawing.Point>();
        }

        public string Floor { get; set; }
        public List<System.Drawing.Point> Path { get; set; }
    }
}
