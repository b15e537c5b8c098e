using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;

namespace SNAP_WIN.SNAPLib
{
    /// <summary>
    /// Points on the network, shortest paths, and the network Voronoi and Delaunay diagrams.
    /// </summary>
    public partial class SNAPLib
    {
        /// <summary>
        /// A point of a layer: its record number, its own place, where it meets the network (its
        /// access point) and its value field. Place is its network place once the network is
        /// divided at it.
        /// </summary>
        private class NetPoint
        {
            public int Number;
            public Coordinate Own;
            public Location Loc;
            public double Value;
            public int Place = -1;
        }

        /// <summary>The distance from the point that STRtree asks about to an indexed segment.</summary>
        private class SegmentDistance : IItemDistance<Envelope, int>
        {
            public SNAPLib Lib;
            public Coordinate Point;

            public double Distance(IBoundable<Envelope, int> item1, IBoundable<Envelope, int> item2)
            {
                double t;
                return Lib.project(item1.Item >= 0 ? item1.Item : item2.Item, Point, out t);
            }
        }

        private List<NetPoint> basePoints;
        private List<NetPoint> nonBasePoints;
        private int pathDirection;
        private double pathMaxDistance = -1;
        private double[] voronoiValue;
        private int[] voronoiLabel;
        private List<int[]> delaunayPairs;
        private Dictionary<int, double[]> baseDistanceCache = new Dictionary<int, double[]>();

        /// <summary>The 2D distance from c to segment seg; t is where the nearest place lies (0 to 1).</summary>
        private double project(int seg, Coordinate c, out double t)
        {
            Coordinate a = places[segments[seg].A], b = places[segments[seg].B];
            double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
            t = len2 > 0.0 ? Math.Max(0.0, Math.Min(1.0, ((c.X - a.X) * dx + (c.Y - a.Y) * dy) / len2)) : 0.0;
            double px = a.X + t * dx - c.X, py = a.Y + t * dy - c.Y;
            return Math.Sqrt(px * px + py * py);
        }

        /// <summary>
        /// Reads a point layer and snaps every point to the nearest place on the network; points
        /// farther than a positive buffer are left out.
        /// </summary>
        private List<NetPoint> readPoints(string name, string dir, string valueField, double buffer)
        {
            Feature[] features = readLayer(name, dir);
            if (features == null || segmentIndex == null || !isPoint(GetShapeType(name, dir)))
            {
                return null;
            }
            var result = new List<NetPoint>();
            var metric = new SegmentDistance { Lib = this };
            for (int i = 0; i < features.Length; i++)
            {
                if (features[i].Geometry == null || features[i].Geometry.IsEmpty) continue;
                double value = 0.0;
                if (!string.IsNullOrEmpty(valueField) && !readNumber(features[i], valueField, out value))
                {
                    return null;
                }
                metric.Point = features[i].Geometry.Coordinate;
                int seg = segmentIndex.NearestNeighbour(new Envelope(metric.Point), -1, metric);
                double t;
                if (project(seg, metric.Point, out t) > buffer && buffer > 0.0) continue;
                result.Add(new NetPoint
                {
                    Number = i,
                    Own = metric.Point,
                    Loc = new Location(seg, t * segments[seg].Length),
                    Value = double.IsNaN(value) ? 0.0 : value
                });
            }
            return result;
        }

        /// <summary>Reads the base points (type A); *count gets how many were kept.</summary>
        public unsafe bool SetBasePointData(string name, string dir, string groupField, string valueField, double buffer, bool is3D, int* count)
        {
            basePoints = readPoints(name, dir, valueField, buffer);
            *count = basePoints == null ? 0 : basePoints.Count;
            voronoiLabel = null;
            baseDistanceCache.Clear();
            return *count > 0;
        }

