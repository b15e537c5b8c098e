/*
 * Runs the two distance dialogs end to end on small shapefile networks and compares the CSV they
 * write with shortest-path lengths worked by hand. Fill types the layer paths, an optional
 * direction and the output path. B2B measures every ordered pair within one point set, and B2NB
 * measures from each A point to each B point; both return the CSV lines after the form is
 * disposed. A pair with no path is expected as -1, whether one-way roads block it or the network
 * is in separate pieces.
 */
using System.Windows.Forms;
using NetTopologySuite.Geometries;
using SNAP_WIN;
using Xunit;

public class DistanceTests
{
    static string Roads(TestData data)
    {
        return data.Layer("roads", new Geometry[] { TestData.Line(0, 0, 50, 0, 100, 0), TestData.Line(50, 0, 50, 40) });
    }

    static string OneWay(TestData data)
    {
        return data.Layer("oneway", new[] { TestData.Line(0, 0, 100, 0) }, new[] { "ONEWAY" }, new object[] { 1 });
    }

    /// <summary>
    /// b is passed only for the B-to-non-B dialog. direction names a radio button; when it is set,
    /// ONEWAY becomes the directed field, so the network layer must have that column.
    /// </summary>
    static void Fill(Form form, TestData data, string roads, string a, string b = null, string direction = null)
    {
        Assert.True(Ui.Pick(form, roads, "txtNetwork_Layer", "btnSelectNetworkLayer"));
        Assert.True(Ui.Pick(form, a, "txtPoint_Layer", "btnSelectPointLayer"));
        if (b != null) Assert.True(Ui.Pick(form, b, "txtNonPoint_Layer", "btnSelectNonPointLayer"));
        if (direction != null)
        {
            Ui.Get<RadioButton>(form, direction).Checked = true;
            Ui.Get<ComboBox>(form, "cboDirectedField").SelectedItem = "ONEWAY";
        }
        // Every run in a test targets the same dist.csv, so B2B and B2NB read the file straight
        // after each run.
        Ui.Get<TextBox>(form, "txtOutputPath1").Text = data.Win("dist.csv");
    }

    static string[] B2B(TestData data, string roads, string points, string direction = null)
    {
        using (var form = new frmB2BDistance())
        {
            Fill(form, data, roads, points, null, direction);
            Assert.True(Ui.Execute(form));
        }
        return data.Csv("dist.csv");
    }

    static string[] B2NB(TestData data, string roads, string a, string b, string direction = null)
    {
        using (var form = new frmB2NBDistance())
        {
            Fill(form, data, roads, a, b, direction);
            Assert.True(Ui.Execute(form));
        }
        return data.Csv("dist.csv");
    }

    [Fact]
    public void DistancesWithinAPointSet()
    {
        var data = new TestData();
        string points = data.Layer("points", new[] { TestData.Pt(10, 1), TestData.Pt(85, 0), TestData.Pt(49, 30) });
        // The points snap to (10,0), (85,0) and (50,30). From 0 to 1 is 75 along the main road;
        // from 0 to 2 is 40 to the junction at (50,0) plus 30 up the branch, 70; from 1 to 2 is 35
        // plus 30, 65.
        Assert.Equal(new[] { "FromID,ToID,Distance", "0,1,75", "0,2,70", "1,0,75", "1,2,65", "2,0,70", "2,1,65" },
            B2B(data, Roads(data), points));
    }

    [Fact]
    public void DistancesFromAPointsToBPoints()
    {
        var data = new TestData();
        string a = data.Layer("a", new[] { TestData.Pt(10, 1), TestData.Pt(85, 0) });
        string b = data.Layer("b", new[] { TestData.Pt(49, 30), TestData.Pt(0, 0) });
        Assert.Equal(new[] { "AID,BID,Distance", "0,0,70", "0,1,10", "1,0,65", "1,1,85" }, B2NB(data, Roads(data), a, b));
    }

    [Fact]
    public void DistancesFollowOneWayRoads()
    {
        var data = new TestData();
        string roads = OneWay(data);
        string a = data.Layer("a", new[] { TestData.Pt(20, 0), TestData.Pt(60, 0) });
        string b = data.Layer("b", new[] { TestData.Pt(60, 0), TestData.Pt(10, 0) });

        // With outward, the point at 20 reaches the point at 60 in 40 along the line's direction,
        // but not the reverse; inward flips which pair is reachable.
        Assert.Equal(new[] { "FromID,ToID,Distance", "0,1,40", "1,0,-1" }, B2B(data, roads, a, "radOutward"));
        Assert.Equal(new[] { "FromID,ToID,Distance", "0,1,-1", "1,0,40" }, B2B(data, roads, a, "radInward"));
        Assert.Equal(new[] { "AID,BID,Distance", "0,0,40", "0,1,-1", "1,0,0", "1,1,-1" }, B2NB(data, roads, a, b, "radOutward"));
        // Inward measures from the B point to the A point: B at 10 reaches A at 20 in 10 and A at
        // 60 in 50. A B point lying on an A point gives 0.
        Assert.Equal(new[] { "AID,BID,Distance", "0,0,-1", "0,1,10", "1,0,0", "1,1,50" }, B2NB(data, roads, a, b, "radInward"));
    }

    [Fact]
    public void PointsInAnotherPieceOfTheNetworkHaveNoDistance()
    {
        var data = new TestData();
        string roads = data.Layer("roads", new[] { TestData.Line(0, 0, 10, 0), TestData.Line(20, 0, 30, 0) });
        string points = data.Layer("points", new[] { TestData.Pt(5, 0), TestData.Pt(25, 0) });
        using (var form = new frmB2BDistance())
        {
            Fill(form, data, roads, points);
            // The steps of Execute, with the network check answered Yes.
            Assert.True(form.SetBoundary());
            Assert.True((bool)Ui.Call(form, "setNetworkData"));
            // CheckNetwork is false because the two lines share no vertex; this is where Execute
            // would stop to ask.
            Assert.False(form.instanceSNAPLib.CheckNetwork());
            Assert.True(form.instanceSNAPLib.CheckNetwork_Continue());
            Assert.True((bool)Ui.Call(form, "createIndex"));
            Assert.True((bool)Ui.Call(form, "setBasicPointData"));
            Assert.True((bool)Ui.Call(form, "devideNetworkWithBasicPoint"));
            Assert.True((bool)Ui.Call(form, "calcShortestPath"));
            Assert.True(form.instanceSNAPLib.OutputB2BDistance(data.Win("dist.csv")));
        }
        // Each point is on a different piece, so neither direction has a path.
        Assert.Equal(new[] { "FromID,ToID,Distance", "0,1,-1", "1,0,-1" }, data.Csv("dist.csv"));
    }
}
