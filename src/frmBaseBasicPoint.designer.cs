namespace SNAP_WIN
{
    partial class frmbaseBasicPoint
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmbaseBasicPoint));
            this.grpBasicPoint = new System.Windows.Forms.GroupBox();
            this.txtPoint_Layer = new System.Windows.Forms.TextBox();
            this.btnSelectPointLayer = new System.Windows.Forms.Button();
            this.lblBasicPoint_Buffer = new System.Windows.Forms.Label();
            this.txtBasicPoint_Buffer = new System.Windows.Forms.TextBox();
            this.cboBasicPoint_GroupNoField = new System.Windows.Forms.ComboBox();
            this.lblBasicPoint_GroupNoField = new System.Windows.Forms.Label();
            this.lblBasicPoint_Layer = new System.Windows.Forms.Label();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.grpBasicPoint.SuspendLayout();
            this.SuspendLayout();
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
            // grpBasicPoint
            // 
            this.grpBasicPoint.Controls.Add(this.txtPoint_Layer);
            this.grpBasicPoint.Controls.Add(this.btnSelectPointLayer);
            this.grpBasicPoint.Controls.Add(this.lblBasicPoint_Buffer);
            this.grpBasicPoint.Controls.Add(this.txtBasicPoint_Buffer);
            this.grpBasicPoint.Controls.Add(this.cboBasicPoint_GroupNoField);
            this.grpBasicPoint.Controls.Add(this.lblBasicPoint_GroupNoField);
            this.grpBasicPoint.Controls.Add(this.lblBasicPoint_Layer);
            resources.ApplyResources(this.grpBasicPoint, "grpBasicPoint");
            this.grpBasicPoint.ForeColor = System.Drawing.Color.Black;
            this.grpBasicPoint.Name = "grpBasicPoint";
            this.grpBasicPoint.TabStop = false;
            // 
            // txtPoint_Layer
            // 
            resources.ApplyResources(this.txtPoint_Layer, "txtPoint_Layer");
            this.txtPoint_Layer.Name = "txtPoint_Layer";
            // 
            // btnSelectPointLayer
            // 
            this.btnSelectPointLayer.Image = global::SNAP_WIN.Properties.Resources.openimg;
            resources.ApplyResources(this.btnSelectPointLayer, "btnSelectPointLayer");
            this.btnSelectPointLayer.Name = "btnSelectPointLayer";
            this.btnSelectPointLayer.UseVisualStyleBackColor = true;
            this.btnSelectPointLayer.Click += new System.EventHandler(this.btnSelectPointLayer_Click);
            // 
            // lblBasicPoint_Buffer
            // 
            resources.ApplyResources(this.lblBasicPoint_Buffer, "lblBasicPoint_Buffer");
            this.lblBasicPoint_Buffer.Name = "lblBasicPoint_Buffer";
            // 
            // txtBasicPoint_Buffer
            // 
            resources.ApplyResources(this.txtBasicPoint_Buffer, "txtBasicPoint_Buffer");
            this.txtBasicPoint_Buffer.Name = "txtBasicPoint_Buffer";
            // 
            // cboBasicPoint_GroupNoField
            // 
            this.cboBasicPoint_GroupNoField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboBasicPoint_GroupNoField, "cboBasicPoint_GroupNoField");
            this.cboBasicPoint_GroupNoField.FormattingEnabled = true;
            this.cboBasicPoint_GroupNoField.Name = "cboBasicPoint_GroupNoField";
            // 
            // lblBasicPoint_GroupNoField
            // 
            resources.ApplyResources(this.lblBasicPoint_GroupNoField, "lblBasicPoint_GroupNoField");
            this.lblBasicPoint_GroupNoField.Name = "lblBasicPoint_GroupNoField";
            // 
            // lblBasicPoint_Layer
            // 
            resources.ApplyResources(this.lblBasicPoint_Layer, "lblBasicPoint_Layer");
            this.lblBasicPoint_Layer.Name = "lblBasicPoint_Layer";
            // 
            // frmbaseBasicPoint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBasicPoint);
            this.Name = "frmbaseBasicPoint";
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grpOutputPath, 0);
            this.Controls.SetChildIndex(this.btnExecute, 0);
            this.Controls.SetChildIndex(this.grpBasicPoint, 0);
            this.Controls.SetChildIndex(this.grpNetwork, 0);
            this.grpNetwork.ResumeLayout(false);
            this.grpNetwork.PerformLayout();
            this.grpDirectedOption.ResumeLayout(false);
            this.grpDirectedOption.PerformLayout();
            this.grpOutputPath.ResumeLayout(false);
            this.grpOutputPath.PerformLayout();
            this.grpPointType.ResumeLayout(false);
            this.grpPointType.PerformLayout();
            this.grpBasicPoint.ResumeLayout(false);
            this.grpBasicPoint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.GroupBox grpBasicPoint;
        protected System.Windows.Forms.ComboBox cboBasicPoint_GroupNoField;
        protected System.Windows.Forms.Label lblBasicPoint_GroupNoField;
        protected System.Windows.Forms.Label lblBasicPoint_Layer;
        protected System.Windows.Forms.Label lblBasicPoint_Buffer;
        protected System.Windows.Forms.TextBox txtBasicPoint_Buffer;
        protected System.Windows.Forms.Button btnSelectPointLayer;
        protected System.Windows.Forms.TextBox txtPoint_Layer;
    }
}
