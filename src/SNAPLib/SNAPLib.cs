using System;
using System.IO;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf;

namespace SNAP_WIN.SNAPLib
{
    /// <summary>
    /// The analysis core that every dialog drives through one instance. A layer is named by its file
    /// name without extension and its folder, in that order. No member shows a message: a failure
    /// returns false, 0 or an empty name, and the dialog reports it.
    /// </summary>
    public partial class SNAPLib
    {
        private DbfReader dbf;

        /// <summary>
        /// The path of a layer's file; backslashes become the system's separator.
        /// </summary>
        private static string layerPath(string name, string dir, string ext)
        {
            return systemPath(dir + "\\" + name + ext);
        }

        private static string systemPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The shape type code of the .shp header; 0 when the file can't be read.
        /// </summary>
        public int GetShapeType(string name, string dir)
        {
            try
            {
                return (int)Shapefile.GetShapeType(layerPath(name, dir, ".shp"));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public bool CheckShapeFileExist(string name, string dir)
        {
            return File.Exists(layerPath(name, dir, ".shp"));
        }

        /// <summary>
        /// Opens the layer's .dbf for GetDBFFieldInfo and returns its field count.
        /// </summary>
        public int GetDBFFieldCount(string name, string dir)
        {
            CloseDBF();
            try
            {
                dbf = new DbfReader(layerPath(name, dir, ".dbf"), null);
                return dbf.Fields.Count;
            }
            catch (Exception)
            {
                CloseDBF();
                return 0;
            }
        }

        /// <summary>
        /// The name of field n of the open .dbf; its type code (FT* of frmCommonFunctions), width
        /// and decimals go into the other arguments.
        /// </summary>
        public string GetDBFFieldInfo(int n, ref int type, ref int width, ref int decimals)
        {
            if (dbf == null || n < 0 || n >= dbf.Fields.Count)
            {
                return "";
            }
            var field = dbf.Fields[n];
            width = field.Length;
            decimals = field.NumericScale;
            switch (field.FieldType)
            {
                case DbfType.Character:
                    type = frmCommonFunctions.FTString;
                    break;
                case DbfType.Numeric:
                case DbfType.Float:
                    type = decimals > 0 ? frmCommonFunctions.FTDouble : frmCommonFunctions.FTInteger;
                    break;
                case DbfType.Logical:
                    type = frmCommonFunctions.FTLogical;
                    break;
                default:
                    type = frmCommonFunctions.FTInvalid;
                    break;
            }
            return field.Name;
        }

        public unsafe string GetDBFFieldInfo(int n, int* type, int* width, int* decimals)
        {
            return GetDBFFieldInfo(n, ref *type, ref *width, ref *decimals);
        }

        public void CloseDBF()
        {
            if (dbf != null)
            {
                dbf.Dispose();
                dbf = null;
            }
        }
    }
}
