namespace DaldaDex
{
    partial class frmCQMainPTM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuPlanning;
        private System.Windows.Forms.ToolStripMenuItem mnuDPR;
        private System.Windows.Forms.ToolStripMenuItem mnuRT;
        private System.Windows.Forms.ToolStripMenuItem mnuDC;
        private System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.ToolStripMenuItem mnuGenerate;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Panel pnlSel;
        private System.Windows.Forms.Label lblRefPlan;
        private System.Windows.Forms.ComboBox cmbRefPlan;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuPlanning = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDPR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRT = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSel = new System.Windows.Forms.Panel();
            this.lblRefPlan = new System.Windows.Forms.Label();
            this.cmbRefPlan = new System.Windows.Forms.ComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.mnuMain.SuspendLayout();
            this.pnlSel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPlanning,
            this.mnuDPR,
            this.mnuRT,
            this.mnuDC,
            this.mnuReports,
            this.mnuGenerate,
            this.mnuExit});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1000, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuPlanning
            // 
            this.mnuPlanning.Name = "mnuPlanning";
            this.mnuPlanning.Text = "Planning";
            // 
            // mnuDPR
            // 
            this.mnuDPR.Name = "mnuDPR";
            this.mnuDPR.Text = "DPR / RFI";
            // 
            // mnuRT
            // 
            this.mnuRT.Name = "mnuRT";
            this.mnuRT.Text = "Resource Tracking";
            // 
            // mnuDC
            // 
            this.mnuDC.Name = "mnuDC";
            this.mnuDC.Text = "Data Collection";
            // 
            // mnuReports
            // 
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Text = "Reports";
            // 
            // mnuGenerate
            // 
            this.mnuGenerate.Name = "mnuGenerate";
            this.mnuGenerate.Text = "Generate";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // pnlSel
            // 
            this.pnlSel.Controls.Add(this.lblRefPlan);
            this.pnlSel.Controls.Add(this.cmbRefPlan);
            this.pnlSel.Controls.Add(this.lblDate);
            this.pnlSel.Controls.Add(this.dtpDate);
            this.pnlSel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSel.Location = new System.Drawing.Point(0, 24);
            this.pnlSel.Name = "pnlSel";
            this.pnlSel.Size = new System.Drawing.Size(1000, 32);
            this.pnlSel.TabIndex = 1;
            // 
            // lblRefPlan
            // 
            this.lblRefPlan.AutoSize = true;
            this.lblRefPlan.Location = new System.Drawing.Point(8, 9);
            this.lblRefPlan.Name = "lblRefPlan";
            this.lblRefPlan.Text = "Ref Plan";
            // 
            // cmbRefPlan
            // 
            this.cmbRefPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRefPlan.Location = new System.Drawing.Point(70, 5);
            this.cmbRefPlan.Name = "cmbRefPlan";
            this.cmbRefPlan.Size = new System.Drawing.Size(300, 21);
            this.cmbRefPlan.TabIndex = 2;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(390, 9);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd.MM.yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(430, 5);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDate.TabIndex = 3;
            // 
            // SpSh
            // 
            this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpSh.Location = new System.Drawing.Point(0, 56);
            this.SpSh.Name = "SpSh";
            this.SpSh.Size = new System.Drawing.Size(1000, 544);
            this.SpSh.TabIndex = 4;
            // 
            // frmCQMainPTM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.SpSh);
            this.Controls.Add(this.pnlSel);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmCQMainPTM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "P.T.M.";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmCQMainPTM_Load);
            this.Shown += new System.EventHandler(this.frmCQMainPTM_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCQMainPTM_FormClosed);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlSel.ResumeLayout(false);
            this.pnlSel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
