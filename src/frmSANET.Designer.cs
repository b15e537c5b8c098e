namespace SNAP_WIN
{
    partial class frmSANET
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
            this.btnVoronoi = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnKernelDensity = new System.Windows.Forms.Button();
            this.btnClustering = new System.Windows.Forms.Button();
            this.btnInterporation = new System.Windows.Forms.Button();
            this.btnDelaunay = new System.Windows.Forms.Button();
            this.btnRandom = new System.Windows.Forms.Button();
            this.btnShortestPathDistance = new System.Windows.Forms.Button();
            this.btnNetwork = new System.Windows.Forms.Button();
            this.btnNND = new System.Windows.Forms.Button();
            this.btnKFunction = new System.Windows.Forms.Button();
            this.btnCrossNND = new System.Windows.Forms.Button();
            this.btnCKFunc = new System.Windows.Forms.Button();
            this.btnLocalCNND = new System.Windows.Forms.Button();
            this.btnLocalCKFunc = new System.Windows.Forms.Button();
            this.btnVoronoiCKFunc = new System.Windows.Forms.Button();
            this.btnShortestPathDistanceB2 = new System.Windows.Forms.Button();
            this.btnEXIT = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblLicenseInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnVoronoi
            // 
            this.btnVoronoi.Location = new System.Drawing.Point(12, 12);
            this.btnVoronoi.Name = "btnVoronoi";
            this.btnVoronoi.Size = new System.Drawing.Size(321, 23);
            this.btnVoronoi.TabIndex = 0;
            this.btnVoronoi.Text = "Voronoi diagram";
            this.btnVoronoi.UseVisualStyleBackColor = true;
            this.btnVoronoi.Click += new System.EventHandler(this.btnVoronoi_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(355, 271);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(321, 25);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "Setting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnKernelDensity
            // 
            this.btnKernelDensity.Location = new System.Drawing.Point(12, 99);
            this.btnKernelDensity.Name = "btnKernelDensity";
            this.btnKernelDensity.Size = new System.Drawing.Size(321, 23);
            this.btnKernelDensity.TabIndex = 2;
            this.btnKernelDensity.Text = "Kernel density estimation";
            this.btnKernelDensity.UseVisualStyleBackColor = true;
            this.btnKernelDensity.Click += new System.EventHandler(this.btnKernelDensity_Click);
            // 
            // btnClustering
            // 
            this.btnClustering.Location = new System.Drawing.Point(12, 157);
            this.btnClustering.Name = "btnClustering";
            this.btnClustering.Size = new System.Drawing.Size(321, 23);
            this.btnClustering.TabIndex = 3;
            this.btnClustering.Text = "Point clustering method";
            this.btnClustering.UseVisualStyleBackColor = true;
            this.btnClustering.Click += new System.EventHandler(this.btnClustering_Click);
            // 
            // btnInterporation
            // 
            this.btnInterporation.Location = new System.Drawing.Point(12, 128);
            this.btnInterporation.Name = "btnInterporation";
            this.btnInterporation.Size = new System.Drawing.Size(321, 23);
            this.btnInterporation.TabIndex = 4;
            this.btnInterporation.Text = "Interpolation";
            this.btnInterporation.UseVisualStyleBackColor = true;
            this.btnInterporation.Click += new System.EventHandler(this.btnInterporation_Click);
            // 
            // btnDelaunay
            // 
            this.btnDelaunay.Location = new System.Drawing.Point(12, 41);
            this.btnDelaunay.Name = "btnDelaunay";
            this.btnDelaunay.Size = new System.Drawing.Size(321, 23);
            this.btnDelaunay.TabIndex = 5;
            this.btnDelaunay.Text = "Delaunay diagram";
            this.btnDelaunay.UseVisualStyleBackColor = true;
            this.btnDelaunay.Click += new System.EventHandler(this.btnDelaunay_Click);
            // 
            // btnRandom
            // 
            this.btnRandom.Location = new System.Drawing.Point(12, 186);
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.Size = new System.Drawing.Size(321, 23);
            this.btnRandom.TabIndex = 6;
            this.btnRandom.Text = "Random points generator";
            this.btnRandom.UseVisualStyleBackColor = true;
            this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
            // 
            // btnShortestPathDistance
            // 
            this.btnShortestPathDistance.Location = new System.Drawing.Point(12, 241);
            this.btnShortestPathDistance.Name = "btnShortestPathDistance";
            this.btnShortestPathDistance.Size = new System.Drawing.Size(321, 23);
            this.btnShortestPathDistance.TabIndex = 7;
            this.btnShortestPathDistance.Text = "Shortest-path distances between points in a point set";
            this.btnShortestPathDistance.UseVisualStyleBackColor = true;
            this.btnShortestPathDistance.Click += new System.EventHandler(this.btnShortestPathDistance_Click);
            // 
            // btnNetwork
            // 
            this.btnNetwork.Location = new System.Drawing.Point(12, 302);
            this.btnNetwork.Name = "btnNetwork";
            this.btnNetwork.Size = new System.Drawing.Size(321, 23);
            this.btnNetwork.TabIndex = 8;
            this.btnNetwork.Text = "Network characteristics: polylines, points and links";
            this.btnNetwork.UseVisualStyleBackColor = true;
            this.btnNetwork.Click += new System.EventHandler(this.btnNetwork_Click);
            // 
            // btnNND
            // 
            this.btnNND.Location = new System.Drawing.Point(355, 12);
            this.btnNND.Name = "btnNND";
            this.btnNND.Size = new System.Drawing.Size(321, 23);
            this.btnNND.TabIndex = 9;
            this.btnNND.Text = "Global auto nearest neighbor distance method";
            this.btnNND.UseVisualStyleBackColor = true;
            this.btnNND.Click += new System.EventHandler(this.btnNND_Click);
            // 
            // btnKFunction
            // 
            this.btnKFunction.Location = new System.Drawing.Point(355, 128);
            this.btnKFunction.Name = "btnKFunction";
            this.btnKFunction.Size = new System.Drawing.Size(321, 23);
            this.btnKFunction.TabIndex = 10;
            this.btnKFunction.Text = "Global auto K function method";
            this.btnKFunction.UseVisualStyleBackColor = true;
            this.btnKFunction.Click += new System.EventHandler(this.btnKFunction_Click);
            // 
            // btnCrossNND
            // 
            this.btnCrossNND.Location = new System.Drawing.Point(355, 41);
            this.btnCrossNND.Name = "btnCrossNND";
            this.btnCrossNND.Size = new System.Drawing.Size(321, 23);
            this.btnCrossNND.TabIndex = 11;
            this.btnCrossNND.Text = "Global cross nearest neighbor distance method";
            this.btnCrossNND.UseVisualStyleBackColor = true;
            this.btnCrossNND.Click += new System.EventHandler(this.btnCrossNND_Click);
            // 
            // btnCKFunc
            // 
            this.btnCKFunc.Location = new System.Drawing.Point(355, 157);
            this.btnCKFunc.Name = "btnCKFunc";
            this.btnCKFunc.Size = new System.Drawing.Size(321, 23);
            this.btnCKFunc.TabIndex = 12;
            this.btnCKFunc.Text = "Global cross K function method";
            this.btnCKFunc.UseVisualStyleBackColor = true;
            this.btnCKFunc.Click += new System.EventHandler(this.btnCKFunc_Click);
            // 
            // btnLocalCNND
            // 
            this.btnLocalCNND.Location = new System.Drawing.Point(355, 70);
            this.btnLocalCNND.Name = "btnLocalCNND";
            this.btnLocalCNND.Size = new System.Drawing.Size(321, 23);
            this.btnLocalCNND.TabIndex = 13;
            this.btnLocalCNND.Text = "Local cross nearest neighbor distance method";
            this.btnLocalCNND.UseVisualStyleBackColor = true;
            this.btnLocalCNND.Click += new System.EventHandler(this.btnLocalCNND_Click);
            // 
            // btnLocalCKFunc
            // 
            this.btnLocalCKFunc.Location = new System.Drawing.Point(355, 186);
            this.btnLocalCKFunc.Name = "btnLocalCKFunc";
            this.btnLocalCKFunc.Size = new System.Drawing.Size(321, 23);
            this.btnLocalCKFunc.TabIndex = 14;
            this.btnLocalCKFunc.Text = "Local cross K function method";
            this.btnLocalCKFunc.UseVisualStyleBackColor = true;
            this.btnLocalCKFunc.Click += new System.EventHandler(this.btnLocalCKFunc_Click);
            // 
            // btnVoronoiCKFunc
            // 
            this.btnVoronoiCKFunc.Location = new System.Drawing.Point(355, 215);
            this.btnVoronoiCKFunc.Name = "btnVoronoiCKFunc";
            this.btnVoronoiCKFunc.Size = new System.Drawing.Size(321, 23);
            this.btnVoronoiCKFunc.TabIndex = 15;
            this.btnVoronoiCKFunc.Text = "Voronoi cross K function method";
            this.btnVoronoiCKFunc.UseVisualStyleBackColor = true;
            this.btnVoronoiCKFunc.Click += new System.EventHandler(this.btnVoronoiCKFunc_Click);
            // 
            // btnShortestPathDistanceB2
            // 
            this.btnShortestPathDistanceB2.Location = new System.Drawing.Point(12, 273);
            this.btnShortestPathDistanceB2.Name = "btnShortestPathDistanceB2";
            this.btnShortestPathDistanceB2.Size = new System.Drawing.Size(321, 23);
            this.btnShortestPathDistanceB2.TabIndex = 16;
            this.btnShortestPathDistanceB2.Text = "Shortest-path distance between A points to B points";
            this.btnShortestPathDistanceB2.UseVisualStyleBackColor = true;
            this.btnShortestPathDistanceB2.Click += new System.EventHandler(this.btnShortestPathDistanceB2_Click);
            // 
            // btnEXIT
            // 
            this.btnEXIT.Location = new System.Drawing.Point(562, 343);
            this.btnEXIT.Name = "btnEXIT";
            this.btnEXIT.Size = new System.Drawing.Size(114, 23);
            this.btnEXIT.TabIndex = 17;
            this.btnEXIT.Text = "EXIT";
            this.btnEXIT.UseVisualStyleBackColor = true;
            this.btnEXIT.Click += new System.EventHandler(this.btnEXIT_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(355, 302);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(321, 23);
            this.btnRegister.TabIndex = 18;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblLicenseInfo
            // 
            this.lblLicenseInfo.AutoSize = true;
            this.lblLicenseInfo.Location = new System.Drawing.Point(240, 343);
            this.lblLicenseInfo.Name = "lblLicenseInfo";
            this.lblLicenseInfo.Size = new System.Drawing.Size(75, 12);
            this.lblLicenseInfo.TabIndex = 19;
            this.lblLicenseInfo.Text = "lblLicenseInfo";
            this.lblLicenseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmSANET
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 375);
            this.Controls.Add(this.lblLicenseInfo);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnEXIT);
            this.Controls.Add(this.btnShortestPathDistanceB2);
            this.Controls.Add(this.btnVoronoiCKFunc);
            this.Controls.Add(this.btnLocalCKFunc);
            this.Controls.Add(this.btnLocalCNND);
            this.Controls.Add(this.btnCKFunc);
            this.Controls.Add(this.btnCrossNND);
            this.Controls.Add(this.btnKFunction);
            this.Controls.Add(this.btnNND);
            this.Controls.Add(this.btnNetwork);
            this.Controls.Add(this.btnShortestPathDistance);
            this.Controls.Add(this.btnRandom);
            this.Controls.Add(this.btnDelaunay);
            this.Controls.Add(this.btnInterporation);
            this.Controls.Add(this.btnClustering);
            this.Controls.Add(this.btnKernelDensity);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnVoronoi);
            this.Name = "frmSANET";
            this.Text = "SANET 4.1 Standalone";
            this.Activated += new System.EventHandler(this.frmSANET_Activated);
            this.Shown += new System.EventHandler(this.frmSANET_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnVoronoi;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnKernelDensity;
        private System.Windows.Forms.Button btnClustering;
        private System.Windows.Forms.Button btnInterporation;
        private System.Windows.Forms.Button btnDelaunay;
        private System.Windows.Forms.Button btnRandom;
        private System.Windows.Forms.Button btnShortestPathDistance;
        private System.Windows.Forms.Button btnNetwork;
        private System.Windows.Forms.Button btnNND;
        private System.Windows.Forms.Button btnKFunction;
        private System.Windows.Forms.Button btnCrossNND;
        private System.Windows.Forms.Button btnCKFunc;
        private System.Windows.Forms.Button btnLocalCNND;
        private System.Windows.Forms.Button btnLocalCKFunc;
        private System.Windows.Forms.Button btnVoronoiCKFunc;
        private System.Windows.Forms.Button btnShortestPathDistanceB2;
        private System.Windows.Forms.Button btnEXIT;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lblLicenseInfo;
    }
}
