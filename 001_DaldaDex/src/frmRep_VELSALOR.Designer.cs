namespace DaldaDex
{
    partial class frmRep_VELSALOR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRep_VELSALOR));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabSAPDailyDataEntry = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnShow = new System.Windows.Forms.Button();
            this.cmbPhase = new System.Windows.Forms.ComboBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDatePre = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.btnDateNext = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.Cal = new System.Windows.Forms.MonthCalendar();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnDateRange = new System.Windows.Forms.Button();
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
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(3, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1240, 648);
            this.TC.TabIndex = 0;
            // 
            // tabSAPDailyDataEntry
            // 
            this.tabSAPDailyDataEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSAPDailyDataEntry.Controls.Add(this.splitContainer1);
            this.tabSAPDailyDataEntry.Location = new System.Drawing.Point(4, 22);
            this.tabSAPDailyDataEntry.Name = "tabSAPDailyDataEntry";
            this.tabSAPDailyDataEntry.Size = new System.Drawing.Size(1232, 622);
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
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnDateRange);
            this.splitContainer1.Panel1.Controls.Add(this.btnShow);
            this.splitContainer1.Panel1.Controls.Add(this.cmbPhase);
            this.splitContainer1.Panel1.Controls.Add(this.lbl3);
            this.splitContainer1.Panel1.Controls.Add(this.btnExit);
            this.splitContainer1.Panel1.Controls.Add(this.btnDatePre);
            this.splitContainer1.Panel1.Controls.Add(this.txtDate);
            this.splitContainer1.Panel1.Controls.Add(this.btnDateNext);
            this.splitContainer1.Panel1.Controls.Add(this.label22);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Cal);
            this.splitContainer1.Panel2.Controls.Add(this.SpShDPR);
            this.splitContainer1.Size = new System.Drawing.Size(1230, 620);
            this.splitContainer1.TabIndex = 1;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(689, 14);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 25);
            this.btnShow.TabIndex = 258;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // cmbPhase
            // 
            this.cmbPhase.FormattingEnabled = true;
            this.cmbPhase.Location = new System.Drawing.Point(235, 20);
            this.cmbPhase.Name = "cmbPhase";
            this.cmbPhase.Size = new System.Drawing.Size(238, 21);
            this.cmbPhase.TabIndex = 256;
            this.cmbPhase.SelectedIndexChanged += new System.EventHandler(this.cmbPhase_SelectedIndexChanged);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(238, 5);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(80, 13);
            this.lbl3.TabIndex = 257;
            this.lbl3.Text = "Phase-SubSets";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Gainsboro;
            this.btnExit.Location = new System.Drawing.Point(1115, 14);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 25);
            this.btnExit.TabIndex = 254;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDatePre
            // 
            this.btnDatePre.Location = new System.Drawing.Point(10, 20);
            this.btnDatePre.Name = "btnDatePre";
            this.btnDatePre.Size = new System.Drawing.Size(32, 23);
            this.btnDatePre.TabIndex = 250;
            this.btnDatePre.Text = "<";
            this.btnDatePre.UseVisualStyleBackColor = true;
            this.btnDatePre.Click += new System.EventHandler(this.btnDatePre_Click);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(48, 22);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(111, 20);
            this.txtDate.TabIndex = 249;
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtDate_MouseDoubleClick);
            // 
            // btnDateNext
            // 
            this.btnDateNext.Location = new System.Drawing.Point(165, 20);
            this.btnDateNext.Name = "btnDateNext";
            this.btnDateNext.Size = new System.Drawing.Size(32, 23);
            this.btnDateNext.TabIndex = 251;
            this.btnDateNext.Text = ">";
            this.btnDateNext.UseVisualStyleBackColor = true;
            this.btnDateNext.Click += new System.EventHandler(this.btnDateNext_Click);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(51, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 15);
            this.label22.TabIndex = 248;
            this.label22.Text = "Date";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cal
            // 
            this.Cal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cal.Location = new System.Drawing.Point(38, 24);
            this.Cal.Name = "Cal";
            this.Cal.TabIndex = 252;
            this.Cal.Visible = false;
            this.Cal.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.Cal_DateSelected);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDPR.Location = new System.Drawing.Point(0, 0);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(1228, 564);
            this.SpShDPR.TabIndex = 1;
            this.SpShDPR.Text = "spreadsheetControl1";
            this.SpShDPR.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPR_PopupMenuShowing);
            // 
            // btnDateRange
            // 
            this.btnDateRange.Location = new System.Drawing.Point(1009, 14);
            this.btnDateRange.Name = "btnDateRange";
            this.btnDateRange.Size = new System.Drawing.Size(100, 25);
            this.btnDateRange.TabIndex = 259;
            this.btnDateRange.Text = "Date Range";
            this.btnDateRange.UseVisualStyleBackColor = true;
            this.btnDateRange.Click += new System.EventHandler(this.btnDateRange_Click);
            // 
            // frmRep_VELSALOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 654);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRep_VELSALOR";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELSALOR SAP Data Submitt";
            this.Load += new System.EventHandler(this.frmRep_VELSALOR_Load);
            this.TC.ResumeLayout(false);
            this.tabSAPDailyDataEntry.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl TC;
 
        private System.Windows.Forms.TabPage tabSAPDailyDataEntry;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDatePre;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Button btnDateNext;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.MonthCalendar Cal;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;
        private System.Windows.Forms.ComboBox cmbPhase;
        private System.Windows.Forms.Label lbl3;
  

        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnDateRange;
    }
}
