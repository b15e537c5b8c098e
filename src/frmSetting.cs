/*
 * Settings dialog: the constructor reads the default folder, the R scripts folder and the vertex
 * tolerance from the registry into the boxes, and OK writes all three back after checking that the
 * tolerance is a number.
 */
using System;
using System.Windows.Forms;

namespace SNAP_WIN
{
    /// <summary>
    /// Shows and saves the default folder, the R scripts folder and the vertex tolerance kept in
    /// the registry.
    /// </summary>
    public partial class frmSetting : Form
    {
        public frmSetting()
        {
            InitializeComponent();

            PSControlRegister psb = new PSControlRegister();
            psb.OpenSubKey();
            this.txtDefaultPath.Text = psb.GetDefaultKey();
            this.txtRScriptsPath.Text = psb.GetRScriptsKey();
            // The format shows up to twelve decimals with no trailing zeros, so 0.5 shows as 0.5
            // and 2 as 2.
            this.txtVertexTolerance.Text = psb.GetVertexTolerance().ToString("0.############");
            psb.CloseSubKey();
        }

        private void btnDefaultTolerance_Click(object sender, EventArgs e)
        {
            PSControlRegister psb = new PSControlRegister();
            psb.OpenSubKey();
            // The registry value is reset at once, so pressing Cancel afterwards does not undo it.
            psb.SetDefaultVertexTolerance();
            this.txtVertexTolerance.Text = psb.GetVertexTolerance().ToString("0.############");
            psb.CloseSubKey();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double tolerance = 0.0;
            // An unreadable tolerance leaves the dialog open and writes nothing; the two folder
            // texts are not checked.
            if (!cmmnFunction.CheckTextBoxOfNumber(ref tolerance, this.txtVertexTolerance, false))
            {
                return;
            }

            PSControlRegister psb = new PSControlRegister();
            psb.OpenSubKey();
            psb.SetDefaultPath(this.txtDefaultPath.Text);
            psb.SetDefaultKey();
            psb.SetRScriptsPath(this.txtRScriptsPath.Text);
            psb.SetRScriptsKey();
            psb.SetVertexTolerance(tolerance);
            psb.CloseSubKey();

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
