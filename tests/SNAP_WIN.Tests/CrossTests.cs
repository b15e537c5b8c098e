using System.Linq;
using System.Windows.Forms;
using SNAP_WIN;
using Xunit;

public class CrossTests
{
    // On a road of length 100: A points at 20 and 70, B points at 10, 30, 50 and 90, all on
    // the road's one segment.
    static void Run(Form form, TestData data)
    {
        string roads = data.Layer("roads", new[] { TestData.Line(0, 0, 100, 0) });
        string a = data.Layer("a", new[] { TestData.Pt(20, 1), TestData.Pt(70, -1) });
        string b = data.Layer("b", new[] { TestData.Pt(10, 0), TestData.Pt(30, 2), TestData.Pt(50, 0), TestData.Pt(90, 1) });
        PatternTests.Run(form, data, roads, a, b);
    }

    [Fact]
    public void CrossNearestNeighbourDistance()
    {
        var data = new TestData();
        using (var form = new frmCNND()) Run(form, data);
        PatternTests.AssertCurve(data, "t,Mean,Lower,Upper", 0, 0.5, 1);
        PatternTests.AssertGraphics(data);
    }

    [Fact]
    public void CrossKFunction()
    {
        var data = new TestData();
        using (var form = new frmCKFunc()) Run(form, data);
        // L / (n m) = 12.5 times the (A, B) pairs within t.
        PatternTests.AssertCurve(data, "t,Mean,Lower,Upper", 0, 25, 50, 62.5, 75, 75, 87.5, 100);
        PatternTests.AssertGraphics(data);
    }

    [Fact]
    public void VoronoiCrossKFunctionCountsEachBPointFromItsCell()
    {
        var data = new TestData();
        using (var form = new frmVCKFunc()) Run(form, data);
        // B points at 10 and 30 lie in the cell of the A point at 20, those at 50 and 90 in the
        // cell of the one at 70: 12.5 times those within t of their own A point.
        PatternTests.AssertCurve(data, "t,Mean,Lower,Upper", 0, 25, 50, 50);
        PatternTests.AssertGraphics(data);
    }

    [Fact]
    public void LocalCrossKFunctionWritesRowsPerAPoint()
    {
        var data = new TestData();
        using (var form = new frmLocalCKFunc()) Run(form, data);
        double[][] obs = PatternTests.Rows(data, "obs.csv");
        // L / m = 25 times the B points within t of each A point.
        Assert.Equal(new[] { 0.0, 50, 50, 75, 75, 75, 75, 100 }, obs.Where(r => r[0] == 0).Take(8).Select(r => r[2]));
        Assert.Equal(new[] { 0.0, 0, 50, 50, 75, 75, 100 }, obs.Where(r => r[0] == 1).Take(7).Select(r => r[2]));
        Assert.Equal(obs.Length / 2, obs.Count(r => r[0] == 0));
        PatternTests.AssertCurve(data, "PointID,t,Mean,Lower,Upper");
        Assert.Contains("for (id in unique(observed$PointID))", System.IO.File.ReadAllText(System.IO.Path.Combine(data.Folder, "graph.R")));
    }

    [Fact]
    public void LocalCrossNearestNeighbourDistanceWritesEachAPointsDistance()
    {
        var data = new TestData();
        using (var form = new frmLocalCNND()) Run(form, data);
        Assert.Equal(new[] { "PointID,Distance", "0,10", "1,20" }, data.Csv("obs.csv"));
        Assert.Equal("PointID,Mean,Lower,Upper", data.Csv("exp.csv")[0]);
        Assert.All(PatternTests.Rows(data, "exp.csv"), r => Assert.InRange(r[1], r[2], r[3]));
    }
}
