using System;

namespace Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder
{
    /// <summary>
    /// A grid cell on a given floor.
    /// </summary>
    public class FloorPoint
    {
        public FloorPoint()
        {
        }

        public string Floor { get; set; }
        public short X { get; set; }
        public short Y { get; set; }
    }
}
