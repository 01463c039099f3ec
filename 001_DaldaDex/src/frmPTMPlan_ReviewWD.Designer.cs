namespace DaldaDex
{
    partial class frmPTMPlan_ReviewWD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMPlan_ReviewWD));
            this.splitContainer37 = new System.Windows.Forms.SplitContainer();
            this.splitContainer39 = new System.Windows.Forms.SplitContainer();
            this.chkRevWDClubWF = new System.Windows.Forms.CheckBox();
            this.btnRevWDNonLinQty = new System.Windows.Forms.Button();
            this.btnRevWDLinQty = new System.Windows.Forms.Button();
            this.btnRevWDLinKm = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.ChkWDReviewShowFTD = new System.Windows.Forms.CheckBox();
            this.txtReviewWDDate = new System.Windows.Forms.TextBox();
            this.ChkWDReviewShowMinor = new System.Windows.Forms.CheckBox();
            this.btnReviewWDDateNext = new System.Windows.Forms.Button();
            this.btnReviewWDDatePre = new System.Windows.Forms.Button();
            this.cmbReviewWDPhAID2 = new System.Windows.Forms.ComboBox();
            this.cmbReviewWDRefPhPlan = new System.Windows.Forms.ComboBox();
            this.cmbReviewWDPhAID1 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.xCalReviewWD = new System.Windows.Forms.MonthCalendar();
            this.SpShReviewWD = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer37)).BeginInit();
            this.splitContainer37.Panel1.SuspendLayout();
            this.splitContainer37.Panel2.SuspendLayout();
            this.splitContainer37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer39)).BeginInit();
            this.splitContainer39.Panel1.SuspendLayout();
            this.splitContainer39.Panel2.SuspendLayout();
            this.splitContainer39.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer37
            // 
            this.splitContainer37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer37.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer37.IsSplitterFixed = true;
            this.splitContainer37.Location = new System.Drawing.Point(3, 3);
            this.splitContainer37.Name = "splitContainer37";
            this.splitContainer37.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer37.Panel1
            // 
            this.splitContainer37.Panel1.Controls.Add(this.splitContainer39);
            // 
            // splitContainer37.Panel2
            // 
            this.splitContainer37.Panel2.Controls.Add(this.xCalReviewWD);
            this.splitContainer37.Panel2.Controls.Add(this.SpShReviewWD);
            this.splitContainer37.Size = new System.Drawing.Size(1278, 655);
            this.splitContainer37.SplitterDistance = 80;
            this.splitContainer37.TabIndex = 14;
            // 
            // splitContainer39
            // 
            this.splitContainer39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer39.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer39.IsSplitterFixed = true;
            this.splitContainer39.Location = new System.Drawing.Point(0, 0);
            this.splitContainer39.Name = "splitContainer39";
            // 
            // splitContainer39.Panel1
            // 
            this.splitContainer39.Panel1.Controls.Add(this.chkRevWDClubWF);
            this.splitContainer39.Panel1.Controls.Add(this.btnRevWDNonLinQty);
            this.splitContainer39.Panel1.Controls.Add(this.btnRevWDLinQty);
            this.splitContainer39.Panel1.Controls.Add(this.btnRevWDLinKm);
            this.splitContainer39.Panel1.Controls.Add(this.label24);
            this.splitContainer39.Panel1.Controls.Add(this.ChkWDReviewShowFTD);
            this.splitContainer39.Panel1.Controls.Add(this.txtReviewWDDate);
            this.splitContainer39.Panel1.Controls.Add(this.ChkWDReviewShowMinor);
            this.splitContainer39.Panel1.Controls.Add(this.btnReviewWDDateNext);
            this.splitContainer39.Panel1.Controls.Add(this.btnReviewWDDatePre);
            // 
            // splitContainer39.Panel2
            // 
            this.splitContainer39.Panel2.Controls.Add(this.cmbReviewWDPhAID2);
            this.splitContainer39.Panel2.Controls.Add(this.cmbReviewWDRefPhPlan);
            this.splitContainer39.Panel2.Controls.Add(this.cmbReviewWDPhAID1);
            this.splitContainer39.Panel2.Controls.Add(this.label29);
            this.splitContainer39.Panel2.Controls.Add(this.label27);
            this.splitContainer39.Panel2.Controls.Add(this.label30);
            this.splitContainer39.Size = new System.Drawing.Size(1278, 80);
            this.splitContainer39.SplitterDistance = 600;
            this.splitContainer39.TabIndex = 219;
            // 
            // chkRevWDClubWF
            // 
            this.chkRevWDClubWF.AutoSize = true;
            this.chkRevWDClubWF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRevWDClubWF.Location = new System.Drawing.Point(461, 10);
            this.chkRevWDClubWF.Name = "chkRevWDClubWF";
            this.chkRevWDClubWF.Size = new System.Drawing.Size(78, 19);
            this.chkRevWDClubWF.TabIndex = 237;
            this.chkRevWDClubWF.Text = "Club WFs";
            this.chkRevWDClubWF.UseVisualStyleBackColor = true;
            this.chkRevWDClubWF.CheckedChanged += new System.EventHandler(this.chkRevWDClubWF_CheckedChanged);
            // 
            // btnRevWDNonLinQty
            // 
            this.btnRevWDNonLinQty.Location = new System.Drawing.Point(457, 38);
            this.btnRevWDNonLinQty.Name = "btnRevWDNonLinQty";
            this.btnRevWDNonLinQty.Size = new System.Drawing.Size(102, 23);
            this.btnRevWDNonLinQty.TabIndex = 236;
            this.btnRevWDNonLinQty.Text = "Non Lin Qty";
            this.btnRevWDNonLinQty.UseVisualStyleBackColor = true;
            this.btnRevWDNonLinQty.Click += new System.EventHandler(this.btnRevWDNonLinQty_Click);
            // 
            // btnRevWDLinQty
            // 
            this.btnRevWDLinQty.Location = new System.Drawing.Point(349, 38);
            this.btnRevWDLinQty.Name = "btnRevWDLinQty";
            this.btnRevWDLinQty.Size = new System.Drawing.Size(102, 23);
            this.btnRevWDLinQty.TabIndex = 234;
            this.btnRevWDLinQty.Text = "Lin Qty";
            this.btnRevWDLinQty.UseVisualStyleBackColor = true;
            this.btnRevWDLinQty.Click += new System.EventHandler(this.btnRevWDLinQty_Click);
            // 
            // btnRevWDLinKm
            // 
            this.btnRevWDLinKm.Location = new System.Drawing.Point(241, 38);
            this.btnRevWDLinKm.Name = "btnRevWDLinKm";
            this.btnRevWDLinKm.Size = new System.Drawing.Size(102, 23);
            this.btnRevWDLinKm.TabIndex = 233;
            this.btnRevWDLinKm.Text = "Lin KM";
            this.btnRevWDLinKm.UseVisualStyleBackColor = true;
            this.btnRevWDLinKm.Click += new System.EventHandler(this.btnRevWDLinKm_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(59, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(35, 16);
            this.label24.TabIndex = 224;
            this.label24.Text = "Date";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChkWDReviewShowFTD
            // 
            this.ChkWDReviewShowFTD.AutoSize = true;
            this.ChkWDReviewShowFTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkWDReviewShowFTD.Location = new System.Drawing.Point(353, 10);
            this.ChkWDReviewShowFTD.Name = "ChkWDReviewShowFTD";
            this.ChkWDReviewShowFTD.Size = new System.Drawing.Size(83, 19);
            this.ChkWDReviewShowFTD.TabIndex = 232;
            this.ChkWDReviewShowFTD.Text = "Show FTD";
            this.ChkWDReviewShowFTD.UseVisualStyleBackColor = true;
            this.ChkWDReviewShowFTD.CheckedChanged += new System.EventHandler(this.ChkWDReviewShowFTD_CheckedChanged);
            // 
            // txtReviewWDDate
            // 
            this.txtReviewWDDate.Location = new System.Drawing.Point(56, 38);
            this.txtReviewWDDate.Name = "txtReviewWDDate";
            this.txtReviewWDDate.Size = new System.Drawing.Size(92, 20);
            this.txtReviewWDDate.TabIndex = 219;
            this.txtReviewWDDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtReviewWDDate.TextChanged += new System.EventHandler(this.txtReviewWDDate_TextChanged);
            this.txtReviewWDDate.DoubleClick += new System.EventHandler(this.txtReviewWDDate_DoubleClick);
            // 
            // ChkWDReviewShowMinor
            // 
            this.ChkWDReviewShowMinor.AutoSize = true;
            this.ChkWDReviewShowMinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkWDReviewShowMinor.Location = new System.Drawing.Point(244, 10);
            this.ChkWDReviewShowMinor.Name = "ChkWDReviewShowMinor";
            this.ChkWDReviewShowMinor.Size = new System.Drawing.Size(92, 19);
            this.ChkWDReviewShowMinor.TabIndex = 225;
            this.ChkWDReviewShowMinor.Text = "Show Minor";
            this.ChkWDReviewShowMinor.UseVisualStyleBackColor = true;
            this.ChkWDReviewShowMinor.CheckedChanged += new System.EventHandler(this.ChkWDReviewShowMinor_CheckedChanged);
            // 
            // btnReviewWDDateNext
            // 
            this.btnReviewWDDateNext.Location = new System.Drawing.Point(154, 36);
            this.btnReviewWDDateNext.Name = "btnReviewWDDateNext";
            this.btnReviewWDDateNext.Size = new System.Drawing.Size(37, 24);
            this.btnReviewWDDateNext.TabIndex = 217;
            this.btnReviewWDDateNext.Text = ">";
            this.btnReviewWDDateNext.UseVisualStyleBackColor = true;
            this.btnReviewWDDateNext.Click += new System.EventHandler(this.btnReviewWDDateNext_Click);
            // 
            // btnReviewWDDatePre
            // 
            this.btnReviewWDDatePre.Location = new System.Drawing.Point(13, 36);
            this.btnReviewWDDatePre.Name = "btnReviewWDDatePre";
            this.btnReviewWDDatePre.Size = new System.Drawing.Size(37, 24);
            this.btnReviewWDDatePre.TabIndex = 216;
            this.btnReviewWDDatePre.Text = "<";
            this.btnReviewWDDatePre.UseVisualStyleBackColor = true;
            this.btnReviewWDDatePre.Click += new System.EventHandler(this.btnReviewWDDatePre_Click);
            // 
            // cmbReviewWDPhAID2
            // 
            this.cmbReviewWDPhAID2.FormattingEnabled = true;
            this.cmbReviewWDPhAID2.Location = new System.Drawing.Point(433, 31);
            this.cmbReviewWDPhAID2.Name = "cmbReviewWDPhAID2";
            this.cmbReviewWDPhAID2.Size = new System.Drawing.Size(202, 21);
            this.cmbReviewWDPhAID2.TabIndex = 235;
            this.cmbReviewWDPhAID2.SelectedIndexChanged += new System.EventHandler(this.cmbReviewWDPhAID2_SelectedIndexChanged);
            // 
            // cmbReviewWDRefPhPlan
            // 
            this.cmbReviewWDRefPhPlan.FormattingEnabled = true;
            this.cmbReviewWDRefPhPlan.Location = new System.Drawing.Point(17, 32);
            this.cmbReviewWDRefPhPlan.Name = "cmbReviewWDRefPhPlan";
            this.cmbReviewWDRefPhPlan.Size = new System.Drawing.Size(202, 21);
            this.cmbReviewWDRefPhPlan.TabIndex = 233;
            this.cmbReviewWDRefPhPlan.SelectedIndexChanged += new System.EventHandler(this.cmbReviewWDRefPhPlan_SelectedIndexChanged);
            // 
            // cmbReviewWDPhAID1
            // 
            this.cmbReviewWDPhAID1.FormattingEnabled = true;
            this.cmbReviewWDPhAID1.Location = new System.Drawing.Point(225, 32);
            this.cmbReviewWDPhAID1.Name = "cmbReviewWDPhAID1";
            this.cmbReviewWDPhAID1.Size = new System.Drawing.Size(202, 21);
            this.cmbReviewWDPhAID1.TabIndex = 234;
            this.cmbReviewWDPhAID1.SelectedIndexChanged += new System.EventHandler(this.cmbReviewWDPhAID1_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(228, 13);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(115, 16);
            this.label29.TabIndex = 227;
            this.label29.Text = "Achived Phase Lin";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(436, 13);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(138, 16);
            this.label27.TabIndex = 229;
            this.label27.Text = "Achived Phase NonLin";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(20, 13);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(98, 16);
            this.label30.TabIndex = 230;
            this.label30.Text = "Phase Ref Plan";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xCalReviewWD
            // 
            this.xCalReviewWD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalReviewWD.Location = new System.Drawing.Point(42, 23);
            this.xCalReviewWD.Name = "xCalReviewWD";
            this.xCalReviewWD.TabIndex = 218;
            this.xCalReviewWD.Visible = false;
            this.xCalReviewWD.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalReviewWD_DateSelected);
            // 
            // SpShReviewWD
            // 
            this.SpShReviewWD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShReviewWD.Location = new System.Drawing.Point(0, 0);
            this.SpShReviewWD.Name = "SpShReviewWD";
            this.SpShReviewWD.Size = new System.Drawing.Size(1276, 569);
            this.SpShReviewWD.TabIndex = 0;
            // 
            // frmPTMPlan_ReviewWD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1284, 661);
            this.Controls.Add(this.splitContainer37);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPTMPlan_ReviewWD";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Review Work Done";
            this.Load += new System.EventHandler(this.frmPTMPlan_ReviewWD_Load);
            this.splitContainer37.Panel1.ResumeLayout(false);
            this.splitContainer37.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer37)).EndInit();
            this.splitContainer37.ResumeLayout(false);
            this.splitContainer39.Panel1.ResumeLayout(false);
            this.splitContainer39.Panel1.PerformLayout();
            this.splitContainer39.Panel2.ResumeLayout(false);
            this.splitContainer39.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer39)).EndInit();
            this.splitContainer39.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer37;
        private System.Windows.Forms.SplitContainer splitContainer39;
        private System.Windows.Forms.CheckBox chkRevWDClubWF;
        private System.Windows.Forms.Button btnRevWDNonLinQty;
        private System.Windows.Forms.Button btnRevWDLinQty;
        private System.Windows.Forms.Button btnRevWDLinKm;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox ChkWDReviewShowFTD;
        private System.Windows.Forms.TextBox txtReviewWDDate;
        private System.Windows.Forms.CheckBox ChkWDReviewShowMinor;
        private System.Windows.Forms.Button btnReviewWDDateNext;
        private System.Windows.Forms.Button btnReviewWDDatePre;
        private System.Windows.Forms.ComboBox cmbReviewWDPhAID2;
        private System.Windows.Forms.ComboBox cmbReviewWDRefPhPlan;
        private System.Windows.Forms.ComboBox cmbReviewWDPhAID1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.MonthCalendar xCalReviewWD;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShReviewWD;
    }
}
