using System;

namespace Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder
{
    /// <summary>
    /// The steps a route may take from a cell: FourDirection moves up, down, left or right.
    /// </summary>
    public enum MovementType
    {
        FourDirection
    }
}
