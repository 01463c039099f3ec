namespace DaldaDex
{
    partial class frmPTMRes_PrjQty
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMRes_PrjQty));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ChkAllRes = new System.Windows.Forms.CheckBox();
            this.rbtClubItem = new System.Windows.Forms.RadioButton();
            this.ChkAllItems = new System.Windows.Forms.CheckBox();
            this.lblRes = new System.Windows.Forms.Label();
            this.rbtByItem = new System.Windows.Forms.RadioButton();
            this.ChkTreelist = new System.Windows.Forms.CheckBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.chkAllCompLevels = new System.Windows.Forms.CheckBox();
            this.rbtTenderQty = new System.Windows.Forms.RadioButton();
            this.rbtEstQty = new System.Windows.Forms.RadioButton();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.TL = new DevExpress.XtraTreeList.TreeList();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TL)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(6, 6);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SpSh);
            this.splitContainer1.Panel2.Controls.Add(this.TL);
            this.splitContainer1.Size = new System.Drawing.Size(1355, 737);
            this.splitContainer1.SplitterDistance = 115;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 5;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ChkAllRes);
            this.splitContainer2.Panel1.Controls.Add(this.rbtClubItem);
            this.splitContainer2.Panel1.Controls.Add(this.ChkAllItems);
            this.splitContainer2.Panel1.Controls.Add(this.lblRes);
            this.splitContainer2.Panel1.Controls.Add(this.rbtByItem);
            this.splitContainer2.Panel1.Controls.Add(this.ChkTreelist);
            this.splitContainer2.Panel1.Controls.Add(this.lblItem);
            this.splitContainer2.Panel1.Controls.Add(this.chkAllCompLevels);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.rbtTenderQty);
            this.splitContainer2.Panel2.Controls.Add(this.rbtEstQty);
            this.splitContainer2.Panel2.Controls.Add(this.btnGenerate);
            this.splitContainer2.Size = new System.Drawing.Size(1355, 115);
            this.splitContainer2.SplitterDistance = 933;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 181;
            // 
            // ChkAllRes
            // 
            this.ChkAllRes.AutoSize = true;
            this.ChkAllRes.Checked = true;
            this.ChkAllRes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkAllRes.Enabled = false;
            this.ChkAllRes.Location = new System.Drawing.Point(645, 38);
            this.ChkAllRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkAllRes.Name = "ChkAllRes";
            this.ChkAllRes.Size = new System.Drawing.Size(96, 19);
            this.ChkAllRes.TabIndex = 185;
            this.ChkAllRes.Text = "All Resources";
            this.ChkAllRes.UseVisualStyleBackColor = true;
            this.ChkAllRes.CheckedChanged += new System.EventHandler(this.ChkAllRes_CheckedChanged);
            // 
            // rbtClubItem
            // 
            this.rbtClubItem.AutoSize = true;
            this.rbtClubItem.Location = new System.Drawing.Point(106, 30);
            this.rbtClubItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtClubItem.Name = "rbtClubItem";
            this.rbtClubItem.Size = new System.Drawing.Size(82, 19);
            this.rbtClubItem.TabIndex = 3;
            this.rbtClubItem.Text = "Club Items";
            this.rbtClubItem.UseVisualStyleBackColor = true;
            // 
            // ChkAllItems
            // 
            this.ChkAllItems.AutoSize = true;
            this.ChkAllItems.Checked = true;
            this.ChkAllItems.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkAllItems.Location = new System.Drawing.Point(262, 35);
            this.ChkAllItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkAllItems.Name = "ChkAllItems";
            this.ChkAllItems.Size = new System.Drawing.Size(72, 19);
            this.ChkAllItems.TabIndex = 184;
            this.ChkAllItems.Text = "All Items";
            this.ChkAllItems.UseVisualStyleBackColor = true;
            this.ChkAllItems.CheckedChanged += new System.EventHandler(this.ChkAllItems_CheckedChanged);
            // 
            // lblRes
            // 
            this.lblRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRes.Enabled = false;
            this.lblRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRes.Location = new System.Drawing.Point(642, 60);
            this.lblRes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(264, 27);
            this.lblRes.TabIndex = 180;
            this.lblRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRes.Click += new System.EventHandler(this.lblRes_Click);
            // 
            // rbtByItem
            // 
            this.rbtByItem.AutoSize = true;
            this.rbtByItem.Checked = true;
            this.rbtByItem.Location = new System.Drawing.Point(106, 66);
            this.rbtByItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtByItem.Name = "rbtByItem";
            this.rbtByItem.Size = new System.Drawing.Size(65, 19);
            this.rbtByItem.TabIndex = 4;
            this.rbtByItem.TabStop = true;
            this.rbtByItem.Text = "By Item";
            this.rbtByItem.UseVisualStyleBackColor = true;
            // 
            // ChkTreelist
            // 
            this.ChkTreelist.AutoSize = true;
            this.ChkTreelist.Location = new System.Drawing.Point(13, 29);
            this.ChkTreelist.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkTreelist.Name = "ChkTreelist";
            this.ChkTreelist.Size = new System.Drawing.Size(65, 19);
            this.ChkTreelist.TabIndex = 183;
            this.ChkTreelist.Text = "TreeList";
            this.ChkTreelist.UseVisualStyleBackColor = true;
            this.ChkTreelist.CheckedChanged += new System.EventHandler(this.ChkTreelist_CheckedChanged);
            // 
            // lblItem
            // 
            this.lblItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem.Location = new System.Drawing.Point(259, 57);
            this.lblItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(224, 27);
            this.lblItem.TabIndex = 177;
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItem.Click += new System.EventHandler(this.lblItem_Click);
            // 
            // chkAllCompLevels
            // 
            this.chkAllCompLevels.AutoSize = true;
            this.chkAllCompLevels.Location = new System.Drawing.Point(503, 62);
            this.chkAllCompLevels.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAllCompLevels.Name = "chkAllCompLevels";
            this.chkAllCompLevels.Size = new System.Drawing.Size(111, 19);
            this.chkAllCompLevels.TabIndex = 182;
            this.chkAllCompLevels.Text = "All Comp Levels";
            this.chkAllCompLevels.UseVisualStyleBackColor = true;
            this.chkAllCompLevels.CheckedChanged += new System.EventHandler(this.chkAllCompLevels_CheckedChanged);
            // 
            // rbtTenderQty
            // 
            this.rbtTenderQty.AutoSize = true;
            this.rbtTenderQty.Location = new System.Drawing.Point(35, 30);
            this.rbtTenderQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtTenderQty.Name = "rbtTenderQty";
            this.rbtTenderQty.Size = new System.Drawing.Size(118, 19);
            this.rbtTenderQty.TabIndex = 182;
            this.rbtTenderQty.Text = "BOQ / Tender Qty";
            this.rbtTenderQty.UseVisualStyleBackColor = true;
            this.rbtTenderQty.CheckedChanged += new System.EventHandler(this.rbtTenderQty_CheckedChanged);
            // 
            // rbtEstQty
            // 
            this.rbtEstQty.AutoSize = true;
            this.rbtEstQty.Checked = true;
            this.rbtEstQty.Location = new System.Drawing.Point(35, 65);
            this.rbtEstQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtEstQty.Name = "rbtEstQty";
            this.rbtEstQty.Size = new System.Drawing.Size(109, 19);
            this.rbtEstQty.TabIndex = 183;
            this.rbtEstQty.TabStop = true;
            this.rbtEstQty.Text = "Design / Est Qty";
            this.rbtEstQty.UseVisualStyleBackColor = true;
            this.rbtEstQty.CheckedChanged += new System.EventHandler(this.rbtEstQty_CheckedChanged);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(253, 66);
            this.btnGenerate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(145, 28);
            this.btnGenerate.TabIndex = 181;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // SpSh
            // 
            this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpSh.Location = new System.Drawing.Point(0, 0);
            this.SpSh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpSh.Name = "SpSh";
            this.SpSh.Size = new System.Drawing.Size(1353, 615);
            this.SpSh.TabIndex = 1;
            this.SpSh.Text = "spreadsheetControl1";
            this.SpSh.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpSh_PopupMenuShowing);
            // 
            // TL
            // 
            this.TL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TL.Location = new System.Drawing.Point(0, 0);
            this.TL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TL.MinWidth = 23;
            this.TL.Name = "TL";
            this.TL.Size = new System.Drawing.Size(1353, 615);
            this.TL.TabIndex = 0;
            this.TL.TreeLevelWidth = 21;
            // 
            // frmPTMRes_PrjQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1367, 749);
            this.Controls.Add(this.splitContainer1);
            this.mnuResToolsWrite = new System.Windows.Forms.ToolStripMenuItem("Write", null, this.mnuResToolsWrite_Click);
            this.mnuResTools = new System.Windows.Forms.ToolStripMenuItem("Tools", null, this.mnuResToolsWrite);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuStrip1.Items.Add(this.mnuResTools);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmPTMRes_PrjQty";
            this.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resource Required";
            this.Load += new System.EventHandler(this.frmResBasicRates_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TL)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.RadioButton rbtClubItem;
        private System.Windows.Forms.RadioButton rbtByItem;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.CheckBox chkAllCompLevels;
        private DevExpress.XtraTreeList.TreeList TL;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh;
        private System.Windows.Forms.CheckBox ChkTreelist;
        private System.Windows.Forms.CheckBox ChkAllRes;
        private System.Windows.Forms.CheckBox ChkAllItems;
        private System.Windows.Forms.RadioButton rbtTenderQty;
        private System.Windows.Forms.RadioButton rbtEstQty;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuResTools;
        private System.Windows.Forms.ToolStripMenuItem mnuResToolsWrite;
    }
}
