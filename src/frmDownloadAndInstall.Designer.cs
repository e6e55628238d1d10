namespace BririRia
{
    partial class frmDownloadAndInstall
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadAndInstall));
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnStep5 = new System.Windows.Forms.Button();
            this.btnStep4 = new System.Windows.Forms.Button();
            this.btnStep3 = new System.Windows.Forms.Button();
            this.btnStep2 = new System.Windows.Forms.Button();
            this.lblCyvoDorERPSize = new System.Windows.Forms.Label();
            this.lblCrystalSize = new System.Windows.Forms.Label();
            this.lblSQLMangSize = new System.Windows.Forms.Label();
            this.lblSQLSize = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.pbCyvoDorERP = new System.Windows.Forms.ProgressBar();
            this.pbCrystal = new System.Windows.Forms.ProgressBar();
            this.pbSQLMang = new System.Windows.Forms.ProgressBar();
            this.pbSQL = new System.Windows.Forms.ProgressBar();
            this.pbDotNet = new System.Windows.Forms.ProgressBar();
            this.btnStep1 = new System.Windows.Forms.Button();
            this.lblCyvoDorERP = new System.Windows.Forms.Label();
            this.lblCrystal = new System.Windows.Forms.Label();
            this.lblSQLMang = new System.Windows.Forms.Label();
            this.lblSQL = new System.Windows.Forms.Label();
            this.lblDotNet = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkIsClientPC = new System.Windows.Forms.CheckBox();
            this.bwCheakAppStatus = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(284, 525);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(127, 52);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnStep5);
            this.groupBox1.Controls.Add(this.btnStep4);
            this.groupBox1.Controls.Add(this.btnStep3);
            this.groupBox1.Controls.Add(this.btnStep2);
            this.groupBox1.Controls.Add(this.lblCyvoDorERPSize);
            this.groupBox1.Controls.Add(this.lblCrystalSize);
            this.groupBox1.Controls.Add(this.lblSQLMangSize);
            this.groupBox1.Controls.Add(this.lblSQLSize);
            this.groupBox1.Controls.Add(this.lblSize);
            this.groupBox1.Controls.Add(this.pbCyvoDorERP);
            this.groupBox1.Controls.Add(this.pbCrystal);
            this.groupBox1.Controls.Add(this.pbSQLMang);
            this.groupBox1.Controls.Add(this.pbSQL);
            this.groupBox1.Controls.Add(this.pbDotNet);
            this.groupBox1.Controls.Add(this.btnStep1);
            this.groupBox1.Controls.Add(this.lblCyvoDorERP);
            this.groupBox1.Controls.Add(this.lblCrystal);
            this.groupBox1.Controls.Add(this.lblSQLMang);
            this.groupBox1.Controls.Add(this.lblSQL);
            this.groupBox1.Controls.Add(this.lblDotNet);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkIsClientPC);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(689, 501);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Required Software";
            // 
            // btnStep5
            // 
            this.btnStep5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep5.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnStep5.Location = new System.Drawing.Point(543, 402);
            this.btnStep5.Name = "btnStep5";
            this.btnStep5.Size = new System.Drawing.Size(127, 81);
            this.btnStep5.TabIndex = 58;
            this.btnStep5.Text = "DOWNLOAD";
            this.btnStep5.UseVisualStyleBackColor = true;
            this.btnStep5.Click += new System.EventHandler(this.btnStep5_Click);
            // 
            // btnStep4
            // 
            this.btnStep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnStep4.Location = new System.Drawing.Point(543, 313);
            this.btnStep4.Name = "btnStep4";
            this.btnStep4.Size = new System.Drawing.Size(127, 81);
            this.btnStep4.TabIndex = 57;
            this.btnStep4.Text = "DOWNLOAD";
            this.btnStep4.UseVisualStyleBackColor = true;
            this.btnStep4.Click += new System.EventHandler(this.btnStep4_Click);
            // 
            // btnStep3
            // 
            this.btnStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnStep3.Location = new System.Drawing.Point(543, 224);
            this.btnStep3.Name = "btnStep3";
            this.btnStep3.Size = new System.Drawing.Size(127, 81);
            this.btnStep3.TabIndex = 56;
            this.btnStep3.Text = "DOWNLOAD";
            this.btnStep3.UseVisualStyleBackColor = true;
            this.btnStep3.Click += new System.EventHandler(this.btnStep3_Click);
            // 
            // btnStep2
            // 
            this.btnStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnStep2.Location = new System.Drawing.Point(543, 135);
            this.btnStep2.Name = "btnStep2";
            this.btnStep2.Size = new System.Drawing.Size(127, 81);
            this.btnStep2.TabIndex = 55;
            this.btnStep2.Text = "DOWNLOAD";
            this.btnStep2.UseVisualStyleBackColor = true;
            this.btnStep2.Click += new System.EventHandler(this.btnStep2_Click);
            // 
            // lblCyvoDorERPSize
            // 
            this.lblCyvoDorERPSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCyvoDorERPSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCyvoDorERPSize.ForeColor = System.Drawing.Color.Maroon;
            this.lblCyvoDorERPSize.Location = new System.Drawing.Point(87, 462);
            this.lblCyvoDorERPSize.Name = "lblCyvoDorERPSize";
            this.lblCyvoDorERPSize.Size = new System.Drawing.Size(444, 21);
            this.lblCyvoDorERPSize.TabIndex = 54;
            this.lblCyvoDorERPSize.Text = "0/0 MB";
            this.lblCyvoDorERPSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCrystalSize
            // 
            this.lblCrystalSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCrystalSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrystalSize.ForeColor = System.Drawing.Color.Maroon;
            this.lblCrystalSize.Location = new System.Drawing.Point(87, 373);
            this.lblCrystalSize.Name = "lblCrystalSize";
            this.lblCrystalSize.Size = new System.Drawing.Size(444, 21);
            this.lblCrystalSize.TabIndex = 53;
            this.lblCrystalSize.Text = "0/0 MB";
            this.lblCrystalSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSQLMangSize
            // 
            this.lblSQLMangSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSQLMangSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLMangSize.ForeColor = System.Drawing.Color.Maroon;
            this.lblSQLMangSize.Location = new System.Drawing.Point(87, 284);
            this.lblSQLMangSize.Name = "lblSQLMangSize";
            this.lblSQLMangSize.Size = new System.Drawing.Size(444, 21);
            this.lblSQLMangSize.TabIndex = 52;
            this.lblSQLMangSize.Text = "0/0 MB";
            this.lblSQLMangSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSQLSize
            // 
            this.lblSQLSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSQLSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLSize.ForeColor = System.Drawing.Color.Maroon;
            this.lblSQLSize.Location = new System.Drawing.Point(87, 195);
            this.lblSQLSize.Name = "lblSQLSize";
            this.lblSQLSize.Size = new System.Drawing.Size(444, 21);
            this.lblSQLSize.TabIndex = 51;
            this.lblSQLSize.Text = "0/0 MB";
            this.lblSQLSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSize
            // 
            this.lblSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize.ForeColor = System.Drawing.Color.Maroon;
            this.lblSize.Location = new System.Drawing.Point(87, 106);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(444, 21);
            this.lblSize.TabIndex = 50;
            this.lblSize.Text = "0/0 MB";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbCyvoDorERP
            // 
            this.pbCyvoDorERP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pbCyvoDorERP.Location = new System.Drawing.Point(87, 431);
            this.pbCyvoDorERP.Name = "pbCyvoDorERP";
            this.pbCyvoDorERP.Size = new System.Drawing.Size(444, 23);
            this.pbCyvoDorERP.TabIndex = 49;
            // 
            // pbCrystal
            // 
            this.pbCrystal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pbCrystal.Location = new System.Drawing.Point(87, 342);
            this.pbCrystal.Name = "pbCrystal";
            this.pbCrystal.Size = new System.Drawing.Size(444, 23);
            this.pbCrystal.TabIndex = 48;
            // 
            // pbSQLMang
            // 
            this.pbSQLMang.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pbSQLMang.Location = new System.Drawing.Point(87, 253);
            this.pbSQLMang.Name = "pbSQLMang";
            this.pbSQLMang.Size = new System.Drawing.Size(444, 23);
            this.pbSQLMang.TabIndex = 47;
            // 
            // pbSQL
            // 
            this.pbSQL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pbSQL.Location = new System.Drawing.Point(87, 164);
            this.pbSQL.Name = "pbSQL";
            this.pbSQL.Size = new System.Drawing.Size(444, 23);
            this.pbSQL.TabIndex = 46;
            // 
            // pbDotNet
            // 
            this.pbDotNet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pbDotNet.Location = new System.Drawing.Point(87, 75);
            this.pbDotNet.Name = "pbDotNet";
            this.pbDotNet.Size = new System.Drawing.Size(444, 23);
            this.pbDotNet.TabIndex = 45;
            // 
            // btnStep1
            // 
            this.btnStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStep1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnStep1.Location = new System.Drawing.Point(543, 46);
            this.btnStep1.Name = "btnStep1";
            this.btnStep1.Size = new System.Drawing.Size(127, 81);
            this.btnStep1.TabIndex = 44;
            this.btnStep1.Text = "DOWNLOAD";
            this.btnStep1.UseVisualStyleBackColor = true;
            this.btnStep1.Click += new System.EventHandler(this.btnStep1_Click);
            // 
            // lblCyvoDorERP
            // 
            this.lblCyvoDorERP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCyvoDorERP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCyvoDorERP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCyvoDorERP.Location = new System.Drawing.Point(87, 402);
            this.lblCyvoDorERP.Name = "lblCyvoDorERP";
            this.lblCyvoDorERP.Size = new System.Drawing.Size(444, 21);
            this.lblCyvoDorERP.TabIndex = 43;
            this.lblCyvoDorERP.Text = "CyvoDor ERP";
            this.lblCyvoDorERP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCrystal
            // 
            this.lblCrystal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCrystal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrystal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCrystal.Location = new System.Drawing.Point(87, 313);
            this.lblCrystal.Name = "lblCrystal";
            this.lblCrystal.Size = new System.Drawing.Size(444, 21);
            this.lblCrystal.TabIndex = 42;
            this.lblCrystal.Text = "CRYSTAL REPORTS RUNTIME";
            this.lblCrystal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSQLMang
            // 
            this.lblSQLMang.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSQLMang.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLMang.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSQLMang.Location = new System.Drawing.Point(87, 224);
            this.lblSQLMang.Name = "lblSQLMang";
            this.lblSQLMang.Size = new System.Drawing.Size(444, 21);
            this.lblSQLMang.TabIndex = 41;
            this.lblSQLMang.Text = "SQL SERVER MANAGEMENT STUDIO EXPRESS";
            this.lblSQLMang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSQL
            // 
            this.lblSQL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSQL.Location = new System.Drawing.Point(87, 135);
            this.lblSQL.Name = "lblSQL";
            this.lblSQL.Size = new System.Drawing.Size(444, 21);
            this.lblSQL.TabIndex = 40;
            this.lblSQL.Text = "SQL SERVER";
            this.lblSQL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDotNet
            // 
            this.lblDotNet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDotNet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDotNet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDotNet.Location = new System.Drawing.Point(87, 46);
            this.lblDotNet.Name = "lblDotNet";
            this.lblDotNet.Size = new System.Drawing.Size(444, 21);
            this.lblDotNet.TabIndex = 39;
            this.lblDotNet.Text = ".NET 3.5";
            this.lblDotNet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(18, 402);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 21);
            this.label6.TabIndex = 38;
            this.label6.Text = "STEP 5 :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(18, 313);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 21);
            this.label5.TabIndex = 37;
            this.label5.Text = "STEP 4 :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(18, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 21);
            this.label4.TabIndex = 36;
            this.label4.Text = "STEP 3 :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(18, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 21);
            this.label3.TabIndex = 35;
            this.label3.Text = "STEP 2 :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(18, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 21);
            this.label1.TabIndex = 34;
            this.label1.Text = "STEP 1 :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkIsClientPC
            // 
            this.chkIsClientPC.AutoSize = true;
            this.chkIsClientPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsClientPC.ForeColor = System.Drawing.Color.Red;
            this.chkIsClientPC.Location = new System.Drawing.Point(279, 18);
            this.chkIsClientPC.Name = "chkIsClientPC";
            this.chkIsClientPC.Size = new System.Drawing.Size(130, 20);
            this.chkIsClientPC.TabIndex = 33;
            this.chkIsClientPC.Text = "Is It Client PC ?";
            this.chkIsClientPC.UseVisualStyleBackColor = true;
            this.chkIsClientPC.CheckedChanged += new System.EventHandler(this.chkIsClientPC_CheckedChanged);
            // 
            // frmDownloadAndInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 585);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownloadAndInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download and Install Required Softwares";
            this.Load += new System.EventHandler(this.frmDownloadAndInstall_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDownloadAndInstall_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnStep5;
        private System.Windows.Forms.Button btnStep4;
        private System.Windows.Forms.Button btnStep3;
        private System.Windows.Forms.Button btnStep2;
        private System.Windows.Forms.Label lblCyvoDorERPSize;
        private System.Windows.Forms.Label lblCrystalSize;
        private System.Windows.Forms.Label lblSQLMangSize;
        private System.Windows.Forms.Label lblSQLSize;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.ProgressBar pbCyvoDorERP;
        private System.Windows.Forms.ProgressBar pbCrystal;
        private System.Windows.Forms.ProgressBar pbSQLMang;
        private System.Windows.Forms.ProgressBar pbSQL;
        private System.Windows.Forms.ProgressBar pbDotNet;
        private System.Windows.Forms.Button btnStep1;
        private System.Windows.Forms.Label lblCyvoDorERP;
        private System.Windows.Forms.Label lblCrystal;
        private System.Windows.Forms.Label lblSQLMang;
        private System.Windows.Forms.Label lblSQL;
        private System.Windows.Forms.Label lblDotNet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkIsClientPC;
        private System.ComponentModel.BackgroundWorker bwCheakAppStatus;
    }
}