        /// <summary>Splits the network at the base points' access points.</summary>
        public bool Devide()
        {
            if (basePoints == null || basePoints.Count == 0)
            {
                return false;
            }
            // Farther points on a segment first, so that the nearer ones keep their offsets.
            foreach (NetPoint bp in basePoints.OrderBy(b => b.Loc.Seg).ThenByDescending(b => b.Loc.Offset))
            {
                bp.Place = splitAt(bp.Loc);
            }
            placeSegments = null;
            netNo = null;
            List<int>[] atPlace = adjacency();
            foreach (NetPoint bp in basePoints)
            {
                int s = atPlace[bp.Place][0];
                bp.Loc = new Location(s, segments[s].A == bp.Place ? 0.0 : segments[s].Length);
            }
            baseDistanceCache.Clear();
            return CreateIndex();
        }

        private int splitAt(Location loc)
        {
            Segment s = segments[loc.Seg];
            Coordinate c = pointAt(loc.Seg, loc.Offset);
            if (loc.Offset <= 0.0 || places[s.A].Distance(c) <= vertexTolerance) return s.A;
            if (loc.Offset >= s.Length || places[s.B].Distance(c) <= vertexTolerance) return s.B;
            places.Add(c);
            segments.Add(new Segment { A = places.Count - 1, B = s.B, Way = s.Way, Length = s.Length - loc.Offset });
            s.B = places.Count - 1;
            s.Length = loc.Offset;
            return s.B;
        }

        /// <summary>
        /// Whether a segment may be travelled from its A end (or else from its B end) when
        /// distances are measured with the direction setting: 0 ignores the one-way field, 1
        /// measures from the base points outward, 2 toward them (the one-way rules reversed).
        /// </summary>
        private bool canGo(Segment s, bool fromA)
        {
            if (pathDirection == 0 || s.Way == 0) return true;
            return ((s.Way == 1) != (pathDirection == 2)) == fromA;
        }

        /// <summary>Shortest distances from seeded places (value and label each) to all places.</summary>
        private double[] dijkstra(IList<int> seedPlaces, IList<double> seedValues, int[] labels)
        {
            double[] dist = Enumerable.Repeat(double.PositiveInfinity, places.Count).ToArray();
            var heap = new SortedSet<Tuple<double, int>>();
            for (int i = 0; i < seedPlaces.Count; i++)
            {
                int p = seedPlaces[i];
                if (seedValues[i] >= dist[p]) continue;
                heap.Remove(Tuple.Create(dist[p], p));
                dist[p] = seedValues[i];
                if (labels != null) labels[p] = i;
                heap.Add(Tuple.Create(dist[p], p));
            }
            List<int>[] atPlace = adjacency();
            while (heap.Count > 0)
            {
                Tuple<double, int> top = heap.Min;
                heap.Remove(top);
                int p = top.Item2;
                foreach (int si in atPlace[p])
                {
                    Segment s = segments[si];
                    bool fromA = s.A == p;
                    int q = fromA ? s.B : s.A;
                    double d = top.Item1 + s.Length;
                    if (!canGo(s, fromA) || d >= dist[q]) continue;
                    heap.Remove(Tuple.Create(dist[q], q));
                    dist[q] = d;
                    if (labels != null) labels[q] = labels[p];
                    heap.Add(Tuple.Create(d, q));
                }
            }
            return dist;
        }

        /// <summary>Shortest distances from a place on the network to all places.</summary>
        private double[] distancesFrom(Location from)
        {
            Segment s = segments[from.Seg];
            var seeds = new List<int>();
            var values = new List<double>();
            if (from.Offset <= 0.0 || canGo(s, false))
            {
                seeds.Add(s.A);
                values.Add(from.Offset);
            }
            if (from.Offset >= s.Length || canGo(s, true))
            {
                seeds.Add(s.B);
                values.Add(s.Length - from.Offset);
            }
            return dijkstra(seeds, values, null);
        }

