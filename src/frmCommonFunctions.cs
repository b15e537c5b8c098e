/*
 * Gives spatial-analysis forms a shared way to pick a .shp file, check its geometry, and list its
 * attribute fields in combo boxes. openShapeFileDialog opens in the folder PSControlRegister last
 * stored, splits the chosen path with devideFilePath, and asks SNAPLib for the shape type.
 * Subclasses judge that type by overriding checkShapeType; only an accepted file is shown and its
 * folder stored. funcSetConboBoxItems counts the DBF fields, calls the overridable
 * addComboBoxItems once per index, then closes the DBF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace SNAP_WIN{
    public class frmCommonFunctions:Form{

        /// <summary>
        /// Shape-type codes as stored in a shapefile header; only null, point and arc types in
        /// their plain, Z and M forms are listed.
        /// </summary>
        public const int SHPT_NULL = 0;
        public const int SHPT_POINT = 1;
        public const int SHPT_ARC = 3;
        public const int SHPT_POINTZ = 11;
        public const int SHPT_ARCZ = 13;
        public const int SHPT_POINTM = 21;
        public const int SHPT_ARCM = 23;


        /// <summary>
        /// Codes for the field type that GetDBFFieldInfo writes into its type argument.
        /// </summary>
        public const int FTString = 0;
        public const int FTInteger = 1;
        public const int FTDouble = 2;
        public const int FTLogical = 3;
        public const int FTInvalid = 4;


        protected const double prBuffer = 0.0;

        private System.ComponentModel.IContainer components;

        public SNAPLib.SNAPLib instanceSNAPLib;

        protected String prFileName;
        protected System.Windows.Forms.SaveFileDialog svFileDlg;
        private System.Windows.Forms.OpenFileDialog onFileDlg;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        protected System.Windows.Forms.ToolStripProgressBar progressBar;

        protected double prVertexTolerance;
        protected bool pr3D;
        protected int prCalcType;

    

        protected override void Dispose(bool disposing){
            if(disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.svFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.onFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // svFileDlg
            // 
            this.svFileDlg.OverwritePrompt = false;
            this.svFileDlg.Title = "Save file";
            // 
            // onFileDlg
            // 
            this.onFileDlg.Title = "Open file";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.progressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 238);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(284, 23);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(43, 18);
            this.toolStripStatusLabel.Text = "status";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 17);
            // 
            // frmCommonFunctions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.statusStrip);
            this.Name = "frmCommonFunctions";
            this.Text = "frmCommonFunctions";
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        /// <summary>
        /// The vertex tolerance is read once here, between OpenSubKey and CloseSubKey, so later
        /// changes to the stored value are not seen by an open form.
        /// </summary>
        public frmCommonFunctions() {
            InitializeComponent();
            
            this.instanceSNAPLib = new SNAPLib.SNAPLib();

          

            PSControlRegister instancePSControlRegister = new PSControlRegister();

            instancePSControlRegister.OpenSubKey();
            this.prVertexTolerance = instancePSControlRegister.GetVertexTolerance();
            instancePSControlRegister.CloseSubKey();

            this.prCalcType = 0;


        }


        protected void openShapeFileDialog(TextBox txtBox,Button button){

            PSControlRegister instancePSControlRegister = new PSControlRegister();

            instancePSControlRegister.OpenSubKey();
            String path = instancePSControlRegister.GetDefaultKey();

            

            // Reusing prFileName pre-fills the dialog with the last name the subclass kept.
            this.onFileDlg.FileName = this.prFileName;
            this.onFileDlg.AddExtension = true;
            this.onFileDlg.DefaultExt = "shp";
            this.onFileDlg.Filter = "Shape File(*.shp)|*.shp";
            this.onFileDlg.InitialDirectory = path;
            this.onFileDlg.RestoreDirectory = true;

            if (this.onFileDlg.ShowDialog() == DialogResult.OK){

                String fullFilePath = this.onFileDlg.FileName.Replace('/', '\\');

                string fileNameWithoutExt = "";
                string directry = "";

                devideFilePath(fullFilePath, ref fileNameWithoutExt, ref directry);


                int shpType = this.instanceSNAPLib.GetShapeType(fileNameWithoutExt, directry);

                // The text box and the stored default folder change only when checkShapeType
                // accepts the file; a rejected file leaves both as they were.
                if(checkShapeType(shpType,fileNameWithoutExt,directry,button) == true){
                    txtBox.Text = fullFilePath;

                    // The folder is set first and then SetDefaultKey is called, so the next dialog
                    // opens in this folder.
                    instancePSControlRegister.SetDefaultPath(directry);
                    instancePSControlRegister.SetDefaultKey();
                }

            }

            instancePSControlRegister.CloseSubKey();
        }


        /// <summary>
        /// The base version accepts every type, so a subclass must override this to reject files or
        /// update the button.
        /// </summary>
        protected virtual bool checkShapeType(int shpType,string fileNameWithoutExt,string directry,Button button){
            
            return true;

        }

        /// <summary>
        /// Only the field name is used here; type, width and decimals are read through pointers to
        /// locals so an override can filter fields by type.
        /// </summary>
        protected virtual unsafe void addComboBoxItems(int n, String fileNameWithoutExt, String directry, ComboBox cmbbx){

            String fieldName = "";
            int type = 0, width = 0, decimals = 0;

            // The call takes only the field index, so it reads the DBF named in the
            // GetDBFFieldCount call of funcSetConboBoxItems.
            fieldName = this.instanceSNAPLib.GetDBFFieldInfo(n, &type, &width, &decimals);

            cmbbx.Items.Add(fieldName);

            

        }

        protected void funcSetConboBoxItems(string fileNameWithoutExt, string directry, ComboBox cmbbx) {

            int fieldCount;

            cmbbx.Items.Clear();

            fieldCount = this.instanceSNAPLib.GetDBFFieldCount(fileNameWithoutExt, directry);

            for (int i = 0; i < fieldCount; i++) {

                addComboBoxItems(i, fileNameWithoutExt, directry, cmbbx);

            }

            // CloseDBF runs after the loop, even when the count is zero.
            this.instanceSNAPLib.CloseDBF();

        }


        protected bool checkShapeFileExist(String filePath) {

            int loc1 = filePath.LastIndexOf("\\");
            if (loc1 < 0) {
                return false;
            }

            int loc2 = filePath.LastIndexOf(".");
            if (loc2 < 0) {
                return false;
            }

            // For "C:\data\roads.shp" this takes "C:\data", and the next line takes "roads".
            String directry = filePath.Substring(0, loc1);
            String fileNameWithoutExt = filePath.Substring(loc1 + 1, loc2 - loc1 - 1);

            return this.instanceSNAPLib.CheckShapeFileExist(fileNameWithoutExt, directry);
        }



        protected bool checkFilePathExist(String filePath) {
            String name = filePath.Substring(filePath.LastIndexOf('\\') + 1);

            // A path ending in a backslash, such as "C:\out\", has no name after it, and a bare
            // name such as "out.csv" has no folder; both fail here.
            if (name == "" || filePath.LastIndexOf('\\') < 0) {
                return false;
            }
            else {
                String path = filePath.Substring(0, filePath.LastIndexOf('\\'));

                return Directory.Exists(path);
            }
        }

        protected void devideFilePath(string filePath, ref string fileNameWithoutExt, ref string directory) {

            // The path must contain a backslash, or Substring(0, -1) throws.
            directory = filePath.Substring(0, filePath.LastIndexOf("\\"));

            if (filePath.LastIndexOf(".") < 0) {
                fileNameWithoutExt = filePath.Substring(filePath.LastIndexOf("\\") + 1);
            }
            else {
                int locStart = filePath.LastIndexOf("\\") + 1;
                int locLength = (filePath.LastIndexOf(".")) - (filePath.LastIndexOf("\\")) - 1;
                // A zero or negative length means the last dot comes at the start of the name or
                // in the folder part, as in "C:\a.b\roads", so the whole name after the backslash
                // is used.
                if (locLength > 0) {
                    
                fileNameWithoutExt = filePath.Substring(locStart, locLength);
                
                }else{
                    
                    fileNameWithoutExt = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                    
                }
            }



        }
    }
}
