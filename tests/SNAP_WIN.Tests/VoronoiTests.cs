/*
 * Runs the network Voronoi and Delaunay dialogs against small shapefile layers and checks the
 * lines and points they write. Diagram fills a form with a shared road network, three generator
 * points and the two output paths, and Cells reduces the line output to sorted "PointID:Length"
 * strings so cell lengths can be compared exactly. Each test builds its own TestData folder and
 * reads the outputs back only after the form has run. The expected lengths come from distances
 * measured along the roads, and the comments trace them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NetTopologySuite.Geometries;
using SNAP_WIN;
using Xunit;

public class VoronoiTests
{
    // A main road with a junction at (50,0) and a branch up to (50,40); the points lie off the
    // roads and snap to (10,0), (85,0) and (50,30).
    static Form Diagram(Form form, TestData data, string weightField = null)
    {
        string roads = data.Layer("roads", new Geometry[] { TestData.Line(0, 0, 50, 0, 100, 0), TestData.Line(50, 0, 50, 40) });
        // The three value arrays are the W rows for points 0, 1 and 2, so only point 2 carries a
        // weight (20); it matters only when W is chosen as the additive field.
        string points = data.Layer("points", new[] { TestData.Pt(10, 2), TestData.Pt(85, -3), TestData.Pt(51, 30) },
            new[] { "W" }, new object[] { 0.0 }, new object[] { 0.0 }, new object[] { 20.0 });
        Assert.True(Ui.Pick(form, roads, "txtNetwork_Layer", "btnSelectNetworkLayer"));
        Assert.True(Ui.Pick(form, points, "txtPoint_Layer", "btnSelectPointLayer"));
        Ui.Get<TextBox>(form, "txtOutputPath1").Text = data.Win("lines");
        Ui.Get<TextBox>(form, "txtOutputPath2").Text = data.Win("pts");
        if (weightField != null) Ui.Get<ComboBox>(form, "cboVoronoi_AdditiveField").SelectedItem = weightField;
        return form;
    }

    static string[] Cells(TestData data)
    {
        // Lengths are rounded to six places to absorb floating-point noise, and the ordinal sort
        // puts "2:40" before "2:5", because '4' sorts below '5'.
        return data.Read("lines").Select(f => f.Attributes["PointID"] + ":" + Math.Round(Convert.ToDouble(f.Attributes["Length"]), 6))
            .OrderBy(s => s, StringComparer.Ordinal).ToArray();
    }

    [Fact]
    public void VoronoiDiagramSplitsTheNetworkAtEqualDistances()
    {
        var data = new TestData();
        using (var form = Diagram(new frmVoronoi(), data))
        {
            Assert.True(Ui.Execute(form));
        }
        // Along the roads the generators are 40 (point 0), 35 (point 1) and 30 (point 2) from the
        // junction, so point 2 owns it and the branch (40). Point 0 meets point 2 at half of
        // 40+30, which is x=45. Point 1 meets point 2 at half of 35+30, from x=85, which is
        // x=52.5. This leaves point 2 with 5 and 2.5 along the main road.
        Assert.Equal(new[] { "0:45", "1:47.5", "2:2.5", "2:40", "2:5" }, Cells(data));

        var points = data.Read("pts");
        // Each type 1 point carries a generator ID and each type 3 point marks a cell boundary.
        // The other points carry ID -1.
        Assert.Equal(new[] { "0,-1", "0,-1", "0,-1", "0,-1", "1,0", "1,1", "1,2", "3,-1", "3,-1" },
            points.Select(f => f.Attributes["PntType"] + "," + f.Attributes["PointID"]).OrderBy(s => s, StringComparer.Ordinal));
        // These are the two boundaries traced above, where point 2's cell meets the cells of
        // points 0 and 1.
        Assert.Equal(new[] { "45 0", "52.5 0" }, points.Where(f => Convert.ToInt32(f.Attributes["PntType"]) == 3)
            .Select(f => f.Geometry.Coordinate.X + " " + f.Geometry.Coordinate.Y).OrderBy(s => s));
        Assert.Contains(points, f => Convert.ToInt32(f.Attributes["PntType"]) == 1 && f.Geometry.Coordinate.Equals2D(new Coordinate(50, 30)));
    }

    [Fact]
    public void AdditiveWeightAndMaxDistanceShapeTheCells()
    {
        var data = new TestData();
        using (var form = Diagram(new frmVoronoi(), data, "W"))
        {
            Assert.True(Ui.Execute(form));
        }
        // Point 2 weighs 20: the junction (40 from point 0, 35 from point 1, 20 + 30 from point 2)
        // goes to point 1, whose cell meets point 2's on the branch 7.5 above it.
        Assert.Equal(new[] { "0:47.5", "1:2.5", "1:50", "1:7.5", "2:32.5" }, Cells(data));

        data = new TestData();
        using (var form = Diagram(new frmVoronoi(), data))
        {
            Ui.Get<TextBox>(form, "txtMaxDistance").Text = "25";
            Assert.True(Ui.Execute(form));
        }
        // With a 25 limit no two cells meet. Point 0 covers 0 to 35, point 1 covers 60 to 100
        // (only 15 lie past it), and point 2 covers the branch from 5 to 40. The gaps of 15, 10
        // and 5 stay unassigned (-1).
        Assert.Equal(new[] { "-1:10", "-1:15", "-1:5", "0:35", "1:40", "2:35" }, Cells(data));
        Assert.DoesNotContain(data.Read("pts"), f => Convert.ToInt32(f.Attributes["PntType"]) == 3);
    }

    [Fact]
    public void DelaunayJoinsGeneratorsWhoseCellsMeet()
    {
        var data = new TestData();
        using (var form = Diagram(new frmDelaunay(), data))
        {
            Assert.True(Ui.Execute(form));
        }
        // Points 0 and 1 get no line because point 2's cell lies between theirs. The distances are
        // the network sums 40+30 and 35+30 from the first test.
        Assert.Equal(new[] { "0-2:70", "1-2:65" },
            data.Read("lines").Select(f => f.Attributes["FromID"] + "-" + f.Attributes["ToID"] + ":" + f.Attributes["Dist"]));
        var line = data.Read("lines")[0].Geometry.Coordinates;
        // The line joins the snapped locations directly rather than following the road.
        Assert.Equal(new[] { "10 0", "50 30" }, line.Select(c => c.X + " " + c.Y));
        Assert.Equal(3, data.Read("pts").Length);
    }

    [Fact]
    public void AFailedRunKeepsTheDialogOpenToRunAgain()
    {
        var data = new TestData();
        var form = Diagram(new frmDelaunay(), data);
        // One point has no Delaunay neighbour, so no lines are written and Execute fails.
        data.Layer("points", new[] { TestData.Pt(10, 2) });
        // The same form is used again after the failure, so the layer picked earlier is read from
        // disk anew on each click.
        Ui.Click(form, "btnExecute_Click");
        Assert.False(form.IsDisposed);
        Assert.False(System.IO.File.Exists(System.IO.Path.Combine(data.Folder, "lines.shp")));

        data.Layer("points", new[] { TestData.Pt(10, 2), TestData.Pt(85, -3), TestData.Pt(51, 30) });
        Ui.Click(form, "btnExecute_Click");
        // Only the successful run disposes the form.
        Assert.True(form.IsDisposed);
        Assert.Equal(2, data.Read("lines").Length);
    }

    [Fact]
    public void CellsFollowOneWayRoads()
    {
        var data = new TestData();
        string road = data.Layer("road", new[] { TestData.Line(0, 0, 100, 0) }, new[] { "ONEWAY" }, new object[] { 1 });
        string points = data.Layer("points", new[] { TestData.Pt(20, 0), TestData.Pt(60, 0) });
        // Each call writes to the same output names and reads the result back, so the second run
        // replaces the first.
        Func<string, string[]> run = direction =>
        {
            using (var form = new frmVoronoi())
            {
                Assert.True(Ui.Pick(form, road, "txtNetwork_Layer", "btnSelectNetworkLayer"));
                Assert.True(Ui.Pick(form, points, "txtPoint_Layer", "btnSelectPointLayer"));
                Ui.Get<RadioButton>(form, direction).Checked = true;
                Ui.Get<ComboBox>(form, "cboDirectedField").SelectedItem = "ONEWAY";
                Ui.Get<TextBox>(form, "txtOutputPath1").Text = data.Win("lines");
                Ui.Get<TextBox>(form, "txtOutputPath2").Text = data.Win("pts");
                Assert.True(Ui.Execute(form));
            }
            return Cells(data);
        };
        // With the direction field set, outward cells take only the road beyond each point toward
        // x=100, so 0 to 20 stays unassigned. Inward cells take the road before each point, which
        // leaves 60 to 100 unassigned.
        Assert.Equal(new[] { "-1:20", "0:40", "1:40" }, run("radOutward"));
        Assert.Equal(new[] { "-1:40", "0:20", "1:40" }, run("radInward"));
    }
}