        /// <summary>The distance from a place (whose distancesFrom are dist) to another place.</summary>
        private double distanceTo(double[] dist, Location from, Location to)
        {
            Segment s = segments[to.Seg];
            double best = double.PositiveInfinity;
            if (to.Offset <= 0.0 || canGo(s, true)) best = dist[s.A] + to.Offset;
            if (to.Offset >= s.Length || canGo(s, false)) best = Math.Min(best, dist[s.B] + s.Length - to.Offset);
            if (from.Seg == to.Seg && ((to.Offset >= from.Offset && canGo(s, true)) || (to.Offset <= from.Offset && canGo(s, false))))
            {
                best = Math.Min(best, Math.Abs(to.Offset - from.Offset));
            }
            return best;
        }

        /// <summary>The distances from base point i to all places, kept until the network changes.</summary>
        private double[] baseDistances(int i)
        {
            double[] dist;
            if (!baseDistanceCache.TryGetValue(i, out dist))
            {
                dist = distancesFrom(basePoints[i].Loc);
                baseDistanceCache[i] = dist;
            }
            return dist;
        }

        /// <summary>
        /// Shortest paths from the base points with the direction setting; every place gets the
        /// base point with the least value (additive weight) plus distance: its Voronoi generator.
        /// maxDistance (when not negative) ends the cells.
        /// </summary>
        public bool CalcShortestPath(int direction, double maxDistance, bool flag = false)
        {
            if (basePoints == null || basePoints.Count == 0 || basePoints.Any(b => b.Place < 0))
            {
                return false;
            }
            setDirection(direction);
            pathMaxDistance = maxDistance;
            voronoiLabel = new int[places.Count];
            voronoiValue = dijkstra(basePoints.Select(b => b.Place).ToList(), basePoints.Select(b => b.Value).ToList(), voronoiLabel);
            return true;
        }

        /// <summary>Whether the cell of the generator labelled at place p reaches a distance d past p.</summary>
        private bool withinMax(int p, double d)
        {
            return pathMaxDistance < 0 || voronoiValue[p] - basePoints[voronoiLabel[p]].Value + d <= pathMaxDistance;
        }

        /// <summary>
        /// How segment s is shared: the part from its A end to split belongs to the generator of A
        /// (when A's side reaches it), the rest to the generator of B.
        /// </summary>
        private void voronoiSplit(int si, out bool viaA, out bool viaB, out double split)
        {
            Segment s = segments[si];
            viaA = canGo(s, true) && !double.IsInfinity(voronoiValue[s.A]);
            viaB = canGo(s, false) && !double.IsInfinity(voronoiValue[s.B]);
            split = viaA && viaB ? Math.Max(0.0, Math.Min(s.Length, (voronoiValue[s.B] + s.Length - voronoiValue[s.A]) / 2.0))
                : viaA ? s.Length : 0.0;
        }

        /// <summary>The pieces of segment s from its A end: (start, end, generator or -1).</summary>
        private List<Tuple<double, double, int>> voronoiPieces(int si)
        {
            Segment s = segments[si];
            bool viaA, viaB;
            double split;
            voronoiSplit(si, out viaA, out viaB, out split);
            double reachA = !viaA ? 0.0 : pathMaxDistance < 0 ? split
                : Math.Max(0.0, Math.Min(split, pathMaxDistance - (voronoiValue[s.A] - basePoints[voronoiLabel[s.A]].Value)));
            double reachB = !viaB ? s.Length : pathMaxDistance < 0 ? split
                : Math.Min(s.Length, Math.Max(split, s.Length - (pathMaxDistance - (voronoiValue[s.B] - basePoints[voronoiLabel[s.B]].Value))));
            var pieces = new List<Tuple<double, double, int>>
            {
                Tuple.Create(0.0, reachA, viaA ? voronoiLabel[s.A] : -1),
                Tuple.Create(reachA, reachB, -1),
                Tuple.Create(reachB, s.Length, viaB ? voronoiLabel[s.B] : -1),
            };
            return pieces.Where(p => p.Item2 > p.Item1).ToList();
        }

