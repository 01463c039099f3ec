#nullable disable
namespace DaldaDex
{
    partial class frmRepReConRT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepReConRT));
            TC = new TabControl();
            tabRT = new TabPage();
            splitContainer11 = new SplitContainer();
            chkReconcileDPR = new CheckBox();
            btnRT456Details = new Button();
            lbl4 = new Label();
            cmbPhaseLin = new ComboBox();
            cmbPhaseNonLin = new ComboBox();
            label3 = new Label();
            cmbMonth = new ComboBox();
            lbl3 = new Label();
            btnPDExit = new Button();
            btnProcess = new Button();
            SpShRT = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabDPR = new TabPage();
            splitContainer6 = new SplitContainer();
            SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabRT_PnM = new TabPage();
            splitContainer1 = new SplitContainer();
            SpShRTPnM = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            mOpenFile = new OpenFileDialog();
            TC.SuspendLayout();
            tabRT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer11).BeginInit();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            splitContainer11.SuspendLayout();
            tabDPR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer6).BeginInit();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            tabRT_PnM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // TC
            // 
            TC.Controls.Add(tabRT);
            TC.Controls.Add(tabDPR);
            TC.Controls.Add(tabRT_PnM);
            TC.Dock = DockStyle.Fill;
            TC.Location = new Point(4, 3);
            TC.Margin = new Padding(4, 3, 4, 3);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(1362, 743);
            TC.TabIndex = 0;
            // 
            // tabRT
            // 
            tabRT.BorderStyle = BorderStyle.FixedSingle;
            tabRT.Controls.Add(splitContainer11);
            tabRT.ForeColor = SystemColors.ControlText;
            tabRT.Location = new Point(4, 24);
            tabRT.Margin = new Padding(4, 3, 4, 3);
            tabRT.Name = "tabRT";
            tabRT.Padding = new Padding(4, 3, 4, 3);
            tabRT.Size = new Size(1354, 715);
            tabRT.TabIndex = 3;
            tabRT.Text = "Resource Tracking (Site)";
            tabRT.UseVisualStyleBackColor = true;
            // 
            // splitContainer11
            // 
            splitContainer11.BorderStyle = BorderStyle.FixedSingle;
            splitContainer11.Dock = DockStyle.Fill;
            splitContainer11.FixedPanel = FixedPanel.Panel1;
            splitContainer11.IsSplitterFixed = true;
            splitContainer11.Location = new Point(4, 3);
            splitContainer11.Margin = new Padding(4, 3, 4, 3);
            splitContainer11.Name = "splitContainer11";
            splitContainer11.Orientation = Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            splitContainer11.Panel1.Controls.Add(chkReconcileDPR);
            splitContainer11.Panel1.Controls.Add(btnRT456Details);
            splitContainer11.Panel1.Controls.Add(lbl4);
            splitContainer11.Panel1.Controls.Add(cmbPhaseLin);
            splitContainer11.Panel1.Controls.Add(cmbPhaseNonLin);
            splitContainer11.Panel1.Controls.Add(label3);
            splitContainer11.Panel1.Controls.Add(cmbMonth);
            splitContainer11.Panel1.Controls.Add(lbl3);
            splitContainer11.Panel1.Controls.Add(btnPDExit);
            splitContainer11.Panel1.Controls.Add(btnProcess);
            // 
            // splitContainer11.Panel2
            // 
            splitContainer11.Panel2.Controls.Add(SpShRT);
            splitContainer11.Size = new Size(1344, 707);
            splitContainer11.SplitterDistance = 58;
            splitContainer11.SplitterWidth = 5;
            splitContainer11.TabIndex = 3;
            // 
            // chkReconcileDPR
            // 
            chkReconcileDPR.AutoSize = true;
            chkReconcileDPR.Location = new Point(744, 25);
            chkReconcileDPR.Margin = new Padding(4, 3, 4, 3);
            chkReconcileDPR.Name = "chkReconcileDPR";
            chkReconcileDPR.Size = new Size(102, 19);
            chkReconcileDPR.TabIndex = 38;
            chkReconcileDPR.Text = "Reconcile DPR";
            chkReconcileDPR.UseVisualStyleBackColor = true;
            // 
            // btnRT456Details
            // 
            btnRT456Details.Location = new Point(1180, 16);
            btnRT456Details.Margin = new Padding(4, 3, 4, 3);
            btnRT456Details.Name = "btnRT456Details";
            btnRT456Details.Size = new Size(146, 29);
            btnRT456Details.TabIndex = 37;
            btnRT456Details.Text = "Details";
            btnRT456Details.UseVisualStyleBackColor = true;
            btnRT456Details.Click += btnRT456Details_Click;
            // 
            // lbl4
            // 
            lbl4.AutoSize = true;
            lbl4.Location = new Point(478, 6);
            lbl4.Margin = new Padding(4, 0, 4, 0);
            lbl4.Name = "lbl4";
            lbl4.Size = new Size(99, 15);
            lbl4.TabIndex = 7;
            lbl4.Text = "Phase Non Linear";
            // 
            // cmbPhaseLin
            // 
            cmbPhaseLin.FormattingEnabled = true;
            cmbPhaseLin.Location = new Point(218, 23);
            cmbPhaseLin.Margin = new Padding(4, 3, 4, 3);
            cmbPhaseLin.Name = "cmbPhaseLin";
            cmbPhaseLin.Size = new Size(233, 23);
            cmbPhaseLin.TabIndex = 2;
            // 
            // cmbPhaseNonLin
            // 
            cmbPhaseNonLin.FormattingEnabled = true;
            cmbPhaseNonLin.Location = new Point(475, 23);
            cmbPhaseNonLin.Margin = new Padding(4, 3, 4, 3);
            cmbPhaseNonLin.Name = "cmbPhaseNonLin";
            cmbPhaseNonLin.Size = new Size(233, 23);
            cmbPhaseNonLin.TabIndex = 1;
            cmbPhaseNonLin.SelectedIndexChanged += cmbPhaseNonLin_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(10, 6);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(63, 15);
            label3.TabIndex = 11;
            label3.Text = "Ref Month";
            // 
            // cmbMonth
            // 
            cmbMonth.FormattingEnabled = true;
            cmbMonth.Location = new Point(14, 23);
            cmbMonth.Margin = new Padding(4, 3, 4, 3);
            cmbMonth.Name = "cmbMonth";
            cmbMonth.Size = new Size(193, 23);
            cmbMonth.TabIndex = 10;
            cmbMonth.SelectedIndexChanged += cmbMonth_SelectedIndexChanged;
            // 
            // lbl3
            // 
            lbl3.AutoSize = true;
            lbl3.Location = new Point(222, 9);
            lbl3.Margin = new Padding(4, 0, 4, 0);
            lbl3.Name = "lbl3";
            lbl3.Size = new Size(73, 15);
            lbl3.TabIndex = 6;
            lbl3.Text = "Phase Linear";
            // 
            // btnPDExit
            // 
            btnPDExit.Location = new Point(1365, 18);
            btnPDExit.Margin = new Padding(4, 3, 4, 3);
            btnPDExit.Name = "btnPDExit";
            btnPDExit.Size = new Size(37, 27);
            btnPDExit.TabIndex = 8;
            btnPDExit.Text = "X";
            btnPDExit.UseVisualStyleBackColor = true;
            btnPDExit.Click += btnPDExit_Click;
            // 
            // btnProcess
            // 
            btnProcess.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnProcess.Location = new Point(902, 18);
            btnProcess.Margin = new Padding(4, 3, 4, 3);
            btnProcess.Name = "btnProcess";
            btnProcess.Size = new Size(210, 27);
            btnProcess.TabIndex = 7;
            btnProcess.Text = "P R O C E S S";
            btnProcess.UseVisualStyleBackColor = true;
            btnProcess.Click += btnProcess_Click;
            // 
            // SpShRT
            // 
            SpShRT.Dock = DockStyle.Fill;
            SpShRT.Location = new Point(0, 0);
            SpShRT.Margin = new Padding(4, 3, 4, 3);
            SpShRT.Name = "SpShRT";
            SpShRT.Size = new Size(1342, 642);
            SpShRT.TabIndex = 0;
            SpShRT.Text = "spreadsheetControl1";
            SpShRT.PopupMenuShowing += SpShRT_PopupMenuShowing;
            // 
            // tabDPR
            // 
            tabDPR.BorderStyle = BorderStyle.FixedSingle;
            tabDPR.Controls.Add(splitContainer6);
            tabDPR.Location = new Point(4, 24);
            tabDPR.Margin = new Padding(4, 3, 4, 3);
            tabDPR.Name = "tabDPR";
            tabDPR.Padding = new Padding(4, 3, 4, 3);
            tabDPR.Size = new Size(1428, 728);
            tabDPR.TabIndex = 1;
            tabDPR.Text = "DPR";
            tabDPR.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = BorderStyle.FixedSingle;
            splitContainer6.Dock = DockStyle.Fill;
            splitContainer6.FixedPanel = FixedPanel.Panel1;
            splitContainer6.IsSplitterFixed = true;
            splitContainer6.Location = new Point(4, 3);
            splitContainer6.Margin = new Padding(4, 3, 4, 3);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Orientation = Orientation.Horizontal;
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(SpShDPR);
            splitContainer6.Size = new Size(1418, 720);
            splitContainer6.SplitterDistance = 58;
            splitContainer6.SplitterWidth = 5;
            splitContainer6.TabIndex = 1;
            // 
            // SpShDPR
            // 
            SpShDPR.Dock = DockStyle.Fill;
            SpShDPR.Location = new Point(0, 0);
            SpShDPR.Margin = new Padding(4, 3, 4, 3);
            SpShDPR.Name = "SpShDPR";
            SpShDPR.Size = new Size(1416, 655);
            SpShDPR.TabIndex = 0;
            SpShDPR.Text = "spreadsheetControl1";
            SpShDPR.PopupMenuShowing += SpShDPR_PopupMenuShowing;
            // 
            // tabRT_PnM
            // 
            tabRT_PnM.BorderStyle = BorderStyle.FixedSingle;
            tabRT_PnM.Controls.Add(splitContainer1);
            tabRT_PnM.Location = new Point(4, 24);
            tabRT_PnM.Margin = new Padding(4, 3, 4, 3);
            tabRT_PnM.Name = "tabRT_PnM";
            tabRT_PnM.Padding = new Padding(4, 3, 4, 3);
            tabRT_PnM.Size = new Size(1428, 728);
            tabRT_PnM.TabIndex = 4;
            tabRT_PnM.Text = "Resource Tracking (Plant n MC)";
            tabRT_PnM.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(4, 3);
            splitContainer1.Margin = new Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(SpShRTPnM);
            splitContainer1.Size = new Size(1418, 720);
            splitContainer1.SplitterDistance = 58;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 2;
            // 
            // SpShRTPnM
            // 
            SpShRTPnM.Dock = DockStyle.Fill;
            SpShRTPnM.Location = new Point(0, 0);
            SpShRTPnM.Margin = new Padding(4, 3, 4, 3);
            SpShRTPnM.Name = "SpShRTPnM";
            SpShRTPnM.Size = new Size(1416, 655);
            SpShRTPnM.TabIndex = 0;
            SpShRTPnM.PopupMenuShowing += SpShRTPnM_PopupMenuShowing;
            // 
            // mOpenFile
            // 
            mOpenFile.FileName = "openFileDialog1";
            // 
            // frmRepReConRT
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1370, 749);
            Controls.Add(TC);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmRepReConRT";
            Padding = new Padding(4, 3, 4, 3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ReConciliation";
            Load += frmRepRTReconPrj_Load;
            TC.ResumeLayout(false);
            tabRT.ResumeLayout(false);
            splitContainer11.Panel1.ResumeLayout(false);
            splitContainer11.Panel1.PerformLayout();
            splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer11).EndInit();
            splitContainer11.ResumeLayout(false);
            tabDPR.ResumeLayout(false);
            splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer6).EndInit();
            splitContainer6.ResumeLayout(false);
            tabRT_PnM.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabDPR;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;
        private System.Windows.Forms.TabPage tabRT;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.ComboBox cmbPhaseLin;
        private System.Windows.Forms.ComboBox cmbPhaseNonLin;
        private System.Windows.Forms.Button btnPDExit;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.Button btnRT456Details;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRT;
        private System.Windows.Forms.CheckBox chkReconcileDPR;
        private System.Windows.Forms.TabPage tabRT_PnM;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRTPnM;
    }
}
