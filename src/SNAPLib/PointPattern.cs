using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SNAP_WIN.SNAPLib
{
    /// <summary>
    /// Point pattern analysis: an observed statistic and its simulated envelope, where each
    /// simulation run puts random points uniformly over the network.
    /// </summary>
    public partial class SNAPLib
    {
        private bool outputLog;
        private double[] patternT;             // the t grid; null for a statistic without one
        private List<int> patternIds;          // the A point numbers of a local statistic, else null
        private double[][] patternObserved;    // [series][t]
        private double[][][] patternRuns;      // [run][series][t]
        private double patternUpperLower;
        private string patternObservedPath, patternExpectedPath;

        public void SetOutputLog(bool output)
        {
            outputLog = output;
        }

        private double networkLength()
        {
            return segments.Sum(s => s.Length);
        }

        private void setDirection(int direction)
        {
            if (direction != pathDirection) baseDistanceCache.Clear();
            pathDirection = direction;
        }

        /// <summary>The base points' places, or a random sample in their stead.</summary>
        private List<Location> aPoints(List<Location> sample)
        {
            return sample ?? basePoints.Select(b => b.Loc).ToList();
        }

        /// <summary>Distances from every A point (or sampled point) i to every place j.</summary>
        private double[] fromA(List<Location> sample, int i)
        {
            return sample == null ? baseDistances(i) : distancesFrom(sample[i]);
        }

        /// <summary>
        /// Computes the statistic for the observed points and for simulationCount runs of
        /// sampleSize random points. distances gives, for the observed (null) or sampled points,
        /// the distances of each series; a series' value at t is factor times how many are within
        /// t. Without a grid (interval 0) a series holds one distance, which is its value.
        /// </summary>
        private bool runPattern(int direction, int simulationCount, double interval, double upperLower,
            Func<List<Location>, List<double>[]> distances, int sampleSize, double factor, List<int> ids)
        {
            if (segments == null || basePoints == null || basePoints.Count == 0 || simulationCount < 1)
            {
                return false;
            }
            setDirection(direction);
            List<double>[] observed = distances(null);
            List<List<double>[]> runs = Enumerable.Range(0, simulationCount).Select(r => distances(randomLocations(sampleSize))).ToList();
            patternIds = ids;
            patternUpperLower = upperLower;
            if (interval <= 0.0)
            {
                patternT = null;
                patternObserved = observed.Select(d => d.ToArray()).ToArray();
                patternRuns = runs.Select(run => run.Select(d => d.ToArray()).ToArray()).ToArray();
                return true;
            }

            double max = runs.SelectMany(r => r).Concat(observed).SelectMany(d => d)
                .Where(d => !double.IsInfinity(d)).DefaultIfEmpty(0.0).Max();
            int steps = Math.Max(0, (int)Math.Ceiling(max / interval - 1e-9));
            patternT = Enumerable.Range(0, steps + 1).Select(k => k * interval).ToArray();
            Func<List<double>[], double[][]> values = series => series.Select(d =>
            {
                double[] sorted = d.OrderBy(x => x).ToArray();
                int within = 0;
                return patternT.Select(t =>
                {
                    while (within < sorted.Length && sorted[within] <= t + 1e-9 * Math.Max(1.0, t)) within++;
                    return factor * within;
                }).ToArray();
            }).ToArray();
            patternObserved = values(observed);
            patternRuns = runs.Select(values).ToArray();
            return true;
        }

        /// <summary>The value at the nearest rank of percent p among sorted values.</summary>
        private static double nearestRank(double[] sorted, double p)
        {
            int rank = (int)Math.Ceiling(p / 100.0 * sorted.Length - 1e-9);
            return sorted[Math.Max(1, Math.Min(sorted.Length, rank)) - 1];
        }

        private static string value(double v)
        {
            return double.IsInfinity(v) || double.IsNaN(v) ? "-1" : num(v);
        }

        /// <summary>The leading columns of a row: t, PointID and t, or PointID.</summary>
        private string rowKey(int series, int k)
        {
            string t = patternT == null ? null : num(patternT[k]);
            return patternIds == null ? t : t == null ? patternIds[series].ToString() : patternIds[series] + "," + t;
        }

        private string keyHeader()
        {
            return patternIds == null ? "t" : patternT == null ? "PointID" : "PointID,t";
        }

        private IEnumerable<string> patternRows(Func<int, int, string> row)
        {
            for (int s = 0; s < patternObserved.Length; s++)
            {
                for (int k = 0; k < patternObserved[s].Length; k++)
                {
                    yield return rowKey(s, k) + "," + row(s, k);
                }
            }
        }

        private bool outputObserved(string path)
        {
            if (patternObserved == null) return false;
            patternObservedPath = path;
            return writeCsv(path, keyHeader() + (patternT == null ? ",Distance" : ",Value"),
                patternRows((s, k) => value(patternObserved[s][k])));
        }

        /// <summary>Mean and nearest-rank envelope of the runs; with the output log, every run too.</summary>
        private bool outputExpected(string path)
        {
            if (patternObserved == null) return false;
            patternExpectedPath = path;
            bool written = writeCsv(path, keyHeader() + ",Mean,Lower,Upper", patternRows((s, k) =>
            {
                double[] sorted = patternRuns.Select(r => r[s][k]).OrderBy(v => v).ToArray();
                return value(sorted.Average()) + "," + value(nearestRank(sorted, patternUpperLower / 2.0))
                    + "," + value(nearestRank(sorted, 100.0 - patternUpperLower / 2.0));
            }));
            if (written && outputLog)
            {
                var rows = new List<string>();
                for (int r = 0; r < patternRuns.Length; r++)
                {
                    double[][] run = patternRuns[r];
                    rows.AddRange(patternRows((s, k) => value(run[s][k])).Select(row => (r + 1) + "," + row));
                }
                written = writeCsv(path + ".log", "Run," + keyHeader() + (patternT == null ? ",Distance" : ",Value"), rows);
            }
            return written;
        }

        /// <summary>An R script that draws the observed curve over the mean and the envelope.</summary>
        private bool outputRGraphics(string path, string title)
        {
            if (patternObservedPath == null || patternExpectedPath == null) return false;
            string plot =
                "  plot(e$t, e$Upper, type = \"l\", lty = 2, col = \"blue\", xlab = \"t\", ylab = \"" + title + "\",\n" +
                "       ylim = range(c(o$Value, e$Lower, e$Upper)), main = main)\n" +
                "  lines(e$t, e$Lower, lty = 2, col = \"blue\")\n" +
                "  lines(e$t, e$Mean, lty = 3)\n" +
                "  lines(o$t, o$Value, lwd = 2, col = \"red\")\n" +
                "  legend(\"topleft\", c(\"Observed\", \"Mean\", \"Upper/lower\"), lty = c(1, 3, 2), col = c(\"red\", \"black\", \"blue\"))\n";
            string script =
                "observed <- read.csv(\"" + patternObservedPath.Replace('\\', '/') + "\")\n" +
                "expected <- read.csv(\"" + patternExpectedPath.Replace('\\', '/') + "\")\n" +
                (patternIds == null
                    ? "local({\n  o <- observed\n  e <- expected\n  main <- \"" + title + "\"\n" + plot + "})\n"
                    : "for (id in unique(observed$PointID)) {\n  o <- observed[observed$PointID == id, ]\n" +
                      "  e <- expected[expected$PointID == id, ]\n  main <- paste(\"" + title + ", point\", id)\n" + plot + "}\n");
            try
            {
                File.WriteAllText(systemPath(path), script);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Global auto NND: the share of A points whose nearest other A point is within t.</summary>
        public bool ExecuteNND(int direction, int simulationCount, double interval, double upperLower)
        {
            return basePoints != null && runPattern(direction, simulationCount, interval, upperLower, sample =>
            {
                List<Location> a = aPoints(sample);
                var nearest = new List<double>();
                for (int i = 0; i < a.Count; i++)
                {
                    double[] dist = fromA(sample, i);
                    nearest.Add(Enumerable.Range(0, a.Count).Where(j => j != i)
                        .Select(j => distanceTo(dist, a[i], a[j])).DefaultIfEmpty(double.PositiveInfinity).Min());
                }
                return new[] { nearest };
            }, basePoints.Count, 1.0 / basePoints.Count, null);
        }

        public bool OutputNNDObservedValue(string path)
        {
            return outputObserved(path);
        }

        public bool OutputNNDExpectedValue(string path)
        {
            return outputExpected(path);
        }

        public bool OutputNNDRGraphics(string path)
        {
            return outputRGraphics(path, "Global auto nearest neighbor distance");
        }

        /// <summary>Global auto K function: L / (n (n - 1)) times the ordered A pairs within t.</summary>
        public bool ExecuteKF(int direction, int simulationCount, double interval, double upperLower)
        {
            int n = basePoints == null ? 0 : basePoints.Count;
            return n > 0 && runPattern(direction, simulationCount, interval, upperLower, sample =>
            {
                List<Location> a = aPoints(sample);
                var pairs = new List<double>();
                for (int i = 0; i < a.Count; i++)
                {
                    double[] dist = fromA(sample, i);
                    pairs.AddRange(Enumerable.Range(0, a.Count).Where(j => j != i).Select(j => distanceTo(dist, a[i], a[j])));
                }
                return new[] { pairs };
            }, n, n > 1 ? networkLength() / (n * (n - 1.0)) : 0.0, null);
        }

        public bool OutputKFObservedValue(string path)
        {
            return outputObserved(path);
        }

        public bool OutputKFExpectedValue(string path)
        {
            return outputExpected(path);
        }

        public bool OutputKFRGraphics(string path)
        {
            return outputRGraphics(path, "Global auto K function");
        }
    }
}
