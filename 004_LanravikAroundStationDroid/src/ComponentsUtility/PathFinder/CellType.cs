using System;

namespace Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder
{
    /// <summary>
    /// Whether a route may step on a cell.
    /// </summary>
    public enum CellType
    {
        Free,
        Impassable
    }
}
