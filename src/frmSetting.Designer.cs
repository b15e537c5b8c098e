namespace SNAP_WIN
{
    partial class frmSetting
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

        private void InitializeComponent()
        {
            this.lblDefaultPath = new System.Windows.Forms.Label();
            this.txtDefaultPath = new System.Windows.Forms.TextBox();
            this.lblRScriptsPath = new System.Windows.Forms.Label();
            this.txtRScriptsPath = new System.Windows.Forms.TextBox();
            this.lblVertexTolerance = new System.Windows.Forms.Label();
            this.txtVertexTolerance = new System.Windows.Forms.TextBox();
            this.btnDefaultTolerance = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDefaultPath
            // 
            this.lblDefaultPath.AutoSize = true;
            this.lblDefaultPath.Location = new System.Drawing.Point(12, 15);
            this.lblDefaultPath.Name = "lblDefaultPath";
            this.lblDefaultPath.TabIndex = 0;
            this.lblDefaultPath.Text = "Default folder";
            // 
            // txtDefaultPath
            // 
            this.txtDefaultPath.Location = new System.Drawing.Point(130, 12);
            this.txtDefaultPath.Name = "txtDefaultPath";
            this.txtDefaultPath.Size = new System.Drawing.Size(330, 19);
            this.txtDefaultPath.TabIndex = 1;
            // 
            // lblRScriptsPath
            // 
            this.lblRScriptsPath.AutoSize = true;
            this.lblRScriptsPath.Location = new System.Drawing.Point(12, 43);
            this.lblRScriptsPath.Name = "lblRScriptsPath";
            this.lblRScriptsPath.TabIndex = 2;
            this.lblRScriptsPath.Text = "R scripts folder";
            // 
            // txtRScriptsPath
            // 
            this.txtRScriptsPath.Location = new System.Drawing.Point(130, 40);
            this.txtRScriptsPath.Name = "txtRScriptsPath";
            this.txtRScriptsPath.Size = new System.Drawing.Size(330, 19);
            this.txtRScriptsPath.TabIndex = 3;
            // 
            // lblVertexTolerance
            // 
            this.lblVertexTolerance.AutoSize = true;
            this.lblVertexTolerance.Location = new System.Drawing.Point(12, 71);
            this.lblVertexTolerance.Name = "lblVertexTolerance";
            this.lblVertexTolerance.TabIndex = 4;
            this.lblVertexTolerance.Text = "Vertex tolerance";
            // 
            // txtVertexTolerance
            // 
            this.txtVertexTolerance.Location = new System.Drawing.Point(130, 68);
            this.txtVertexTolerance.Name = "txtVertexTolerance";
            this.txtVertexTolerance.Size = new System.Drawing.Size(150, 19);
            this.txtVertexTolerance.TabIndex = 5;
            // 
            // btnDefaultTolerance
            // 
            this.btnDefaultTolerance.Location = new System.Drawing.Point(290, 66);
            this.btnDefaultTolerance.Name = "btnDefaultTolerance";
            this.btnDefaultTolerance.Size = new System.Drawing.Size(170, 23);
            this.btnDefaultTolerance.TabIndex = 6;
            this.btnDefaultTolerance.Text = "Default tolerance";
            this.btnDefaultTolerance.UseVisualStyleBackColor = true;
            this.btnDefaultTolerance.Click += new System.EventHandler(this.btnDefaultTolerance_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(288, 105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 140);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDefaultTolerance);
            this.Controls.Add(this.txtVertexTolerance);
            this.Controls.Add(this.lblVertexTolerance);
            this.Controls.Add(this.txtRScriptsPath);
            this.Controls.Add(this.lblRScriptsPath);
            this.Controls.Add(this.txtDefaultPath);
            this.Controls.Add(this.lblDefaultPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetting";
            this.Text = "Setting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDefaultPath;
        private System.Windows.Forms.TextBox txtDefaultPath;
        private System.Windows.Forms.Label lblRScriptsPath;
        private System.Windows.Forms.TextBox txtRScriptsPath;
        private System.Windows.Forms.Label lblVertexTolerance;
        private System.Windows.Forms.TextBox txtVertexTolerance;
        private System.Windows.Forms.Button btnDefaultTolerance;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
