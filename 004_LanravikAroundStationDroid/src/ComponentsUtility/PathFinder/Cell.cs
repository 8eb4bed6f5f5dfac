/*
 * Holds one grid cell's state for the path finder: its type, a step count and a path flag, each
 * readable and writable through a property.
 */
using System;

namespace Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder
{
    public class Cell
    {
        /// <summary>
        /// Default for Steps, so a new cell reports 100000 until a count is assigned.
        /// </summary>
        public const int MAXSTEPS = 100000;

        private CellType _type;
        /// <summary>
        /// A new cell is not marked as on the path until IsPath is set.
        /// </summary>
        private bool _isPath = false;
        private int _steps = MAXSTEPS;

        public Cell()
        {
        }


        public CellType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public int Steps
        {
            get
            {
                return _steps;
            }
            set
            {
                _steps = value;
            }
        }

        public bool IsPath
        {
            get
            {
                return _isPath;
            }
            set
            {
                _isPath = value;
            }
        }
    }
}
