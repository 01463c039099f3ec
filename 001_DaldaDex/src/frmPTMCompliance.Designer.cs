namespace DaldaDex
{
    partial class frmPTMCompliance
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMCompliance));
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.mSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.MyToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TT = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.cmbPhDPR = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnDPRDatePre = new System.Windows.Forms.Button();
            this.txtDPRDate = new System.Windows.Forms.TextBox();
            this.btnDPRDateNext = new System.Windows.Forms.Button();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.xDPRCalender = new System.Windows.Forms.MonthCalendar();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SpShComp = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).BeginInit();
            this.splitContainer17.Panel1.SuspendLayout();
            this.splitContainer17.Panel2.SuspendLayout();
            this.splitContainer17.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(4, 721);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(1362, 25);
            this.lblStatus.TabIndex = 161;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer20
            // 
            this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer20.IsSplitterFixed = true;
            this.splitContainer20.Location = new System.Drawing.Point(4, 3);
            this.splitContainer20.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer20.Name = "splitContainer20";
            this.splitContainer20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            this.splitContainer20.Panel1.Controls.Add(this.cmbPhDPR);
            this.splitContainer20.Panel1.Controls.Add(this.label24);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRDatePre);
            this.splitContainer20.Panel1.Controls.Add(this.txtDPRDate);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRDateNext);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.splitContainer17);
            this.splitContainer20.Size = new System.Drawing.Size(1362, 718);
            this.splitContainer20.SplitterDistance = 72;
            this.splitContainer20.SplitterWidth = 5;
            this.splitContainer20.TabIndex = 3;
            // 
            // cmbPhDPR
            // 
            this.cmbPhDPR.FormattingEnabled = true;
            this.cmbPhDPR.Location = new System.Drawing.Point(15, 27);
            this.cmbPhDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbPhDPR.Name = "cmbPhDPR";
            this.cmbPhDPR.Size = new System.Drawing.Size(271, 23);
            this.cmbPhDPR.TabIndex = 408;
            this.cmbPhDPR.SelectedIndexChanged += new System.EventHandler(this.cmbDPRPhases_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(19, 6);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(34, 16);
            this.label24.TabIndex = 407;
            this.label24.Text = "DPR";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDPRDatePre
            // 
            this.btnDPRDatePre.Location = new System.Drawing.Point(700, 23);
            this.btnDPRDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDatePre.Name = "btnDPRDatePre";
            this.btnDPRDatePre.Size = new System.Drawing.Size(43, 28);
            this.btnDPRDatePre.TabIndex = 209;
            this.btnDPRDatePre.Text = "<";
            this.btnDPRDatePre.UseVisualStyleBackColor = true;
            this.btnDPRDatePre.Click += new System.EventHandler(this.btnDPRDatePre_Click);
            // 
            // txtDPRDate
            // 
            this.txtDPRDate.Location = new System.Drawing.Point(750, 25);
            this.txtDPRDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDPRDate.Name = "txtDPRDate";
            this.txtDPRDate.Size = new System.Drawing.Size(107, 23);
            this.txtDPRDate.TabIndex = 215;
            this.txtDPRDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDPRDate.TextChanged += new System.EventHandler(this.txtDPRDate_TextChanged);
            this.txtDPRDate.DoubleClick += new System.EventHandler(this.txtDPRDate_DoubleClick);
            // 
            // btnDPRDateNext
            // 
            this.btnDPRDateNext.Location = new System.Drawing.Point(864, 23);
            this.btnDPRDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDateNext.Name = "btnDPRDateNext";
            this.btnDPRDateNext.Size = new System.Drawing.Size(43, 28);
            this.btnDPRDateNext.TabIndex = 211;
            this.btnDPRDateNext.Text = ">";
            this.btnDPRDateNext.UseVisualStyleBackColor = true;
            this.btnDPRDateNext.Click += new System.EventHandler(this.btnDPRDateNext_Click);
            // 
            // splitContainer17
            // 
            this.splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer17.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer17.IsSplitterFixed = true;
            this.splitContainer17.Location = new System.Drawing.Point(0, 0);
            this.splitContainer17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer17.Name = "splitContainer17";
            this.splitContainer17.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer17.Panel1
            // 
            this.splitContainer17.Panel1.Controls.Add(this.xDPRCalender);
            this.splitContainer17.Panel1.Controls.Add(this.SpShDPR);
            // 
            // splitContainer17.Panel2
            // 
            this.splitContainer17.Panel2.Controls.Add(this.SpShComp);
            this.splitContainer17.Size = new System.Drawing.Size(1362, 641);
            this.splitContainer17.SplitterDistance = 346;
            this.splitContainer17.SplitterWidth = 5;
            this.splitContainer17.TabIndex = 397;
            // 
            // xDPRCalender
            // 
            this.xDPRCalender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xDPRCalender.Location = new System.Drawing.Point(254, 10);
            this.xDPRCalender.Margin = new System.Windows.Forms.Padding(10);
            this.xDPRCalender.Name = "xDPRCalender";
            this.xDPRCalender.TabIndex = 213;
            this.xDPRCalender.Visible = false;
            this.xDPRCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xDPRCalender_DateSelected);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDPR.Location = new System.Drawing.Point(0, 0);
            this.SpShDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(1360, 344);
            this.SpShDPR.TabIndex = 205;
            this.SpShDPR.Text = "spreadsheetControl1";
            this.SpShDPR.Click += new System.EventHandler(this.SpShDPR_Click);
            this.SpShDPR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPR_MouseClick);
            // 
            // SpShComp
            // 
            this.SpShComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShComp.Location = new System.Drawing.Point(0, 0);
            this.SpShComp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShComp.Name = "SpShComp";
            this.SpShComp.Size = new System.Drawing.Size(1360, 288);
            this.SpShComp.TabIndex = 275;
            this.SpShComp.Text = "spreadsheetControl1";
            this.SpShComp.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShComp_PopupMenuShowing);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmPTMCompliance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.splitContainer20);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmPTMCompliance";
            this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compliances";
            this.Load += new System.EventHandler(this.frmPTMCompliance_Load);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel1.PerformLayout();
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.splitContainer17.Panel1.ResumeLayout(false);
            this.splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).EndInit();
            this.splitContainer17.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.SaveFileDialog mSaveFile;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ToolTip MyToolTip;
        private System.Windows.Forms.ToolTip TT;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer20;
        private System.Windows.Forms.ComboBox cmbPhDPR;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnDPRDatePre;
        private System.Windows.Forms.TextBox txtDPRDate;
        private System.Windows.Forms.Button btnDPRDateNext;
        private System.Windows.Forms.SplitContainer splitContainer17;
        private System.Windows.Forms.MonthCalendar xDPRCalender;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShComp;
    }
}
