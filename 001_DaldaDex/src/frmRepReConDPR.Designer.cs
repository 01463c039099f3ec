namespace DaldaDex
{
    partial class frmRepReConDPR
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepReConDPR));
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.cmbPhase = new System.Windows.Forms.ComboBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.btnDPRDetails = new System.Windows.Forms.Button();
            this.btnPDExit = new System.Windows.Forms.Button();
            this.btnProcess = new System.Windows.Forms.Button();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(3, 3);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.cmbPhase);
            this.splitContainer11.Panel1.Controls.Add(this.lbl3);
            this.splitContainer11.Panel1.Controls.Add(this.label3);
            this.splitContainer11.Panel1.Controls.Add(this.cmbMonth);
            this.splitContainer11.Panel1.Controls.Add(this.btnDPRDetails);
            this.splitContainer11.Panel1.Controls.Add(this.btnPDExit);
            this.splitContainer11.Panel1.Controls.Add(this.btnProcess);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.SpShDPR);
            this.splitContainer11.Size = new System.Drawing.Size(1268, 655);
            this.splitContainer11.TabIndex = 3;
            // 
            // cmbPhase
            // 
            this.cmbPhase.FormattingEnabled = true;
            this.cmbPhase.Location = new System.Drawing.Point(12, 23);
            this.cmbPhase.Name = "cmbPhase";
            this.cmbPhase.Size = new System.Drawing.Size(238, 21);
            this.cmbPhase.TabIndex = 2;
            this.cmbPhase.SelectedIndexChanged += new System.EventHandler(this.cmbPhase_SelectedIndexChanged);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(15, 8);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(37, 13);
            this.lbl3.TabIndex = 6;
            this.lbl3.Text = "Phase";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(261, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Ref Month";
            // 
            // cmbMonth
            // 
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Location = new System.Drawing.Point(258, 21);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(166, 21);
            this.cmbMonth.TabIndex = 10;
            // 
            // btnDPRDetails
            // 
            this.btnDPRDetails.Location = new System.Drawing.Point(637, 19);
            this.btnDPRDetails.Name = "btnDPRDetails";
            this.btnDPRDetails.Size = new System.Drawing.Size(100, 25);
            this.btnDPRDetails.TabIndex = 37;
            this.btnDPRDetails.Text = "Details";
            this.btnDPRDetails.UseVisualStyleBackColor = true;
            this.btnDPRDetails.Click += new System.EventHandler(this.btnDPRDetails_Click);
            // 
            // btnPDExit
            // 
            this.btnPDExit.Location = new System.Drawing.Point(1170, 16);
            this.btnPDExit.Name = "btnPDExit";
            this.btnPDExit.Size = new System.Drawing.Size(32, 23);
            this.btnPDExit.TabIndex = 8;
            this.btnPDExit.Text = "X";
            this.btnPDExit.UseVisualStyleBackColor = true;
            this.btnPDExit.Click += new System.EventHandler(this.btnPDExit_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcess.Location = new System.Drawing.Point(451, 19);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(180, 23);
            this.btnProcess.TabIndex = 7;
            this.btnProcess.Text = "P R O C E S S";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDPR.Location = new System.Drawing.Point(0, 0);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(1266, 599);
            this.SpShDPR.TabIndex = 0;
            this.SpShDPR.Text = "spreadsheetControl1";
            this.SpShDPR.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPR_PopupMenuShowing);
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmRepReConDPR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1274, 661);
            this.Controls.Add(this.splitContainer11);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRepReConDPR";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReConciliation";
            this.Load += new System.EventHandler(this.frmRepRTReconPrj_Load);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel1.PerformLayout();
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;
        private System.Windows.Forms.Button btnDPRDetails;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.ComboBox cmbPhase;
        private System.Windows.Forms.Button btnPDExit;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbMonth;
    }
}
