namespace DaldaDex
{
    partial class frmPhaseDetails
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView TVPhase;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSC;
        private System.Windows.Forms.FlowLayoutPanel flDtl;
        private System.Windows.Forms.Label lblColName;
        private System.Windows.Forms.TextBox txtColName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.ComboBox cmbValue;
        private System.Windows.Forms.Label lblSeqNo;
        private System.Windows.Forms.TextBox txtSeqNo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;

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
            this.TVPhase = new System.Windows.Forms.TreeView();
            this.SPSC = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.flDtl = new System.Windows.Forms.FlowLayoutPanel();
            this.lblColName = new System.Windows.Forms.Label();
            this.txtColName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.cmbValue = new System.Windows.Forms.ComboBox();
            this.lblSeqNo = new System.Windows.Forms.Label();
            this.txtSeqNo = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TVPhase
            // 
            this.TVPhase.Name = "TVPhase";
            this.TVPhase.Dock = System.Windows.Forms.DockStyle.Left;
            this.TVPhase.Width = 250;
            this.TVPhase.HideSelection = false;
            this.TVPhase.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVPhase_AfterSelect);
            // 
            // SPSC
            // 
            this.SPSC.Name = "SPSC";
            this.SPSC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSC.SelectionChanged += new System.EventHandler(this.SPSC_SelectionChanged);
            // 
            // flDtl
            // 
            this.flDtl.Name = "flDtl";
            this.flDtl.Dock = System.Windows.Forms.DockStyle.Right;
            this.flDtl.Width = 270;
            this.flDtl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flDtl.WrapContents = false;
            // 
            // labels, text boxes and combos
            // 
            this.lblColName.Name = "lblColName";
            this.lblColName.AutoSize = true;
            this.lblColName.Text = "Column (V1 - V20)";
            this.txtColName.Name = "txtColName";
            this.txtColName.Width = 250;
            this.lblName.Name = "lblName";
            this.lblName.AutoSize = true;
            this.lblName.Text = "Field Name";
            this.txtName.Name = "txtName";
            this.txtName.Width = 250;
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.AutoSize = true;
            this.lblDesc.Text = "Description";
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Width = 250;
            this.lblType.Name = "lblType";
            this.lblType.AutoSize = true;
            this.lblType.Text = "Type";
            this.cmbType.Name = "cmbType";
            this.cmbType.Width = 250;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.lblValue.Name = "lblValue";
            this.lblValue.AutoSize = true;
            this.lblValue.Text = "Processor Subset / Auto Gen Series";
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.Width = 250;
            this.cmbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblSeqNo.Name = "lblSeqNo";
            this.lblSeqNo.AutoSize = true;
            this.lblSeqNo.Text = "Seq No";
            this.txtSeqNo.Name = "txtSeqNo";
            this.txtSeqNo.Width = 250;
            // 
            // buttons
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Width = 250;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Width = 250;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.Controls.Add(this.SPSC);
            this.Controls.Add(this.TVPhase);
            this.Controls.Add(this.flDtl);
            this.flDtl.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblColName, this.txtColName, this.lblName, this.txtName,
                this.lblDesc, this.txtDesc, this.lblType, this.cmbType, this.lblValue, this.cmbValue, this.lblSeqNo, this.txtSeqNo,
                this.btnSave, this.btnExit });
            // 
            // frmPhaseDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 600);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phase Details (DPR Fields)";
            this.Load += new System.EventHandler(this.frmPhaseDetails_Load);
            this.Name = "frmPhaseDetails";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
