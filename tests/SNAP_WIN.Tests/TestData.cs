using System;
using System.IO;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;

/// <summary>
/// Writes the shapefiles that the tests feed to the dialogs, in a new folder under the temp folder.
/// Paths handed to the program use backslashes, as on Windows.
/// </summary>
class TestData
{
    static readonly GeometryFactory Factory = new GeometryFactory();
    public readonly string Folder;

    public TestData()
    {
        Folder = Path.Combine(Path.GetTempPath(), "snap_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Folder);
    }

    /// <summary>The Windows form of a file in the folder, as the dialogs take it.</summary>
    public string Win(string file)
    {
        return Path.Combine(Folder, file).Replace('/', '\\');
    }

    public static LineString Line(params double[] xy)
    {
        var coords = new Coordinate[xy.Length / 2];
        for (int i = 0; i < coords.Length; i++) coords[i] = new Coordinate(xy[2 * i], xy[2 * i + 1]);
        return Factory.CreateLineString(coords);
    }

    public static Point Pt(double x, double y)
    {
        return Factory.CreatePoint(new Coordinate(x, y));
    }

    /// <summary>
    /// Writes name.shp with one record per shape; fields names the attribute columns and rows
    /// holds one value array per shape (a running NO column when fields is empty).
    /// </summary>
    public string Layer(string name, Geometry[] shapes, string[] fields = null, params object[][] rows)
    {
        var features = shapes.Select((g, i) =>
        {
            var attributes = new AttributesTable();
            if (fields == null || fields.Length == 0) attributes.Add("NO", i);
            else for (int f = 0; f < fields.Length; f++) attributes.Add(fields[f], rows[i][f]);
            return (IFeature)new Feature(g, attributes);
        });
        Shapefile.WriteAllFeatures(features, Path.Combine(Folder, name + ".shp"));
        return Win(name + ".shp");
    }

    public string[] Csv(string file)
    {
        return File.ReadAllLines(Path.Combine(Folder, file));
    }

    public Feature[] Read(string name)
    {
        return Shapefile.ReadAllFeatures(Path.Combine(Folder, name + ".shp"));
    }
}
