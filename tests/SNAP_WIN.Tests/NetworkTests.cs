/*
 * Checks how road polylines become segments, nodes and links, and how lengths, random points, a
 * network in pieces, output paths and unreadable inputs are handled. The dialog tests fill
 * frmNetwork through NetworkForm and run Execute. The other tests call SNAPLib directly: they add
 * a boundary, call SetBoundary with a vertex tolerance, then call SetNetworkData and CheckNetwork.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NetTopologySuite.Geometries;
using SNAP_WIN;
using Xunit;

public class NetworkTests
{
    // A cross-road at (10,0), a bend at (20,0) where two polylines share their ends, and a
    // vertex of the third polyline 1e-6 away from that end, within the default tolerance.
    static string Roads(TestData data)
    {
        return data.Layer("roads", new Geometry[]
            {
                TestData.Line(0, 0, 10, 0, 20, 0),
                TestData.Line(10, -10, 10, 0, 10, 10),
                TestData.Line(20.000001, 0, 20, 10),
            },
            new[] { "LEN", "ONEWAY" }, new object[] { 40.0, 0 }, new object[] { 20.0, 1 }, new object[] { 10.0, 2 });
    }

    static frmNetwork NetworkForm(TestData data, string roads)
    {
        var form = new frmNetwork();
        Assert.True(Ui.Pick(form, roads, "txtNetwork_Layer", "btnSelectNetworkLayer"));
        Ui.Get<TextBox>(form, "txtOutputPath1").Text = data.Win("seg.csv");
        Ui.Get<TextBox>(form, "txtOutputPath2").Text = data.Win("node.csv");
        Ui.Get<TextBox>(form, "txtOutputPath3").Text = data.Win("link.csv");
        return form;
    }

    [Fact]
    public void NetworkCharacteristicsWritesSegmentsNodesAndLinks()
    {
        var data = new TestData();
        using (var form = NetworkForm(data, Roads(data)))
        {
            Assert.True(Ui.Execute(form));
        }

        // Each polyline is cut at the shared vertex (10,0), and the third line's start, 1e-6 off,
        // joins (20,0). Links run only between nodes, and (20,0) has degree 2, so it is not a
        // node. Segments 1 and 4 therefore form link 1, from node 1 to node 4, with length 20.
        Assert.Equal(new[]
        {
            "SegmentID,LinkID,X1,Y1,X2,Y2,Length",
            "0,0,0,0,10,0,10",
            "1,1,10,0,20,0,10",
            "2,2,10,-10,10,0,10",
            "3,3,10,0,10,10,10",
            "4,1,20,0,20,10,10",
        }, data.Csv("seg.csv"));
        Assert.Equal(new[]
        {
            "NodeID,X,Y,Degree",
            "0,0,0,1",
            "1,10,0,4",
            "2,10,-10,1",
            "3,10,10,1",
            "4,20,10,1",
        }, data.Csv("node.csv"));
        Assert.Equal(new[]
        {
            "LinkID,FromNodeID,ToNodeID,Length",
            "0,0,1,10",
            "1,1,4,20",
            "2,2,1,10",
            "3,1,3,10",
        }, data.Csv("link.csv"));
    }

    [Fact]
    public void LogicalLengthAndZChangeTheLengths()
    {
        var data = new TestData();
        using (var form = NetworkForm(data, Roads(data)))
        {
            Ui.Get<ComboBox>(form, "cboNetwork_LogicalLenFld").SelectedItem = "LEN";
            Assert.True(Ui.Execute(form));
        }
        // Each polyline's LEN replaces its geometric length and is spread over its segments: 40
        // over two equal pieces gives 20 and 20, 20 gives 10 and 10, and 10 stays 10.
        Assert.Equal(new[] { "20", "20", "10", "10", "10" }, data.Csv("seg.csv").Skip(1).Select(l => l.Split(',')[6]));

        // With the 3D box checked, the line from (0,0,0) to (3,0,4) is measured with Z: 5 instead
        // of the planar 3.
        string hill = data.Layer("hill", new[] { new LineString(new Coordinate[] { new CoordinateZ(0, 0, 0), new CoordinateZ(3, 0, 4) }) });
        using (var form = NetworkForm(data, hill))
        {
            Ui.Get<CheckBox>(form, "chkNetwork_3D").Checked = true;
            Assert.True(Ui.Execute(form));
        }
        Assert.Equal("5", data.Csv("link.csv")[1].Split(',')[3]);
    }

    [Fact]
    public void RandomPointsAreOnTheNetwork()
    {
        var data = new TestData();
        string roads = Roads(data);
        using (var form = new frmRandomPoint())
        {
            Assert.True(Ui.Pick(form, roads, "txtNetwork_Layer", "btnSelectNetworkLayer"));
            Ui.Get<TextBox>(form, "txtRandomPointCount").Text = "25";
            Ui.Get<TextBox>(form, "txtOutputPath1").Text = data.Win("random");
            Assert.True(Ui.Execute(form));
        }
        var network = data.Read("roads").Select(f => f.Geometry).ToArray();
        var points = data.Read("random");
        Assert.Equal(25, points.Length);
        // Each of the 25 points must lie within 1e-6 of some road in the layer, which is reread
        // from disk.
        Assert.All(points, p => Assert.True(network.Min(g => g.Distance(p.Geometry)) < 1e-6));
    }

    [Fact]
    public void NetworkInPiecesWritesWarningFilesOrGoesOn()
    {
        var data = new TestData();
        string roads = data.Layer("roads", new[] { TestData.Line(0, 0, 10, 0), TestData.Line(20, 0, 30, 0), TestData.Line(30, 0, 30, 5) });
        using (var form = NetworkForm(data, roads))
        {
            Assert.True(form.SetBoundary());
            Assert.True((bool)Ui.Call(form, "setNetworkData"));
            // CheckNetwork is false because the first line touches neither of the others. That
            // leaves two pieces, of length 10 and of length 10 + 5 = 15.
            Assert.False(form.instanceSNAPLib.CheckNetwork());

            // The No answer: number the pieces, write the warning files beside the output.
            Assert.True(form.instanceSNAPLib.CheckNetwork_ClassifyNetwork());
            Assert.True((bool)Ui.Call(form, "makeWaringShapeFiles", 0));

            // The Yes answer goes on with both pieces.
            Assert.True(form.instanceSNAPLib.CheckNetwork_Continue());
            Assert.True((bool)Ui.Call(form, "createIndex"));
        }
        // The rows are sorted as strings, so the check does not depend on the order the records
        // are written in.
        Assert.Equal(new[] { "0,10", "1,15" },
            data.Read("WARNING").Select(f => f.Attributes["NetNo"] + "," + f.Attributes["Length"]).OrderBy(s => s));
        // Four points are expected, as many as the line ends in this layer that touch no other
        // line.
        Assert.Equal(4, data.Read("WARNING_PNT").Length);
        Assert.All(data.Read("WARNING_PNT"), f => Assert.Equal(0, Convert.ToInt32(f.Attributes["PntType"])));
    }

    [Fact]
    public void AnOutputPathNeedsAFolder()
    {
        var data = new TestData();
        using (var form = new frmNetwork())
        {
            // A full path in the existing test folder passes; a bare file name with no folder part
            // fails.
            Assert.True((bool)Ui.Call(form, "checkFilePathExist", data.Win("seg.csv")));
            Assert.False((bool)Ui.Call(form, "checkFilePathExist", "seg.csv"));
        }
    }

    [Fact]
    public void NetworkDataIsRefusedWhenItCannotBeRead()
    {
        var data = new TestData();
        // Only the written files are needed. SNAPLib takes a bare layer name plus the folder,
        // which is the test folder with its trailing separator trimmed.
        Roads(data);
        data.Layer("shops", new[] { TestData.Pt(1, 1) });
        string dir = data.Win("").TrimEnd('\\');
        var lib = new SNAP_WIN.SNAPLib.SNAPLib();

        Assert.False(lib.SetBoundary(0.00001));
        Assert.False(lib.AddBoundary("missing", dir, 0, true));
        // With the last argument true, both a missing file and a point layer are refused; with
        // false, the point layer is accepted.
        Assert.False(lib.AddBoundary("shops", dir, 0, true));
        Assert.True(lib.AddBoundary("shops", dir, 0, false));
        Assert.True(lib.SetBoundary(0.00001));

        Assert.False(lib.SetNetworkData("missing", dir, "", false, "", "", 0));
        Assert.False(lib.SetNetworkData("shops", dir, "", false, "", "", 0));
        // A field name the layer lacks makes SetNetworkData fail, whether it is the third argument
        // or the directed field with mode 1. ONEWAY exists, so the next call succeeds.
        Assert.False(lib.SetNetworkData("roads", dir, "NOFIELD", false, "", "", 0));
        Assert.False(lib.SetNetworkData("roads", dir, "", false, "", "NOFIELD", 1));
        Assert.True(lib.SetNetworkData("roads", dir, "", false, "", "ONEWAY", 1));
        Assert.True(lib.CheckNetwork());
        Assert.False(lib.GenerateRandomPoints(0));
    }

    [Fact]
    public void VerticesMergeOnlyWithinTheTolerance()
    {
        var data = new TestData();
        data.Layer("roads", new[] { TestData.Line(0, 0, 10, 0), TestData.Line(10.001, 0, 20, 0) });
        string dir = data.Win("").TrimEnd('\\');
        var lib = new SNAP_WIN.SNAPLib.SNAPLib();
        lib.AddBoundary("roads", dir, 0, true);

        lib.SetBoundary(0.00001);
        Assert.True(lib.SetNetworkData("roads", dir, "", false, "", "", 0));
        // A tolerance of 0.00001 keeps the 0.001 gap, so the network is in two pieces; 0.01 covers
        // the gap and the ends merge. SetNetworkData is run again after each SetBoundary.
        Assert.False(lib.CheckNetwork());

        lib.SetBoundary(0.01);
        Assert.True(lib.SetNetworkData("roads", dir, "", false, "", "", 0));
        Assert.True(lib.CheckNetwork());
    }
}
