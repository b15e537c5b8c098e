/*
 * Builds and holds the network that the analyses share, and writes it out as CSV files and
 * shapefiles. AddBoundary and SetBoundary gather the study area and the vertex tolerance.
 * SetNetworkData then reads a polyline layer, merges vertices within that tolerance into places,
 * and joins consecutive places into segments, rescaling them when a length field is given.
 * buildLinks rebuilds links and node numbers from the segments each time an output needs them, and
 * CheckNetwork numbers the connected pieces. A Location is a segment plus an offset from its A
 * end; pointAt turns it back into a coordinate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.IO.Esri;

namespace SNAP_WIN.SNAPLib
{
    /// <summary>
    /// The network: places (polyline vertices merged within the vertex tolerance), segments
    /// between consecutive vertices, nodes where the degree is not 2 and links between nodes.
    /// </summary>
    public partial class SNAPLib
    {
        /// <summary>
        /// A segment from place A to place B. Way: 0 both ways, 1 only from A to B, 2 only from B
        /// to A.
        /// </summary>
        private class Segment
        {
            /// <summary>
            /// A and B index places, and a segment never joins a place to itself. Way is 1 or 2 as
            /// read from the direction field; any other value, or no field, gives 0.
            /// </summary>
            public int A, B, Way;
            /// <summary>
            /// The straight distance between the end places, or that distance scaled so a feature's
            /// segments add up to its length field.
            /// </summary>
            public double Length;
        }

        /// <summary>A place on the network: a segment and the distance along it from its A end.</summary>
        private struct Location
        {
            public int Seg;
            /// <summary>
            /// In the same units as Length, running from 0 at A to Length at B.
            /// </summary>
            public double Offset;
            public Location(int seg, double offset) { Seg = seg; Offset = offset; }
        }

        /// <summary>
        /// A chain of segments from node From to node To. Segs is in walking order, and Forward[i]
        /// is true when Segs[i] is walked from its A end; From equals To when the chain closes on
        /// itself.
        /// </summary>
        private class Link
        {
            public int From, To;
            public double Length;
            public List<int> Segs = new List<int>();
            public List<bool> Forward = new List<bool>();
        }

        private static readonly GeometryFactory factory = new GeometryFactory();
        /// <summary>
        /// One generator for the object, so repeated draws continue one sequence.
        /// </summary>
        private readonly Random random = new Random();

        /// <summary>
        /// The union of every boundary feature's envelope, each widened by its buffer; null until
        /// AddBoundary reads a feature.
        /// </summary>
        private Envelope studyBoundary;
        /// <summary>
        /// Holds 0 until SetBoundary sets it, and at 0 only identical coordinates merge into one
        /// place.
        /// </summary>
        private double vertexTolerance;
        /// <summary>
        /// Merged vertices, with Z set to 0 where the source had none.
        /// </summary>
        private List<Coordinate> places;
        private List<Segment> segments;
        private bool network3D;
        /// <summary>
        /// The connected piece number of each place, counted from 0 in place order; null until
        /// CheckNetwork runs.
        /// </summary>
        private int[] netNo;
        private STRtree<int> segmentIndex;
        private List<Location> randomPoints;

        private List<Link> links;
        /// <summary>
        /// The node number of each place, or -1 for a place inside a link.
        /// </summary>
        private int[] nodeIds;
        /// <summary>
        /// The index of the link that holds each segment.
        /// </summary>
        private int[] linkOfSegment;
        /// <summary>
        /// Cache for adjacency, cleared by SetNetworkData.
        /// </summary>
        private List<int>[] placeSegments;

        /// <summary>
        /// The plain, Z and M polyline types all count.
        /// </summary>
        private static bool isPolyline(int shpType)
        {
            return shpType == frmCommonFunctions.SHPT_ARC || shpType == frmCommonFunctions.SHPT_ARCZ
                || shpType == frmCommonFunctions.SHPT_ARCM;
        }

        private static bool isPoint(int shpType)
        {
            return shpType == frmCommonFunctions.SHPT_POINT || shpType == frmCommonFunctions.SHPT_POINTZ
                || shpType == frmCommonFunctions.SHPT_POINTM;
        }

        /// <summary>The layer's records, or null when it can't be read.</summary>
        private static Feature[] readLayer(string name, string dir)
        {
            // Any read error gives null, so callers test for null instead of catching.
            try
            {
                return Shapefile.ReadAllFeatures(layerPath(name, dir, ".shp"));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>A numeric field's value, NaN when it is empty; false when the field is missing or not a number.</summary>
        private static bool readNumber(Feature feature, string field, out double value)
        {
            // An empty value gives NaN, which callers read as no value given.
            value = double.NaN;
            if (!feature.Attributes.Exists(field))
            {
                return false;
            }
            // Invariant culture on both sides makes the dot the decimal point; e.g. " 12.5 " reads
            // as 12.5, while "abc" makes the method return false.
            string v = Convert.ToString(feature.Attributes[field], CultureInfo.InvariantCulture).Trim();
            return v == "" || double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Invariant culture keeps the dot as decimal point, so no number contains a comma that
        /// would split a CSV field.
        /// </summary>
        private static string num(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds a layer's extent to the study boundary, which grows with each call. A network layer
        /// must be polylines and any other layer points; otherwise nothing is added.
        /// </summary>
        public bool AddBoundary(string name, string dir, double buffer, bool isNetwork)
        {
            int shpType = GetShapeType(name, dir);
            Feature[] features = readLayer(name, dir);
            if (features == null || (isNetwork ? !isPolyline(shpType) : !isPoint(shpType)))
            {
                return false;
            }
            foreach (Feature feature in features)
            {
                if (feature.Geometry == null || feature.Geometry.IsEmpty) continue;
                // Copying stops ExpandBy from changing the geometry's own cached envelope; the
                // first copy becomes the boundary, which later features widen.
                Envelope env = feature.Geometry.EnvelopeInternal.Copy();
                env.ExpandBy(buffer);
                if (studyBoundary == null) studyBoundary = env;
                else studyBoundary.ExpandToInclude(env);
            }
            return true;
        }

        /// <summary>
        /// Needs a boundary from AddBoundary first; placeOf uses the tolerance, so this must run
        /// before SetNetworkData.
        /// </summary>
        public bool SetBoundary(double tolerance)
        {
            if (studyBoundary == null)
            {
                return false;
            }
            vertexTolerance = tolerance;
            return true;
        }

        public bool SetNetworkData(string name, string dir, string lengthField, bool is3D, string groupField, string directionField, int direction)
        {
            Feature[] features = readLayer(name, dir);
            if (features == null || !isPolyline(GetShapeType(name, dir)))
            {
                return false;
            }

            // A new network replaces the old one, and caches built from the old segments are
            // dropped here.
            places = new List<Coordinate>();
            segments = new List<Segment>();
            placeSegments = null;
            netNo = null;
            segmentIndex = null;
            baseDistanceCache.Clear();
            network3D = is3D;
            pathDirection = direction;
            var grid = new Dictionary<long, List<int>>();

            foreach (Feature feature in features)
            {
                double logicalLength = double.NaN, way = double.NaN;
                // A field that exists but is not numeric aborts the read and clears all state
                // through Dispose, including the study boundary.
                if ((!string.IsNullOrEmpty(lengthField) && !readNumber(feature, lengthField, out logicalLength))
                    || (!string.IsNullOrEmpty(directionField) && !readNumber(feature, directionField, out way)))
                {
                    Dispose();
                    return false;
                }

                // Marks where this feature's segments start, for the rescaling below.
                int first = segments.Count;
                double total = 0.0;
                // Each part is walked on its own, so parts join only where their vertices fall on
                // a shared place.
                for (int part = 0; feature.Geometry != null && part < feature.Geometry.NumGeometries; part++)
                {
                    Coordinate[] coords = feature.Geometry.GetGeometryN(part).Coordinates;
                    int prev = -1;
                    foreach (Coordinate c in coords)
                    {
                        int place = placeOf(c, grid);
                        // Consecutive vertices merged into one place make no segment, which keeps
                        // zero-length segments out.
                        if (prev >= 0 && place != prev)
                        {
                            var seg = new Segment { A = prev, B = place, Way = way == 1 ? 1 : way == 2 ? 2 : 0 };
                            seg.Length = distance(places[prev], places[place]);
                            total += seg.Length;
                            segments.Add(seg);
                        }
                        prev = place;
                    }
                }
                // Scales this feature's segments to sum to the length field; e.g. a drawn total of
                // 200 with a field of 100 halves each segment. An empty field leaves the lengths
                // as drawn.
                if (!double.IsNaN(logicalLength) && total > 0.0)
                {
                    for (int s = first; s < segments.Count; s++)
                    {
                        segments[s].Length *= logicalLength / total;
                    }
                }
            }
            return segments.Count > 0;
        }

        /// <summary>The place of a vertex: an existing place within the tolerance, or a new one.</summary>
        private int placeOf(Coordinate c, Dictionary<long, List<int>> grid)
        {
            // The cell is as wide as the tolerance, so any place within the tolerance lies in this
            // cell or one of the eight around it. The floor keeps the cell from being zero wide.
            double cell = Math.Max(vertexTolerance, 1e-9);
            long cx = (long)Math.Floor(c.X / cell), cy = (long)Math.Floor(c.Y / cell);
            for (long i = cx - 1; i <= cx + 1; i++)
            {
                for (long j = cy - 1; j <= cy + 1; j++)
                {
                    List<int> list;
                    // Cell coordinates are hashed into one key; cells that share a key share a
                    // list, and each candidate is still tested by distance.
                    if (!grid.TryGetValue(i * 73856093L ^ j * 19349663L, out list)) continue;
                    foreach (int p in list)
                    {
                        // The first place found within the tolerance wins, which need not be the
                        // nearest.
                        if (places[p].Distance(c) <= vertexTolerance) return p;
                    }
                }
            }
            // e.g. tolerance 0.5 and vertex (1.2, 0.7) give cell (2, 1), after cells 1 to 3 by 0
            // to 2 were searched.
            long key = cx * 73856093L ^ cy * 19349663L;
            if (!grid.ContainsKey(key)) grid[key] = new List<int>();
            grid[key].Add(places.Count);
            places.Add(new CoordinateZ(c.X, c.Y, double.IsNaN(c.Z) ? 0.0 : c.Z));
            return places.Count - 1;
        }

        private double distance(Coordinate a, Coordinate b)
        {
            // Z counts only when the network was read as 3D.
            double dz = network3D ? a.Z - b.Z : 0.0;
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + dz * dz);
        }

        /// <summary>Numbers the network's connected pieces; true when there is one.</summary>
        public bool CheckNetwork()
        {
            if (segments == null)
            {
                return false;
            }
            // Union-find over places, with path compression in root; each segment joins its two
            // end places.
            int[] parent = Enumerable.Range(0, places.Count).ToArray();
            Func<int, int> root = null;
            root = p => parent[p] == p ? p : (parent[p] = root(parent[p]));
            foreach (Segment s in segments)
            {
                parent[root(s.A)] = root(s.B);
            }
            var numbers = new Dictionary<int, int>();
            netNo = new int[places.Count];
            // Pieces are numbered in the order of their first place; e.g. segments 0-1 and 2-3
            // give 0, 0, 1, 1 and a false result.
            for (int p = 0; p < places.Count; p++)
            {
                int r = root(p);
                if (!numbers.ContainsKey(r)) numbers[r] = numbers.Count;
                netNo[p] = numbers[r];
            }
            return numbers.Count == 1;
        }

        public bool CheckNetwork_Continue()
        {
            return segments != null;
        }

        /// <summary>
        /// Computes the piece numbers only once; they stay until SetNetworkData or Dispose clears
        /// them.
        /// </summary>
        public bool CheckNetwork_ClassifyNetwork()
        {
            if (netNo == null)
            {
                CheckNetwork();
            }
            return netNo != null;
        }

        public void CheckNetwork_Abort()
        {
            Dispose();
        }

        /// <summary>Indexes the segments for snapping points to the network.</summary>
        public bool CreateIndex()
        {
            if (segments == null)
            {
                return false;
            }
            // Each segment is indexed by the box spanned by its end places and keyed by its index.
            // Build runs after all inserts, since a built tree takes no more.
            segmentIndex = new STRtree<int>();
            for (int s = 0; s < segments.Count; s++)
            {
                segmentIndex.Insert(new Envelope(places[segments[s].A], places[segments[s].B]), s);
            }
            segmentIndex.Build();
            return true;
        }

        /// <summary>The segments that meet at each place.</summary>
        private List<int>[] adjacency()
        {
            // Rebuilt when missing or when the place count changed. Each segment is listed at both
            // ends, so a list's length is that place's degree.
            if (placeSegments == null || placeSegments.Length != places.Count)
            {
                placeSegments = new List<int>[places.Count];
                for (int p = 0; p < places.Count; p++) placeSegments[p] = new List<int>();
                for (int s = 0; s < segments.Count; s++)
                {
                    placeSegments[segments[s].A].Add(s);
                    placeSegments[segments[s].B].Add(s);
                }
            }
            return placeSegments;
        }

        /// <summary>Builds the links: chains of segments between nodes (places whose degree is not 2).</summary>
        private void buildLinks()
        {
            List<int>[] atPlace = adjacency();
            // A node is any place whose degree is not 2, such as a dead end or a junction.
            bool[] isNode = atPlace.Select(l => l.Count != 2).ToArray();
            links = new List<Link>();
            linkOfSegment = Enumerable.Repeat(-1, segments.Count).ToArray();
            // Pass 0 starts walks only at segments that touch a node; a segment between two
            // degree-2 places is left for the walk that reaches it.
            for (int pass = 0; pass < 2; pass++)
            {
                for (int s0 = 0; s0 < segments.Count; s0++)
                {
                    if (linkOfSegment[s0] >= 0) continue;
                    // When only B is a node, the walk starts there and runs against the segment.
                    int start = isNode[segments[s0].A] ? segments[s0].A : isNode[segments[s0].B] ? segments[s0].B : -1;
                    if (start < 0)
                    {
                        // Loops without a node are taken once every chain from a node is done.
                        if (pass == 0) continue;
                        // A loop without a node makes its first segment's A end a node, so the
                        // walk stops when it returns there.
                        start = segments[s0].A;
                        isNode[start] = true;
                    }
                    var link = new Link { From = start };
                    int cur = start, s = s0;
                    while (true)
                    {
                        bool forward = segments[s].A == cur;
                        linkOfSegment[s] = links.Count;
                        link.Segs.Add(s);
                        link.Forward.Add(forward);
                        link.Length += segments[s].Length;
                        cur = forward ? segments[s].B : segments[s].A;
                        if (isNode[cur]) break;
                        // cur has degree 2, so the next segment is the one of its two not just
                        // walked. e.g. for places 0-1-2 with two dead ends, the walk runs from 0
                        // through 1 to 2, making one link of two segments.
                        s = atPlace[cur][0] == s ? atPlace[cur][1] : atPlace[cur][0];
                    }
                    link.To = cur;
                    links.Add(link);
                }
            }
            // Nodes are numbered from 0 in place order, including places made nodes for loops.
            nodeIds = new int[places.Count];
            int next = 0;
            for (int p = 0; p < places.Count; p++)
            {
                nodeIds[p] = isNode[p] ? next++ : -1;
            }
        }

        private bool writeCsv(string path, string header, IEnumerable<string> rows)
        {
            try
            {
                // Rows end in CRLF; any failure, including the write itself, returns false.
                var text = new StringBuilder(header).Append("\r\n");
                foreach (string row in rows) text.Append(row).Append("\r\n");
                File.WriteAllText(systemPath(path), text.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool OutputSegment(string path)
        {
            if (segments == null) return false;
            buildLinks();
            // LinkID matches the LinkID column of OutputLink.
            return writeCsv(path, "SegmentID,LinkID,X1,Y1,X2,Y2,Length", segments.Select((s, i) => string.Join(",",
                i, linkOfSegment[i], num(places[s.A].X), num(places[s.A].Y), num(places[s.B].X), num(places[s.B].Y), num(s.Length))));
        }

        public bool OutputNode(string path)
        {
            if (segments == null) return false;
            buildLinks();
            // Degree comes from the segments, so nodes made for loops report 2.
            int[] degree = new int[places.Count];
            foreach (Segment s in segments)
            {
                degree[s.A]++;
                degree[s.B]++;
            }
            return writeCsv(path, "NodeID,X,Y,Degree", Enumerable.Range(0, places.Count).Where(p => nodeIds[p] >= 0)
                .Select(p => string.Join(",", nodeIds[p], num(places[p].X), num(places[p].Y), degree[p])));
        }

        public bool OutputLink(string path)
        {
            if (segments == null) return false;
            buildLinks();
            // From and To are place indices and are mapped to node numbers, matching OutputNode.
            return writeCsv(path, "LinkID,FromNodeID,ToNodeID,Length", links.Select((l, i) => string.Join(",",
                i, nodeIds[l.From], nodeIds[l.To], num(l.Length))));
        }

        /// <summary>The coordinate at a distance along a segment from its A end.</summary>
        private Coordinate pointAt(int seg, double offset)
        {
            Coordinate a = places[segments[seg].A], b = places[segments[seg].B];
            // Length may have been scaled, so the offset is taken as a fraction of Length and
            // applied to the drawn line; e.g. Length 10 and offset 2.5 give a quarter of the way
            // from A. A zero-length segment gives A.
            double f = segments[seg].Length > 0.0 ? offset / segments[seg].Length : 0.0;
            return new CoordinateZ(a.X + f * (b.X - a.X), a.Y + f * (b.Y - a.Y), a.Z + f * (b.Z - a.Z));
        }

        private bool writeShapes(string name, string dir, IEnumerable<IFeature> features)
        {
            try
            {
                // An empty set writes no file and returns false.
                List<IFeature> list = features.ToList();
                if (list.Count == 0) return false;
                Shapefile.WriteAllFeatures(list, layerPath(name, dir, ".shp"));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes names and values alternating: name, value, name, value.
        /// </summary>
        private static Feature feature(Geometry geometry, params object[] fieldsAndValues)
        {
            var attributes = new AttributesTable();
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                attributes.Add((string)fieldsAndValues[i], fieldsAndValues[i + 1]);
            }
            return new Feature(geometry, attributes);
        }

        private LineString line(IEnumerable<Coordinate> coords, bool withZ)
        {
            return factory.CreateLineString(coords.Select(c => withZ ? new CoordinateZ(c.X, c.Y, c.Z) : new Coordinate(c.X, c.Y)).ToArray());
        }

        /// <summary>A link's coordinates from its From node to its To node.</summary>
        private List<Coordinate> linkCoordinates(Link link)
        {
            // Starts at From and adds the far end of each segment as walked, so the line runs from
            // From to To whatever each segment's own direction.
            var coords = new List<Coordinate> { places[link.From] };
            for (int i = 0; i < link.Segs.Count; i++)
            {
                Segment s = segments[link.Segs[i]];
                coords.Add(places[link.Forward[i] ? s.B : s.A]);
            }
            return coords;
        }

        /// <summary>
        /// calcType picks the layer: 0 for links with piece numbers, 1 for Voronoi runs, 2 for
        /// density pieces and 3 for interpolation pieces.
        /// </summary>
        public bool MakeResultNetworkShapeFile(string name, string dir, int calcType, int useZValue)
        {
            if (segments == null) return false;
            buildLinks();
            // Z is written only when asked for and the network was read as 3D.
            bool withZ = useZValue == 1 && network3D;
            switch (calcType)
            {
                case 0:
                    // Makes sure piece numbers exist; a link's From place gives its piece, since
                    // all its places share one.
                    CheckNetwork_ClassifyNetwork();
                    return writeShapes(name, dir, links.Select((l, i) => feature(line(linkCoordinates(l), withZ),
                        "LinkID", i, "NetNo", netNo[l.From], "Length", l.Length)));
                case 1:
                    if (voronoiLabel == null) return false;
                    return writeShapes(name, dir, voronoiRuns().Select((r, i) => feature(line(r.Item1, withZ),
                        "ID", i, "PointID", r.Item3 < 0 ? -1 : basePoints[r.Item3].Number, "Length", r.Item2)));
                case 2:
                case 3:
                    // Cases 2 and 3 both write whatever CalcKernelDensity or CalcInterpolation
                    // stored last; calcType only names the field.
                    if (pieceValues == null) return false;
                    return writeShapes(name, dir, pieceValues.Select((p, i) => feature(line(p.Item1, withZ),
                        "ID", i, calcType == 2 ? "Density" : "Value", p.Item2)));
                default:
                    return false;
            }
        }

        public bool MakeResultPointShapeFile(string name, string dir, string typeField, int flg)
        {
            if (segments == null) return false;
            buildLinks();
            var features = new List<IFeature>();
            // flg holds one bit per PointType at 1 << value. Points are added as nodes, then each
            // base point's access and own point, then boundary points, and ID is the running
            // count.
            if ((flg & (1 << (int)PointType.Node)) != 0)
            {
                for (int p = 0; p < places.Count; p++)
                {
                    if (nodeIds[p] >= 0) features.Add(pointFeature(features.Count, places[p], typeField, PointType.Node, -1));
                }
            }
            for (int i = 0; basePoints != null && i < basePoints.Count; i++)
            {
                NetPoint bp = basePoints[i];
                if ((flg & (1 << (int)PointType.AccessPoint)) != 0)
                    features.Add(pointFeature(features.Count, pointAt(bp.Loc.Seg, bp.Loc.Offset), typeField, PointType.AccessPoint, bp.Number));
                if ((flg & (1 << (int)PointType.NonAccessPoint)) != 0)
                    features.Add(pointFeature(features.Count, bp.Own, typeField, PointType.NonAccessPoint, bp.Number));
            }
            if ((flg & (1 << (int)PointType.BoundaryPoint)) != 0 && voronoiLabel != null)
            {
                // Meetings that map to the same coordinate are written once.
                foreach (Coordinate c in voronoiMeetings().Select(m => pointAt(m.Item1, m.Item2)).Distinct())
                {
                    features.Add(pointFeature(features.Count, c, typeField, PointType.BoundaryPoint, -1));
                }
            }
            return writeShapes(name, dir, features);
        }

        private static IFeature pointFeature(int id, Coordinate c, string typeField, PointType type, int pointId)
        {
            // Z is dropped from the point.
            return feature(factory.CreatePoint(new Coordinate(c.X, c.Y)), "ID", id, typeField, (int)type, "PointID", pointId);
        }

        /// <summary>count points, uniform over the network's length.</summary>
        public bool GenerateRandomPoints(int count)
        {
            // A count below 1 or no network returns false and keeps the earlier random points.
            if (count < 1 || segments == null) return false;
            randomPoints = randomLocations(count);
            return true;
        }

        private List<Location> randomLocations(int count)
        {
            // cumulative[s] is where segment s starts along the whole network, so a uniform draw
            // over the total length picks each segment in proportion to its length.
            double[] cumulative = new double[segments.Count + 1];
            for (int s = 0; s < segments.Count; s++) cumulative[s + 1] = cumulative[s] + segments[s].Length;
            var result = new List<Location>(count);
            for (int i = 0; i < count; i++)
            {
                double u = random.NextDouble() * cumulative[segments.Count];
                int s = Array.BinarySearch(cumulative, u);
                // An exact hit is the start of segment s, clamped to the last segment; otherwise
                // ~s is the first start beyond u, and the segment before it holds u. e.g. lengths
                // 3 and 5 give 0, 3, 8, and u = 4 gives segment 1 at offset 1.
                s = s >= 0 ? Math.Min(s, segments.Count - 1) : ~s - 1;
                result.Add(new Location(s, u - cumulative[s]));
            }
            return result;
        }

        public bool MakeRandomPointShapeFile(string name, string dir)
        {
            if (randomPoints == null) return false;
            return writeShapes(name, dir, randomPoints.Select((r, i) =>
                feature(factory.CreatePoint(new Coordinate(pointAt(r.Seg, r.Offset).X, pointAt(r.Seg, r.Offset).Y)), "ID", i)));
        }

        /// <summary>Drops all state.</summary>
        public void Dispose()
        {
            // Clears the network, the points and all results; vertexTolerance keeps its value.
            CloseDBF();
            studyBoundary = null;
            places = null;
            segments = null;
            netNo = null;
            segmentIndex = null;
            randomPoints = null;
            links = null;
            basePoints = null;
            nonBasePoints = null;
            voronoiLabel = null;
            delaunayPairs = null;
            pieceValues = null;
            clusters = null;
            patternObserved = null;
            patternRuns = null;
            patternObservedPath = null;
            patternExpectedPath = null;
            // Cached distances belong to the old network and are dropped with it.
            baseDistanceCache.Clear();
        }
    }
}
