namespace DaldaDex
{
    partial class frmEnterprise_Monitor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flBtns;
        private System.Windows.Forms.Button btnPrjStatusShow;
        private System.Windows.Forms.Button btnPrjStatusStop;
        private System.Windows.Forms.Button btnPrjStatusSaveFile;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCPrjStatus;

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
            this.flBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrjStatusShow = new System.Windows.Forms.Button();
            this.btnPrjStatusStop = new System.Windows.Forms.Button();
            this.btnPrjStatusSaveFile = new System.Windows.Forms.Button();
            this.SPSCPrjStatus = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SuspendLayout();
            // 
            // flBtns
            // 
            this.flBtns.Name = "flBtns";
            this.flBtns.Dock = System.Windows.Forms.DockStyle.Top;
            this.flBtns.Size = new System.Drawing.Size(400, 34);
            this.flBtns.WrapContents = true;
            // 
            // btnPrjStatusShow
            // 
            this.btnPrjStatusShow.Name = "btnPrjStatusShow";
            this.btnPrjStatusShow.Text = "Show";
            this.btnPrjStatusShow.AutoSize = true;
            this.btnPrjStatusShow.UseVisualStyleBackColor = true;
            this.btnPrjStatusShow.Click += new System.EventHandler(this.btnShowPrjStatus_Click);
            // 
            // btnPrjStatusStop
            // 
            this.btnPrjStatusStop.Name = "btnPrjStatusStop";
            this.btnPrjStatusStop.Text = "Stop";
            this.btnPrjStatusStop.AutoSize = true;
            this.btnPrjStatusStop.UseVisualStyleBackColor = true;
            this.btnPrjStatusStop.Click += new System.EventHandler(this.btnPrjStatusStop_Click);
            // 
            // btnPrjStatusSaveFile
            // 
            this.btnPrjStatusSaveFile.Name = "btnPrjStatusSaveFile";
            this.btnPrjStatusSaveFile.Text = "Save File";
            this.btnPrjStatusSaveFile.AutoSize = true;
            this.btnPrjStatusSaveFile.UseVisualStyleBackColor = true;
            this.btnPrjStatusSaveFile.Click += new System.EventHandler(this.btnPrjStatusSaveFile_Click);
            // 
            // SPSCPrjStatus
            // 
            this.SPSCPrjStatus.Name = "SPSCPrjStatus";
            this.SPSCPrjStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.SPSCPrjStatus);
            this.Controls.Add(this.flBtns);
            this.flBtns.Controls.Add(this.btnPrjStatusShow);
            this.flBtns.Controls.Add(this.btnPrjStatusStop);
            this.flBtns.Controls.Add(this.btnPrjStatusSaveFile);
            // 
            // frmEnterprise_Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Monitor";
            this.Load += new System.EventHandler(this.frmEnterprise_Monitor_Load);
            this.Name = "frmEnterprise_Monitor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
