/*
 * Windows Forms dialogs for network point-pattern analysis, built on base forms that hold the
 * layer, network and output-path controls. frmbasePointPatter adds simulation inputs and a third
 * output path. Its fncExecute_Click runs the base checks, parses the inputs into protected fields,
 * passes the log flag to instanceSNAPLib and then calls the ExecutePointPattern hook. frmKFunc
 * fills that hook with a K-function run and writes three output files. frmbaseCrossPointPattern
 * adds a second point layer, loaded after the first inside setBasicPointData. frmRandomPoint,
 * derived from frmbaseNetwork, generates a given number of random points and writes them to a
 * shape file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SNAP_WIN.SNAPLib;

namespace SNAP_WIN
{
    /// <summary>
    /// Base form for point-pattern analyses. Subclasses override ExecutePointPattern. Both network
    /// steps are overridden to succeed without doing any work.
    /// </summary>
    public class frmbasePointPatter : frmbaseBasicPoint
    {
        #region メンバ変数のフォームの要素の定義

        /// <summary>
        /// Designer container. Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected Button btnSave3;
        protected TextBox txtOutputPath3;
        protected Label lblOutputPath3;
        protected TextBox txtUpperLower;
        protected Label lblUpperLower;
        protected TextBox txtInterval;
        protected Label lblInterval;
        protected TextBox txtSimulationCount;
        private Label lblSimulationCount;
        protected CheckBox ckbOutputLog;

        protected GroupBox grpSimulation;

        #endregion

        #region メンバ変数

        /// <summary>
        /// File name suggested by the third output's save dialog. It stays null unless a subclass
        /// sets it, as frmKFunc does.
        /// </summary>
        protected string pvDefaultFileNameGraphics;

        /// <summary>
        /// The three simulation values below are written only by fncExecute_Click and read by
        /// subclass ExecutePointPattern overrides. They are valid only after a successful
        /// validation pass.
        /// </summary>
        protected int printSimulationCount;
        protected double prdblInterval;
        /// <summary>
        /// Percentage accepted only in the range greater than 0 and up to 100.
        /// </summary>
        protected double prdblUpperLower;

        /// <summary>
        /// Set to true both here and in the constructor, so the third output path is in use by
        /// default.
        /// </summary>
        protected bool usedOputputPath3 = true;
        protected string prOutput3FileName = "";
        protected string prOutput3Directry = "";
        protected string prOutput3FileNameWithoutExt = "";
        protected string prOutput3Ext = "";
        /// <summary>
        /// Dialog filter that btnSave3_Click gives the save dialog for the third output.
        /// </summary>
        protected string prOutput3Filter = "";

        #endregion

        #region コンストラクタ/デストラクタ

        // コンストラクタ
        public frmbasePointPatter()
        {
            // Builds the simulation group and the third output row on top of the inherited
            // controls. The extension and filter assignments below do not depend on this call.
            InitializeComponent();



            // Outputs 1 and 2 default to the csv extension and output 3 to R. btnSave3_Click uses
            // the R extension as DefaultExt when the user types a name without one.
            prOutput1Ext = "csv";
            prOutput1Filter = "Shape File(*.csv)|*.csv";

            prOutput2Ext = "csv";
            prOutput2Filter = "Shape File(*.csv)|*.csv";

            usedOputputPath3 = true;

            prOutput3Ext = "R";
            prOutput3Filter = "Shape File(*.R)|*.R";
        }

        #endregion

        #region メモリ解放

        /// <summary>
        /// Releases the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region フォームの要素の定義
        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmbasePointPatter));
            this.btnSave3 = new System.Windows.Forms.Button();
            this.txtOutputPath3 = new System.Windows.Forms.TextBox();
            this.lblOutputPath3 = new System.Windows.Forms.Label();
            this.grpSimulation = new System.Windows.Forms.GroupBox();
            this.txtUpperLower = new System.Windows.Forms.TextBox();
            this.lblUpperLower = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.txtSimulationCount = new System.Windows.Forms.TextBox();
            this.lblSimulationCount = new System.Windows.Forms.Label();
            this.ckbOutputLog = new System.Windows.Forms.CheckBox();
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.grpSimulation.SuspendLayout();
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
            this.grpOutputPath.Controls.Add(this.ckbOutputLog);
            this.grpOutputPath.Controls.Add(this.btnSave3);
            this.grpOutputPath.Controls.Add(this.txtOutputPath3);
            this.grpOutputPath.Controls.Add(this.lblOutputPath3);
            resources.ApplyResources(this.grpOutputPath, "grpOutputPath");
            this.grpOutputPath.Controls.SetChildIndex(this.grpPointType, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.lblOutputPath1, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.lblOutputPath2, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.txtOutputPath1, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.txtOutputPath2, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.btnSave1, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.btnSave2, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.lblOutputPath3, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.txtOutputPath3, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.btnSave3, 0);
            this.grpOutputPath.Controls.SetChildIndex(this.ckbOutputLog, 0);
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
            // svFileDlg
            // 
            this.svFileDlg.OverwritePrompt = true;
            // 
            // btnSave3
            // 
            this.btnSave3.Image = global::SNAP_WIN.Properties.Resources.openimg;
            resources.ApplyResources(this.btnSave3, "btnSave3");
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.UseVisualStyleBackColor = true;
            this.btnSave3.Click += new System.EventHandler(this.btnSave3_Click);
            // 
            // txtOutputPath3
            // 
            resources.ApplyResources(this.txtOutputPath3, "txtOutputPath3");
            this.txtOutputPath3.Name = "txtOutputPath3";
            // 
            // lblOutputPath3
            // 
            resources.ApplyResources(this.lblOutputPath3, "lblOutputPath3");
            this.lblOutputPath3.Name = "lblOutputPath3";
            // 
            // grpSimulation
            // 
            this.grpSimulation.Controls.Add(this.txtUpperLower);
            this.grpSimulation.Controls.Add(this.lblUpperLower);
            this.grpSimulation.Controls.Add(this.txtInterval);
            this.grpSimulation.Controls.Add(this.lblInterval);
            this.grpSimulation.Controls.Add(this.txtSimulationCount);
            this.grpSimulation.Controls.Add(this.lblSimulationCount);
            resources.ApplyResources(this.grpSimulation, "grpSimulation");
            this.grpSimulation.Name = "grpSimulation";
            this.grpSimulation.TabStop = false;
            // 
            // txtUpperLower
            // 
            resources.ApplyResources(this.txtUpperLower, "txtUpperLower");
            this.txtUpperLower.Name = "txtUpperLower";
            // 
            // lblUpperLower
            // 
            resources.ApplyResources(this.lblUpperLower, "lblUpperLower");
            this.lblUpperLower.Name = "lblUpperLower";
            // 
            // txtInterval
            // 
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.Name = "txtInterval";
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // txtSimulationCount
            // 
            resources.ApplyResources(this.txtSimulationCount, "txtSimulationCount");
            this.txtSimulationCount.Name = "txtSimulationCount";
            // 
            // lblSimulationCount
            // 
            resources.ApplyResources(this.lblSimulationCount, "lblSimulationCount");
            this.lblSimulationCount.Name = "lblSimulationCount";
            // 
            // ckbOutputLog
            // 
            resources.ApplyResources(this.ckbOutputLog, "ckbOutputLog");
            this.ckbOutputLog.Name = "ckbOutputLog";
            this.ckbOutputLog.UseVisualStyleBackColor = true;
            // 
            // frmbasePointPatter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpSimulation);
            this.Name = "frmbasePointPatter";
            this.Controls.SetChildIndex(this.grpOutputPath, 0);
            this.Controls.SetChildIndex(this.grpBasicPoint, 0);
            this.Controls.SetChildIndex(this.grpNetwork, 0);
            this.Controls.SetChildIndex(this.btnExecute, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grpSimulation, 0);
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
            this.grpSimulation.ResumeLayout(false);
            this.grpSimulation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 継承時に各クラスが実装するメソッド（いままでのソースから流用したもの）

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure with false: base checks,
        /// simulation count, interval, upper/lower percent, log flag, and finally the analysis
        /// hook. The log flag is set only once every input has passed.
        /// </summary>
        protected override bool fncExecute_Click(object sender, EventArgs e)
        {
            if (!base.fncExecute_Click(sender, e))
            {
                return false;
            }

            // Seeded with 1 before the check reads the text box into it by reference.
            printSimulationCount = 1;
            if (!cmmnFunction.CheckTextBoxOfNumber(ref printSimulationCount, txtSimulationCount, true))
            {
                return false;
            }

            // Seeded with 1.0 in the same way as the simulation count.
            prdblInterval = 1.0;
            if (!cmmnFunction.CheckTextBoxOfNumber(ref prdblInterval, txtInterval, true))
            {
                return false;
            }

            // Trimmed so that surrounding spaces do not make double.Parse fail. An empty box
            // throws, so it is reported through the catch branch.
            string strUpperLower = txtUpperLower.Text.Trim();
            prdblUpperLower = 0.0;
            try
            {
                prdblUpperLower = double.Parse(strUpperLower);
                // Examples: "12.5" passes. "0" and "150" fail here with MSG_38. "100" passes
                // because the upper bound is inclusive.
                if (prdblUpperLower <= 0.0 || prdblUpperLower > 100.0)
                {
                    MessageBox.Show(Properties.Resources.MSG_38, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmmnFunction.FocusTextBox(txtUpperLower);
                    return false;
                }
            }
            catch
            {
                // Any parse failure, such as "abc", lands here. The value has already been reset
                // to 0.0.
                MessageBox.Show(Properties.Resources.MSG_39, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cmmnFunction.FocusTextBox(txtUpperLower);
                return false;
            }

            // Set before ExecutePointPattern so the library run that follows sees the chosen log
            // setting.
            this.instanceSNAPLib.SetOutputLog(this.ckbOutputLog.Checked);

            // Virtual hook. The base version only returns true, so a form that does not override
            // it validates its inputs but runs no analysis.
            if (!this.ExecutePointPattern())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the save dialog for the third output at the directory stored in the register. On
        /// OK it fills txtOutputPath3 and stores the chosen directory as the new default. The
        /// subkey is closed whether or not the dialog was confirmed.
        /// </summary>
        private void btnSave3_Click(object sender, EventArgs e)
        {
            PSControlRegister register = new PSControlRegister();
            register.OpenSubKey();
            string defaultPath = register.GetDefaultKey();

            this.svFileDlg.FileName = pvDefaultFileNameGraphics;
            this.svFileDlg.InitialDirectory = defaultPath;
            this.svFileDlg.Title = Properties.Resources.MSG_COMMON_SET_FILE_FOR_SAVE;
            this.svFileDlg.RestoreDirectory = true;
            this.svFileDlg.DefaultExt = prOutput3Ext;
            this.svFileDlg.Filter = prOutput3Filter;

            if (this.svFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Forward slashes become backslashes so that LastIndexOf finds the last separator.
                // For example, "C:/out/g.R" becomes "C:\out\g.R", giving the directory "C:\out".
                string file = this.svFileDlg.FileName.Replace('/', '\\');
                string dir = file.Substring(0, file.LastIndexOf("\\"));
                this.txtOutputPath3.Text = file;

                register.SetDefaultPath(dir);
                register.SetDefaultKey();
            }
            register.CloseSubKey();
        }

        /// <summary>
        /// Runs the base point-data step first. It then hands the point layer, group field, buffer
        /// and 3D flag to the library, which reports the number of points loaded through a pointer.
        /// That pointer is why the method is marked unsafe.
        /// </summary>
        protected override unsafe bool setBasicPointData()
        {
            if (!base.setBasicPointData())
            {
                return false;
            }

            int lpCount = 0;
            if (!instanceSNAPLib.SetBasePointData(prBPntFileNameWithoutExt, prBPntDirectry,
                this.cboBasicPoint_GroupNoField.Text, "", prBuffer, pr3D, &lpCount))
            {
                MessageBox.Show("Point boundary is not correct.");
                return false;
            }

            // Records the count from the library. It is written only when the library call
            // succeeds.
            prBPntCount = lpCount;

            return true;
        }

        /// <summary>
        /// Hook called last by fncExecute_Click. Subclasses run the analysis here and write its
        /// outputs.
        /// </summary>
        protected virtual bool ExecutePointPattern()
        {
            return true;
        }

        /// <summary>
        /// Returns success without work, so any inherited step that calls it continues without
        /// dividing the network.
        /// </summary>
        protected override bool devideNetworkWithBasicPoint()
        {
            return true;
        }

        /// <summary>
        /// Returns success without work, so any inherited step that calls it continues without a
        /// shortest-path search.
        /// </summary>
        protected override bool calcShortestPath()
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// K-function dialog. It supplies default output names and runs the library's K-function with
    /// the validated simulation values.
    /// </summary>
    public class frmKFunc : frmbasePointPatter
    {
        private System.ComponentModel.IContainer components;

        #region コンストラクタ/デストラクタ
        public frmKFunc() : base()
        {
            InitializeComponent();

            // Reads the default directory once, only to build the initial output paths.
            PSControlRegister register = new PSControlRegister();
            register.OpenSubKey();
            string defaultPath = register.GetDefaultKey();
            register.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETKFuncObservedValue";
            prDefaultFileNameSHPPoint = "SANETKFuncExpectedValue";
            pvDefaultFileNameGraphics = "SANETKFuncGraphics";
            // For example, a default directory of "C:\work" gives
            // "C:\work\SANETKFuncObservedValue.csv". The three paths differ only by file name and
            // extension.
            this.txtOutputPath1.Text = defaultPath + "\\" + prDefaultFileNameSHPPolyline + ".csv";
            this.txtOutputPath2.Text = defaultPath + "\\" + prDefaultFileNameSHPPoint + ".csv";
            this.txtOutputPath3.Text = defaultPath + "\\" + pvDefaultFileNameGraphics + ".R";

        }
        #endregion

        #region 独自メソッド

        // ボタン「境界を設定」押下処理
        public override bool SetBoundary()
        {
            // Runs the inherited boundary setup first. Only if that succeeds does it ask the
            // library to build the boundary with the vertex tolerance.
            if (!base.SetBoundary())
            {
                return false;
            }

            // 境界データ設定処理実行
            if (!instanceSNAPLib.SetBoundary(prVertexTolerance))
            {
                return false;
            }

            return true;
        }


        // ボタン「Execute」押下時処理（パターン解析基本処理）
        protected override bool ExecutePointPattern()
        {
            // Runs the analysis, then writes observed values, expected values and the R graphics
            // to outputs 1, 2 and 3 in that order. Results of these calls are not checked, so this
            // method returns true in every case.
            this.instanceSNAPLib.ExecuteKF(prDirection, printSimulationCount, prdblInterval, prdblUpperLower);
            this.instanceSNAPLib.OutputKFObservedValue(this.txtOutputPath1.Text);
            this.instanceSNAPLib.OutputKFExpectedValue(this.txtOutputPath2.Text);
            this.instanceSNAPLib.OutputKFRGraphics(this.txtOutputPath3.Text);

            return true;
        }
        #endregion

        #region メモリ解放

        /// <summary>
        /// Releases the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region フォームの要素の定義
        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSimulation.SuspendLayout();
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmKFunc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 471);
            this.Name = "frmKFunc";
            this.Text = "Global auto K function method";
            this.grpSimulation.ResumeLayout(false);
            this.grpSimulation.PerformLayout();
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
    }


    /// <summary>
    /// Base form for two-layer analyses. The inherited point layer serves as type A, and a second
    /// layer, type B, is loaded after it.
    /// </summary>
    public class frmbaseCrossPointPattern : frmbasePointPatter
    {
        /// <summary>
        /// Type B layer path, its split parts, and the point count reported by the library.
        /// </summary>
        protected string prBNPntFileName;
        protected string prBNPntDirectry;
        protected string prBNPntFileNameWithoutExt;
        protected int prBNPntCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSelectNonPointLayer;
        protected System.Windows.Forms.TextBox txtNonPoint_Layer;
        private System.Windows.Forms.Label label1;

        #region コンストラクタ/デストラクタ

        // コンストラクタ
        public frmbaseCrossPointPattern() : base()
        {
            // The type B count starts at 0 and changes only after setBasicNonPointData succeeds.
            InitializeComponent();

            prBNPntCount = 0;
        }

        #endregion

        #region ボタン処理

        // ボタン「参照」押下処理（基準点レイヤー）
        protected virtual void btnSelectNonPointLayer_Click(object sender, EventArgs e)
        {
            // Passes the button so that checkShapeType can tell this layer apart from the
            // inherited ones.
            this.openShapeFileDialog(this.txtNonPoint_Layer, btnSelectNonPointLayer);

        }

        #endregion

        #region

        // 基礎点設定処理
        protected override bool setBasicPointData()
        {
            // Order matters: type A points are loaded, then the network-division hook, then the
            // shortest-path hook, and only then type B points. A failure at any step stops the
            // chain.
            if (!base.setBasicPointData()) 
            {
                return false; 
            }

            // ネットワーク分断処理実行（基準点を利用して分断する）
            if (!this.devideNetworkWithBasicPointAfterBasePoint())
            {
                return false;
            }

            // ネットワーク最短パス探索実行
            if (!this.CalcShortestPathAfterBasePoint())
            {
                return false;
            }

            if (!this.setBasicNonPointData())
            {
                return false;
            }

            return true;
        }

        // 基礎非点設定処理
        protected virtual unsafe bool setBasicNonPointData()
        {
            // The text box path is split into a name without extension and a directory, which the
            // library call below takes separately.
            prBNPntFileName = this.txtNonPoint_Layer.Text;
            devideFilePath(prBNPntFileName, ref prBNPntFileNameWithoutExt, ref prBNPntDirectry);

            int lpCount = 0;
            // Type B reuses the type A group field, buffer and 3D flag, so both layers are read
            // with the same settings.
            if (!instanceSNAPLib.SetNonBasePointData(prBNPntFileNameWithoutExt, prBNPntDirectry,
                this.cboBasicPoint_GroupNoField.Text, "", prBuffer, pr3D, &lpCount))
            {
                MessageBox.Show("Point boundary is not correct.");
                return false;
            }

            prBNPntCount = lpCount;

            return true;
        }

        // shpタイプチェック処理
        protected override bool checkShapeType(int shpType, string fileNameWithoutExt, string directry, Button button)
        {
            // Buttons the base knows about are handled there first. This branch only runs when the
            // base returns false.
            if (base.checkShapeType(shpType, fileNameWithoutExt, directry, button))
            { return true; }

            // ポイント層（2重帰無点）
            if (button == btnSelectNonPointLayer)
            {
                // Point, PointZ and PointM are all accepted and fill the point combo boxes. Any
                // other shape type is rejected with a message.
                switch (shpType)
                {
                    case SHPT_POINT:
                    case SHPT_POINTZ:
                    case SHPT_POINTM:
                        this.setPointConboBoxItems(fileNameWithoutExt, directry);
                        return true;
                    default:
                        MessageBox.Show("The input file is not a point shp.");
                        return false;
                }
            }

            return false;
        }

        // 境界設定処理
        public override bool SetBoundary()
        {
            if (!base.SetBoundary())
            {
                return false;
            }

            string strFileName = "";
            string strDirectry = "";
            string strFileNameWithoutExt = "";

            // After the inherited boundary is set, the type B layer is added to it using the same
            // buffer.
            strFileName = this.txtNonPoint_Layer.Text;
            devideFilePath(strFileName, ref strFileNameWithoutExt, ref strDirectry);
            if (!instanceSNAPLib.AddBoundary(strFileNameWithoutExt, strDirectry, prBuffer, false))
            {
                MessageBox.Show("Network boundary is not correct.");
                return false;
            }

            return true;
        }

        // 整合性チェック処理
        protected override bool fncCheck(object sender, EventArgs e)
        {
            if (!base.fncCheck(sender, e))
            {
                return false;
            }

            // The type B layer must point to an existing shape file before execution can go ahead.
            if (!this.checkShapeFileExist(this.txtNonPoint_Layer.Text))
            {
                MessageBox.Show("Point SHP file's path is not correct.");
                return false;
            }

            return true;
        }

        // ネットワーク最短パス探索処理（基礎点を利用して探索する）（で継承して使用する）
        protected virtual bool CalcShortestPathAfterBasePoint()
        {
            // Runs after type A points are loaded. The default returns true so the chain
            // continues.
            return true;
        }

        // ネットワーク分断処理（基礎点を利用して分断する）（で継承して使用する）
        protected virtual bool devideNetworkWithBasicPointAfterBasePoint()
        {
            // Runs after type A points are loaded and before the shortest-path hook. The default
            // returns true.
            return true;
        }
        #endregion

        #region メモリ解放

        /// <summary>
        /// Releases the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region フォームの要素の定義
        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSelectNonPointLayer = new System.Windows.Forms.Button();
            this.txtNonPoint_Layer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpSimulation.SuspendLayout();
            this.grpBasicPoint.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSimulation
            // 
            this.grpSimulation.Location = new System.Drawing.Point(12, 199);
            // 
            // grpBasicPoint
            // 
            this.grpBasicPoint.Controls.Add(this.label1);
            this.grpBasicPoint.Controls.Add(this.txtNonPoint_Layer);
            this.grpBasicPoint.Controls.Add(this.btnSelectNonPointLayer);
            this.grpBasicPoint.Size = new System.Drawing.Size(568, 91);
            this.grpBasicPoint.Controls.SetChildIndex(this.lblBasicPoint_Layer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.lblBasicPoint_GroupNoField, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.cboBasicPoint_GroupNoField, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.txtBasicPoint_Buffer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.lblBasicPoint_Buffer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.btnSelectPointLayer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.txtPoint_Layer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.btnSelectNonPointLayer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.txtNonPoint_Layer, 0);
            this.grpBasicPoint.Controls.SetChildIndex(this.label1, 0);
            // 
            // cboBasicPoint_GroupNoField
            // 
            this.cboBasicPoint_GroupNoField.Location = new System.Drawing.Point(199, 98);
            // 
            // lblBasicPoint_GroupNoField
            // 
            this.lblBasicPoint_GroupNoField.Location = new System.Drawing.Point(16, 106);
            // 
            // lblBasicPoint_Layer
            // 
            this.lblBasicPoint_Layer.Size = new System.Drawing.Size(77, 12);
            this.lblBasicPoint_Layer.Text = "Type A points";
            // 
            // lblBasicPoint_Buffer
            // 
            this.lblBasicPoint_Buffer.Location = new System.Drawing.Point(16, 127);
            // 
            // txtBasicPoint_Buffer
            // 
            this.txtBasicPoint_Buffer.Location = new System.Drawing.Point(199, 120);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(493, 448);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(397, 448);
            // 
            // grpOutputPath
            // 
            this.grpOutputPath.Location = new System.Drawing.Point(11, 317);
            // 
            // btnSelectNonPointLayer
            // 
            this.btnSelectNonPointLayer.Image = global::SNAP_WIN.Properties.Resources.openimg;
            this.btnSelectNonPointLayer.Location = new System.Drawing.Point(529, 44);
            this.btnSelectNonPointLayer.Name = "btnSelectNonPointLayer";
            this.btnSelectNonPointLayer.Size = new System.Drawing.Size(32, 29);
            this.btnSelectNonPointLayer.TabIndex = 9;
            this.btnSelectNonPointLayer.UseVisualStyleBackColor = true;
            this.btnSelectNonPointLayer.Click += new System.EventHandler(this.btnSelectNonPointLayer_Click);
            // 
            // txtNonPoint_Layer
            // 
            this.txtNonPoint_Layer.Location = new System.Drawing.Point(109, 49);
            this.txtNonPoint_Layer.Name = "txtNonPoint_Layer";
            this.txtNonPoint_Layer.Size = new System.Drawing.Size(414, 19);
            this.txtNonPoint_Layer.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "Type B points";
            // 
            // frmbaseCrossPointPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 507);
            this.Name = "frmbaseCrossPointPattern";
            this.Text = "frmbaseCrossPointPattern";
            this.grpSimulation.ResumeLayout(false);
            this.grpSimulation.PerformLayout();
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
    }

    /// <summary>
    /// Network dialog that generates random points and writes them as a point shape file. It uses
    /// only the first output path.
    /// </summary>
    public class frmRandomPoint : frmbaseNetwork
    {
        #region フォームの要素の定義

        private System.ComponentModel.IContainer components;
        private Label lblRandomPointCount;
        private TextBox txtRandomPointCount;

        #endregion
        #region コンストラクタ

        public frmRandomPoint() : base()
        {
            InitializeComponent();

            PSControlRegister register = new PSControlRegister();
            register.OpenSubKey();
            string defaultPath = register.GetDefaultKey();
            register.CloseSubKey();

            prDefaultFileNameSHPPolyline = "SANETRandomPoint";

            // No extension is added here. makeShapeFiles later splits this path into name and
            // directory.
            this.txtOutputPath1.Text = defaultPath + "\\" + prDefaultFileNameSHPPolyline;

            // Hides the second output. fncExecute_Click still copies the first path into it before
            // the base checks run.
            this.usedOputputPath2 = false;
        }

        #endregion

        #region メモリ解放

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region フォームの要素の定義
        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRandomPoint));
            this.lblRandomPointCount = new System.Windows.Forms.Label();
            this.txtRandomPointCount = new System.Windows.Forms.TextBox();
            this.grpNetwork.SuspendLayout();
            this.grpDirectedOption.SuspendLayout();
            this.grpOutputPath.SuspendLayout();
            this.grpPointType.SuspendLayout();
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
            // lblRandomPointCount
            // 
            resources.ApplyResources(this.lblRandomPointCount, "lblRandomPointCount");
            this.lblRandomPointCount.Name = "lblRandomPointCount";
            // 
            // txtRandomPointCount
            // 
            resources.ApplyResources(this.txtRandomPointCount, "txtRandomPointCount");
            this.txtRandomPointCount.Name = "txtRandomPointCount";
            // 
            // frmRandomPoint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblRandomPointCount);
            this.Controls.Add(this.txtRandomPointCount);
            this.Name = "frmRandomPoint";
            this.Load += new System.EventHandler(this.frmRandomPoint_Load);
            this.Controls.SetChildIndex(this.btnExecute, 0);
            this.Controls.SetChildIndex(this.grpOutputPath, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtRandomPointCount, 0);
            this.Controls.SetChildIndex(this.lblRandomPointCount, 0);
            this.Controls.SetChildIndex(this.grpNetwork, 0);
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
        #region 独自メソッド

        // ボタン「Execute」押下処理
        protected override bool fncExecute_Click(object sender, EventArgs e)
        {
            // The hidden points path gives the folder for the network check's warning points.
            this.txtOutputPath2.Text = this.txtOutputPath1.Text;
            // The base checks and network setup run before the point count is read, so a bad count
            // is reported only after they pass.
            if (!base.fncExecute_Click(sender, e))
            {
                return false;
            }

            // Seeded with 1 before the check reads the text box into it by reference.
            int nPointCount = 1;
            if (!cmmnFunction.CheckTextBoxOfNumber(ref nPointCount, this.txtRandomPointCount, true))
            {
                return false;
            }

            // A library failure shows MSG_113 and skips writing the file.
            if (!this.instanceSNAPLib.GenerateRandomPoints(nPointCount))
            {
                MessageBox.Show(Properties.Resources.MSG_113, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Writes the points that were just generated, so it must follow GenerateRandomPoints.
            if (!this.makeShapeFiles())
            {
                return false;
            }

            return true;
        }

        // shpファイル作成処理
        protected override bool makeShapeFiles(int useZValue = 0)
        {
            // Takes the current text of output 1, splits it into name and directory, and passes
            // both to the library, which writes the random-point shape file.
            prOutput1FileName = this.txtOutputPath1.Text;
            devideFilePath(prOutput1FileName, ref prOutput1FileNameWithoutExt, ref prOutput1Directry);
            if (!instanceSNAPLib.MakeRandomPointShapeFile(prOutput1FileNameWithoutExt, prOutput1Directry))
            {
                return false;
            }

            return true;
        }

        // ボタン「境界を設定」押下処理
        public override bool SetBoundary()
        {
            // Runs the inherited boundary setup first. Only if that succeeds does it ask the
            // library to build the boundary with the vertex tolerance.
            if (!base.SetBoundary())
            {
                return false;
            }

            // 境界データ設定処理実行
            if (!instanceSNAPLib.SetBoundary(prVertexTolerance))
            {
                return false;
            }

            return true;
        }

        #endregion

        private void frmRandomPoint_Load(object sender, EventArgs e)
        {

        }

    }
}
