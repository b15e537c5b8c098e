/*
 * Tests the nearest neighbour distance and K function dialogs on a straight road, where the
 * observed curves can be worked by hand. It also covers the simulation log, the end of the
 * distance grid, and one-way roads. Run fills a dialog and executes it, writing obs.csv, exp.csv
 * and graph.R. Rows parses a CSV into numbers, AssertCurve checks the observed values and the
 * expected envelope, and AssertGraphics checks that the R script reads both CSVs. The last test
 * calls SNAPLib's steps directly.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetTopologySuite.Geometries;
using SNAP_WIN;
using Xunit;

public class PatternTests
{
    /// <summary>Fills a point pattern dialog as a user types it and runs its Execute.</summary>
    internal static void Run(Form form, TestData data, string roads, string points, string bPoints = null,
        string simulations = "19", string interval = "10", string upperLower = "5", bool log = false)
    {
        Assert.True(Ui.Pick(form, roads, "txtNetwork_Layer", "btnSelectNetworkLayer"));
        Assert.True(Ui.Pick(form, points, "txtPoint_Layer", "btnSelectPointLayer"));
        if (bPoints != null) Assert.True(Ui.Pick(form, bPoints, "txtNonPoint_Layer", "btnSelectNonPointLayer"));
        Ui.Get<TextBox>(form, "txtSimulationCount").Text = simulations;
        Ui.Get<TextBox>(form, "txtInterval").Text = interval;
        Ui.Get<TextBox>(form, "txtUpperLower").Text = upperLower;
        Ui.Get<CheckBox>(form, "ckbOutputLog").Checked = log;
        Ui.Get<TextBox>(form, "txtOutputPath1").Text = data.Win("obs.csv");
        Ui.Get<TextBox>(form, "txtOutputPath2").Text = data.Win("exp.csv");
        Ui.Get<TextBox>(form, "txtOutputPath3").Text = data.Win("graph.R");
        Assert.True(Ui.Execute(form));
    }

    internal static double[][] Rows(TestData data, string file)
    {
        // Skips the header and parses with the invariant culture, so values with a decimal point
        // read the same under any system locale.
        return data.Csv(file).Skip(1).Select(l => l.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
    }

    /// <summary>Observed values from the first t on, and every expected row within its envelope.</summary>
    internal static void AssertCurve(TestData data, string expectedHeader, params double[] observed)
    {
        double[][] obs = Rows(data, "obs.csv");
        // Only the first observed.Length rows are compared, on the last column rounded to six
        // places, so a longer grid does not fail the check.
        Assert.Equal(observed, obs.Take(observed.Length).Select(r => Math.Round(r[r.Length - 1], 6)));
        double[][] exp = Rows(data, "exp.csv");
        Assert.Equal(expectedHeader, data.Csv("exp.csv")[0]);
        Assert.Equal(obs.Length, exp.Length);
        // The third column from the end must lie between the last two, within 1e-9 for rounding.
        // Under the header t,Mean,Lower,Upper, that puts Mean between Lower and Upper.
        Assert.All(exp, r => Assert.InRange(r[r.Length - 3], r[r.Length - 2] - 1e-9, r[r.Length - 1] + 1e-9));
    }

    internal static void AssertGraphics(TestData data)
    {
        string script = File.ReadAllText(Path.Combine(data.Folder, "graph.R"));
        // The script must name each CSV by its full path written with forward slashes.
        Assert.Contains("read.csv(\"" + data.Win("obs.csv").Replace('\\', '/') + "\")", script);
        Assert.Contains("read.csv(\"" + data.Win("exp.csv").Replace('\\', '/') + "\")", script);
    }

    // Points at 0, 10, 30 and 60 along a road of length 100.
    static string[] Line(TestData data)
    {
        return new[]
        {
            data.Layer("roads", new[] { TestData.Line(0, 0, 100, 0) }),
            data.Layer("points", new[] { TestData.Pt(0, 1), TestData.Pt(10, 1), TestData.Pt(30, -1), TestData.Pt(60, 2) }),
        };
    }

    [Fact]
    public void NearestNeighbourDistanceWritesObservedExpectedAndGraphics()
    {
        var data = new TestData();
        string[] layers = Line(data);
        using (var form = new frmNND()) Run(form, data, layers[0], layers[1]);
        // The four points' nearest neighbours are 10, 10, 20 and 30 away, so the share within t is
        // 0, 2/4, 3/4 and 4/4 at t = 0, 10, 20 and 30.
        AssertCurve(data, "t,Mean,Lower,Upper", 0, 0.5, 0.75, 1);
        Assert.Equal(new[] { 0.0, 10, 20, 30 }, Rows(data, "obs.csv").Take(4).Select(r => r[0]));
        AssertGraphics(data);
    }

    [Fact]
    public void KFunctionWritesObservedExpectedAndGraphics()
    {
        var data = new TestData();
        string[] layers = Line(data);
        using (var form = new frmKFunc()) Run(form, data, layers[0], layers[1]);
        // L / (n (n - 1)) = 100 / 12 times the ordered pairs within t.
        AssertCurve(data, "t,Mean,Lower,Upper", 0, 16.666667, 33.333333, 66.666667, 66.666667, 83.333333, 100);
        AssertGraphics(data);
    }

    [Fact]
    public void OutputLogHoldsEveryRunAndTheEnvelopeTakesNearestRanks()
    {
        var data = new TestData();
        string[] layers = Line(data);
        // Ten runs with upperLower 40 put the bounds on the 2nd and 8th of the ten sorted run
        // values, as checked below.
        using (var form = new frmNND()) Run(form, data, layers[0], layers[1], simulations: "10", upperLower: "40", log: true);

        double[][] log = Rows(data, "exp.csv.log");
        Assert.Equal("Run,t,Value", data.Csv("exp.csv.log")[0]);
        double[][] exp = Rows(data, "exp.csv");
        // The log holds one row per run for each grid step.
        Assert.Equal(10 * exp.Length, log.Length);
        foreach (double[] row in exp)
        {
            double[] runs = log.Where(r => r[1] == row[0]).Select(r => r[2]).OrderBy(v => v).ToArray();
            // For each t, the log lists runs 1 to 10 in order.
            Assert.Equal(Enumerable.Range(1, 10).Select(r => (double)r), log.Where(r => r[1] == row[0]).Select(r => r[0]));
            Assert.Equal(runs.Average(), row[1], 6);
            Assert.Equal(runs[1], row[2]);   // 20 %: the 2nd of 10
            Assert.Equal(runs[7], row[3]);   // 80 %: the 8th of 10
        }
    }

    [Fact]
    public void TheGridEndsAtTheFirstIntervalPastTheLargestDistance()
    {
        // No distance on a road of length 10 exceeds 10: with interval 4 the grid ends at 12.
        var data = new TestData();
        string roads = data.Layer("roads", new[] { TestData.Line(0, 0, 10, 0) });
        string points = data.Layer("points", new[] { TestData.Pt(0, 0), TestData.Pt(10, 0) });
        using (var form = new frmNND()) Run(form, data, roads, points, interval: "4");
        // The only nearest neighbour distance is 10, so the cumulative share stays 0 until the
        // grid step at 12 passes it.
        Assert.Equal(new[] { "0,0", "4,0", "8,0", "12,1" }, data.Csv("obs.csv").Skip(1));
    }

    [Fact]
    public void DirectionDecidesWhichNeighbourIsReachable()
    {
        // Two one-way roads merge at (50,0) and go on one way; the points lie 30 before,
        // 30 before and 30 after the merge.
        var data = new TestData();
        string roads = data.Layer("roads", new Geometry[]
            {
                TestData.Line(0, 0, 50, 0), TestData.Line(50, 50, 50, 0), TestData.Line(50, 0, 100, 0),
            }, new[] { "ONEWAY" }, new object[] { 1 }, new object[] { 1 }, new object[] { 1 });
        string points = data.Layer("points", new[] { TestData.Pt(20, 0), TestData.Pt(50, 30), TestData.Pt(80, 0) });
        string dir = data.Win("").TrimEnd('\\');
        // Network, index and base points are all set on SNAPLib before ExecuteNND runs.
        var lib = new SNAP_WIN.SNAPLib.SNAPLib();
        Assert.True(lib.AddBoundary("roads", dir, 0, true));
        Assert.True(lib.SetBoundary(0.00001));
        Assert.True(lib.SetNetworkData("roads", dir, "", false, "", "ONEWAY", 1));
        Assert.True(lib.CreateIndex());
        int count = 0;
        // SetBasePointData writes a count through a pointer, so the call sits in an unsafe block.
        unsafe { Assert.True(lib.SetBasePointData("points", dir, "", "", 0, false, &count)); }

        // Outward: both points before the merge reach the one after it; that one reaches none.
        Assert.True(lib.ExecuteNND(1, 1, 30, 5));
        Assert.True(lib.OutputNNDObservedValue(data.Win("obs.csv")));
        // Row 3 is t = 60. Each point before the merge travels 30 to (50,0) and then 30 to (80,0),
        // so 2 of the 3 points have a neighbour within 60.
        Assert.Equal("60,0.666666666666667", data.Csv("obs.csv")[3]);

        // Inward: only the point after the merge is reached, from 60 away.
        Assert.True(lib.ExecuteNND(2, 1, 30, 5));
        Assert.True(lib.OutputNNDObservedValue(data.Win("obs.csv")));
        Assert.Equal("60,0.333333333333333", data.Csv("obs.csv")[3]);
    }
}
