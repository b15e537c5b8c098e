/*
 * Windows form that runs a Delaunay computation on a point layer and writes the result as
 * shapefiles. The constructor reads the default folder from the registry and builds the two output
 * paths. Execution runs the base-class checks first, then CalcDelaunay, then makeShapeFiles, and
 * stops at the first step that returns false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmDelaunay : frmbaseBasicPoint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDelaunay));
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBasicPoint
            // 
            resources.ApplyResources(this.grpBasicPoint, "grpBasicPoint");
            // 
            // cboBasicPoint_GroupNoField
            // 
            resources.ApplyResources(this.cboBasicPoint_GroupNoField, "cboBasicPoint_GroupNoField");
            // 
            // lblBasicPoint_GroupNoField
            // 
            resources.ApplyResources(this.lblBasicPoint_GroupNoField, "lblBasicPoint_GroupNoField");
            // 
            // lblBasicPoint_Layer
            // 
            resources.ApplyResources(this.lblBasicPoint_Layer, "lblBasicPoint_Layer");
            // 
            // lblBasicPoint_Buffer
            // 
            resources.ApplyResources(this.lblBasicPoint_Buffer, "lblBasicPoint_Buffer");
            // 
            // txtBasicPoint_Buffer
            // 
            resources.ApplyResources(this.txtBasicPoint_Buffer, "txtBasicPoint_Buffer");
            // 
            // btnSelectPointLayer
            // 
            resources.ApplyResources(this.btnSelectPointLayer, "btnSelectPointLayer");
            // 
            // txtPoint_Layer
            // 
            resources.ApplyResources(this.txtPoint_Layer, "txtPoint_Layer");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            // 
            // grpNetwork
            // 
            resources.ApplyResources(this.grpNetwork, "grpNetwork");
            // 
            // grpDirectedOption
            // 
            resources.ApplyResources(this.grpDirectedOption, "grpDirectedOption");
            // 
            // cboDirectedField
            // 
            resources.ApplyResources(this.cboDirectedField, "cboDirectedField");
            // 
            // lblDirectedField
            // 
            resources.ApplyResources(this.lblDirectedField, "lblDirectedField");
            // 
            // radInward
            // 
            resources.ApplyResources(this.radInward, "radInward");
            // 
            // radOutward
            // 
            resources.ApplyResources(this.radOutward, "radOutward");
            // 
            // cboNetwork_GroupNoField
            // 
            resources.ApplyResources(this.cboNetwork_GroupNoField, "cboNetwork_GroupNoField");
            // 
            // lblNetwork_GroupNoField
            // 
            resources.ApplyResources(this.lblNetwork_GroupNoField, "lblNetwork_GroupNoField");
            // 
            // lblNetwork_Layer
            // 
            resources.ApplyResources(this.lblNetwork_Layer, "lblNetwork_Layer");
            // 
            // grpOutputPath
            // 
            resources.ApplyResources(this.grpOutputPath, "grpOutputPath");
            // 
            // txtOutputPath1
            // 
            resources.ApplyResources(this.txtOutputPath1, "txtOutputPath1");
            // 
            // lblOutputPath2
            // 
            resources.ApplyResources(this.lblOutputPath2, "lblOutputPath2");
            // 
            // lblOutputPath1
            // 
            resources.ApplyResources(this.lblOutputPath1, "lblOutputPath1");
            // 
            // btnSave2
            // 
            resources.ApplyResources(this.btnSave2, "btnSave2");
            // 
            // btnSave1
            // 
            resources.ApplyResources(this.btnSave1, "btnSave1");
            // 
            // txtOutputPath2
            // 
            resources.ApplyResources(this.txtOutputPath2, "txtOutputPath2");
            // 
            // grpPointType
            // 
            resources.ApplyResources(this.grpPointType, "grpPointType");
            // 
            // chkBoundaryPoint
            // 
            resources.ApplyResources(this.chkBoundaryPoint, "chkBoundaryPoint");
            // 
            // chkNonAccessPoint
            // 
            resources.ApplyResources(this.chkNonAccessPoint, "chkNonAccessPoint");
            // 
            // chkAccessPoint
            // 
            resources.ApplyResources(this.chkAccessPoint, "chkAccessPoint");
            // 
            // chkNode
            // 
            resources.ApplyResources(this.chkNode, "chkNode");
            // 
            // cboNetwork_LogicalLenFld
            // 
            resources.ApplyResources(this.cboNetwork_LogicalLenFld, "cboNetwork_LogicalLenFld");
            // 
            // lblNetwork_LogicalLenFld
            // 
            resources.ApplyResources(this.lblNetwork_LogicalLenFld, "lblNetwork_LogicalLenFld");
            // 
            // chkNetwork_3D
            // 
            resources.ApplyResources(this.chkNetwork_3D, "chkNetwork_3D");
            // 
            // btnSelectNetworkLayer
            // 
            resources.ApplyResources(this.btnSelectNetworkLayer, "btnSelectNetworkLayer");
            // 
            // frmDelaunay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmDelaunay";
            this.Load += new System.EventHandler(this.frmDelaunay_Load);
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

        public frmDelaunay()
        {
            this.InitializeComponent();

            PSControlRegister lpobjRegistry = new PSControlRegister();
            lpobjRegistry.OpenSubKey();
            // The key is closed right after the read; the form keeps only the returned folder
            // string.
            string lpstrDefaultPath = lpobjRegistry.GetDefaultKey();
            lpobjRegistry.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETDelaunaySgt";
            prDefaultFileNameSHPPoint = "SANETDelaunayPt";

            // Joins with a backslash and no extension, for example "C:\Docs" plus the base name
            // gives "C:\Docs\<name>".
            txtOutputPath1.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPolyline;
            txtOutputPath2.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPoint;

            prFlg = 2;
            prCalcType = 1;
            prDirection = 0;
        }

        private void frmDelaunay_Load(object sender, EventArgs e)
        {

        }

        public override bool SetBoundary()
        {
            // The base checks must pass before the boundary is handed to the library with the
            // tolerance held in prVertexTolerance.
            if (!base.SetBoundary()) return false;

            if (!instanceSNAPLib.SetBoundary(this.prVertexTolerance))
            {
                return false;
            }

            return true;
        }

        protected override bool fncExecute_Click(System.Object sender, System.EventArgs e)
        {
            if (!base.fncExecute_Click(sender, e))
            {
                return false;
            }

            // Runs only after the base click handler has validated and loaded the inputs.
            if (!instanceSNAPLib.CalcDelaunay(0)) return false;

            if (!makeShapeFiles(0)) return false;


            return true;

        }

        protected override unsafe bool setBasicPointData()
        {

            //メモリ初期化
            if (!base.setBasicPointData())
            {
                return false;
            }

            int lpCount = 0;

            // The empty string passes no additive field, unlike the Voronoi form; the library
            // writes the point count through the pointer into lpCount.
            if (!instanceSNAPLib.SetBasePointData(prBPntFileNameWithoutExt, prBPntDirectry,
                                            cboBasicPoint_GroupNoField.Text, "", prBuffer, pr3D, &lpCount))
            {
                System.Windows.Forms.MessageBox.Show("Point boundary is not correct.");
                return false;
            }

            // Only stored after a successful load, so a failed load leaves the previous count.
            prBPntCount = lpCount;

            return true;
        }

        protected override bool makeResultNetworkShapeFile(int useZValue = 0)
        {
            //出力ファイル１
            prOutput1FileName = txtOutputPath1.Text;
            // Reads the text box at execution time, so an edited path is used, then splits it into
            // name and directory.
            devideFilePath(prOutput1FileName, ref prOutput1FileNameWithoutExt, ref prOutput1Directry);

            if (!instanceSNAPLib.MakeResultDelaunayShapeFile(prOutput1FileNameWithoutExt, prOutput1Directry, 0))
            {
                return false;
            }

            return true;
        }
    }
}
