/*
 * Main launcher window for the analysis tools. Each tool button opens its own form modally and
 * disposes it on return, so every run starts from a fresh form and the launcher waits until that
 * form closes. Whenever the window becomes active, the stored license key is read and decoded into
 * an expiry date. The label then shows that date or an expiry notice, and setButtonsEnable turns
 * the tool buttons on or off to match.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace SNAP_WIN
{
    public partial class frmSANET : Form
    {
        /// <summary>
        /// Holds the key read at the most recent activation and is overwritten on every activation,
        /// so a key saved through the Register dialog is picked up as soon as that dialog closes.
        /// </summary>
        public string pvLicenseKey;

        public frmSANET()
        {
            InitializeComponent();
        }

        private void btnVoronoi_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns; every tool button below
            // follows the same pattern.
            using (frmVoronoi f = new frmVoronoi())
            {
                f.ShowDialog();
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            using (frmSetting f = new frmSetting())
            {
                f.ShowDialog();
            }
        }

        private void btnKernelDensity_Click(object sender, EventArgs e)
        {
            using (frmKernelDensity f = new frmKernelDensity())
            {
                f.ShowDialog();
            }
        }

        private void btnClustering_Click(object sender, EventArgs e)
        {
            using (frmClustering f = new frmClustering())
            {
                f.ShowDialog();
            }
        }

        private void btnInterporation_Click(object sender, EventArgs e)
        {
            using (frmInterpolation f = new frmInterpolation())
            {
                f.ShowDialog();
            }
        }

        private void btnDelaunay_Click(object sender, EventArgs e)
        {
            using (frmDelaunay f = new frmDelaunay())
            {
                f.ShowDialog();
            }
        }

        private void btnRandom_Click(object sender, EventArgs e)
        {
            using (frmRandomPoint f = new frmRandomPoint())
            {
                f.ShowDialog();
            }
        }

        private void btnShortestPathDistance_Click(object sender, EventArgs e)
        {
            using (frmB2BDistance f = new frmB2BDistance())
            {
                f.ShowDialog();
            }
        }

        private void btnNetwork_Click(object sender, EventArgs e)
        {
            using (frmNetwork f = new frmNetwork())
            {
                f.ShowDialog();
            }
        }

        private void btnNND_Click(object sender, EventArgs e)
        {
            using (frmNND f = new frmNND())
            {
                f.ShowDialog();
            }
        }

        private void btnKFunction_Click(object sender, EventArgs e)
        {
            using (frmKFunc f = new frmKFunc())
            {
                f.ShowDialog();
            }
        }

        private void btnCrossNND_Click(object sender, EventArgs e)
        {
            using (frmCNND f = new frmCNND())
            {
                f.ShowDialog();
            }
        }

        private void btnCKFunc_Click(object sender, EventArgs e)
        {
            using (frmCKFunc f = new frmCKFunc())
            {
                f.ShowDialog();
            }
        }

        private void btnLocalCNND_Click(object sender, EventArgs e)
        {
            using (frmLocalCNND f = new frmLocalCNND())
            {
                f.ShowDialog();
            }
        }

        private void btnLocalCKFunc_Click(object sender, EventArgs e)
        {
            using (frmLocalCKFunc f = new frmLocalCKFunc())
            {
                f.ShowDialog();
            }
        }

        private void btnVoronoiCKFunc_Click(object sender, EventArgs e)
        {
            using (frmVCKFunc f = new frmVCKFunc())
            {
                f.ShowDialog();
            }
        }

        private void btnShortestPathDistanceB2_Click(object sender, EventArgs e)
        {
            using (frmB2NBDistance f = new frmB2NBDistance())
            {
                f.ShowDialog();
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // When this modal dialog closes and focus returns, Activated fires again, so the new
            // key is rechecked without restarting the program.
            using (frmSetLicense f = new frmSetLicense())
            {
                f.ShowDialog();
            }
        }

        private void btnEXIT_Click(object sender, EventArgs e)
        {
            // Only closes this window; nothing about the license is written here.
            this.Close();
        }

        /// <summary>
        /// Toggles every tool button and the Setting button together. btnRegister and btnEXIT are
        /// left out, so after expiry the user can still enter a new key or leave.
        /// </summary>
        private void setButtonsEnable(bool flg)
        {
            btnVoronoi.Enabled = flg;
            btnKernelDensity.Enabled = flg;
            btnClustering.Enabled = flg;
            btnInterporation.Enabled = flg;
            btnDelaunay.Enabled = flg;
            btnRandom.Enabled = flg;
            btnShortestPathDistance.Enabled = flg;
            btnNetwork.Enabled = flg;
            btnNND.Enabled = flg;
            btnKFunction.Enabled = flg;
            btnCrossNND.Enabled = flg;
            btnCKFunc.Enabled = flg;
            btnLocalCNND.Enabled = flg;
            btnLocalCKFunc.Enabled = flg;
            btnVoronoiCKFunc.Enabled = flg;
            btnShortestPathDistanceB2.Enabled = flg;
            btnSetting.Enabled = flg;
        }

        /// <summary>
        /// Runs on every activation, not just the first showing, so the button state follows any
        /// change made to the license while the program is running.
        /// </summary>
        private void frmSANET_Activated(object sender, EventArgs e)
        {
            //Get license info.
            PSControlRegister psb = new PSControlRegister();
            // The subkey is opened before the read and closed after it; GetLicenseKey is called
            // only between those two calls.
            psb.OpenSubKey();
            this.pvLicenseKey = psb.GetLicenseKey();
            psb.CloseSubKey();

            clsLicenseDecoder decoder = new clsLicenseDecoder();
            //Decode.
            DateTime d1 = decoder.decode(this.pvLicenseKey);
            //Current date.
            DateTime d2 = DateTime.Now;
            //Compare.
            if (d1 < d2)
            {
                // d2 includes the current time of day, so an expiry value at midnight counts as
                // expired from the start of that day, while an expiry not earlier than now still
                // passes.
                lblLicenseInfo.Text = "This license expired.";
                setButtonsEnable(false);
            }
            else
            {
                // In .NET custom formats each ':' is the current culture's time separator rather
                // than a literal colon, and the final '.' is printed as is.
                this.lblLicenseInfo.Text = "This license expires on " + d1.ToString("yyyy:MM:dd.");
                setButtonsEnable(true);
            }
        }

        private void frmSANET_Shown(object sender, EventArgs e)
        {

        }
    }
}
