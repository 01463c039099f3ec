namespace DaldaDex
{
    partial class frmPTMTaskA_RFIProcess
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMTaskA_RFIProcess));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.label15 = new System.Windows.Forms.Label();
            this.SpShRFI = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.cmbRFI = new System.Windows.Forms.ComboBox();
            this.btnReSet = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblChTo = new System.Windows.Forms.Label();
            this.txtCHTo = new System.Windows.Forms.TextBox();
            this.lblChFrom = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtChFrom = new System.Windows.Forms.TextBox();
            this.xCal = new System.Windows.Forms.MonthCalendar();
            this.SpshRFIStatus = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(950, 364);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.label15);
            this.splitContainer3.Panel2.Controls.Add(this.SpShRFI);
            this.splitContainer3.Size = new System.Drawing.Size(300, 364);
            this.splitContainer3.SplitterDistance = 30;
            this.splitContainer3.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Padding = new System.Windows.Forms.Padding(5);
            this.label15.Size = new System.Drawing.Size(298, 28);
            this.label15.TabIndex = 278;
            this.label15.Text = "RFI";
            // 
            // SpShRFI
            // 
            this.SpShRFI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShRFI.Location = new System.Drawing.Point(0, 0);
            this.SpShRFI.Name = "SpShRFI";
            this.SpShRFI.Options.HorizontalScrollbar.Visibility = DevExpress.XtraSpreadsheet.SpreadsheetScrollbarVisibility.Hidden;
            this.SpShRFI.Options.VerticalScrollbar.Visibility = DevExpress.XtraSpreadsheet.SpreadsheetScrollbarVisibility.Hidden;
            this.SpShRFI.Options.View.ShowColumnHeaders = false;
            this.SpShRFI.Options.View.ShowRowHeaders = false;
            this.SpShRFI.Size = new System.Drawing.Size(298, 328);
            this.SpShRFI.TabIndex = 0;
            this.SpShRFI.Text = "spreadsheetControl1";
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.btnDelete);
            this.splitContainer2.Panel1.Controls.Add(this.txtDate);
            this.splitContainer2.Panel1.Controls.Add(this.cmbRFI);
            this.splitContainer2.Panel1.Controls.Add(this.btnReSet);
            this.splitContainer2.Panel1.Controls.Add(this.btnSave);
            this.splitContainer2.Panel1.Controls.Add(this.txtRemark);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1.Controls.Add(this.lblChTo);
            this.splitContainer2.Panel1.Controls.Add(this.txtCHTo);
            this.splitContainer2.Panel1.Controls.Add(this.lblChFrom);
            this.splitContainer2.Panel1.Controls.Add(this.txtQty);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.txtChFrom);
            this.splitContainer2.Panel2.Controls.Add(this.xCal);
            this.splitContainer2.Panel2.Controls.Add(this.SpshRFIStatus);
            this.splitContainer2.Size = new System.Drawing.Size(646, 364);
            this.splitContainer2.SplitterDistance = 90;
            this.splitContainer2.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(415, 55);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(94, 25);
            this.btnDelete.TabIndex = 234;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtDate
            // 
            this.txtDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDate.Location = new System.Drawing.Point(15, 57);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(94, 22);
            this.txtDate.TabIndex = 233;
            this.txtDate.Click += new System.EventHandler(this.txtDate_Click);
            // 
            // cmbRFI
            // 
            this.cmbRFI.FormattingEnabled = true;
            this.cmbRFI.Location = new System.Drawing.Point(115, 58);
            this.cmbRFI.Name = "cmbRFI";
            this.cmbRFI.Size = new System.Drawing.Size(194, 21);
            this.cmbRFI.TabIndex = 232;
            this.cmbRFI.SelectedIndexChanged += new System.EventHandler(this.cmbRFI_SelectedIndexChanged);
            // 
            // btnReSet
            // 
            this.btnReSet.Location = new System.Drawing.Point(515, 55);
            this.btnReSet.Name = "btnReSet";
            this.btnReSet.Size = new System.Drawing.Size(94, 25);
            this.btnReSet.TabIndex = 231;
            this.btnReSet.Text = "ReSet";
            this.btnReSet.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(315, 56);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 25);
            this.btnSave.TabIndex = 227;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(315, 25);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(340, 22);
            this.txtRemark.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(318, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 16);
            this.label1.TabIndex = 25;
            this.label1.Text = "Remark";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChTo
            // 
            this.lblChTo.AutoSize = true;
            this.lblChTo.Enabled = false;
            this.lblChTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChTo.Location = new System.Drawing.Point(118, 7);
            this.lblChTo.Name = "lblChTo";
            this.lblChTo.Size = new System.Drawing.Size(43, 16);
            this.lblChTo.TabIndex = 21;
            this.lblChTo.Text = "CH To";
            this.lblChTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCHTo
            // 
            this.txtCHTo.Enabled = false;
            this.txtCHTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHTo.Location = new System.Drawing.Point(115, 25);
            this.txtCHTo.Name = "txtCHTo";
            this.txtCHTo.Size = new System.Drawing.Size(94, 22);
            this.txtCHTo.TabIndex = 22;
            // 
            // lblChFrom
            // 
            this.lblChFrom.AutoSize = true;
            this.lblChFrom.Enabled = false;
            this.lblChFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChFrom.Location = new System.Drawing.Point(18, 7);
            this.lblChFrom.Name = "lblChFrom";
            this.lblChFrom.Size = new System.Drawing.Size(60, 16);
            this.lblChFrom.TabIndex = 19;
            this.lblChFrom.Text = "CH From";
            this.lblChFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(215, 25);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(94, 22);
            this.txtQty.TabIndex = 24;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(218, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "Quantity";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtChFrom
            // 
            this.txtChFrom.Enabled = false;
            this.txtChFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChFrom.Location = new System.Drawing.Point(15, 25);
            this.txtChFrom.Name = "txtChFrom";
            this.txtChFrom.Size = new System.Drawing.Size(94, 22);
            this.txtChFrom.TabIndex = 20;
            // 
            // xCal
            // 
            this.xCal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCal.Location = new System.Drawing.Point(243, 31);
            this.xCal.Name = "xCal";
            this.xCal.TabIndex = 248;
            this.xCal.Visible = false;
            this.xCal.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCal_DateSelected);
            // 
            // SpshRFIStatus
            // 
            this.SpshRFIStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpshRFIStatus.Location = new System.Drawing.Point(0, 0);
            this.SpshRFIStatus.Name = "SpshRFIStatus";
            this.SpshRFIStatus.Options.View.ShowColumnHeaders = false;
            this.SpshRFIStatus.Options.View.ShowRowHeaders = false;
            this.SpshRFIStatus.Size = new System.Drawing.Size(644, 268);
            this.SpshRFIStatus.TabIndex = 1;
            this.SpshRFIStatus.Text = "spreadsheetControl3";
            // 
            // frmPTMTaskA_RFIProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(956, 370);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPTMTaskA_RFIProcess";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPTMTaskA_RFIProcess";
            this.Load += new System.EventHandler(this.frmPTMTaskA_RFIProcess_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRFI;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpshRFIStatus;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblChTo;
        private System.Windows.Forms.TextBox txtCHTo;
        private System.Windows.Forms.Label lblChFrom;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtChFrom;
        private System.Windows.Forms.Button btnReSet;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.ComboBox cmbRFI;
        private System.Windows.Forms.MonthCalendar xCal;
        private System.Windows.Forms.Button btnDelete;
    }
}
