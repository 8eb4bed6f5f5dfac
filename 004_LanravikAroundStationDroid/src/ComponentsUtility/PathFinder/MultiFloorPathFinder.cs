using System;
using System.Collections.Generic;
using System.Drawing;
using Lanravik.AroundStation.Model;

namespace Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder
{
    /// <summary>
    /// Finds the shortest route between two cells that may lie on different floors. Every floor is
    /// a grid of gridRow columns by gridHeight rows; the route never steps on an impassable cell and
    /// changes floor only by moving from a pass point to one of its destinations. Floors are read
    /// through the two delegates the first time the search reaches them.
    /// </summary>
    public class MultiFloorPathFinder
    {
        public delegate List<PassPoint> GetPassPoints(string floorId);
        public delegate List<ImpassablePoint> GetNonValicablePoints(string floorId);

        // FourDirection, the only movement there is: right, left, down, up.
        private static readonly int[] MovesX = { 1, -1, 0, 0 };
        private static readonly int[] MovesY = { 0, 0, 1, -1 };

        private readonly int _gridRow;
        private readonly int _gridHeight;
        private readonly GetPassPoints _getPassPoints;
        private readonly GetNonValicablePoints _getNonValicablePoints;
        private readonly Dictionary<string, Cell[,]> _grids = new Dictionary<string, Cell[,]>();
        private readonly Dictionary<string, List<PassPoint>> _passPoints = new Dictionary<string, List<PassPoint>>();

        public MultiFloorPathFinder(int gridRow, int gridHeight, MovementType movementType, GetPassPoints getPassPoints, GetNonValicablePoints getNonValicablePoints)
        {
            _gridRow = gridRow;
            _gridHeight = gridHeight;
            _getPassPoints = getPassPoints;
            _getNonValicablePoints = getNonValicablePoints;
        }

