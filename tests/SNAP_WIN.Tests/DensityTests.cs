/*
 * xUnit tests that drive the kernel density, interpolation and clustering forms through their
 * controls on small generated layers and check the attributes written to the output layer. Fill
 * picks the network and point layers, types one parameter and points the first output path at a
 * test file; Values reads one attribute back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SNAP_WIN;
using Xunit;

public class DensityTests
{
    static void Fill(Form form, TestData data, string roads, string points, string field, string text)
    {
        Assert.True(Ui.Pick(form, roads, "txtNetwork_Layer", "btnSelectNetworkLayer"));
        Assert.True(Ui.Pick(form, points, "txtPoint_Layer", "btnSelectPointLayer"));
        Ui.Get<TextBox>(form, field).Text = text;
        Ui.Get<TextBox>(form, "txtOutputPath1").Text = data.Win("out");
    }

    static double[] Values(TestData data, string field)
    {
        // Rounding to eight places absorbs floating error, and sorting makes the check independent
        // of feature order.
        return data.Read("out").Select(f => Math.Round(Convert.ToDouble(f.Attributes[field]), 8)).OrderBy(v => v).ToArray();
    }

    [Fact]
    public void KernelDensityEndsAtTheBandwidth()
    {
        // Traced: 3 / 80 = 0.0375; at d = 5 this gives 0.0375 * 15 / 16 = 0.03515625, and at d =
        // 15 it gives 0.0375 * 7 / 16 = 0.01640625, one piece on each side of 50. A road of 100
        // cut every 10 gives ten pieces of length 10.
        var data = new TestData();
        string roads = data.Layer("roads", new[] { TestData.Line(0, 0, 100, 0) });
        string points = data.Layer("points", new[] { TestData.Pt(50, 3) });
        using (var form = new frmKernelDensity())
        {
            Fill(form, data, roads, points, "txtBandwidth", "20");
            Ui.Get<TextBox>(form, "txtCellWidth").Text = "10";
            Assert.True(Ui.Execute(form));
        }
        // Piece middles 5 and 15 from the point: 3 / 80 (1 - (d / 20)^2); 25 and more: 0.
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0.01640625, 0.01640625, 0.03515625, 0.03515625 }, Values(data, "Density"));
        Assert.All(data.Read("out"), f => Assert.Equal(10, f.Geometry.Length, 6));
    }

    [Fact]
    public void InterpolationWeighsValuesByInverseSquaredDistance()
    {
        var data = new TestData();
        string roads = data.Layer("roads", new[] { TestData.Line(0, 0, 100, 0) });
        string ends = data.Layer("ends", new[] { TestData.Pt(0, 0), TestData.Pt(100, 0) }, new[] { "V" }, new object[] { 10.0 }, new object[] { 30.0 });
        string inner = data.Layer("inner", new[] { TestData.Pt(25, 0), TestData.Pt(75, 0) }, new[] { "V" }, new object[] { 10.0 }, new object[] { 30.0 });
        // Each layer gets a fresh form. For the ends layer, the middle at 25 has weights 1/625 and
        // 1/5625, which is 9 : 1, so (9 * 10 + 30) / 10 = 12, and by symmetry 28 at 75.
        foreach (string points in new[] { ends, inner })
        {
            using (var form = new frmInterpolation())
            {
                Fill(form, data, roads, points, "txtCellWidth", "50");
                Ui.Get<ComboBox>(form, "cboValueField").SelectedItem = "V";
                Assert.True(Ui.Execute(form));
            }
            // Ends: the middles lie 25 and 75 away (weights 9 : 1); inner: a point at each middle.
            Assert.Equal(points == ends ? new[] { 12.0, 28 } : new[] { 10.0, 30 }, Values(data, "Value"));
        }
    }

    [Fact]
    public void ClusteringMergesByNetworkDistance()
    {
        // A U-shaped road: the points at (0,0) and (10,0) are 10 apart in the plane but 210
        // apart on the road, while (0,30) is 30 from (0,0).
        var data = new TestData();
        string roads = data.Layer("roads", new[] { TestData.Line(0, 0, 0, 100, 10, 100, 10, 0) });
        string points = data.Layer("points", new[] { TestData.Pt(0, 0), TestData.Pt(10, 0), TestData.Pt(0, 30) });
        using (var form = new frmClustering())
        {
            Fill(form, data, roads, points, "txtClusterCount", "2");
            Assert.True(Ui.Execute(form));
        }
        // Along the road, (0,30) is 180 from (10,0) (70 + 10 + 100), so two clusters put points 0
        // and 2 together and leave point 1 alone.
        Assert.Equal(new[] { "0:0", "1:1", "2:0" }, data.Read("out").Select(f => f.Attributes["ID"] + ":" + f.Attributes["Cluster"]));
    }
}
