namespace DaldaDex
{
    partial class frmProcLocations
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
            this.TVProc = new System.Windows.Forms.TreeView();
            this.chkSYOnly = new System.Windows.Forms.CheckBox();
            this.lblAln = new System.Windows.Forms.Label();
            this.cmbAln = new System.Windows.Forms.ComboBox();
            this.lblCH = new System.Windows.Forms.Label();
            this.txtCH = new System.Windows.Forms.TextBox();
            this.lblExtLead = new System.Windows.Forms.Label();
            this.txtExtLead = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnLocAdd = new System.Windows.Forms.Button();
            this.btnLocUpdate = new System.Windows.Forms.Button();
            this.btnLocDelete = new System.Windows.Forms.Button();
            this.lblLBD = new System.Windows.Forms.Label();
            this.txtL = new System.Windows.Forms.TextBox();
            this.txtB = new System.Windows.Forms.TextBox();
            this.txtD = new System.Windows.Forms.TextBox();
            this.btnLBDAdd = new System.Windows.Forms.Button();
            this.btnLBDUpdate = new System.Windows.Forms.Button();
            this.btnLBDDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TVProc
            // 
            this.TVProc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVProc.HideSelection = false;
            this.TVProc.Location = new System.Drawing.Point(12, 12);
            this.TVProc.Name = "TVProc";
            this.TVProc.Size = new System.Drawing.Size(260, 382);
            this.TVProc.TabIndex = 0;
            this.TVProc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVProc_AfterSelect);
            // 
            // chkSYOnly
            // 
            this.chkSYOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.chkSYOnly.Location = new System.Drawing.Point(12, 400);
            this.chkSYOnly.Name = "chkSYOnly";
            this.chkSYOnly.Size = new System.Drawing.Size(260, 22);
            this.chkSYOnly.TabIndex = 1;
            this.chkSYOnly.Text = "Located Processors Only";
            this.chkSYOnly.CheckedChanged += new System.EventHandler(this.chkSYOnly_CheckedChanged);
            // 
            // lblAln
            // 
            this.lblAln.Location = new System.Drawing.Point(284, 12);
            this.lblAln.Name = "lblAln";
            this.lblAln.Size = new System.Drawing.Size(224, 18);
            this.lblAln.TabIndex = 2;
            this.lblAln.Text = "Alignment";
            // 
            // cmbAln
            // 
            this.cmbAln.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAln.Location = new System.Drawing.Point(284, 32);
            this.cmbAln.Name = "cmbAln";
            this.cmbAln.Size = new System.Drawing.Size(224, 22);
            this.cmbAln.TabIndex = 3;
            // 
            // lblCH
            // 
            this.lblCH.Location = new System.Drawing.Point(284, 60);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new System.Drawing.Size(110, 18);
            this.lblCH.TabIndex = 4;
            this.lblCH.Text = "Chainage";
            // 
            // txtCH
            // 
            this.txtCH.Location = new System.Drawing.Point(284, 80);
            this.txtCH.Name = "txtCH";
            this.txtCH.Size = new System.Drawing.Size(110, 22);
            this.txtCH.TabIndex = 5;
            // 
            // lblExtLead
            // 
            this.lblExtLead.Location = new System.Drawing.Point(398, 60);
            this.lblExtLead.Name = "lblExtLead";
            this.lblExtLead.Size = new System.Drawing.Size(110, 18);
            this.lblExtLead.TabIndex = 6;
            this.lblExtLead.Text = "Extra Lead (m)";
            // 
            // txtExtLead
            // 
            this.txtExtLead.Location = new System.Drawing.Point(398, 80);
            this.txtExtLead.Name = "txtExtLead";
            this.txtExtLead.Size = new System.Drawing.Size(110, 22);
            this.txtExtLead.TabIndex = 7;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(284, 108);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(224, 18);
            this.lblRemark.TabIndex = 8;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(284, 128);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(224, 22);
            this.txtRemark.TabIndex = 9;
            // 
            // btnLocAdd
            // 
            this.btnLocAdd.Location = new System.Drawing.Point(284, 158);
            this.btnLocAdd.Name = "btnLocAdd";
            this.btnLocAdd.Size = new System.Drawing.Size(92, 25);
            this.btnLocAdd.TabIndex = 10;
            this.btnLocAdd.Text = "Add";
            this.btnLocAdd.UseVisualStyleBackColor = true;
            this.btnLocAdd.Click += new System.EventHandler(this.btnLocAdd_Click);
            // 
            // btnLocUpdate
            // 
            this.btnLocUpdate.Location = new System.Drawing.Point(380, 158);
            this.btnLocUpdate.Name = "btnLocUpdate";
            this.btnLocUpdate.Size = new System.Drawing.Size(92, 25);
            this.btnLocUpdate.TabIndex = 11;
            this.btnLocUpdate.Text = "Update";
            this.btnLocUpdate.UseVisualStyleBackColor = true;
            this.btnLocUpdate.Click += new System.EventHandler(this.btnLocUpdate_Click);
            // 
            // btnLocDelete
            // 
            this.btnLocDelete.Location = new System.Drawing.Point(284, 189);
            this.btnLocDelete.Name = "btnLocDelete";
            this.btnLocDelete.Size = new System.Drawing.Size(92, 25);
            this.btnLocDelete.TabIndex = 12;
            this.btnLocDelete.Text = "Delete";
            this.btnLocDelete.UseVisualStyleBackColor = true;
            this.btnLocDelete.Click += new System.EventHandler(this.btnLocDelete_Click);
            // 
            // lblLBD
            // 
            this.lblLBD.Location = new System.Drawing.Point(284, 232);
            this.lblLBD.Name = "lblLBD";
            this.lblLBD.Size = new System.Drawing.Size(224, 18);
            this.lblLBD.TabIndex = 13;
            this.lblLBD.Text = "Size : L / B / D";
            // 
            // txtL
            // 
            this.txtL.Location = new System.Drawing.Point(284, 252);
            this.txtL.Name = "txtL";
            this.txtL.Size = new System.Drawing.Size(70, 22);
            this.txtL.TabIndex = 14;
            // 
            // txtB
            // 
            this.txtB.Location = new System.Drawing.Point(361, 252);
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(70, 22);
            this.txtB.TabIndex = 15;
            // 
            // txtD
            // 
            this.txtD.Location = new System.Drawing.Point(438, 252);
            this.txtD.Name = "txtD";
            this.txtD.Size = new System.Drawing.Size(70, 22);
            this.txtD.TabIndex = 16;
            // 
            // btnLBDAdd
            // 
            this.btnLBDAdd.Location = new System.Drawing.Point(284, 282);
            this.btnLBDAdd.Name = "btnLBDAdd";
            this.btnLBDAdd.Size = new System.Drawing.Size(92, 25);
            this.btnLBDAdd.TabIndex = 17;
            this.btnLBDAdd.Text = "Add";
            this.btnLBDAdd.UseVisualStyleBackColor = true;
            this.btnLBDAdd.Click += new System.EventHandler(this.btnLBDAdd_Click);
            // 
            // btnLBDUpdate
            // 
            this.btnLBDUpdate.Location = new System.Drawing.Point(380, 282);
            this.btnLBDUpdate.Name = "btnLBDUpdate";
            this.btnLBDUpdate.Size = new System.Drawing.Size(92, 25);
            this.btnLBDUpdate.TabIndex = 18;
            this.btnLBDUpdate.Text = "Update";
            this.btnLBDUpdate.UseVisualStyleBackColor = true;
            this.btnLBDUpdate.Click += new System.EventHandler(this.btnLBDUpdate_Click);
            // 
            // btnLBDDelete
            // 
            this.btnLBDDelete.Location = new System.Drawing.Point(284, 313);
            this.btnLBDDelete.Name = "btnLBDDelete";
            this.btnLBDDelete.Size = new System.Drawing.Size(92, 25);
            this.btnLBDDelete.TabIndex = 19;
            this.btnLBDDelete.Text = "Delete";
            this.btnLBDDelete.UseVisualStyleBackColor = true;
            this.btnLBDDelete.Click += new System.EventHandler(this.btnLBDDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(416, 396);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 20;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmProcLocations
            // 
            this.ClientSize = new System.Drawing.Size(520, 430);
            this.Controls.Add(this.TVProc);
            this.Controls.Add(this.chkSYOnly);
            this.Controls.Add(this.lblAln);
            this.Controls.Add(this.cmbAln);
            this.Controls.Add(this.lblCH);
            this.Controls.Add(this.txtCH);
            this.Controls.Add(this.lblExtLead);
            this.Controls.Add(this.txtExtLead);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnLocAdd);
            this.Controls.Add(this.btnLocUpdate);
            this.Controls.Add(this.btnLocDelete);
            this.Controls.Add(this.lblLBD);
            this.Controls.Add(this.txtL);
            this.Controls.Add(this.txtB);
            this.Controls.Add(this.txtD);
            this.Controls.Add(this.btnLBDAdd);
            this.Controls.Add(this.btnLBDUpdate);
            this.Controls.Add(this.btnLBDDelete);
            this.Controls.Add(this.btnExit);
            this.MinimizeBox = false;
            this.Name = "frmProcLocations";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Processor Locations And Sizes";
            this.Load += new System.EventHandler(this.frmProcLocations_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView TVProc;
        private System.Windows.Forms.CheckBox chkSYOnly;
        private System.Windows.Forms.Label lblAln;
        private System.Windows.Forms.ComboBox cmbAln;
        private System.Windows.Forms.Label lblCH;
        private System.Windows.Forms.TextBox txtCH;
        private System.Windows.Forms.Label lblExtLead;
        private System.Windows.Forms.TextBox txtExtLead;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Button btnLocAdd;
        private System.Windows.Forms.Button btnLocUpdate;
        private System.Windows.Forms.Button btnLocDelete;
        private System.Windows.Forms.Label lblLBD;
        private System.Windows.Forms.TextBox txtL;
        private System.Windows.Forms.TextBox txtB;
        private System.Windows.Forms.TextBox txtD;
        private System.Windows.Forms.Button btnLBDAdd;
        private System.Windows.Forms.Button btnLBDUpdate;
        private System.Windows.Forms.Button btnLBDDelete;
        private System.Windows.Forms.Button btnExit;
    }
}
