/*
 * Computes shortest-path distances among the points of a single point set and writes them to one
 * CSV file. The form reuses the frmbaseBasicPoint layout but hides the second output row and the
 * point type group. On execute, it copies the first output path into the hidden second box, runs
 * the base checks and then calls OutputB2BDistance with the first path. Loading points extends the
 * base step by passing the chosen group field to SetBasePointData and keeping the count the
 * library writes back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmB2BDistance : frmbaseBasicPoint
    {
        private System.ComponentModel.IContainer components = null;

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
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOutputPath1
            // 
            this.lblOutputPath1.Text = "Distances";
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
            // frmB2BDistance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 317);
            this.Name = "frmB2BDistance";
            this.Text = "Shortest-path distances between points in a point set";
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

        public frmB2BDistance()
        {
            this.InitializeComponent();

            // The default folder is read between OpenSubKey and CloseSubKey, so the output box
            // starts as that folder plus SANETB2BDistance.csv.
            PSControlRegister lpobjRegistry = new PSControlRegister();
            lpobjRegistry.OpenSubKey();
            string lpstrDefaultPath = lpobjRegistry.GetDefaultKey();
            lpobjRegistry.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETB2BDistance";
            txtOutputPath1.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPolyline + ".csv";
            // The extension and filter set here are the CSV values for the first output row.
            prOutput1Ext = "csv";
            prOutput1Filter = "CSV File(*.csv)|*.csv";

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

            // This runs only when every base check has passed, and a false from the library
            // becomes this handler's result.
            if (!instanceSNAPLib.OutputB2BDistance(txtOutputPath1.Text)) return false;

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
