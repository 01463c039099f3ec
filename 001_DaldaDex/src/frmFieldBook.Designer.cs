namespace DaldaDex
{
    partial class frmFieldBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.SplitContainer scLeft;
        private System.Windows.Forms.TreeView TVPrj;
        private System.Windows.Forms.TreeView TVFB;
        private System.Windows.Forms.FlowLayoutPanel flBtns;
        private System.Windows.Forms.Button btnDeleteFBData;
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
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scLeft = new System.Windows.Forms.SplitContainer();
            this.TVPrj = new System.Windows.Forms.TreeView();
            this.TVFB = new System.Windows.Forms.TreeView();
            this.flBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDeleteFBData = new System.Windows.Forms.Button();
            this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Name = "scMain";
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scMain.SplitterDistance = 300;
            // 
            // scLeft
            // 
            this.scLeft.Name = "scLeft";
            this.scLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scLeft.SplitterDistance = 250;
            // 
            // TVPrj
            // 
            this.TVPrj.Name = "TVPrj";
            this.TVPrj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPrj.HideSelection = false;
            this.TVPrj.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVPrj_AfterSelect);
            // 
            // TVFB
            // 
            this.TVFB.Name = "TVFB";
            this.TVFB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVFB.HideSelection = false;
            this.TVFB.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVFB_AfterSelect);
            // 
            // flBtns
            // 
            this.flBtns.Name = "flBtns";
            this.flBtns.Dock = System.Windows.Forms.DockStyle.Top;
            this.flBtns.Size = new System.Drawing.Size(400, 34);
            this.flBtns.WrapContents = true;
            // 
            // btnDeleteFBData
            // 
            this.btnDeleteFBData.Name = "btnDeleteFBData";
            this.btnDeleteFBData.Text = "Delete Field Book";
            this.btnDeleteFBData.AutoSize = true;
            this.btnDeleteFBData.UseVisualStyleBackColor = true;
            this.btnDeleteFBData.Click += new System.EventHandler(this.btnDeleteFBData_Click);
            // 
            // SpSh
            // 
            this.SpSh.Name = "SpSh";
            this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.scMain);
            this.scMain.Panel1.Controls.Add(this.scLeft);
            this.scLeft.Panel1.Controls.Add(this.TVPrj);
            this.scLeft.Panel2.Controls.Add(this.TVFB);
            this.scMain.Panel2.Controls.Add(this.SpSh);
            this.scMain.Panel2.Controls.Add(this.flBtns);
            this.flBtns.Controls.Add(this.btnDeleteFBData);
            // 
            // frmFieldBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Field Book";
            this.Load += new System.EventHandler(this.frmFieldBook_Load);
            this.Name = "frmFieldBook";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