        /// <summary>
        /// Where two cells meet: (segment, distance from its A end, generator of A, generator of
        /// B) for every segment whose two sides belong to different generators that reach the
        /// meeting place.
        /// </summary>
        private List<Tuple<int, double, int, int>> voronoiMeetings()
        {
            var meetings = new List<Tuple<int, double, int, int>>();
            for (int si = 0; si < segments.Count; si++)
            {
                Segment s = segments[si];
                bool viaA, viaB;
                double split;
                voronoiSplit(si, out viaA, out viaB, out split);
                if ((viaA || viaB) && !double.IsInfinity(voronoiValue[s.A]) && !double.IsInfinity(voronoiValue[s.B])
                    && voronoiLabel[s.A] != voronoiLabel[s.B] && withinMax(s.A, split) && withinMax(s.B, s.Length - split))
                {
                    meetings.Add(Tuple.Create(si, split, voronoiLabel[s.A], voronoiLabel[s.B]));
                }
            }
            return meetings;
        }

        /// <summary>The Voronoi cells along the links: (coordinates, length, generator or -1).</summary>
        private List<Tuple<List<Coordinate>, double, int>> voronoiRuns()
        {
            var runs = new List<Tuple<List<Coordinate>, double, int>>();
            foreach (Link link in links)
            {
                List<Coordinate> coords = null;
                double length = 0.0;
                int label = int.MinValue;
                for (int i = 0; i < link.Segs.Count; i++)
                {
                    int si = link.Segs[i];
                    double len = segments[si].Length;
                    IEnumerable<Tuple<double, double, int>> pieces = voronoiPieces(si);
                    if (!link.Forward[i])
                    {
                        pieces = pieces.Reverse().Select(p => Tuple.Create(len - p.Item2, len - p.Item1, p.Item3));
                    }
                    foreach (var piece in pieces)
                    {
                        Coordinate start = pointAt(si, link.Forward[i] ? piece.Item1 : len - piece.Item1);
                        if (piece.Item3 != label)
                        {
                            if (coords != null) runs.Add(Tuple.Create(coords, length, label));
                            coords = new List<Coordinate> { start };
                            length = 0.0;
                            label = piece.Item3;
                        }
                        coords.Add(pointAt(si, link.Forward[i] ? piece.Item2 : len - piece.Item2));
                        length += piece.Item2 - piece.Item1;
                    }
                }
                if (coords != null) runs.Add(Tuple.Create(coords, length, label));
            }
            return runs;
        }

        /// <summary>Generators whose Voronoi cells meet are Delaunay neighbours.</summary>
        public bool CalcDelaunay(int type)
        {
            if (voronoiLabel == null)
            {
                return false;
            }
            delaunayPairs = voronoiMeetings().Select(m => new[] { Math.Min(m.Item3, m.Item4), Math.Max(m.Item3, m.Item4) })
                .GroupBy(p => p[0] * basePoints.Count + p[1]).Select(g => g.First())
                .OrderBy(p => p[0]).ThenBy(p => p[1]).ToList();
            return true;
        }

        /// <summary>One straight line between the access points of each pair of Delaunay neighbours.</summary>
        public bool MakeResultDelaunayShapeFile(string name, string dir, int useZValue)
        {
            if (delaunayPairs == null)
            {
                return false;
            }
            return writeShapes(name, dir, delaunayPairs.Select((p, i) =>
            {
                NetPoint from = basePoints[p[0]], to = basePoints[p[1]];
                double dist = distanceTo(baseDistances(p[0]), from.Loc, to.Loc);
                return feature(line(new[] { places[from.Place], places[to.Place] }, false),
                    "ID", i, "FromID", from.Number, "ToID", to.Number, "Dist", double.IsInfinity(dist) ? -1.0 : dist);
            }));
        }
    }
}
