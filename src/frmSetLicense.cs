/*
 * Dialog that takes a license key and writes it to the registry, closing only once the write
 * succeeds.
 */
using System;
using System.Windows.Forms;

namespace SNAP_WIN
{
    /// <summary>
    /// Stores the typed license key in the registry; the launcher checks it again when this dialog
    /// closes.
    /// </summary>
    public partial class frmSetLicense : Form
    {
        public frmSetLicense()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming makes a key made only of spaces count as empty.
            string key = this.txtLicenseKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please enter a license key.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            PSControlRegister psb = new PSControlRegister();
            psb.OpenSubKey();
            bool saved = psb.SetLicenseKey(key);
            // The subkey is closed before the result is checked, so it is closed whether or not
            // the save worked; on failure the dialog stays open for another try.
            psb.CloseSubKey();
            if (!saved)
            {
                MessageBox.Show("The license key could not be saved.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
