namespace DaldaDex
{
    partial class frmMyBookIDC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.CheckBox chkMonthly;
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.FlowLayoutPanel flBtns;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.Button btnPopWB_Dtl_9;
        private System.Windows.Forms.Button btnSave_Dtl_9;
        private System.Windows.Forms.Button btnDelete_Dtl_9;
        private System.Windows.Forms.Button btnWriteToFile;
        private System.Windows.Forms.Button btnReadFromFile;
        private System.Windows.Forms.Button btnWrite12;
        private System.Windows.Forms.Button btnRead12;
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
            this.chkMonthly = new System.Windows.Forms.CheckBox();
            this.TV = new System.Windows.Forms.TreeView();
            this.flBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.btnPopWB_Dtl_9 = new System.Windows.Forms.Button();
            this.btnSave_Dtl_9 = new System.Windows.Forms.Button();
            this.btnDelete_Dtl_9 = new System.Windows.Forms.Button();
            this.btnWriteToFile = new System.Windows.Forms.Button();
            this.btnReadFromFile = new System.Windows.Forms.Button();
            this.btnWrite12 = new System.Windows.Forms.Button();
            this.btnRead12 = new System.Windows.Forms.Button();
            this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Name = "scMain";
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scMain.SplitterDistance = 350;
            // 
            // chkMonthly
            // 
            this.chkMonthly.Name = "chkMonthly";
            this.chkMonthly.Text = "Monthly Only";
            this.chkMonthly.AutoSize = true;
            this.chkMonthly.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkMonthly.CheckedChanged += new System.EventHandler(this.chkMonthly_CheckedChanged);
            // 
            // TV
            // 
            this.TV.Name = "TV";
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.HideSelection = false;
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // flBtns
            // 
            this.flBtns.Name = "flBtns";
            this.flBtns.Dock = System.Windows.Forms.DockStyle.Top;
            this.flBtns.Size = new System.Drawing.Size(400, 34);
            this.flBtns.WrapContents = true;
            // 
            // btnShowAll
            // 
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Text = "Show All";
            this.btnShowAll.AutoSize = true;
            this.btnShowAll.UseVisualStyleBackColor = true;
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // btnPopWB_Dtl_9
            // 
            this.btnPopWB_Dtl_9.Name = "btnPopWB_Dtl_9";
            this.btnPopWB_Dtl_9.Text = "Details";
            this.btnPopWB_Dtl_9.AutoSize = true;
            this.btnPopWB_Dtl_9.UseVisualStyleBackColor = true;
            this.btnPopWB_Dtl_9.Click += new System.EventHandler(this.btnPopWB_Dtl_9_Click);
            // 
            // btnSave_Dtl_9
            // 
            this.btnSave_Dtl_9.Name = "btnSave_Dtl_9";
            this.btnSave_Dtl_9.Text = "Save Details";
            this.btnSave_Dtl_9.AutoSize = true;
            this.btnSave_Dtl_9.UseVisualStyleBackColor = true;
            this.btnSave_Dtl_9.Click += new System.EventHandler(this.btnSave_Dtl_9_Click);
            // 
            // btnDelete_Dtl_9
            // 
            this.btnDelete_Dtl_9.Name = "btnDelete_Dtl_9";
            this.btnDelete_Dtl_9.Text = "Delete Details";
            this.btnDelete_Dtl_9.AutoSize = true;
            this.btnDelete_Dtl_9.UseVisualStyleBackColor = true;
            this.btnDelete_Dtl_9.Click += new System.EventHandler(this.btnDelete_Dtl_9_Click);
            // 
            // btnWriteToFile
            // 
            this.btnWriteToFile.Name = "btnWriteToFile";
            this.btnWriteToFile.Text = "Write File";
            this.btnWriteToFile.AutoSize = true;
            this.btnWriteToFile.UseVisualStyleBackColor = true;
            this.btnWriteToFile.Click += new System.EventHandler(this.btnWriteToFile_Click);
            // 
            // btnReadFromFile
            // 
            this.btnReadFromFile.Name = "btnReadFromFile";
            this.btnReadFromFile.Text = "Read File";
            this.btnReadFromFile.AutoSize = true;
            this.btnReadFromFile.UseVisualStyleBackColor = true;
            this.btnReadFromFile.Click += new System.EventHandler(this.btnReadFromFile_Click);
            // 
            // btnWrite12
            // 
            this.btnWrite12.Name = "btnWrite12";
            this.btnWrite12.Text = "Write Item File";
            this.btnWrite12.AutoSize = true;
            this.btnWrite12.UseVisualStyleBackColor = true;
            this.btnWrite12.Click += new System.EventHandler(this.btnWrite12_Click);
            // 
            // btnRead12
            // 
            this.btnRead12.Name = "btnRead12";
            this.btnRead12.Text = "Read Item File";
            this.btnRead12.AutoSize = true;
            this.btnRead12.UseVisualStyleBackColor = true;
            this.btnRead12.Click += new System.EventHandler(this.btnRead12_Click);
            // 
            // SpSh
            // 
            this.SpSh.Name = "SpSh";
            this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.scMain);
            this.scMain.Panel1.Controls.Add(this.TV);
            this.scMain.Panel1.Controls.Add(this.chkMonthly);
            this.scMain.Panel2.Controls.Add(this.SpSh);
            this.scMain.Panel2.Controls.Add(this.flBtns);
            this.flBtns.Controls.Add(this.btnShowAll);
            this.flBtns.Controls.Add(this.btnPopWB_Dtl_9);
            this.flBtns.Controls.Add(this.btnSave_Dtl_9);
            this.flBtns.Controls.Add(this.btnDelete_Dtl_9);
            this.flBtns.Controls.Add(this.btnWriteToFile);
            this.flBtns.Controls.Add(this.btnReadFromFile);
            this.flBtns.Controls.Add(this.btnWrite12);
            this.flBtns.Controls.Add(this.btnRead12);
            // 
            // frmMyBookIDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InDirect Costs";
            this.Load += new System.EventHandler(this.frmMyBookIDC_Load);
            this.Name = "frmMyBookIDC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
