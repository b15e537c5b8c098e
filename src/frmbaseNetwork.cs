/*
 * A Windows Forms base dialog collects a polyline network shapefile, its numeric field choices, a
 * direction mode and one or two output paths, then drives the shared instanceSNAPLib object
 * through a fixed preparation sequence. fncExecute_Click runs fncCheck, SetBoundary,
 * setNetworkData, checkNetwork and createIndex in that order, stops at the first step that returns
 * false, and advances the progress bar after each one. btnExecute_Click then disposes the library
 * object and closes the form only if every step succeeded. The output path text boxes are read
 * again whenever result or warning shapefiles are written, and the save dialogs keep their
 * starting folder in a registry wrapper.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using SNAP_WIN.Properties;

namespace SNAP_WIN
{
	public class frmbaseNetwork : frmCommonFunctions
	{
		protected string prNetworkFileName = "";
		protected string prNetworkDirectry = "";
		protected string prNetworkFileNameWithoutExt = "";
		protected string prOutput1FileName = "";
		protected string prOutput1Directry = "";
		protected string prOutput1FileNameWithoutExt = "";
		protected string prOutput1Ext = "";
		protected string prOutput1Filter = "";
		/// <summary>
		/// When true, fncCheck also validates output path 2 and rejects it if it exactly equals
		/// output path 1; when false, only path 1 is checked.
		/// </summary>
		protected bool usedOputputPath2 = true;
		protected string prOutput2FileName = "";
		protected string prOutput2Directry = "";
		protected string prOutput2FileNameWithoutExt = "";
		protected string prOutput2Ext = "";
		protected string prOutput2Filter = "";
		/// <summary>
		/// Fixed base names for the warning shapefiles that checkNetwork writes into the output
		/// folders when the user chooses to classify a faulty network.
		/// </summary>
		protected string prNetworkFileNameWarning = "WARNING";
		protected string prPointFileNameWarning = "WARNING_PNT";
		protected string prDefaultFileNameSHPPolyline;
		protected string prDefaultFileNameSHPPoint;
		/// <summary>
		/// Set by setNetworkData from the radio buttons: 0 when neither outward nor inward is
		/// checked, 1 for outward, 2 for inward.
		/// </summary>
		protected int prDirection;
		protected string prPointTypeName;
		/// <summary>
		/// Flag passed to MakeResultPointShapeFile for normal results; the warning point output
		/// passes 1 in its place.
		/// </summary>
		protected int prFlg;
		public frmbaseNetwork() : base()
		{
			InitializeComponent();
			usedOputputPath2 = true;
			prPointTypeName = "PntType";
			prFlg = 0;
		}

		//********************************************
		#region "    以下はポリシーに記載されたコントロールイベント    "

		#region "    ラジオボタン CheckedChanged    "

		private void radNonDirected_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// The direction field can only be picked when a direction mode is chosen; selecting
			// non-directed disables the combo.
			this.cboDirectedField.Enabled = !this.radNonDirected.Checked;
		}
		#endregion

		#region "    処理対象チェック用SHPファイル選択ボタン Click    "
		protected virtual void btnSelectNetworkLayer_Click(object sender, EventArgs e)
		{
			openShapeFileDialog(this.txtNetwork_Layer, this.btnSelectNetworkLayer);
		}
		/// <summary>
		/// Both the logical length combo and the direction field combo are filled from the same
		/// layer.
		/// </summary>
		protected virtual void setNetworkConboBoxItems(string fileNameWithoutExt, string directry)
		{
			funcSetConboBoxItems(fileNameWithoutExt, directry, this.cboNetwork_LogicalLenFld);
			funcSetConboBoxItems(fileNameWithoutExt, directry, this.cboDirectedField);
		}
		/// <summary>
		/// Only the network layer button is accepted, and only for polyline types (plain, M or Z);
		/// these refill the field combos and return true. Any other shape type shows a message and
		/// returns false, and any other button returns false without a message.
		/// </summary>
		protected override bool checkShapeType(int shpType, string fileNameWithoutExt, string directry, Button button)
		{
			if (ReferenceEquals(button, btnSelectNetworkLayer)) {
				switch (shpType) {
					case SHPT_ARC:
					case SHPT_ARCM:
					case SHPT_ARCZ:
						setNetworkConboBoxItems(fileNameWithoutExt, directry);
						return true;
					default:
						MessageBox.Show("The input file is not a polyline shp.");
						return false;
				}
			}
			return false;
		}
		#endregion

		#region "    ｼｮｰﾄｶｯﾄ（Form）用の保存ボタン1 Click    "

		/// <summary>
		/// Opens the save dialog seeded with the default polyline name and the folder read from the
		/// registry. On OK, the chosen path goes into txtOutputPath1 and its folder is stored back
		/// as the new default. The subkey is closed whether or not the user confirms.
		/// </summary>
		protected virtual void btnSave1_Click(System.Object sender, System.EventArgs e)
		{
			PSControlRegister PSReg = new PSControlRegister();
			PSReg.OpenSubKey();
			string InitFldr = PSReg.GetDefaultKey();   //レジストリからのデフォルトフォルダをセット
			this.svFileDlg.FileName = this.prDefaultFileNameSHPPolyline;
			this.svFileDlg.InitialDirectory = InitFldr;
			this.svFileDlg.Title = Resources.MSG_COMMON_SET_FILE_FOR_SAVE;
			// ダイアログを閉じる前にカレントディレクトリを復元する
			this.svFileDlg.RestoreDirectory = true;
			// ファイルの種類を指定する
			this.svFileDlg.DefaultExt = this.prOutput1Ext;
			this.svFileDlg.Filter = prOutput1Filter;

			if (svFileDlg.ShowDialog() == DialogResult.OK) {
				// Slashes are normalized before the folder is cut off at the last backslash; for
				// example, "C:/out/net.shp" becomes "C:\out\net.shp", and the folder stored is
				// "C:\out".
				string saveFullpath = svFileDlg.FileName.Replace('/', '\\');

				string saveFldrPath = saveFullpath.Substring(0, saveFullpath.LastIndexOf("\\"));

				this.txtOutputPath1.Text = saveFullpath; //出力先パス
				PSReg.SetDefaultPath(saveFldrPath);
				PSReg.SetDefaultKey();
			}
			PSReg.CloseSubKey();
		}
		#endregion

		#region "    ｼｮｰﾄｶｯﾄ（Form）用の保存ボタン2 Click    "

		/// <summary>
		/// Same flow as btnSave1_Click, but for the point output: it uses the point default name
		/// and the prOutput2 extension and filter, and fills txtOutputPath2.
		/// </summary>
		public virtual void btnSave2_Click(System.Object sender, System.EventArgs e)
		{
			PSControlRegister PSReg = new PSControlRegister();
			PSReg.OpenSubKey();
			string InitFldr = PSReg.GetDefaultKey();   //レジストリからのデフォルトフォルダをセット
			this.svFileDlg.FileName = this.prDefaultFileNameSHPPoint;
			this.svFileDlg.InitialDirectory = InitFldr;
			this.svFileDlg.Title = Resources.MSG_COMMON_SET_FILE_FOR_SAVE;
			// ダイアログを閉じる前にカレントディレクトリを復元する
			this.svFileDlg.RestoreDirectory = true;
			// ファイルの種類を指定する
			this.svFileDlg.DefaultExt = this.prOutput2Ext;
			this.svFileDlg.Filter = prOutput2Filter;

			if (svFileDlg.ShowDialog() == DialogResult.OK) {
				string saveFullpath = svFileDlg.FileName.Replace('/', '\\');

				string saveFldrPath = saveFullpath.Substring(0, saveFullpath.LastIndexOf("\\"));

				this.txtOutputPath2.Text = saveFullpath; //出力先パス
				PSReg.SetDefaultPath(saveFldrPath);
				PSReg.SetDefaultKey();
			}
			PSReg.CloseSubKey();
		}
		#endregion

		/// <summary>
		/// For the length and direction combos, only fields whose DBF type is double or integer are
		/// listed, so both fields can only be numeric; calls for any other combo add nothing.
		/// </summary>
		protected override void addComboBoxItems(int n, string fileNameWithoutExt, string directry, ComboBox cmbbx)
		{
			if (ReferenceEquals(cmbbx, cboNetwork_LogicalLenFld) || ReferenceEquals(cmbbx, cboDirectedField)) {
				string Name = "";
				int Typ = 0;
				int MaxLen = 0;
				int DecNUM = 0;
				//DBF名取得
				Name = instanceSNAPLib.GetDBFFieldInfo(n, ref Typ, ref MaxLen, ref DecNUM);
                switch (Typ)
                {
                    case FTDouble:
                    case FTInteger:
                        //整数，実数のみ抽出
                        cmbbx.Items.Add(Name);
                        break;
                }
			}
		}

		#endregion

		//********************************************

		#region 処理

		#region "    境界設定 SetBoundary    "

		public virtual bool SetBoundary()
		{
			// The network layer path itself is split and registered as the boundary together with
			// the base class's prBuffer.
			string bdrLayerFileNameWithoutExt = "";
			string bdrDir = "";
			string bdrLayerName;
			bdrLayerName = this.txtNetwork_Layer.Text;
			devideFilePath(bdrLayerName, ref bdrLayerFileNameWithoutExt, ref bdrDir); //パス分割

			//'境界指定クラス
			if (!instanceSNAPLib.AddBoundary(bdrLayerFileNameWithoutExt, bdrDir, prBuffer, true)) {
				MessageBox.Show("Network boundary is not correct.");
				return false;
			}
			return true;
		}
		#endregion

		#region "    ネットワークデータ設定 SetNetworkData    "

		/// <summary>
		/// Stores the network path parts and the 3D flag in fields for later steps. Combo texts are
		/// passed as field names, so an unselected combo passes an empty string.
		/// </summary>
		protected virtual bool setNetworkData()
		{
			//ネットワーク用データ
			prNetworkFileName = this.txtNetwork_Layer.Text;
			devideFilePath(prNetworkFileName, ref prNetworkFileNameWithoutExt, ref prNetworkDirectry);
			pr3D = this.chkNetwork_3D.Checked;
			// Outward is checked after the default of 0 is set, then inward; for example, with
			// radInward checked the result is 2, and with radNonDirected checked it stays 0.
			prDirection = 0;
			if (this.radOutward.Checked) {
				prDirection = 1;
			}
			if (this.radInward.Checked) {
				prDirection = 2;
			}
			if (!instanceSNAPLib.SetNetworkData(prNetworkFileNameWithoutExt, prNetworkDirectry, this.cboNetwork_LogicalLenFld.Text, pr3D, this.cboNetwork_GroupNoField.Text, this.cboDirectedField.Text, prDirection)) {
				MessageBox.Show("Network boundary is not correct.");
				return false;
			}
			return true;
		}
		#endregion

		#region "    ネットワーク正当性調査 CheckNetwork    "
		/// <summary>
		/// When the network check fails, the user chooses what happens. Yes continues the run and
		/// returns true. No classifies the network, writes the warning shapefiles, aborts and
		/// returns false. Cancel aborts and returns false. A passing check returns true without
		/// asking.
		/// </summary>
		protected virtual bool checkNetwork()
		{
			//ネットワーク正当性調査クラス
			if (!instanceSNAPLib.CheckNetwork()) {
				DialogResult ReponseOfUser;
				ReponseOfUser = MessageBox.Show(Resources.MSG_115, "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				switch (ReponseOfUser) {
					case System.Windows.Forms.DialogResult.Yes:
						//'Ｙｅｓならば継続
						instanceSNAPLib.CheckNetwork_Continue();
						return true;
					case System.Windows.Forms.DialogResult.No:
						//Ｎｏならば修正
						if (!instanceSNAPLib.CheckNetwork_ClassifyNetwork()) {
							return false;
						}
						if (!makeWaringShapeFiles()) return false; //'分類用ShapeFile作成
						instanceSNAPLib.CheckNetwork_Abort();
						return false;
					case System.Windows.Forms.DialogResult.Cancel:
						//'Ｃａｎｃｅｌなら中止
						instanceSNAPLib.CheckNetwork_Abort();
						return false;
				}
			}
			return true;
		}
		#endregion

		#region "    インデックス生成 CreateIndex    "
		protected virtual bool createIndex()
		{
			//'インデックス生成クラス
			if (!instanceSNAPLib.CreateIndex()) {
				MessageBox.Show(Resources.MSG_116, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}
		#endregion

		#region "    チェック fncCheck    "

		/// <summary>
		/// Checks run in a fixed order: input shapefile, output path 1, then output path 2 if it is
		/// used. The first failure shows its message and returns false. The equality test is an
		/// exact string comparison.
		/// </summary>
		protected virtual bool fncCheck(System.Object sender, System.EventArgs e)
		{
			//*      各チェック      *

			//入力SHPﾌｧｲﾙ存在チェック
			if (!checkShapeFileExist(this.txtNetwork_Layer.Text)) {
				MessageBox.Show("Network SHP file's path is not correct.");
				return false;
			}

			//出力ﾌｧｲﾙのﾊﾟｽﾁｪｯｸ
			if (!checkFilePathExist(this.txtOutputPath1.Text)) {
				MessageBox.Show("Polylines path is not correct.");
				return false;
			}

			//出力ﾌｧｲﾙ２のﾊﾟｽﾁｪｯｸ
			if (usedOputputPath2) {
				if (!checkFilePathExist(this.txtOutputPath2.Text)) {
					MessageBox.Show("Points path is not correct.");
					return false;
				}
				//出力ﾌｧｲﾙ同士の比較
				if (this.txtOutputPath1.Text == this.txtOutputPath2.Text) {
					MessageBox.Show("Polylines path and Points path are same.");
					return false;
				}
			}

			//正常終了
			return true;
		}
		#endregion

		#region "    実行 fncExecute_Click    "
		//　 *************************************************************
		//　 処　理：　実行ボタン
		//　 作成日：　2010/07/12
		//　ﾊﾟﾗﾒｰﾀ：　なし
		//　 戻り値：　なし
		//　 *************************************************************
		protected virtual bool fncExecute_Click(object sender, EventArgs e)
		{

			//＜プログレスバーの初期化＞
			this.progressBar.Maximum = 100;
			// The progress bar runs from 0 to 100 and is set to 1, 10, 15 and 20 after the
			// boundary, network data, check and index steps; btnExecute_Click sets 100 only on
			// success.
			this.progressBar.Minimum = 0;
			this.progressBar.Value = 0;

			//入力をﾁｪｯｸ
			if (!fncCheck(sender, e)) {
				return false;
			}

			//＜境界＞
			if (!SetBoundary()) {
				return false;
			}
			//＜Progress Update＞
			this.progressBar.Value = 1; //値を設定する

			//＜ネットワークデータ＞
			if (!setNetworkData()) {
				return false;
			}
			//＜Progress Update＞
			this.progressBar.Value = 10; //値を設定する

			//＜ネットワーク正当性調査＞
			if (!checkNetwork()) {
				return false;
			}

			//＜Progress Update＞
			this.progressBar.Value = 15; //値を設定する

			//＜インデックス生成＞
			if (!createIndex()) {
				return false;
			}
			//＜Progress Update＞
			this.progressBar.Value = 20; //値を設定する

			return true;

		}
		#endregion

		#region "    実行ボタン btnExecute_Click    "
		/// <summary>
		/// If any step fails, the form stays open and instanceSNAPLib is not disposed. Only a full
		/// success disposes it and closes the form.
		/// </summary>
		protected void btnExecute_Click(object sender, System.EventArgs e)
		{
			if (!this.fncExecute_Click(sender, e)) {
				return;
			}
			this.progressBar.Value = 100; //値を設定する

			instanceSNAPLib.Dispose(); //クラスのDispose
			this.Close();
		}
		#endregion

		#region "    キャンセルボタン btnCancel_Click    "
		/// <summary>
		/// Disposes the library object before closing; as the form's CancelButton, this also runs
		/// when Escape is pressed.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			instanceSNAPLib.Dispose(); //クラスのDispose
			this.Close();
		}
		#endregion


		#region "    SHAPEファイル作成 makeShapeFiles    "

		/// <summary>
		/// The network result is written before the point result; if the network write fails, the
		/// point file is not written.
		/// </summary>
		protected virtual bool makeShapeFiles(int useZValue = 0)
		{
			//*  ＳＨＡＰＥファイル作成　*
			if (!makeResultNetworkShapeFile(useZValue))
				return false;

			if (!makeResultPointShapeFiles())
				return false;
			return true;
		}


		/// <summary>
		/// The path is read again from txtOutputPath1, so any edits made after the save dialog are
		/// used; prCalcType from the base class selects the calculation type.
		/// </summary>
		protected virtual bool makeResultNetworkShapeFile(int useZValue = 0)
		{
			this.prOutput1FileName = this.txtOutputPath1.Text;

			devideFilePath(prOutput1FileName, ref prOutput1FileNameWithoutExt, ref prOutput1Directry);

			if (!instanceSNAPLib.MakeResultNetworkShapeFile(prOutput1FileNameWithoutExt, prOutput1Directry, this.prCalcType, useZValue)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the point result using prPointTypeName ("PntType" unless a derived class changes
		/// it) and prFlg.
		/// </summary>
		protected virtual bool makeResultPointShapeFiles()
		{
			//'ノード用データ
			prOutput2FileName = this.txtOutputPath2.Text;

			devideFilePath(prOutput2FileName, ref prOutput2FileNameWithoutExt, ref prOutput2Directry);

			if (!instanceSNAPLib.MakeResultPointShapeFile(prOutput2FileNameWithoutExt, prOutput2Directry, prPointTypeName, prFlg)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// The warning counterpart of makeShapeFiles, called from checkNetwork after the user
		/// chooses to classify; it uses the same two-step order.
		/// </summary>
		protected virtual bool makeWaringShapeFiles(int useZValue = 0)
		{
			//*  ＳＨＡＰＥファイル作成　*
			if (!makeResultNetworkWaringShapeFile(useZValue))
				return false;

			if (!makeResultPointWaringShapeFiles())
				return false;
			return true;
		}


		/// <summary>
		/// Only the folder of output path 1 is used; the file name is the fixed warning name and
		/// the calculation type is 0. For example, with "C:\out\res.shp" the library receives base
		/// name "WARNING" and folder "C:\out".
		/// </summary>
		protected virtual bool makeResultNetworkWaringShapeFile(int useZValue = 0)
		{
			this.prOutput1FileName = this.txtOutputPath1.Text;

			devideFilePath(prOutput1FileName, ref prOutput1FileNameWithoutExt, ref prOutput1Directry);

			if (!instanceSNAPLib.MakeResultNetworkShapeFile(prNetworkFileNameWarning, prOutput1Directry, 0, useZValue)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes into the folder of output path 2 under the fixed point warning name, passing flag
		/// 1 instead of prFlg.
		/// </summary>
		protected virtual bool makeResultPointWaringShapeFiles()
		{
			//'ノード用データ
			prOutput2FileName = this.txtOutputPath2.Text;

			devideFilePath(prOutput2FileName, ref prOutput2FileNameWithoutExt, ref prOutput2Directry);

			if (!instanceSNAPLib.MakeResultPointShapeFile(prPointFileNameWarning, prOutput2Directry, prPointTypeName, 1)) {
				return false;
			}

			return true;
		}



		#endregion

		#endregion

		//********************************************
		#region " Windows フォーム デザイナで生成されたコード "

		//Form は ﾃﾞｨｽﾎﾟｰｽﾞ を上書きしてコンポーネント一覧に後処理を実行します。
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit dispose, before the base form
			// disposes itself.
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//ﾌｫｰﾑ ﾃﾞｻﾞｲﾅで必要です。
		private System.ComponentModel.IContainer components;


		//メモ : 以下のプロシージャは、ﾌｫｰﾑ ﾃﾞｻﾞｲﾅで必要です。
		//ﾌｫｰﾑ ﾃﾞｻﾞｲﾅを使って修正できます。
		//ｺｰﾄﾞエディタを使って修正しないでください。
		//requires reference system.drawing
		protected System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.Button btnExecute;
		protected System.Windows.Forms.GroupBox grpNetwork;
		protected System.Windows.Forms.GroupBox grpDirectedOption;
		protected System.Windows.Forms.ComboBox cboDirectedField;
		protected System.Windows.Forms.Label lblDirectedField;
		private System.Windows.Forms.GroupBox groupBox3;
		protected System.Windows.Forms.RadioButton radInward;
		protected System.Windows.Forms.RadioButton radOutward;
		protected System.Windows.Forms.RadioButton radNonDirected;
		protected System.Windows.Forms.ComboBox cboNetwork_GroupNoField;
		protected System.Windows.Forms.Label lblNetwork_GroupNoField;
		protected System.Windows.Forms.Label lblNetwork_Layer;
		protected System.Windows.Forms.GroupBox grpOutputPath;
		protected System.Windows.Forms.TextBox txtOutputPath1;
		protected System.Windows.Forms.Label lblOutputPath2;
		protected System.Windows.Forms.Label lblOutputPath1;
		protected System.Windows.Forms.Button btnSave2;
		protected System.Windows.Forms.Button btnSave1;
		protected System.Windows.Forms.TextBox txtOutputPath2;
		protected System.Windows.Forms.GroupBox grpPointType;
		protected System.Windows.Forms.CheckBox chkBoundaryPoint;
		protected System.Windows.Forms.CheckBox chkNonAccessPoint;
		protected System.Windows.Forms.CheckBox chkAccessPoint;
		protected System.Windows.Forms.CheckBox chkNode;
		protected System.Windows.Forms.ComboBox cboNetwork_LogicalLenFld;
		protected System.Windows.Forms.Label lblNetwork_LogicalLenFld;
		protected System.Windows.Forms.CheckBox chkNetwork_3D;
		protected System.Windows.Forms.Button btnSelectNetworkLayer;
		protected System.Windows.Forms.TextBox txtNetwork_Layer;
		/// <summary>
		/// radNonDirected is checked before its CheckedChanged handler is attached, so the handler
		/// does not run here, and the direction combo's starting state comes from the resources.
		/// All four point type boxes start checked, and Enter triggers btnExecute as the
		/// AcceptButton.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmbaseNetwork));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnExecute = new System.Windows.Forms.Button();
			this.grpNetwork = new System.Windows.Forms.GroupBox();
			this.btnSelectNetworkLayer = new System.Windows.Forms.Button();
			this.txtNetwork_Layer = new System.Windows.Forms.TextBox();
			this.chkNetwork_3D = new System.Windows.Forms.CheckBox();
			this.cboNetwork_LogicalLenFld = new System.Windows.Forms.ComboBox();
			this.lblNetwork_LogicalLenFld = new System.Windows.Forms.Label();
			this.grpDirectedOption = new System.Windows.Forms.GroupBox();
			this.cboDirectedField = new System.Windows.Forms.ComboBox();
			this.lblDirectedField = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radInward = new System.Windows.Forms.RadioButton();
			this.radOutward = new System.Windows.Forms.RadioButton();
			this.radNonDirected = new System.Windows.Forms.RadioButton();
			this.cboNetwork_GroupNoField = new System.Windows.Forms.ComboBox();
			this.lblNetwork_GroupNoField = new System.Windows.Forms.Label();
			this.lblNetwork_Layer = new System.Windows.Forms.Label();
			this.grpOutputPath = new System.Windows.Forms.GroupBox();
			this.btnSave2 = new System.Windows.Forms.Button();
			this.btnSave1 = new System.Windows.Forms.Button();
			this.txtOutputPath2 = new System.Windows.Forms.TextBox();
			this.txtOutputPath1 = new System.Windows.Forms.TextBox();
			this.lblOutputPath2 = new System.Windows.Forms.Label();
			this.lblOutputPath1 = new System.Windows.Forms.Label();
			this.grpPointType = new System.Windows.Forms.GroupBox();
			this.chkBoundaryPoint = new System.Windows.Forms.CheckBox();
			this.chkNonAccessPoint = new System.Windows.Forms.CheckBox();
			this.chkAccessPoint = new System.Windows.Forms.CheckBox();
			this.chkNode = new System.Windows.Forms.CheckBox();
			this.grpNetwork.SuspendLayout();
			this.grpDirectedOption.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.grpOutputPath.SuspendLayout();
			this.grpPointType.SuspendLayout();
			this.SuspendLayout();
			//
			//btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			//btnExecute
			//
			resources.ApplyResources(this.btnExecute, "btnExecute");
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.UseVisualStyleBackColor = true;
			this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			//
			//grpNetwork
			//
			this.grpNetwork.Controls.Add(this.btnSelectNetworkLayer);
			this.grpNetwork.Controls.Add(this.txtNetwork_Layer);
			this.grpNetwork.Controls.Add(this.chkNetwork_3D);
			this.grpNetwork.Controls.Add(this.cboNetwork_LogicalLenFld);
			this.grpNetwork.Controls.Add(this.lblNetwork_LogicalLenFld);
			this.grpNetwork.Controls.Add(this.grpDirectedOption);
			this.grpNetwork.Controls.Add(this.cboNetwork_GroupNoField);
			this.grpNetwork.Controls.Add(this.lblNetwork_GroupNoField);
			this.grpNetwork.Controls.Add(this.lblNetwork_Layer);
			resources.ApplyResources(this.grpNetwork, "grpNetwork");
			this.grpNetwork.ForeColor = System.Drawing.Color.Black;
			this.grpNetwork.Name = "grpNetwork";
			this.grpNetwork.TabStop = false;
			//
			//btnSelectNetworkLayer
			//
			this.btnSelectNetworkLayer.Image = SNAP_WIN.Properties.Resources.openimg;
			resources.ApplyResources(this.btnSelectNetworkLayer, "btnSelectNetworkLayer");
			this.btnSelectNetworkLayer.Name = "btnSelectNetworkLayer";
			this.btnSelectNetworkLayer.UseVisualStyleBackColor = true;
			this.btnSelectNetworkLayer.Click += new System.EventHandler(this.btnSelectNetworkLayer_Click);
			//
			//txtNetwork_Layer
			//
			resources.ApplyResources(this.txtNetwork_Layer, "txtNetwork_Layer");
			this.txtNetwork_Layer.Name = "txtNetwork_Layer";
			//
			//chkNetwork_3D
			//
			resources.ApplyResources(this.chkNetwork_3D, "chkNetwork_3D");
			this.chkNetwork_3D.Name = "chkNetwork_3D";
			this.chkNetwork_3D.UseVisualStyleBackColor = true;
			//
			//cboNetwork_LogicalLenFld
			//
			this.cboNetwork_LogicalLenFld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboNetwork_LogicalLenFld, "cboNetwork_LogicalLenFld");
			this.cboNetwork_LogicalLenFld.FormattingEnabled = true;
			this.cboNetwork_LogicalLenFld.Name = "cboNetwork_LogicalLenFld";
			//
			//lblNetwork_LogicalLenFld
			//
			resources.ApplyResources(this.lblNetwork_LogicalLenFld, "lblNetwork_LogicalLenFld");
			this.lblNetwork_LogicalLenFld.Name = "lblNetwork_LogicalLenFld";
			//
			//grpDirectedOption
			//
			this.grpDirectedOption.Controls.Add(this.cboDirectedField);
			this.grpDirectedOption.Controls.Add(this.lblDirectedField);
			this.grpDirectedOption.Controls.Add(this.groupBox3);
			resources.ApplyResources(this.grpDirectedOption, "grpDirectedOption");
			this.grpDirectedOption.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.grpDirectedOption.Name = "grpDirectedOption";
			this.grpDirectedOption.TabStop = false;
			//
			//cboDirectedField
			//
			this.cboDirectedField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboDirectedField, "cboDirectedField");
			this.cboDirectedField.FormattingEnabled = true;
			this.cboDirectedField.Name = "cboDirectedField";
			//
			//lblDirectedField
			//
			resources.ApplyResources(this.lblDirectedField, "lblDirectedField");
			this.lblDirectedField.ForeColor = System.Drawing.Color.Black;
			this.lblDirectedField.Name = "lblDirectedField";
			//
			//groupBox3
			//
			this.groupBox3.Controls.Add(this.radInward);
			this.groupBox3.Controls.Add(this.radOutward);
			this.groupBox3.Controls.Add(this.radNonDirected);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			//
			//radInward
			//
			resources.ApplyResources(this.radInward, "radInward");
			this.radInward.ForeColor = System.Drawing.Color.Black;
			this.radInward.Name = "radInward";
			this.radInward.UseVisualStyleBackColor = true;
			//
			//radOutward
			//
			resources.ApplyResources(this.radOutward, "radOutward");
			this.radOutward.ForeColor = System.Drawing.Color.Black;
			this.radOutward.Name = "radOutward";
			this.radOutward.UseVisualStyleBackColor = true;
			//
			//radNonDirected
			//
			resources.ApplyResources(this.radNonDirected, "radNonDirected");
			this.radNonDirected.Checked = true;
			this.radNonDirected.ForeColor = System.Drawing.Color.Black;
			this.radNonDirected.Name = "radNonDirected";
			this.radNonDirected.TabStop = true;
			this.radNonDirected.UseVisualStyleBackColor = true;
			this.radNonDirected.CheckedChanged += new System.EventHandler(this.radNonDirected_CheckedChanged);
			//
			//cboNetwork_GroupNoField
			//
			this.cboNetwork_GroupNoField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboNetwork_GroupNoField, "cboNetwork_GroupNoField");
			this.cboNetwork_GroupNoField.FormattingEnabled = true;
			this.cboNetwork_GroupNoField.Name = "cboNetwork_GroupNoField";
			//
			//lblNetwork_GroupNoField
			//
			resources.ApplyResources(this.lblNetwork_GroupNoField, "lblNetwork_GroupNoField");
			this.lblNetwork_GroupNoField.Name = "lblNetwork_GroupNoField";
			//
			//lblNetwork_Layer
			//
			resources.ApplyResources(this.lblNetwork_Layer, "lblNetwork_Layer");
			this.lblNetwork_Layer.Name = "lblNetwork_Layer";
			//
			//grpOutputPath
			//
			this.grpOutputPath.Controls.Add(this.btnSave2);
			this.grpOutputPath.Controls.Add(this.btnSave1);
			this.grpOutputPath.Controls.Add(this.txtOutputPath2);
			this.grpOutputPath.Controls.Add(this.txtOutputPath1);
			this.grpOutputPath.Controls.Add(this.lblOutputPath2);
			this.grpOutputPath.Controls.Add(this.lblOutputPath1);
			this.grpOutputPath.Controls.Add(this.grpPointType);
			resources.ApplyResources(this.grpOutputPath, "grpOutputPath");
			this.grpOutputPath.ForeColor = System.Drawing.Color.Black;
			this.grpOutputPath.Name = "grpOutputPath";
			this.grpOutputPath.TabStop = false;
			//
			//btnSave2
			//
			this.btnSave2.Image = SNAP_WIN.Properties.Resources.openimg;
			resources.ApplyResources(this.btnSave2, "btnSave2");
			this.btnSave2.Name = "btnSave2";
			this.btnSave2.UseVisualStyleBackColor = true;
			this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
			//
			//btnSave1
			//
			this.btnSave1.Image = SNAP_WIN.Properties.Resources.openimg;
			resources.ApplyResources(this.btnSave1, "btnSave1");
			this.btnSave1.Name = "btnSave1";
			this.btnSave1.UseVisualStyleBackColor = true;
			this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
			//
			//txtOutputPath2
			//
			resources.ApplyResources(this.txtOutputPath2, "txtOutputPath2");
			this.txtOutputPath2.Name = "txtOutputPath2";
			//
			//txtOutputPath1
			//
			resources.ApplyResources(this.txtOutputPath1, "txtOutputPath1");
			this.txtOutputPath1.Name = "txtOutputPath1";
			//
			//lblOutputPath2
			//
			resources.ApplyResources(this.lblOutputPath2, "lblOutputPath2");
			this.lblOutputPath2.Name = "lblOutputPath2";
			//
			//lblOutputPath1
			//
			resources.ApplyResources(this.lblOutputPath1, "lblOutputPath1");
			this.lblOutputPath1.Name = "lblOutputPath1";
			//
			//grpPointType
			//
			this.grpPointType.Controls.Add(this.chkBoundaryPoint);
			this.grpPointType.Controls.Add(this.chkNonAccessPoint);
			this.grpPointType.Controls.Add(this.chkAccessPoint);
			this.grpPointType.Controls.Add(this.chkNode);
			resources.ApplyResources(this.grpPointType, "grpPointType");
			this.grpPointType.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.grpPointType.Name = "grpPointType";
			this.grpPointType.TabStop = false;
			//
			//chkBoundaryPoint
			//
			resources.ApplyResources(this.chkBoundaryPoint, "chkBoundaryPoint");
			this.chkBoundaryPoint.Checked = true;
			this.chkBoundaryPoint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBoundaryPoint.ForeColor = System.Drawing.Color.Black;
			this.chkBoundaryPoint.Name = "chkBoundaryPoint";
			this.chkBoundaryPoint.UseVisualStyleBackColor = true;
			//
			//chkNonAccessPoint
			//
			resources.ApplyResources(this.chkNonAccessPoint, "chkNonAccessPoint");
			this.chkNonAccessPoint.Checked = true;
			this.chkNonAccessPoint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNonAccessPoint.ForeColor = System.Drawing.Color.Black;
			this.chkNonAccessPoint.Name = "chkNonAccessPoint";
			this.chkNonAccessPoint.UseVisualStyleBackColor = true;
			//
			//chkAccessPoint
			//
			resources.ApplyResources(this.chkAccessPoint, "chkAccessPoint");
			this.chkAccessPoint.Checked = true;
			this.chkAccessPoint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAccessPoint.ForeColor = System.Drawing.Color.Black;
			this.chkAccessPoint.Name = "chkAccessPoint";
			this.chkAccessPoint.UseVisualStyleBackColor = true;
			//
			//chkNode
			//
			resources.ApplyResources(this.chkNode, "chkNode");
			this.chkNode.Checked = true;
			this.chkNode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNode.ForeColor = System.Drawing.Color.Black;
			this.chkNode.Name = "chkNode";
			this.chkNode.UseVisualStyleBackColor = true;
			//
			//frmbaseNetwork
			//
			this.AcceptButton = this.btnExecute;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.grpOutputPath);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnExecute);
			this.Controls.Add(this.grpNetwork);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmbaseNetwork";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.grpNetwork, 0);
			this.Controls.SetChildIndex(this.btnExecute, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.grpOutputPath, 0);
			this.grpNetwork.ResumeLayout(false);
			this.grpNetwork.PerformLayout();
			this.grpDirectedOption.ResumeLayout(false);
			this.grpDirectedOption.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.grpOutputPath.ResumeLayout(false);
			this.grpOutputPath.PerformLayout();
			this.grpPointType.ResumeLayout(false);
			this.grpPointType.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
