namespace DaldaDex
{
    partial class frmRTDPRReadFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRTDPRReadFile));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.rbtMat = new System.Windows.Forms.RadioButton();
            this.rbtMac = new System.Windows.Forms.RadioButton();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.SP = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbStyle);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.btnSave);
            this.splitContainer1.Panel1.Controls.Add(this.rbtMat);
            this.splitContainer1.Panel1.Controls.Add(this.rbtMac);
            this.splitContainer1.Panel1.Controls.Add(this.btnCheck);
            this.splitContainer1.Panel1.Controls.Add(this.btnOpenFile);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SP);
            this.splitContainer1.Size = new System.Drawing.Size(1238, 562);
            this.splitContainer1.SplitterDistance = 55;
            this.splitContainer1.TabIndex = 396;
            // 
            // cmbStyle
            // 
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.Location = new System.Drawing.Point(19, 19);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(233, 21);
            this.cmbStyle.TabIndex = 402;
            this.cmbStyle.SelectedIndexChanged += new System.EventHandler(this.cmbStyle_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(22, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 16);
            this.label3.TabIndex = 401;
            this.label3.Text = "Style";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(514, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 25);
            this.btnSave.TabIndex = 389;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // rbtMat
            // 
            this.rbtMat.AutoSize = true;
            this.rbtMat.Location = new System.Drawing.Point(1040, 22);
            this.rbtMat.Name = "rbtMat";
            this.rbtMat.Size = new System.Drawing.Size(95, 17);
            this.rbtMat.TabIndex = 388;
            this.rbtMat.Text = "Material (7 Col)";
            this.rbtMat.UseVisualStyleBackColor = true;
            this.rbtMat.CheckedChanged += new System.EventHandler(this.rbtMat_CheckedChanged);
            // 
            // rbtMac
            // 
            this.rbtMac.AutoSize = true;
            this.rbtMac.Checked = true;
            this.rbtMac.Location = new System.Drawing.Point(917, 21);
            this.rbtMac.Name = "rbtMac";
            this.rbtMac.Size = new System.Drawing.Size(106, 17);
            this.rbtMac.TabIndex = 387;
            this.rbtMac.TabStop = true;
            this.rbtMac.Text = "Machinary (4 col)";
            this.rbtMac.UseVisualStyleBackColor = true;
            this.rbtMac.CheckedChanged += new System.EventHandler(this.rbtMac_CheckedChanged);
            // 
            // btnCheck
            // 
            this.btnCheck.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.Location = new System.Drawing.Point(408, 16);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(100, 25);
            this.btnCheck.TabIndex = 386;
            this.btnCheck.Text = "Check";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenFile.Location = new System.Drawing.Point(302, 16);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(100, 25);
            this.btnOpenFile.TabIndex = 275;
            this.btnOpenFile.Text = "Open File";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // SP
            // 
            this.SP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SP.Location = new System.Drawing.Point(0, 0);
            this.SP.Name = "SP";
            this.SP.Size = new System.Drawing.Size(1236, 501);
            this.SP.TabIndex = 0;
            this.SP.Text = "spreadsheetControl1";
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmRTDPRReadFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1244, 568);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRTDPRReadFile";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Read File - RT for DPR";
            this.Load += new System.EventHandler(this.frmRTDPRReadFile_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.RadioButton rbtMat;
        private System.Windows.Forms.RadioButton rbtMac;
        private System.Windows.Forms.Button btnCheck;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SP;
        private System.Windows.Forms.ComboBox cmbStyle;
        private System.Windows.Forms.Label label3;
    }
}
