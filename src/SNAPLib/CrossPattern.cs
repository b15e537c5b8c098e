using System;
using System.Collections.Generic;
using System.Linq;

namespace SNAP_WIN.SNAPLib
{
    /// <summary>
    /// Cross point pattern analysis between the base points (type A) and the non-base points
    /// (type B); each simulation run replaces the B points by random points.
    /// </summary>
    public partial class SNAPLib
    {
        /// <summary>Reads the non-base points (type B); *count gets how many were kept.</summary>
        public unsafe bool SetNonBasePointData(string name, string dir, string groupField, string valueField, double buffer, bool is3D, int* count)
        {
            nonBasePoints = readPoints(name, dir, valueField, buffer);
            *count = nonBasePoints == null ? 0 : nonBasePoints.Count;
            return *count > 0;
        }

        /// <summary>The distance from A point i to every B point (or sampled point).</summary>
        private List<double> distancesToB(int i, List<Location> sample)
        {
            double[] dist = baseDistances(i);
            return (sample ?? nonBasePoints.Select(b => b.Loc).ToList()).Select(b => distanceTo(dist, basePoints[i].Loc, b)).ToList();
        }

        /// <summary>Runs a cross statistic; perA gives each A point's distances to the B points.</summary>
        private bool runCross(int direction, int simulationCount, double interval, double upperLower, double factor, bool local,
            Func<List<double>[], List<double>[]> statistic)
        {
            if (basePoints == null || nonBasePoints == null || nonBasePoints.Count == 0)
            {
                return false;
            }
            return runPattern(direction, simulationCount, interval, upperLower,
                sample => statistic(Enumerable.Range(0, basePoints.Count).Select(i => distancesToB(i, sample)).ToArray()),
                nonBasePoints.Count, factor, local ? basePoints.Select(b => b.Number).ToList() : null);
        }

        /// <summary>Each B point's distance from its nearest A point, the A point whose Voronoi cell holds it.</summary>
        private static List<double>[] nearestA(List<double>[] perA)
        {
            return new[] { Enumerable.Range(0, perA[0].Count).Select(j => perA.Min(a => a[j])).ToList() };
        }

        private bool writePattern(string observedPath, string expectedPath, string graphicsPath, string title)
        {
            return outputObserved(observedPath) && outputExpected(expectedPath) && outputRGraphics(graphicsPath, title);
        }

        /// <summary>Cross NND: the share of B points whose nearest A point is within t.</summary>
        public bool ExecuteCNND(int direction, int simulationCount, double interval, double upperLower, string observedPath, string expectedPath, string graphicsPath)
        {
            return runCross(direction, simulationCount, interval, upperLower, 1.0 / Math.Max(1, nonBasePoints == null ? 0 : nonBasePoints.Count), false, nearestA)
                && writePattern(observedPath, expectedPath, graphicsPath, "Global cross nearest neighbor distance");
        }

        /// <summary>Cross K function: L / (n m) times the (A, B) pairs within t.</summary>
        public bool ExecuteCKF(int direction, int simulationCount, double interval, double upperLower, string observedPath, string expectedPath, string graphicsPath)
        {
            return runCross(direction, simulationCount, interval, upperLower, crossFactor(true), false,
                    perA => new[] { perA.SelectMany(a => a).ToList() })
                && writePattern(observedPath, expectedPath, graphicsPath, "Global cross K function");
        }

        /// <summary>Voronoi cross K function: L / (n m) times the B points within t of the A point whose cell holds them.</summary>
        public bool ExecuteVCKF(int direction, int simulationCount, double interval, double upperLower, string observedPath, string expectedPath, string graphicsPath)
        {
            return runCross(direction, simulationCount, interval, upperLower, crossFactor(true), false, nearestA)
                && writePattern(observedPath, expectedPath, graphicsPath, "Voronoi cross K function");
        }

        /// <summary>Local cross K function: for each A point, L / m times the B points within t.</summary>
        public bool ExecuteLocalCKF(int direction, int simulationCount, double interval, double upperLower, string observedPath, string expectedPath, string graphicsPath)
        {
            return runCross(direction, simulationCount, interval, upperLower, crossFactor(false), true, perA => perA)
                && writePattern(observedPath, expectedPath, graphicsPath, "Local cross K function");
        }

        /// <summary>L / (n m), or L / m for a local statistic.</summary>
        private double crossFactor(bool global)
        {
            if (segments == null || basePoints == null || nonBasePoints == null || nonBasePoints.Count == 0) return 0.0;
            return networkLength() / ((global ? basePoints.Count : 1) * nonBasePoints.Count);
        }

        /// <summary>Local cross NND: each A point's distance to its nearest B point.</summary>
        public bool ExecuteLocalCNND(int direction, int simulationCount, double interval, double upperLower)
        {
            return runCross(direction, simulationCount, 0.0, upperLower, 1.0, true,
                perA => perA.Select(a => new List<double> { a.DefaultIfEmpty(double.PositiveInfinity).Min() }).ToArray());
        }

        public bool OutputLocalCNNDObservedValue(string path)
        {
            return outputObserved(path);
        }

        public bool OutputLocalCNNDExpectedValue(string path)
        {
            return outputExpected(path);
        }
    }
}
