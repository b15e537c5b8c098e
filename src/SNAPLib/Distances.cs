using System.Collections.Generic;
using System.Linq;

namespace SNAP_WIN.SNAPLib
{
    /// <summary>Shortest-path distances between points, written as CSV files.</summary>
    public partial class SNAPLib
    {
        /// <summary>FromID,ToID,Distance for every ordered pair of base points; -1 where there is no path.</summary>
        public bool OutputB2BDistance(string path)
        {
            if (basePoints == null || segments == null) return false;
            var rows = new List<string>();
            for (int i = 0; i < basePoints.Count; i++)
            {
                double[] dist = baseDistances(i);
                rows.AddRange(basePoints.Where((b, j) => j != i).Select(b =>
                    basePoints[i].Number + "," + b.Number + "," + value(distanceTo(dist, basePoints[i].Loc, b.Loc))));
            }
            return writeCsv(path, "FromID,ToID,Distance", rows);
        }

        /// <summary>AID,BID,Distance for every pair of an A point and a B point; -1 where there is no path.</summary>
        public bool OutputB2NBDistance(int direction, string path)
        {
            if (basePoints == null || nonBasePoints == null || segments == null) return false;
            setDirection(direction);
            var rows = new List<string>();
            for (int i = 0; i < basePoints.Count; i++)
            {
                List<double> dist = distancesToB(i, null);
                rows.AddRange(nonBasePoints.Select((b, j) => basePoints[i].Number + "," + b.Number + "," + value(dist[j])));
            }
            return writeCsv(path, "AID,BID,Distance", rows);
        }
    }
}
