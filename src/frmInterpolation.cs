/*
 * Interpolates a numeric attribute of a point set over the network with a cell width that the user
 * types in. The form adds a value field list and a cell width box to the point group, and hides
 * the second output row and the point type group. The value list is filled from the point file's
 * DBF fields, keeping only integer and double types. On execute, the form copies path 1 into the
 * hidden box, runs the base checks and reads a positive cell width. It then calls
 * CalcInterpolation and makeResultNetworkShapeFile. Loading points passes the selected value field
 * to SetBasePointData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public class frmInterpolation : frmbaseBasicPoint
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblValueField;
        private System.Windows.Forms.ComboBox cboValueField;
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

        private void InitializeComponent()
        {
            this.lblValueField = new System.Windows.Forms.Label();
            this.cboValueField = new System.Windows.Forms.ComboBox();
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
            this.grpBasicPoint.Controls.Add(this.lblValueField);
            this.grpBasicPoint.Controls.Add(this.cboValueField);
            this.grpBasicPoint.Controls.Add(this.lblCellWidth);
            this.grpBasicPoint.Controls.Add(this.txtCellWidth);
            // 
            // lblValueField
            // 
            this.lblValueField.AutoSize = true;
            this.lblValueField.Location = new System.Drawing.Point(300, 49);
            this.lblValueField.Name = "lblValueField";
            this.lblValueField.Text = "Value field";
            // 
            // cboValueField
            // 
            this.cboValueField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValueField.FormattingEnabled = true;
            this.cboValueField.Location = new System.Drawing.Point(430, 45);
            this.cboValueField.Name = "cboValueField";
            this.cboValueField.Size = new System.Drawing.Size(90, 20);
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
            // frmInterpolation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 317);
            this.Name = "frmInterpolation";
            this.Text = "Interpolation";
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

        public frmInterpolation()
        {
            this.InitializeComponent();

            PSControlRegister lpobjRegistry = new PSControlRegister();
            lpobjRegistry.OpenSubKey();
            string lpstrDefaultPath = lpobjRegistry.GetDefaultKey();
            lpobjRegistry.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETInterpolation";
            // No extension is appended to the default output path.
            txtOutputPath1.Text = lpstrDefaultPath + "\\" + prDefaultFileNameSHPPolyline;

            usedOputputPath2 = false;
            prCalcType = 3;
        }

        /// <summary>
        /// This override sends the point file's fields to cboValueField through
        /// funcSetConboBoxItems.
        /// </summary>
        protected override void setPointConboBoxItems(string fileNameWithoutExt, string directry)
        {
            funcSetConboBoxItems(fileNameWithoutExt, directry, cboValueField);
        }

        protected override unsafe void addComboBoxItems(int n, string fileNameWithoutExt, string directry, ComboBox cmbbx)
        {
            // The base handling runs for every combo, and the filter below adds entries only when
            // the target is cboValueField.
            base.addComboBoxItems(n, fileNameWithoutExt, directry, cmbbx);

            //ポイントデータ用
            if (cmbbx == cboValueField)
            {
                string lpField = "";
                int type = 0;
                int width = 0;
                int decimals = 0;

                // GetDBFFieldInfo returns the name of field n and writes its type, width and
                // decimals through the pointers.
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
            // The hidden points path gives the folder for the network check's warning points.
            txtOutputPath2.Text = txtOutputPath1.Text;
            if (!base.fncExecute_Click(sender, e))
            {
                return false;
            }

            double cellWidth = 0.0;
            // A value such as "25.5" passes, while "0", "-1" or a blank box show the
            // greater-than-0 message and stop here.
            if (!cmmnFunction.CheckTextBoxOfNumber(ref cellWidth, txtCellWidth, true)) return false;

            if (!instanceSNAPLib.CalcInterpolation(cellWidth)) return false;

            // The output is written only after CalcInterpolation succeeds.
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

            // Unlike the other point dialogs, this call passes the chosen value field, and lpCount
            // receives the point count by address.
            if (!instanceSNAPLib.SetBasePointData(prBPntFileNameWithoutExt, prBPntDirectry,
                                            cboBasicPoint_GroupNoField.Text, cboValueField.Text, prBuffer, pr3D, &lpCount))
            {
                System.Windows.Forms.MessageBox.Show("Point boundary is not correct.");
                return false;
            }

            prBPntCount = lpCount;

            return true;
        }
    }
}
