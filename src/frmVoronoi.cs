/*
 * Windows form that computes Voronoi output from a point layer and writes it as shapefiles. It
 * adds an optional maximum-distance box and a numeric additive-field list to the base point group.
 * The field list is filled through the addComboBoxItems override, which keeps only integer and
 * double fields. On execute, the maximum distance is validated first, then the base checks run,
 * then the shapefiles are written; setBasicPointData passes the chosen additive field to the
 * library.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmVoronoi : frmbaseBasicPoint
    {
        /// <summary>
        /// デザイナー変更可能な必要な変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created controls added to grpBasicPoint in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label lblMaxDistance;
        private System.Windows.Forms.TextBox txtMaxDistance;
        private System.Windows.Forms.Label lblAdditiveField;
        private System.Windows.Forms.ComboBox cboVoronoi_AdditiveField;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVoronoi));
            this.lblMaxDistance = new System.Windows.Forms.Label();
            this.txtMaxDistance = new System.Windows.Forms.TextBox();
            this.lblAdditiveField = new System.Windows.Forms.Label();
            this.cboVoronoi_AdditiveField = new System.Windows.Forms.ComboBox();
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBasicPoint
            // 
            this.grpBasicPoint.Controls.Add(this.cboVoronoi_AdditiveField);
            this.grpBasicPoint.Controls.Add(this.lblAdditiveField);
            this.grpBasicPoint.Controls.Add(this.lblMaxDistance);
            this.grpBasicPoint.Controls.Add(this.txtMaxDistance);
            resources.ApplyResources(this.grpBasicPoint, "grpBasicPoint");
            this.grpBasicPoint.Controls.SetChildIndex(this.btnSelectPointLayer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.txtPoint_Layer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.lblBasicPoint_Layer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.lblBasicPoint_GroupNoField, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.cboBasicPoint_GroupNoField, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.txtBasicPoint_Buffer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.lblBasicPoint_Buffer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.txtMaxDistance, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.lblMaxDistance, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.lblAdditiveField, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.cboVoronoi_AdditiveField, 0);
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
            // radNonDirected
            // 
            resources.ApplyResources(this.radNonDirected, "radNonDirected");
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
            // txtNetwork_Layer
            // 
            resources.ApplyResources(this.txtNetwork_Layer, "txtNetwork_Layer");
            // 
            // lblMaxDistance
            // 
            resources.ApplyResources(this.lblMaxDistance, "lblMaxDistance");
            this.lblMaxDistance.Name = "lblMaxDistance";
            // 
            // txtMaxDistance
            // 
            resources.ApplyResources(this.txtMaxDistance, "txtMaxDistance");
            this.txtMaxDistance.Name = "txtMaxDistance";
            // 
            // lblAdditiveField
            // 
            resources.ApplyResources(this.lblAdditiveField, "lblAdditiveField");
            this.lblAdditiveField.Name = "lblAdditiveField";
            // 
            // cboVoronoi_AdditiveField
            // 
            this.cboVoronoi_AdditiveField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoronoi_AdditiveField.FormattingEnabled = true;
            resources.ApplyResources(this.cboVoronoi_AdditiveField, "cboVoronoi_AdditiveField");
            this.cboVoronoi_AdditiveField.Name = "cboVoronoi_AdditiveField";
            // 
            // frmVoronoi
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmVoronoi";
            this.Load += new System.EventHandler(this.frmVoronoi_Load);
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
        public frmVoronoi()
        {
            this.InitializeComponent();

            PSControlRegister lpobjRegistry = new PSControlRegister();
            lpobjRegistry.OpenSubKey();
            string lpstrDefaultPath = lpobjRegistry.GetDefaultKey();
            lpobjRegistry.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETVoronoiSgt";
            prDefaultFileNameSHPPoint = "SANETVoronoiPnt";

            txtOutputPath1.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPolyline;
            txtOutputPath2.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPoint;

            prFlg = 11;
            prCalcType = 1;

        }
        private void frmVoronoi_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the point layer's fields to the additive-field list rather than to a base-class
        /// list.
        /// </summary>
        protected override void setPointConboBoxItems(string fileNameWithoutExt, string directry)
        {
            funcSetConboBoxItems(fileNameWithoutExt, directry, cboVoronoi_AdditiveField);
        }

        protected override unsafe void addComboBoxItems(int n, string fileNameWithoutExt, string directry, ComboBox cmbbx)
        {
            // The base handles its own lists first; the branch below acts only when the target is
            // the additive list.
            base.addComboBoxItems( n, fileNameWithoutExt, directry, cmbbx);

            //ポイントデータ用
            if (cmbbx == cboVoronoi_AdditiveField)
            {
                string lpField = "";
                int type = 0;
                int width = 0;
                int decimals = 0;

                // Reads the name, type, width and decimals of field n; only the type is used to
                // filter.
                lpField = instanceSNAPLib.GetDBFFieldInfo(n, &type, &width, &decimals);

                //整数、実数のみ追加
                if (type == FTDouble || type == FTInteger)
                {
                    cmbbx.Items.Add(lpField);
                }
            }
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
            // A blank max distance leaves the cells unlimited (-1).
            if (txtMaxDistance.Text.Trim() != "" && !cmmnFunction.CheckTextBoxOfNumber(ref prdblMaxDistance, txtMaxDistance, true)) return false;
            if (!base.fncExecute_Click(sender, e))
            {
                return false;
            }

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

            // The additive field name is the selected text, which is empty when nothing is
            // selected.
            if (!instanceSNAPLib.SetBasePointData(prBPntFileNameWithoutExt, prBPntDirectry,
                                            cboBasicPoint_GroupNoField.Text, cboVoronoi_AdditiveField.Text, prBuffer, pr3D, &lpCount))
            {
                System.Windows.Forms.MessageBox.Show("Point boundary is not correct.");
                return false;
            }

            prBPntCount = lpCount;

            return true;
        }
    }
}
