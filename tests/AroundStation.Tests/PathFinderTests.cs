/*
 * Checks MultiFloorPathFinder directly, without a device. Each test builds a small grid with
 * four-direction moves, passing the finder one delegate per floor for pass points and one for
 * walls, and asks for the best path between two FloorPoints. The result is a list of per-floor
 * legs. AssertContiguous requires consecutive points of a leg to be exactly one step apart.
 */
using System.Collections.Generic;
using System.Linq;
using Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder;
using Lanravik.AroundStation.Model;
using Xunit;
using PassPoint = Lanravik.AroundStation.Droid.ComponentsUtility.PathFinder.PassPoint;

namespace AroundStation.Tests
{
    public class PathFinderTests
    {
        static FloorPoint At(string floor, short x, short y)
        {
            return new FloorPoint { Floor = floor, X = x, Y = y };
        }

        /// <summary>
        /// Takes flat x,y pairs: Walls(2, 0, 2, 1) gives walls at (2,0) and (2,1).
        /// </summary>
        static List<ImpassablePoint> Walls(params int[] xy)
        {
            var list = new List<ImpassablePoint>();
            for (int i = 0; i < xy.Length; i += 2)
                list.Add(new ImpassablePoint { X = xy[i], Y = xy[i + 1] });
            return list;
        }

        static void AssertContiguous(FloorPath path)
        {
            for (int i = 1; i < path.Path.Count; i++)
                Assert.Equal(1, System.Math.Abs(path.Path[i].X - path.Path[i - 1].X) + System.Math.Abs(path.Path[i].Y - path.Path[i - 1].Y));
        }

        [Fact]
        public void OneFloorRouteGoesAroundTheWallByTheShortestWay()
        {
            // 5x5 grid, a wall at x=2 for y=0..3: from (0,0) to (4,0) the route must pass y=4.
            var walls = Walls(2, 0, 2, 1, 2, 2, 2, 3);
            var finder = new MultiFloorPathFinder(5, 5, MovementType.FourDirection, f => new List<PassPoint>(), f => walls);

            var paths = finder.GetHeuristicMultiFloorBestPath(At("A", 0, 0), At("A", 4, 0));

            var path = Assert.Single(paths);
            Assert.Equal("A", path.Floor);
            Assert.Equal(new System.Drawing.Point(0, 0), path.Path.First());
            Assert.Equal(new System.Drawing.Point(4, 0), path.Path.Last());
            // Trace: (0,0) to (0,4) is 4 steps, on to (4,4) 4 more, up to (4,0) 4 more. 12 steps
            // plus the start point make 13 points.
            Assert.Equal(13, path.Path.Count); // 4 down, 4 across, 4 up
            Assert.DoesNotContain(path.Path, p => walls.Any(w => w.X == p.X && w.Y == p.Y));
            AssertContiguous(path);
        }

        [Fact]
        public void RouteCrossesToTheEndFloorThroughAPassPoint()
        {
            // Floor A's pass point (3,3) leads to (1,1) on floor B; the other one leads to floor C.
            var finder = new MultiFloorPathFinder(4, 4, MovementType.FourDirection,
                f => f == "A"
                    ? new List<PassPoint>
                    {
                        new PassPoint { floor = "A", X = 0, Y = 3, Destinations = { At("C", 0, 0) } },
                        new PassPoint { floor = "A", X = 3, Y = 3, Destinations = { At("B", 1, 1) } }
                    }
                    : new List<PassPoint>(),
                f => null);

            var paths = finder.GetHeuristicMultiFloorBestPath(At("A", 0, 0), At("B", 3, 1));

            Assert.Equal(new[] { "A", "B" }, paths.Select(p => p.Floor));
            Assert.Equal(new System.Drawing.Point(3, 3), paths[0].Path.Last());
            // The leg on A runs from (0,0) to the pass point (3,3): 6 steps, so 7 points. The leg
            // on B starts at that pass point's destination (1,1).
            Assert.Equal(7, paths[0].Path.Count);
            Assert.Equal(new[] { new System.Drawing.Point(1, 1), new System.Drawing.Point(2, 1), new System.Drawing.Point(3, 1) }, paths[1].Path);
            AssertContiguous(paths[0]);
        }

        [Fact]
        public void WalledInEndGivesAnEmptyList()
        {
            // StationMap keeps a leg only when the list has a path (paths.Count > 0).
            var walls = Walls(1, 2, 3, 2, 2, 1, 2, 3);
            var finder = new MultiFloorPathFinder(5, 5, MovementType.FourDirection, f => new List<PassPoint>(), f => walls);

            // Walls at (1,2), (3,2), (2,1) and (2,3) close every four-direction neighbour of
            // (2,2). The finder must answer with an empty list, not null.
            var paths = finder.GetHeuristicMultiFloorBestPath(At("A", 0, 0), At("A", 2, 2));

            Assert.NotNull(paths);
            Assert.Empty(paths);
        }
    }
}
