/*
 * Divides the points of one point set on the network into a number of clusters that the user types
 * in, and writes the result as a shape file. A cluster count label and box are added to the point
 * group, while the second output row and the point type group are hidden. On execute, the form
 * copies path 1 into the hidden box and runs the base checks. It then reads a positive integer
 * count and calls CalcClustering. Finally it splits the output path and calls
 * MakeResultClusterShapeFile. Loading points passes the group field and stores the point count the
 * library returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmClustering : frmbaseBasicPoint
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblClusterCount;
        private System.Windows.Forms.TextBox txtClusterCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lblClusterCount = new System.Windows.Forms.Label();
            this.txtClusterCount = new System.Windows.Forms.TextBox();
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBasicPoint
            // 
            this.grpBasicPoint.Controls.Add(this.lblClusterCount);
            this.grpBasicPoint.Controls.Add(this.txtClusterCount);
            // 
            // lblClusterCount
            // 
            this.lblClusterCount.AutoSize = true;
            this.lblClusterCount.Location = new System.Drawing.Point(300, 49);
            this.lblClusterCount.Name = "lblClusterCount";
            this.lblClusterCount.Text = "Number of clusters";
            // 
            // txtClusterCount
            // 
            this.txtClusterCount.Location = new System.Drawing.Point(430, 45);
            this.txtClusterCount.Name = "txtClusterCount";
            this.txtClusterCount.Size = new System.Drawing.Size(90, 19);
            // 
            // lblOutputPath1
            // 
            this.lblOutputPath1.Text = "Points";
            // 
            // lblOutputPath2, txtOutputPath2, btnSave2, grpPointType: not used
            // 
            this.lblOutputPath2.Visible = false;
            this.txtOutputPath2.Visible = false;
            this.btnSave2.Visible = false;
            this.grpPointType.Visible = false;
            // 
            // grpOutputPath
            // 
            this.grpOutputPath.Size = new System.Drawing.Size(570, 48);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(397, 262);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(493, 262);
            // 
            // frmClustering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 317);
            this.Name = "frmClustering";
            this.Text = "Point clustering method";
            this.grpBasicPoint.ResumeLayout(false);
            this.grpBasicPoint.PerformLayout();
            this.grpNetwork.ResumeLayout(false);
            this.grpNetwork.PerformLayout();
            this.grpDirectedOption.ResumeLayout(false);
            this.grpDirectedOption.PerformLayout();
            this.grpOutputPath.ResumeLayout(false);
            this.grpOutputPath.PerformLayout();
            this.grpPointType.ResumeLayout(false);
            this.grpPointType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public frmClustering()
        {
            this.InitializeComponent();

            PSControlRegister lpobjRegistry = new PSControlRegister();
            lpobjRegistry.OpenSubKey();
            string lpstrDefaultPath = lpobjRegistry.GetDefaultKey();
            lpobjRegistry.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETClustering";
            // No extension is appended here, because the path is later split by devideFilePath
            // into the two parts passed to MakeResultClusterShapeFile.
            txtOutputPath1.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPolyline;

            usedOputputPath2 = false;
        }

        public override bool SetBoundary()
        {
            if (!base.SetBoundary()) return false;

            if (!instanceSNAPLib.SetBoundary(this.prVertexTolerance))
            {
                return false;
            }

            return true;
        }

        protected override bool fncExecute_Click(System.Object sender, System.EventArgs e)
        {
            // The hidden points path gives the folder for the network check's warning points.
            txtOutputPath2.Text = txtOutputPath1.Text;
            if (!base.fncExecute_Click(sender, e))
            {
                return false;
            }

            // The value is overwritten only when the box parses to an integer above 0, so "3"
            // gives 3, while "0", "-2" or "abc" show the message, focus the box and stop here.
            int clusterCount = 1;
            if (!cmmnFunction.CheckTextBoxOfNumber(ref clusterCount, txtClusterCount, true)) return false;

            // A false from CalcClustering returns before any output is written.
            if (!instanceSNAPLib.CalcClustering(clusterCount)) return false;

            prOutput1FileName = txtOutputPath1.Text;
            devideFilePath(prOutput1FileName, ref prOutput1FileNameWithoutExt, ref prOutput1Directry);
            if (!instanceSNAPLib.MakeResultClusterShapeFile(prOutput1FileNameWithoutExt, prOutput1Directry)) return false;

            return true;
        }

        protected override unsafe bool setBasicPointData()
        {
            if (!base.setBasicPointData())
            {
                return false;
            }

            int lpCount = 0;

            // lpCount is passed by address so the library can write back the number of points it
            // loaded.
            if (!instanceSNAPLib.SetBasePointData(prBPntFileNameWithoutExt, prBPntDirectry,
                                            cboBasicPoint_GroupNoField.Text, "", prBuffer, pr3D, &lpCount))
            {
                System.Windows.Forms.MessageBox.Show("Point boundary is not correct.");
                return false;
            }

            prBPntCount = lpCount;

            return true;
        }
    }
}
