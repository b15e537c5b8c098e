/*
 * Windows form for the nearest-neighbour-distance point-pattern analysis, with three output files
 * filled from the registry's default folder. ExecutePointPattern runs the library computation and
 * then writes the observed values, the expected values and the R graphics code, in that order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmNND : frmbasePointPatter
    {

        /// <summary>
        /// デザイナー変更可能な必要な変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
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
            // frmNND
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 471);
            this.Name = "frmNND";
            this.Text = "Grobal auto nearest neighbor distance method";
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

        public frmNND()
        {
            this.InitializeComponent();

            PSControlRegister lpobjRegistry = new PSControlRegister();
            lpobjRegistry.OpenSubKey();
            string lpstrDefaultPath = lpobjRegistry.GetDefaultKey();
            lpobjRegistry.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETNNDObservedValue";
            prDefaultFileNameSHPPoint = "SANETNNDExpectedValue";
            pvDefaultFileNameGraphics = "SANETNNDGraphics";

            // Unlike the shapefile forms, these paths carry extensions: two .csv files and an .R
            // script.
            txtOutputPath1.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPolyline + ".csv";
            txtOutputPath2.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPoint + ".csv";
            txtOutputPath3.Text = lpstrDefaultPath + "\\" + pvDefaultFileNameGraphics + ".R";
        }

        public override bool SetBoundary()
        {
            // The base checks run first, and only then is the boundary passed to the library with
            // prVertexTolerance.
            if (!base.SetBoundary()) return false;

            if (!instanceSNAPLib.SetBoundary(this.prVertexTolerance))
            {
                return false;
            }

            return true;
        }

        protected override bool ExecutePointPattern()
        {
            // The computation must run before the three output calls, which write its results.
            instanceSNAPLib.ExecuteNND(this.prDirection, printSimulationCount, this.prdblInterval, this.prdblUpperLower);

            /// Cal Nearest Neighbor Distance and print observed values
            instanceSNAPLib.OutputNNDObservedValue(txtOutputPath1.Text);

            /// print expected values
            instanceSNAPLib.OutputNNDExpectedValue(txtOutputPath2.Text);

            /// print R Graphics code
            instanceSNAPLib.OutputNNDRGraphics(txtOutputPath3.Text);

            // Always true, because the return values of the library calls above are not checked.
            return true;
        }
    }
}
