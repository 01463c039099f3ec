namespace DaldaDex
{
    partial class frmPTM_Rep_DashBoard_Details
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
            this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SuspendLayout();
            // 
            // SpSh
            // 
            this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpSh.Location = new System.Drawing.Point(0, 0);
            this.SpSh.Name = "SpSh";
            this.SpSh.Size = new System.Drawing.Size(800, 450);
            this.SpSh.TabIndex = 1;
            this.SpSh.Text = "spreadsheetControl1";
            // 
            // frmPTM_Rep_DashBoard_Details
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.SpSh);
            this.Name = "frmPTM_Rep_DashBoard_Details";
            this.Text = "Form3";
            this.Load += new System.EventHandler(this.frmPTM_Rep_DashBoard_Details_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh;
    }
}
