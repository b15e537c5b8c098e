/*
 * Computes shortest-path distances from A points to B points and writes them to one CSV file. The
 * form reuses the cross point pattern form with the simulation group, output rows 2 and 3, and the
 * log checkbox hidden. On execute, it copies the first output path into the hidden second box and
 * then defers to the base handler. ExecutePointPattern passes the chosen direction and the first
 * path to OutputB2NBDistance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmB2NBDistance : frmbaseCrossPointPattern
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.grpSimulation.SuspendLayout();
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSimulation: not used
            // 
            this.grpSimulation.Visible = false;
            // 
            // lblOutputPath1
            // 
            this.lblOutputPath1.Text = "Distances";
            // 
            // output rows 2 and 3, ckbOutputLog: not used
            // 
            this.lblOutputPath2.Visible = false;
            this.txtOutputPath2.Visible = false;
            this.btnSave2.Visible = false;
            this.lblOutputPath3.Visible = false;
            this.txtOutputPath3.Visible = false;
            this.btnSave3.Visible = false;
            this.ckbOutputLog.Visible = false;
            // 
            // grpOutputPath
            // 
            this.grpOutputPath.Location = new System.Drawing.Point(11, 199);
            this.grpOutputPath.Size = new System.Drawing.Size(570, 48);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(397, 254);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(493, 254);
            // 
            // frmB2NBDistance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 309);
            this.Name = "frmB2NBDistance";
            this.Text = "Shortest-path distance between A points to B points";
            this.grpSimulation.ResumeLayout(false);
            this.grpSimulation.PerformLayout();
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

        private System.ComponentModel.IContainer components;

        public frmB2NBDistance()
        {
            InitializeComponent();

            PSControlRegister instancePSControlRegister = new PSControlRegister();
            instancePSControlRegister.OpenSubKey();
            string strDefaultKey = instancePSControlRegister.GetDefaultKey();
            instancePSControlRegister.CloseSubKey();

            this.prDefaultFileNameSHPPolyline = "SANETB2NBDistance";
            // The default output is the registry folder plus SANETB2NBDistance.csv.
            this.txtOutputPath1.Text = strDefaultKey + "\\" + this.prDefaultFileNameSHPPolyline + ".csv";

            // The hidden simulation fields hold values that pass the point pattern checks.
            this.txtSimulationCount.Text = "1";
            this.txtInterval.Text = "1";
            this.txtUpperLower.Text = "5";
            this.usedOputputPath2 = false;
        }

        public override bool SetBoundary()
        {
            if (!base.SetBoundary())
            {
                return false;
            }

            if (!this.instanceSNAPLib.SetBoundary(this.prVertexTolerance))
            {
                return false;
            }

            return true;
        }

        protected override bool fncExecute_Click(object sender, EventArgs e)
        {
            // The hidden points path gives the folder for the network check's warning points.
            this.txtOutputPath2.Text = this.txtOutputPath1.Text;
            // The base result, including false after a failed check, is returned unchanged.
            return base.fncExecute_Click(sender, e);
        }

        protected override bool ExecutePointPattern()
        {
            // The library's result is returned, so a failed output reports false, unlike
            // ExecuteCKF and ExecuteCNND, which report true after the call.
            return this.instanceSNAPLib.OutputB2NBDistance(this.prDirection, this.txtOutputPath1.Text);
        }
    }
}
