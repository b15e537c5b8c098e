/*
 * Kernel density form built on the basic point form. It adds bandwidth and cell width boxes and
 * fills the first output path from the registry default folder. On Execute it lets the base checks
 * run, parses both numbers, calls the library's CalcKernelDensity and writes the result network
 * shapefile. SetBoundary and setBasicPointData each run the base version first and then hand the
 * vertex tolerance or the point layer settings to the same library instance; the first false stops
 * the step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmKernelDensity : frmbaseBasicPoint
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblBandwidth;
        private System.Windows.Forms.TextBox txtBandwidth;
        private System.Windows.Forms.Label lblCellWidth;
        private System.Windows.Forms.TextBox txtCellWidth;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// Places the two label and box pairs in the basic point group, hides the second output
        /// path row and the point type group, and shrinks the output path group to one row; each
        /// group's layout is suspended before the changes and resumed after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBandwidth = new System.Windows.Forms.Label();
            this.txtBandwidth = new System.Windows.Forms.TextBox();
            this.lblCellWidth = new System.Windows.Forms.Label();
            this.txtCellWidth = new System.Windows.Forms.TextBox();
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBasicPoint
            // 
            this.grpBasicPoint.Controls.Add(this.lblBandwidth);
            this.grpBasicPoint.Controls.Add(this.txtBandwidth);
            this.grpBasicPoint.Controls.Add(this.lblCellWidth);
            this.grpBasicPoint.Controls.Add(this.txtCellWidth);
            // 
            // lblBandwidth
            // 
            this.lblBandwidth.AutoSize = true;
            this.lblBandwidth.Location = new System.Drawing.Point(300, 49);
            this.lblBandwidth.Name = "lblBandwidth";
            this.lblBandwidth.Text = "Bandwidth";
            // 
            // txtBandwidth
            // 
            this.txtBandwidth.Location = new System.Drawing.Point(430, 45);
            this.txtBandwidth.Name = "txtBandwidth";
            this.txtBandwidth.Size = new System.Drawing.Size(90, 19);
            // 
            // lblCellWidth
            // 
            this.lblCellWidth.AutoSize = true;
            this.lblCellWidth.Location = new System.Drawing.Point(300, 75);
            this.lblCellWidth.Name = "lblCellWidth";
            this.lblCellWidth.Text = "Cell width";
            // 
            // txtCellWidth
            // 
            this.txtCellWidth.Location = new System.Drawing.Point(430, 72);
            this.txtCellWidth.Name = "txtCellWidth";
            this.txtCellWidth.Size = new System.Drawing.Size(90, 19);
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
            // frmKernelDensity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 317);
            this.Name = "frmKernelDensity";
            this.Text = "Kernel density estimation";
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

        public frmKernelDensity()
        {
            this.InitializeComponent();

            PSControlRegister lpobjRegistry = new PSControlRegister();
            lpobjRegistry.OpenSubKey();
            string lpstrDefaultPath = lpobjRegistry.GetDefaultKey();
            lpobjRegistry.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETKernelDensity";
            // No extension is added here: a registry folder D gives the default path
            // D\SANETKernelDensity.
            txtOutputPath1.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPolyline;

            usedOputputPath2 = false;
            prCalcType = 2;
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

            double bandwidth = 0.0, cellWidth = 0.0;
            // A non-number in either box ends Execute with false, and the bandwidth box is checked
            // first.
            if (!cmmnFunction.CheckTextBoxOfNumber(ref bandwidth, txtBandwidth, true)) return false;
            if (!cmmnFunction.CheckTextBoxOfNumber(ref cellWidth, txtCellWidth, true)) return false;

            if (!instanceSNAPLib.CalcKernelDensity(bandwidth, cellWidth)) return false;

            if (!makeResultNetworkShapeFile(0)) return false;

            return true;
        }

        protected override unsafe bool setBasicPointData()
        {
            if (!base.setBasicPointData())
            {
                return false;
            }

            int lpCount = 0;

            // lpCount is written through a pointer, which is why this method is unsafe;
            // prBPntCount takes the new count only when the call succeeds.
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
