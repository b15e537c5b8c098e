/*
 * Windows form for the local cross nearest neighbour distance analysis, derived from the cross
 * point pattern base form. The constructor sets default CSV paths for observed and expected values
 * under a default folder; here the third path box gets no text and is only repositioned in the
 * layout. Overridden base-form hooks cover boundary setup, shortest path calculation bounded by
 * the maximum distance, network division and execution. Execution computes the local values before
 * writing the two CSV files.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SNAP_WIN.SNAPLib;
using System.Windows;

namespace SNAP_WIN
{
	public class frmLocalCNND : frmbaseCrossPointPattern
	{
        public frmLocalCNND()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // As in the local cross K function form, the default key read here is the folder
            // prefix for both output file names.
            PSControlRegister instancePSControlRegister = new PSControlRegister();
            instancePSControlRegister.OpenSubKey();
            string strDefaultKey = instancePSControlRegister.GetDefaultKey();
            instancePSControlRegister.CloseSubKey();

            this.prDefaultFileNameSHPPolyline = "SANETLocalCNNDObservedValue";
            this.prDefaultFileNameSHPPoint = "SANETLocalCNNDExpectedValue";
            this.pvDefaultFileNameGraphics = "SANETLocalCNNDGraphics";

            this.txtOutputPath1.Text = strDefaultKey + "\\" + this.prDefaultFileNameSHPPolyline + ".csv";
            this.txtOutputPath2.Text = strDefaultKey + "\\" + this.prDefaultFileNameSHPPoint + ".csv";

		}
		

		public override bool SetBoundary()
		{
			// The library boundary step runs only if the base step succeeds; any false result is
			// passed straight back to the caller.
			if(!base.SetBoundary())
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


            // The calculation has to come first, because the two output calls write its observed
            // and expected values to the paths currently shown in the first two boxes.
            this.instanceSNAPLib.ExecuteLocalCNND(this.prDirection, this.printSimulationCount, this.prdblInterval, this.prdblUpperLower);
            this.instanceSNAPLib.OutputLocalCNNDObservedValue(this.txtOutputPath1.Text);
            this.instanceSNAPLib.OutputLocalCNNDExpectedValue(this.txtOutputPath2.Text);

            return true;

        }

		protected override bool CalcShortestPathAfterBasePoint()
		{
			// Shortest paths are computed with the current direction setting and limited by the
			// maximum distance; the hook then reports success unconditionally.
			this.instanceSNAPLib.CalcShortestPath(this.prDirection, this.prdblMaxDistance);

			return true;
		}

		protected override bool devideNetworkWithBasicPointAfterBasePoint()
		{
			// Division of the network is delegated to the library, and this hook returns true
			// whatever happens.
			this.instanceSNAPLib.Devide();

			return true;
		}

        /// <summary>
        /// リソースをクリーンアップする
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないようにしてください。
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
            // btnSave3
            // 
            this.btnSave3.Location = new System.Drawing.Point(529, 126);
            // 
            // txtOutputPath3
            // 
            this.txtOutputPath3.Location = new System.Drawing.Point(96, 131);
            // 
            // lblOutputPath3
            // 
            this.lblOutputPath3.Location = new System.Drawing.Point(14, 137);
            // 
            // ckbOutputLog
            // 
            this.ckbOutputLog.Location = new System.Drawing.Point(109, 73);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(493, 418);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(397, 418);
            // 
            // grpOutputPath
            // 
            this.grpOutputPath.Size = new System.Drawing.Size(570, 94);
            // 
            // grpPointType
            // 
            this.grpPointType.Location = new System.Drawing.Point(16, 160);
            // 
            // frmLocalCNND
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 472);
            this.Name = "frmLocalCNND";
            this.Text = "Local cross nearest neighbor distance method";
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
       	
	}
}
