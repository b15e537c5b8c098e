/*
 * Checks that picking layers fills a dialog's field lists with numeric fields only, and that
 * SNAPLib reports shape types and DBF field details. GetDBFFieldInfo takes only an index and
 * answers for the table named in the preceding GetDBFFieldCount call; after CloseDBF it returns an
 * empty name.
 */
using System.Linq;
using System.Windows.Forms;
using SNAP_WIN;
using Xunit;

public class PickerTests
{
    [Fact]
    public void PickingLayersListsTheirNumericFields()
    {
        var data = new TestData();
        string roads = data.Layer("roads", new[] { TestData.Line(0, 0, 10, 0) },
            new[] { "LEN", "LANES", "NAME" }, new object[] { 12.5, 2, "main" });
        string shops = data.Layer("shops", new[] { TestData.Pt(1, 1) },
            new[] { "WEIGHT", "LABEL" }, new object[] { 3.25, "a" });

        using (var form = new frmVoronoi())
        {
            Assert.True(Ui.Pick(form, roads, "txtNetwork_Layer", "btnSelectNetworkLayer"));
            Assert.Equal(roads, Ui.Get<TextBox>(form, "txtNetwork_Layer").Text);
            // NAME is a text field, so it is left out of both the logical length list and the
            // directed field list.
            Assert.Equal(new[] { "LEN", "LANES" },
                Ui.Get<ComboBox>(form, "cboNetwork_LogicalLenFld").Items.Cast<string>());
            Assert.Equal(new[] { "LEN", "LANES" },
                Ui.Get<ComboBox>(form, "cboDirectedField").Items.Cast<string>());

            Assert.True(Ui.Pick(form, shops, "txtPoint_Layer", "btnSelectPointLayer"));
            // Only the point layer's numeric WEIGHT is offered; the text LABEL is not.
            Assert.Equal(new[] { "WEIGHT" },
                Ui.Get<ComboBox>(form, "cboVoronoi_AdditiveField").Items.Cast<string>());
        }
    }

    [Fact]
    public void LayerFilesAndFieldTypesAreRead()
    {
        var data = new TestData();
        data.Layer("roads", new[] { TestData.Line(0, 0, 10, 0) },
            new[] { "LEN", "LANES", "NAME" }, new object[] { 12.5, 2, "main" });
        data.Layer("shops", new[] { TestData.Pt(1, 1) });
        string dir = data.Win("").TrimEnd('\\');
        var lib = new SNAP_WIN.SNAPLib.SNAPLib();

        Assert.Equal(frmCommonFunctions.SHPT_ARC, lib.GetShapeType("roads", dir));
        Assert.Equal(frmCommonFunctions.SHPT_POINT, lib.GetShapeType("shops", dir));
        // A missing layer gives shape type 0 rather than an error.
        Assert.Equal(0, lib.GetShapeType("missing", dir));
        Assert.False(lib.CheckShapeFileExist("missing", dir));

        Assert.Equal(3, lib.GetDBFFieldCount("roads", dir));
        // The indexes follow the field order written by Layer: 0 is LEN from 12.5, 1 is LANES from
        // 2, and 2 is NAME from "main".
        int type = -1, width = 0, decimals = 0;
        Assert.Equal("NAME", lib.GetDBFFieldInfo(2, ref type, ref width, ref decimals));
        Assert.Equal(frmCommonFunctions.FTString, type);
        lib.GetDBFFieldInfo(1, ref type, ref width, ref decimals);
        Assert.Equal(frmCommonFunctions.FTInteger, type);
        lib.GetDBFFieldInfo(0, ref type, ref width, ref decimals);
        Assert.Equal(frmCommonFunctions.FTDouble, type);
        lib.CloseDBF();
        Assert.Equal("", lib.GetDBFFieldInfo(0, ref type, ref width, ref decimals));
        Assert.Equal(0, lib.GetDBFFieldCount("missing", dir));
    }
}
