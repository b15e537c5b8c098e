/*
 * Configures a network-output form with three CSV output paths, for segments, nodes and links,
 * which default to the folder read from PSControlRegister. Execute runs the base steps, then
 * writes segments, nodes and links in that order through instanceSNAPLib. It stops with a message
 * at the first write that fails. Boundary setup adds a vertex-tolerance boundary after the base
 * one, and the input check also validates the third path. The third save button chooses the link
 * path and stores its folder back as the default.
 */
using System;
using System.Windows.Forms;
using SNAP_WIN.Properties;


namespace SNAP_WIN
{
    public partial class frmNetwork : frmbaseNetwork
    {
        protected string prOutput3Ext = "";
        protected string prOutput3Filter = "";
        protected string prDefaultFileNameLink = "";

        public frmNetwork()
        {
            InitializeComponent();

            // The default folder is read once at construction, and the key is closed right after
            // reading it.
            PSControlRegister reg = new PSControlRegister();

            reg.OpenSubKey();
            string defPath = reg.GetDefaultKey();
            reg.CloseSubKey();

            //最初から表示されているファイル名を決定する
            this.prDefaultFileNameSHPPolyline = "SANETNetworkSgt";
            this.prDefaultFileNameSHPPoint = "SANETNetworkPt";
            prDefaultFileNameLink = "SANETNetworkLink";

            // For example, a defPath of D:\out gives D:\out\SANETNetworkSgt.csv; the other two
            // paths follow the same pattern.
            this.txtOutputPath1.Text = defPath + "\\" + this.prDefaultFileNameSHPPolyline + ".csv";
            this.txtOutputPath2.Text = defPath + "\\" + this.prDefaultFileNameSHPPoint + ".csv"; 
            this.txtOutputPath3.Text = defPath + "\\" + prDefaultFileNameLink + ".csv"; 

            this.prOutput1Ext = "csv";
            this.prOutput1Filter = "Shape File(*.csv)|*.csv";

            this.prOutput2Ext = "csv";
            this.prOutput2Filter = "Shape File(*.csv)|*.csv";

            this.prOutput3Ext = "csv";
            this.prOutput3Filter = "Shape File(*.csv)|*.csv";
        }

        private void frmNetwork_Load(object sender, EventArgs e)
        {
        }

        protected override bool fncExecute_Click(object sender, EventArgs e)
        {
            if (base.fncExecute_Click(sender, e) == false)
            {
                return false;
            }

            // The writes run in a fixed order, so a failed node write leaves the segment file
            // already written and the link file never attempted.
            if (instanceSNAPLib.OutputSegment(txtOutputPath1.Text)==false)
            {
                MessageBox.Show(Resources.MSG_100, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (instanceSNAPLib.OutputNode(txtOutputPath2.Text)==false)
            {
                MessageBox.Show(Resources.MSG_101, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (instanceSNAPLib.OutputLink(txtOutputPath3.Text )==false)
            {
                MessageBox.Show(Resources.MSG_250, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        public override bool SetBoundary()
        {
            if (base.SetBoundary()==false)
            {
                return false;
            }

            // Runs only if the base boundary succeeds; a false result here returns without showing
            // a message.
            if (instanceSNAPLib.SetBoundary(prVertexTolerance) == false)
            {
                return false;
            }

            return true;
        }

        protected override bool fncCheck(object sender, EventArgs e)
        {
            if (base.fncCheck(sender, e) == false)
            {
                return false;
            }

            // The base check runs first, and this adds only the existence check for the third
            // output path.
            if (checkFilePathExist(this.txtOutputPath3.Text) == false)
            {
                MessageBox.Show("Polylines path is not correct.");
                return false;
            }

            return true;
        }

        private void btnSave3_Click(object sender, EventArgs e)
        {
            PSControlRegister reg = new PSControlRegister();

            reg.OpenSubKey();
            string defPath = reg.GetDefaultKey();

            // The dialog opens on the default link name in the stored default folder, not in the
            // folder currently in the text box.
            svFileDlg.FileName = this.prDefaultFileNameLink;
            svFileDlg.InitialDirectory = defPath;
            svFileDlg.Title = Resources.MSG_249;
            svFileDlg.RestoreDirectory = true;
            svFileDlg.DefaultExt = this.prOutput3Ext;
            svFileDlg.Filter = this.prOutput3Filter;

            if (svFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Slashes become backslashes so LastIndexOf finds the folder, for example
                // D:/a/b.csv becomes D:\a\b.csv with folder D:\a.
                string strFilePath = svFileDlg.FileName.Replace('/', '\\');
                string strFolderPath = strFilePath.Substring(0, strFilePath.LastIndexOf("\\"));

                this.txtOutputPath3.Text = strFilePath;

                // The chosen folder becomes the new default only when the user confirms, and the
                // key is closed in either case.
                reg.SetDefaultPath(strFolderPath);
                reg.SetDefaultKey();
            }

            reg.CloseSubKey();
        }
    }
}
