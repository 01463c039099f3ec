namespace DaldaDex
{
    partial class frmStripChartGen
    {
        /// <summary>
        /// The controls this form's code uses, laid out plainly: one tab page per group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.rgbiSkins = new DevExpress.XtraBars.BarItem();
            this.SuspendLayout();
            // 
            // SpSh
            // 
            this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpSh.Name = "SpSh";
            this.Controls.Add(this.SpSh);
            // 
            // events
            // 
            this.SpSh.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpSh_PopupMenuShowing);
            // 
            // frmStripChartGen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Name = "frmStripChartGen";
            this.Text = "Strip Chart Gen";
            this.Load += new System.EventHandler(this.frmStripChartGen_Load);
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh;
        private DevExpress.XtraBars.BarItem rgbiSkins;
    }
}
