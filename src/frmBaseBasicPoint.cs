/*
 * Adds a point-layer input to a network form and runs the point-based steps after the base ones.
 * The point button opens a shapefile dialog for the point text box. The shape-type override
 * accepts point, point-M and point-Z files for that button and then refreshes the point combo
 * items. On execute, once the base steps succeed, it stores the point path split into folder and
 * name, then calls Devide and CalcShortestPath on the shared instanceSNAPLib. The progress bar
 * moves to 30, 35 and 40 as each stage passes, and any failing stage returns false so later stages
 * are skipped.
 */
using System;
using System.Windows.Forms;
using SNAP_WIN.Properties;
using SNAP_WIN.SNAPLib;


namespace SNAP_WIN
{
    public partial class frmbaseBasicPoint : frmbaseNetwork
    {
        protected string prBPntFileName;			// ファイル名
        protected string prBPntDirectry;			// フォルダ名
        protected string prBPntFileNameWithoutExt;		// 拡張子なしのファイル名

        /// <summary>
        /// Starts at -1 in the constructor and is passed unchanged to CalcShortestPath unless a
        /// derived form assigns it.
        /// </summary>
        protected double prdblMaxDistance;			// 探索範囲
        protected int prBPntCount;

        public frmbaseBasicPoint()
        {
            InitializeComponent();

            this.prdblMaxDistance = -1;
            this.prBPntCount = 0;
        }

        /// <summary>
        /// 構成点指定のファイル選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnSelectPointLayer_Click(object sender, EventArgs e)
        {
            base.openShapeFileDialog(txtPoint_Layer, btnSelectPointLayer);
        }

        /// <summary>
        /// Does nothing here; checkShapeType calls it only after a point file passes the type test,
        /// so an override can fill combo items from that file.
        /// </summary>
        protected virtual void setPointConboBoxItems(string fileNameWithoutExt, string directry)
        {

        }

        protected override bool checkShapeType(int shpType, string fileNameWithoutExt, string directry, Button button)
        {
            // The base check gets the first chance, so if it accepts the file, the point-type
            // rules below are not applied.
            if (base.checkShapeType(shpType, fileNameWithoutExt, directry, button) == true)
            {
                return true;
            }
            else if (button == btnSelectPointLayer)
            {
                // Only the three point variants fall through; any other type shows a message and
                // returns false before the combo items are touched.
                switch (shpType)
                {
                    case SHPT_POINT:
                    case SHPT_POINTM:
                    case SHPT_POINTZ:
                        break;
                    default:
                        MessageBox.Show("The input file is not a point shp.");
                        return false;
                }

                //ポイントの構成点の選択ボックスのアイテムをセットする
                setPointConboBoxItems(fileNameWithoutExt, directry);
                return true;
            }

            // Reached when the base check rejects and the button is not the point button.
            return false;
        }

        protected override bool fncCheck(object sender, EventArgs e)
        {
            if (base.fncCheck(sender, e) == false)
            {
                return false;
            }

            // Runs only after the base checks pass, so the user sees one message, from the first
            // check that fails.
            if (base.checkShapeFileExist(this.txtPoint_Layer.Text) == false)
            {
                MessageBox.Show("Point SHP file's path is not correct.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// ネットワークの範囲を指定するかどうかの判断と範囲の格納、指定
        /// </summary>
        public override bool SetBoundary()
        {
            //親の処理
            if (base.SetBoundary() == false)
            {
                return false;
            }

            string filePath = "";

            string fileName = "";
            string dir = "";

            filePath = this.txtPoint_Layer.Text;

            //フォルダと拡張子なしのファイル名を分ける
            devideFilePath(filePath, ref fileName, ref dir);

            // After the base boundary succeeds, the point layer is added as a boundary using
            // prBuffer, passed as name without extension plus folder.
            if (instanceSNAPLib.AddBoundary(fileName, dir, prBuffer, false) == false)
            {
                MessageBox.Show("Point boundary is not correct.");
                return false;
            }

            return true;
        }

        protected override bool fncExecute_Click(object sender, EventArgs e)
        {
            if (base.fncExecute_Click(sender, e) == false)
            {
                return false;
            }

            if (setBasicPointData() == false)
            {
                return false;
            }

            // Progress goes 30, 35, 40 after data setup, division and shortest path; a failure
            // leaves the bar at the last value reached.
            progressBar.Value = 30;

            if (this.devideNetworkWithBasicPoint() == false)
            {
                return false;
            }

            progressBar.Value = 35;

            if (calcShortestPath() == false)
            {
                return false;
            }

            progressBar.Value = 40;

            return true;
        }

        protected virtual bool setBasicPointData()
        {
            prBPntFileName = this.txtPoint_Layer.Text;

            // Fills prBPntFileNameWithoutExt and prBPntDirectry through ref; these fields are
            // assigned only here.
            devideFilePath(prBPntFileName, ref prBPntFileNameWithoutExt, ref prBPntDirectry);

            return true;
        }

        protected virtual bool devideNetworkWithBasicPoint()
        {
            if (instanceSNAPLib.Devide() == false)
            {
                MessageBox.Show(Resources.MSG_117, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        protected virtual bool calcShortestPath()
        {
            // Uses the base form's prDirection together with prdblMaxDistance, which is -1 unless
            // changed.
            if (instanceSNAPLib.CalcShortestPath(prDirection, prdblMaxDistance, false) == false)
            {
                MessageBox.Show(Resources.MSG_118, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

    }
}
