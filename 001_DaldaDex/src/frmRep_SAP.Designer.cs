namespace DaldaDex
{
    partial class frmRep_SAP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRep_SAP));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabSAPDailyDataEntry = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbPhase = new System.Windows.Forms.ComboBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.btnSaveColMap = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.btnShowByDPR = new System.Windows.Forms.Button();
            this.btnDatePre = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.btnDateNext = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.Cal = new System.Windows.Forms.MonthCalendar();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabQtySch = new System.Windows.Forms.TabPage();
            this.tabWeekWiseProgram = new System.Windows.Forms.TabPage();
            this.TC.SuspendLayout();
            this.tabSAPDailyDataEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabSAPDailyDataEntry);
            this.TC.Controls.Add(this.tabQtySch);
            this.TC.Controls.Add(this.tabWeekWiseProgram);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(4, 3);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1362, 743);
            this.TC.TabIndex = 0;
            // 
            // tabSAPDailyDataEntry
            // 
            this.tabSAPDailyDataEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSAPDailyDataEntry.Controls.Add(this.splitContainer1);
            this.tabSAPDailyDataEntry.Location = new System.Drawing.Point(4, 24);
            this.tabSAPDailyDataEntry.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabSAPDailyDataEntry.Name = "tabSAPDailyDataEntry";
            this.tabSAPDailyDataEntry.Size = new System.Drawing.Size(1354, 715);
            this.tabSAPDailyDataEntry.TabIndex = 2;
            this.tabSAPDailyDataEntry.Text = "SAP Daily Data Entry";
            this.tabSAPDailyDataEntry.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbPhase);
            this.splitContainer1.Panel1.Controls.Add(this.lbl3);
            this.splitContainer1.Panel1.Controls.Add(this.btnSaveColMap);
            this.splitContainer1.Panel1.Controls.Add(this.btnExit);
            this.splitContainer1.Panel1.Controls.Add(this.btnShowAll);
            this.splitContainer1.Panel1.Controls.Add(this.btnShowByDPR);
            this.splitContainer1.Panel1.Controls.Add(this.btnDatePre);
            this.splitContainer1.Panel1.Controls.Add(this.txtDate);
            this.splitContainer1.Panel1.Controls.Add(this.btnDateNext);
            this.splitContainer1.Panel1.Controls.Add(this.label22);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Cal);
            this.splitContainer1.Panel2.Controls.Add(this.SpShDPR);
            this.splitContainer1.Size = new System.Drawing.Size(1352, 713);
            this.splitContainer1.SplitterDistance = 58;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // cmbPhase
            // 
            this.cmbPhase.FormattingEnabled = true;
            this.cmbPhase.Location = new System.Drawing.Point(274, 23);
            this.cmbPhase.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbPhase.Name = "cmbPhase";
            this.cmbPhase.Size = new System.Drawing.Size(277, 23);
            this.cmbPhase.TabIndex = 256;
            this.cmbPhase.SelectedIndexChanged += new System.EventHandler(this.cmbPhase_SelectedIndexChanged);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(278, 6);
            this.lbl3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(84, 15);
            this.lbl3.TabIndex = 257;
            this.lbl3.Text = "Phase-SubSets";
            // 
            // btnSaveColMap
            // 
            this.btnSaveColMap.Location = new System.Drawing.Point(839, 17);
            this.btnSaveColMap.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSaveColMap.Name = "btnSaveColMap";
            this.btnSaveColMap.Size = new System.Drawing.Size(117, 29);
            this.btnSaveColMap.TabIndex = 255;
            this.btnSaveColMap.Text = "Save Col Map";
            this.btnSaveColMap.UseVisualStyleBackColor = true;
            this.btnSaveColMap.Click += new System.EventHandler(this.btnSaveColMap_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Gainsboro;
            this.btnExit.Location = new System.Drawing.Point(1213, 17);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(117, 29);
            this.btnExit.TabIndex = 254;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            // 
            // btnShowAll
            // 
            this.btnShowAll.Location = new System.Drawing.Point(1089, 17);
            this.btnShowAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(117, 29);
            this.btnShowAll.TabIndex = 253;
            this.btnShowAll.Text = "Show All";
            this.btnShowAll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnShowAll.UseVisualStyleBackColor = true;
            // 
            // btnShowByDPR
            // 
            this.btnShowByDPR.Location = new System.Drawing.Point(963, 17);
            this.btnShowByDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnShowByDPR.Name = "btnShowByDPR";
            this.btnShowByDPR.Size = new System.Drawing.Size(117, 29);
            this.btnShowByDPR.TabIndex = 252;
            this.btnShowByDPR.Text = "Show By DPR";
            this.btnShowByDPR.UseVisualStyleBackColor = true;
            // 
            // btnDatePre
            // 
            this.btnDatePre.Location = new System.Drawing.Point(12, 23);
            this.btnDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDatePre.Name = "btnDatePre";
            this.btnDatePre.Size = new System.Drawing.Size(37, 27);
            this.btnDatePre.TabIndex = 250;
            this.btnDatePre.Text = "<";
            this.btnDatePre.UseVisualStyleBackColor = true;
            this.btnDatePre.Click += new System.EventHandler(this.btnDatePre_Click);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(56, 25);
            this.txtDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(129, 23);
            this.txtDate.TabIndex = 249;
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtDate_MouseDoubleClick);
            // 
            // btnDateNext
            // 
            this.btnDateNext.Location = new System.Drawing.Point(192, 23);
            this.btnDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDateNext.Name = "btnDateNext";
            this.btnDateNext.Size = new System.Drawing.Size(37, 27);
            this.btnDateNext.TabIndex = 251;
            this.btnDateNext.Text = ">";
            this.btnDateNext.UseVisualStyleBackColor = true;
            this.btnDateNext.Click += new System.EventHandler(this.btnDateNext_Click);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(59, 7);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 17);
            this.label22.TabIndex = 248;
            this.label22.Text = "Date";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cal
            // 
            this.Cal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cal.Location = new System.Drawing.Point(44, 28);
            this.Cal.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.Cal.Name = "Cal";
            this.Cal.TabIndex = 252;
            this.Cal.Visible = false;
            this.Cal.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.Cal_DateSelected);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDPR.Location = new System.Drawing.Point(0, 0);
            this.SpShDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(1350, 648);
            this.SpShDPR.TabIndex = 1;
            this.SpShDPR.Text = "spreadsheetControl1";
            this.SpShDPR.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPR_PopupMenuShowing);
            this.SpShDPR.ActiveSheetChanged += new DevExpress.Spreadsheet.ActiveSheetChangedEventHandler(this.SpShDPR_ActiveSheetChanged);
            this.SpShDPR.Click += new System.EventHandler(this.SpShDPR_Click);
            this.SpShDPR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPR_MouseClick);
            // 
            // tabQtySch
            // 
            this.tabQtySch.Location = new System.Drawing.Point(4, 24);
            this.tabQtySch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabQtySch.Name = "tabQtySch";
            this.tabQtySch.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabQtySch.Size = new System.Drawing.Size(1354, 715);
            this.tabQtySch.TabIndex = 0;
            this.tabQtySch.Text = "Quantity Schedule";
            this.tabQtySch.UseVisualStyleBackColor = true;
            // 
            // tabWeekWiseProgram
            // 
            this.tabWeekWiseProgram.Location = new System.Drawing.Point(4, 24);
            this.tabWeekWiseProgram.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWeekWiseProgram.Name = "tabWeekWiseProgram";
            this.tabWeekWiseProgram.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWeekWiseProgram.Size = new System.Drawing.Size(1354, 715);
            this.tabWeekWiseProgram.TabIndex = 1;
            this.tabWeekWiseProgram.Text = "Week Wise Program";
            this.tabWeekWiseProgram.UseVisualStyleBackColor = true;
            // 
            // frmRep_SAP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmRep_SAP";
            this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report HG";
            this.Load += new System.EventHandler(this.frmRepHG1_Load);
            this.TC.ResumeLayout(false);
            this.tabSAPDailyDataEntry.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabQtySch;
        private System.Windows.Forms.TabPage tabWeekWiseProgram;
        private System.Windows.Forms.TabPage tabSAPDailyDataEntry;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnSaveColMap;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.Button btnShowByDPR;
        private System.Windows.Forms.Button btnDatePre;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Button btnDateNext;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.MonthCalendar Cal;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;
        private System.Windows.Forms.ComboBox cmbPhase;
        private System.Windows.Forms.Label lbl3;
    }
}
