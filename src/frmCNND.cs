/*
 * Sets up the global cross nearest neighbor distance method on a network of A and B points. The
 * form keeps the simulation group and all three output rows of the cross point pattern form. The
 * constructor fills the rows from the registry folder with observed and expected CSV names and a
 * .R graphics file. SetBoundary runs the base checks first and then sets the library boundary with
 * the vertex tolerance. ExecutePointPattern forwards the direction, simulation values and the
 * three paths to ExecuteCNND.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmCNND : frmbaseCrossPointPattern
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            // frmCNND
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 507);
            this.Name = "frmCNND";
            this.Text = "Global cross nearest neighbor distance method";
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

        private System.ComponentModel.IContainer components;

        public frmCNND()
        {
            InitializeComponent();

            PSControlRegister instancePSControlRegister = new PSControlRegister();
            instancePSControlRegister.OpenSubKey();
            string strDefaultKey = instancePSControlRegister.GetDefaultKey();
            instancePSControlRegister.CloseSubKey();

            this.prDefaultFileNameSHPPolyline = "SANETCNNDObservedValue";
            this.prDefaultFileNameSHPPoint = "SANETCNNDExpectedValue";
            this.pvDefaultFileNameGraphics = "SANETCNNDGraphics";

            this.txtOutputPath1.Text = strDefaultKey + "\\" + this.prDefaultFileNameSHPPolyline + ".csv";
            this.txtOutputPath2.Text = strDefaultKey + "\\" + this.prDefaultFileNameSHPPoint + ".csv";
            // Only the third row gets the .R extension, while rows 1 and 2 are CSV.
            this.txtOutputPath3.Text = strDefaultKey + "\\" + this.pvDefaultFileNameGraphics + ".R";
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

        protected override bool ExecutePointPattern()
        {
            // Nothing checks ExecuteCNND's outcome, because this method reports true after the
            // call.
            this.instanceSNAPLib.ExecuteCNND(this.prDirection, this.printSimulationCount, this.prdblInterval, this.prdblUpperLower,
                this.txtOutputPath1.Text, this.txtOutputPath2.Text, this.txtOutputPath3.Text);

            return true;
        }
    }
}
