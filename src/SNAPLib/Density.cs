using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;

namespace SNAP_WIN.SNAPLib
{
    /// <summary>Kernel density and interpolation on pieces of the links, and point clustering.</summary>
    public partial class SNAPLib
    {
        private List<Tuple<List<Coordinate>, double>> pieceValues;
        private int[] clusters;

        /// <summary>
        /// The links cut into pieces no longer than width from their start: each piece's
        /// coordinates and the place in its middle.
        /// </summary>
        private List<Tuple<List<Coordinate>, Location>> linkPieces(double width)
        {
            buildLinks();
            var pieces = new List<Tuple<List<Coordinate>, Location>>();
            foreach (Link link in links)
            {
                double[] start = new double[link.Segs.Count + 1];
                for (int i = 0; i < link.Segs.Count; i++) start[i + 1] = start[i] + segments[link.Segs[i]].Length;
                Func<double, Location> at = x =>
                {
                    int i = 0;
                    while (i < link.Segs.Count - 1 && start[i + 1] < x) i++;
                    double len = segments[link.Segs[i]].Length;
                    return new Location(link.Segs[i], link.Forward[i] ? x - start[i] : len - (x - start[i]));
                };
                Func<double, Coordinate> coordinate = x => pointAt(at(x).Seg, at(x).Offset);
                int count = Math.Max(1, (int)Math.Ceiling(link.Length / width - 1e-9));
                for (int k = 0; k < count; k++)
                {
                    double a = k * width, b = Math.Min(a + width, link.Length);
                    var coords = new List<Coordinate> { coordinate(a) };
                    for (int i = 1; i < link.Segs.Count; i++)
                    {
                        if (start[i] > a && start[i] < b) coords.Add(coordinate(start[i]));
                    }
                    coords.Add(coordinate(b));
                    pieces.Add(Tuple.Create(coords, at((a + b) / 2.0)));
                }
            }
            return pieces;
        }

        /// <summary>Each base point's distance to a place on the network.</summary>
        private IEnumerable<double> baseDistancesTo(Location to)
        {
            return basePoints.Select((b, i) => distanceTo(baseDistances(i), b.Loc, to));
        }

        /// <summary>
        /// Each piece's density: the sum over base points at distance d below the bandwidth h of
        /// (3 / (4 h)) (1 - (d / h)^2).
        /// </summary>
        public bool CalcKernelDensity(double bandwidth, double cellWidth)
        {
            if (basePoints == null || segments == null || bandwidth <= 0.0 || cellWidth <= 0.0) return false;
            pieceValues = linkPieces(cellWidth).Select(p => Tuple.Create(p.Item1, baseDistancesTo(p.Item2)
                .Where(d => d < bandwidth).Sum(d => 3.0 / (4.0 * bandwidth) * (1.0 - (d / bandwidth) * (d / bandwidth))))).ToList();
            return true;
        }

        /// <summary>
        /// Each piece's value: the inverse-distance-squared weighted mean of the base points'
        /// values; a point at distance 0 gives its value; -1 where no point is reachable.
        /// </summary>
        public bool CalcInterpolation(double cellWidth)
        {
            if (basePoints == null || segments == null || cellWidth <= 0.0) return false;
            pieceValues = linkPieces(cellWidth).Select(p =>
            {
                double[] d = baseDistancesTo(p.Item2).ToArray();
                var atZero = basePoints.Where((b, i) => d[i] == 0.0).Select(b => b.Value).ToList();
                var reached = Enumerable.Range(0, d.Length).Where(i => !double.IsInfinity(d[i])).ToList();
                double v = atZero.Count > 0 ? atZero.Average() : reached.Count == 0 ? -1.0
                    : reached.Sum(i => basePoints[i].Value / (d[i] * d[i])) / reached.Sum(i => 1.0 / (d[i] * d[i]));
                return Tuple.Create(p.Item1, v);
            }).ToList();
            return true;
        }

        /// <summary>
        /// Single linkage: the base points are merged by their nearest network distance until
        /// count clusters are left; clusters are numbered from 0 in point order.
        /// </summary>
        public bool CalcClustering(int count)
        {
            if (basePoints == null || segments == null || count < 1) return false;
            int n = basePoints.Count;
            var pairs = new List<Tuple<double, int, int>>();
            for (int i = 0; i < n; i++)
            {
                for (int j = i + 1; j < n; j++)
                {
                    double d = Math.Min(distanceTo(baseDistances(i), basePoints[i].Loc, basePoints[j].Loc),
                        distanceTo(baseDistances(j), basePoints[j].Loc, basePoints[i].Loc));
                    if (!double.IsInfinity(d)) pairs.Add(Tuple.Create(d, i, j));
                }
            }
            int[] parent = Enumerable.Range(0, n).ToArray();
            Func<int, int> root = null;
            root = p => parent[p] == p ? p : (parent[p] = root(parent[p]));
            int left = n;
            foreach (var pair in pairs.OrderBy(p => p.Item1))
            {
                if (left <= count) break;
                int a = root(pair.Item2), b = root(pair.Item3);
                if (a == b) continue;
                parent[Math.Max(a, b)] = Math.Min(a, b);
                left--;
            }
            var numbers = new Dictionary<int, int>();
            clusters = new int[n];
            for (int i = 0; i < n; i++)
            {
                if (!numbers.ContainsKey(root(i))) numbers[root(i)] = numbers.Count;
                clusters[i] = numbers[root(i)];
            }
            return true;
        }

        /// <summary>The base points' access points with their cluster numbers.</summary>
        public bool MakeResultClusterShapeFile(string name, string dir)
        {
            if (clusters == null) return false;
            return writeShapes(name, dir, basePoints.Select((b, i) => feature(
                factory.CreatePoint(new Coordinate(pointAt(b.Loc.Seg, b.Loc.Offset).X, pointAt(b.Loc.Seg, b.Loc.Offset).Y)),
                "ID", b.Number, "Cluster", clusters[i])));
        }
    }
}
