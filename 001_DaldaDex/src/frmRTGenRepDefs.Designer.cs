namespace DaldaDex
{
    partial class frmRTGenRepDefs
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
            this.TVDef = new System.Windows.Forms.TreeView();
            this.lblRepName = new System.Windows.Forms.Label();
            this.txtRepName = new System.Windows.Forms.TextBox();
            this.btnAdd3 = new System.Windows.Forms.Button();
            this.btnAdd6 = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblProcSSCap = new System.Windows.Forms.Label();
            this.lblProcSS = new System.Windows.Forms.Label();
            this.TVProcSS = new System.Windows.Forms.TreeView();
            this.lblResSSCap = new System.Windows.Forms.Label();
            this.lblResSS = new System.Windows.Forms.Label();
            this.TVResSS = new System.Windows.Forms.TreeView();
            this.lblFrms1 = new System.Windows.Forms.Label();
            this.TVFrms1 = new System.Windows.Forms.TreeView();
            this.lblFrms2 = new System.Windows.Forms.Label();
            this.TVFrms2 = new System.Windows.Forms.TreeView();
            this.lblFrms3 = new System.Windows.Forms.Label();
            this.TVFrms3 = new System.Windows.Forms.TreeView();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TVDef
            // 
            this.TVDef.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVDef.HideSelection = false;
            this.TVDef.Location = new System.Drawing.Point(12, 12);
            this.TVDef.Name = "TVDef";
            this.TVDef.Size = new System.Drawing.Size(220, 446);
            this.TVDef.TabIndex = 0;
            this.TVDef.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDef_AfterSelect);
            // 
            // lblRepName
            // 
            this.lblRepName.Location = new System.Drawing.Point(244, 12);
            this.lblRepName.Name = "lblRepName";
            this.lblRepName.Size = new System.Drawing.Size(200, 18);
            this.lblRepName.TabIndex = 1;
            this.lblRepName.Text = "Group / Report Name";
            // 
            // txtRepName
            // 
            this.txtRepName.Location = new System.Drawing.Point(244, 32);
            this.txtRepName.Name = "txtRepName";
            this.txtRepName.Size = new System.Drawing.Size(200, 22);
            this.txtRepName.TabIndex = 2;
            // 
            // btnAdd3
            // 
            this.btnAdd3.Location = new System.Drawing.Point(244, 62);
            this.btnAdd3.Name = "btnAdd3";
            this.btnAdd3.Size = new System.Drawing.Size(92, 25);
            this.btnAdd3.TabIndex = 3;
            this.btnAdd3.Text = "Add Group";
            this.btnAdd3.UseVisualStyleBackColor = true;
            this.btnAdd3.Click += new System.EventHandler(this.btnAdd3_Click);
            // 
            // btnAdd6
            // 
            this.btnAdd6.Location = new System.Drawing.Point(352, 62);
            this.btnAdd6.Name = "btnAdd6";
            this.btnAdd6.Size = new System.Drawing.Size(92, 25);
            this.btnAdd6.TabIndex = 4;
            this.btnAdd6.Text = "Add Report";
            this.btnAdd6.UseVisualStyleBackColor = true;
            this.btnAdd6.Click += new System.EventHandler(this.btnAdd6_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(244, 93);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(92, 25);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(352, 93);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 25);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblProcSSCap
            // 
            this.lblProcSSCap.Location = new System.Drawing.Point(244, 132);
            this.lblProcSSCap.Name = "lblProcSSCap";
            this.lblProcSSCap.Size = new System.Drawing.Size(200, 18);
            this.lblProcSSCap.TabIndex = 7;
            this.lblProcSSCap.Text = "Processor Subset";
            // 
            // lblProcSS
            // 
            this.lblProcSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProcSS.Location = new System.Drawing.Point(244, 150);
            this.lblProcSS.Name = "lblProcSS";
            this.lblProcSS.Size = new System.Drawing.Size(200, 20);
            this.lblProcSS.TabIndex = 8;
            this.lblProcSS.Text = "-";
            // 
            // TVProcSS
            // 
            this.TVProcSS.HideSelection = false;
            this.TVProcSS.Location = new System.Drawing.Point(244, 174);
            this.TVProcSS.Name = "TVProcSS";
            this.TVProcSS.Size = new System.Drawing.Size(200, 120);
            this.TVProcSS.TabIndex = 9;
            this.TVProcSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProcSS_AfterSelect);
            // 
            // lblResSSCap
            // 
            this.lblResSSCap.Location = new System.Drawing.Point(244, 302);
            this.lblResSSCap.Name = "lblResSSCap";
            this.lblResSSCap.Size = new System.Drawing.Size(200, 18);
            this.lblResSSCap.TabIndex = 10;
            this.lblResSSCap.Text = "Resource Subset";
            // 
            // lblResSS
            // 
            this.lblResSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResSS.Location = new System.Drawing.Point(244, 320);
            this.lblResSS.Name = "lblResSS";
            this.lblResSS.Size = new System.Drawing.Size(200, 20);
            this.lblResSS.TabIndex = 11;
            this.lblResSS.Text = "-";
            // 
            // TVResSS
            // 
            this.TVResSS.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVResSS.HideSelection = false;
            this.TVResSS.Location = new System.Drawing.Point(244, 344);
            this.TVResSS.Name = "TVResSS";
            this.TVResSS.Size = new System.Drawing.Size(200, 114);
            this.TVResSS.TabIndex = 12;
            this.TVResSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVResSS_AfterSelect);
            // 
            // lblFrms1
            // 
            this.lblFrms1.Location = new System.Drawing.Point(456, 12);
            this.lblFrms1.Name = "lblFrms1";
            this.lblFrms1.Size = new System.Drawing.Size(160, 18);
            this.lblFrms1.TabIndex = 13;
            this.lblFrms1.Text = "Forms (Processor 1)";
            // 
            // TVFrms1
            // 
            this.TVFrms1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVFrms1.HideSelection = false;
            this.TVFrms1.CheckBoxes = true;
            this.TVFrms1.Location = new System.Drawing.Point(456, 32);
            this.TVFrms1.Name = "TVFrms1";
            this.TVFrms1.Size = new System.Drawing.Size(160, 395);
            this.TVFrms1.TabIndex = 14;
            // 
            // lblFrms2
            // 
            this.lblFrms2.Location = new System.Drawing.Point(624, 12);
            this.lblFrms2.Name = "lblFrms2";
            this.lblFrms2.Size = new System.Drawing.Size(160, 18);
            this.lblFrms2.TabIndex = 15;
            this.lblFrms2.Text = "Forms (Processor 2)";
            // 
            // TVFrms2
            // 
            this.TVFrms2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVFrms2.HideSelection = false;
            this.TVFrms2.CheckBoxes = true;
            this.TVFrms2.Location = new System.Drawing.Point(624, 32);
            this.TVFrms2.Name = "TVFrms2";
            this.TVFrms2.Size = new System.Drawing.Size(160, 395);
            this.TVFrms2.TabIndex = 16;
            // 
            // lblFrms3
            // 
            this.lblFrms3.Location = new System.Drawing.Point(792, 12);
            this.lblFrms3.Name = "lblFrms3";
            this.lblFrms3.Size = new System.Drawing.Size(160, 18);
            this.lblFrms3.TabIndex = 17;
            this.lblFrms3.Text = "Forms (Processor 3)";
            // 
            // TVFrms3
            // 
            this.TVFrms3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVFrms3.HideSelection = false;
            this.TVFrms3.CheckBoxes = true;
            this.TVFrms3.Location = new System.Drawing.Point(792, 32);
            this.TVFrms3.Name = "TVFrms3";
            this.TVFrms3.Size = new System.Drawing.Size(160, 395);
            this.TVFrms3.TabIndex = 18;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(860, 433);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 19;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmRTGenRepDefs
            // 
            this.ClientSize = new System.Drawing.Size(960, 470);
            this.Controls.Add(this.TVDef);
            this.Controls.Add(this.lblRepName);
            this.Controls.Add(this.txtRepName);
            this.Controls.Add(this.btnAdd3);
            this.Controls.Add(this.btnAdd6);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblProcSSCap);
            this.Controls.Add(this.lblProcSS);
            this.Controls.Add(this.TVProcSS);
            this.Controls.Add(this.lblResSSCap);
            this.Controls.Add(this.lblResSS);
            this.Controls.Add(this.TVResSS);
            this.Controls.Add(this.lblFrms1);
            this.Controls.Add(this.TVFrms1);
            this.Controls.Add(this.lblFrms2);
            this.Controls.Add(this.TVFrms2);
            this.Controls.Add(this.lblFrms3);
            this.Controls.Add(this.TVFrms3);
            this.Controls.Add(this.btnExit);
            this.MinimizeBox = false;
            this.Name = "frmRTGenRepDefs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RT General Reports";
            this.Load += new System.EventHandler(this.frmRTGenRepDefs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView TVDef;
        private System.Windows.Forms.Label lblRepName;
        private System.Windows.Forms.TextBox txtRepName;
        private System.Windows.Forms.Button btnAdd3;
        private System.Windows.Forms.Button btnAdd6;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblProcSSCap;
        private System.Windows.Forms.Label lblProcSS;
        private System.Windows.Forms.TreeView TVProcSS;
        private System.Windows.Forms.Label lblResSSCap;
        private System.Windows.Forms.Label lblResSS;
        private System.Windows.Forms.TreeView TVResSS;
        private System.Windows.Forms.Label lblFrms1;
        private System.Windows.Forms.TreeView TVFrms1;
        private System.Windows.Forms.Label lblFrms2;
        private System.Windows.Forms.TreeView TVFrms2;
        private System.Windows.Forms.Label lblFrms3;
        private System.Windows.Forms.TreeView TVFrms3;
        private System.Windows.Forms.Button btnExit;
    }
}