        /// <summary>
        /// The shortest route from start to end, one FloorPath per floor crossed, in walking order;
        /// each path holds its cells from the first (start or where the floor is entered) to the last
        /// (end or the pass point that leaves the floor). An empty list when there is no route.
        /// </summary>
        public List<FloorPath> GetHeuristicMultiFloorBestPath(FloorPoint start, FloorPoint end)
        {
            List<FloorPath> floorPaths = new List<FloorPath>();
            _grids.Clear();
            _passPoints.Clear();
            if (!IsInside(start.X, start.Y) || !IsInside(end.X, end.Y))
            {
                return floorPaths;
            }

            // The two ends may be walked on even where they lie in an impassable cell.
            GetGrid(start.Floor)[start.X, start.Y].Type = CellType.Free;
            GetGrid(end.Floor)[end.X, end.Y].Type = CellType.Free;

            // Breadth-first search: every cell's Steps becomes its distance from start.
            Queue<FloorPoint> queue = new Queue<FloorPoint>();
            GetGrid(start.Floor)[start.X, start.Y].Steps = 0;
            queue.Enqueue(start);
            bool found = false;
            while (queue.Count > 0 && !found)
            {
                FloorPoint current = queue.Dequeue();
                int steps = GetGrid(current.Floor)[current.X, current.Y].Steps + 1;
                foreach (FloorPoint next in Neighbours(current))
                {
                    Cell cell = GetGrid(next.Floor)[next.X, next.Y];
                    if (cell.Type == CellType.Free && cell.Steps == Cell.MAXSTEPS)
                    {
                        cell.Steps = steps;
                        queue.Enqueue(next);
                        if (next.Floor == end.Floor && next.X == end.X && next.Y == end.Y)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            if (!found && !(start.Floor == end.Floor && start.X == end.X && start.Y == end.Y))
            {
                return floorPaths;
            }

            // Walks back from end, each time to a cell one step nearer to start.
            List<FloorPoint> route = new List<FloorPoint>();
            FloorPoint point = end;
            while (true)
            {
                Cell cell = GetGrid(point.Floor)[point.X, point.Y];
                cell.IsPath = true;
                route.Add(point);
                if (cell.Steps == 0)
                {
                    break;
                }
                point = Previous(point, cell.Steps - 1);
            }
            route.Reverse();

            foreach (FloorPoint step in route)
            {
                if (floorPaths.Count == 0 || floorPaths[floorPaths.Count - 1].Floor != step.Floor)
                {
                    floorPaths.Add(new FloorPath { Floor = step.Floor });
                }
                floorPaths[floorPaths.Count - 1].Path.Add(new Point(step.X, step.Y));
            }
            return floorPaths;
        }

        private bool IsInside(int x, int y)
        {
            return x >= 0 && y >= 0 && x < _gridRow && y < _gridHeight;
        }

        /// <summary>
        /// The floor's grid, built on first use: impassable cells from the floor's list, pass
        /// points always walkable.
        /// </summary>
        private Cell[,] GetGrid(string floorId)
        {
            Cell[,] grid;
            if (_grids.TryGetValue(floorId, out grid))
            {
                return grid;
            }

            grid = new Cell[_gridRow, _gridHeight];
            for (int x = 0; x < _gridRow; x++)
            {
                for (int y = 0; y < _gridHeight; y++)
                {
                    grid[x, y] = new Cell { Type = CellType.Free };
                }
            }

            List<ImpassablePoint> impassablePoints = _getNonValicablePoints(floorId);
            if (impassablePoints != null)
            {
                foreach (ImpassablePoint impassable in impassablePoints)
                {
                    if (IsInside(impassable.X, impassable.Y))
                    {
                        grid[impassable.X, impassable.Y].Type = CellType.Impassable;
                    }
                }
            }

            List<PassPoint> passPoints = _getPassPoints(floorId) ?? new List<PassPoint>();
            foreach (PassPoint passPoint in passPoints)
            {
                if (IsInside(passPoint.X, passPoint.Y))
                {
                    grid[passPoint.X, passPoint.Y].Type = CellType.Free;
                }
            }

            _grids[floorId] = grid;
            _passPoints[floorId] = passPoints;
            return grid;
        }

        /// <summary>
        /// The cells one move away: the four sides on the same floor, and the destinations of
        /// the pass points lying on the cell.
        /// </summary>
        private IEnumerable<FloorPoint> Neighbours(FloorPoint point)
        {
            for (int i = 0; i < MovesX.Length; i++)
            {
                int x = point.X + MovesX[i];
                int y = point.Y + MovesY[i];
                if (IsInside(x, y))
                {
                    yield return new FloorPoint { Floor = point.Floor, X = (short)x, Y = (short)y };
                }
            }

            foreach (PassPoint passPoint in _passPoints[point.Floor])
            {
                if (passPoint.X == point.X && passPoint.Y == point.Y && passPoint.Destinations != null)
                {
                    foreach (FloorPoint destination in passPoint.Destinations)
                    {
                        if (destination.Floor != null && IsInside(destination.X, destination.Y))
                        {
                            yield return destination;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A cell at the given distance from start from which point is one move away.
        /// </summary>
        private FloorPoint Previous(FloorPoint point, int steps)
        {
            for (int i = 0; i < MovesX.Length; i++)
            {
                int x = point.X + MovesX[i];
                int y = point.Y + MovesY[i];
                if (IsInside(x, y) && _grids[point.Floor][x, y].Steps == steps)
                {
                    return new FloorPoint { Floor = point.Floor, X = (short)x, Y = (short)y };
                }
            }

            foreach (KeyValuePair<string, List<PassPoint>> floor in _passPoints)
            {
                foreach (PassPoint passPoint in floor.Value)
                {
                    if (IsInside(passPoint.X, passPoint.Y) && _grids[floor.Key][passPoint.X, passPoint.Y].Steps == steps && passPoint.Destinations != null
                        && passPoint.Destinations.Exists(d => d.Floor == point.Floor && d.X == point.X && d.Y == point.Y))
                    {
                        return new FloorPoint { Floor = floor.Key, X = passPoint.X, Y = passPoint.Y };
                    }
                }
            }
            return null;
        }
    }
}
