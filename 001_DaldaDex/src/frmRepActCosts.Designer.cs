namespace DaldaDex
{
    partial class frmRepActCosts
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
            this.lblPlan = new System.Windows.Forms.Label();
            this.cmbPlan = new System.Windows.Forms.ComboBox();
            this.lblDPR = new System.Windows.Forms.Label();
            this.cmbDPR = new System.Windows.Forms.ComboBox();
            this.rbtRoad = new System.Windows.Forms.RadioButton();
            this.rbtStructure = new System.Windows.Forms.RadioButton();
            this.btnCalc = new System.Windows.Forms.Button();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPlan
            // 
            this.lblPlan.Location = new System.Drawing.Point(12, 12);
            this.lblPlan.Name = "lblPlan";
            this.lblPlan.Size = new System.Drawing.Size(200, 18);
            this.lblPlan.TabIndex = 0;
            this.lblPlan.Text = "Plan (BCWS)";
            // 
            // cmbPlan
            // 
            this.cmbPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlan.Location = new System.Drawing.Point(12, 32);
            this.cmbPlan.Name = "cmbPlan";
            this.cmbPlan.Size = new System.Drawing.Size(200, 24);
            this.cmbPlan.TabIndex = 1;
            // 
            // lblDPR
            // 
            this.lblDPR.Location = new System.Drawing.Point(224, 12);
            this.lblDPR.Name = "lblDPR";
            this.lblDPR.Size = new System.Drawing.Size(200, 18);
            this.lblDPR.TabIndex = 2;
            this.lblDPR.Text = "DPR Phase (BCWP)";
            // 
            // cmbDPR
            // 
            this.cmbDPR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDPR.Location = new System.Drawing.Point(224, 32);
            this.cmbDPR.Name = "cmbDPR";
            this.cmbDPR.Size = new System.Drawing.Size(200, 24);
            this.cmbDPR.TabIndex = 3;
            // 
            // rbtRoad
            // 
            this.rbtRoad.Checked = true;
            this.rbtRoad.Location = new System.Drawing.Point(436, 32);
            this.rbtRoad.Name = "rbtRoad";
            this.rbtRoad.Size = new System.Drawing.Size(70, 24);
            this.rbtRoad.TabIndex = 4;
            this.rbtRoad.TabStop = true;
            this.rbtRoad.Text = "Road";
            this.rbtRoad.CheckedChanged += new System.EventHandler(this.rbtRoad_CheckedChanged);
            // 
            // rbtStructure
            // 
            this.rbtStructure.Location = new System.Drawing.Point(506, 32);
            this.rbtStructure.Name = "rbtStructure";
            this.rbtStructure.Size = new System.Drawing.Size(90, 24);
            this.rbtStructure.TabIndex = 5;
            this.rbtStructure.Text = "Structure";
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(604, 31);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(200, 25);
            this.btnCalc.TabIndex = 6;
            this.btnCalc.Text = "Calculate Selected Rows";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.DGV.Location = new System.Drawing.Point(12, 64);
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            this.DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV.Size = new System.Drawing.Size(876, 400);
            this.DGV.TabIndex = 7;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(796, 472);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmRepActCosts
            // 
            this.ClientSize = new System.Drawing.Size(900, 506);
            this.Controls.Add(this.lblPlan);
            this.Controls.Add(this.cmbPlan);
            this.Controls.Add(this.lblDPR);
            this.Controls.Add(this.cmbDPR);
            this.Controls.Add(this.rbtRoad);
            this.Controls.Add(this.rbtStructure);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.DGV);
            this.Controls.Add(this.btnExit);
            this.MinimizeBox = false;
            this.Name = "frmRepActCosts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Item Actual Costs";
            this.Load += new System.EventHandler(this.frmRepActCosts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPlan;
        private System.Windows.Forms.ComboBox cmbPlan;
        private System.Windows.Forms.Label lblDPR;
        private System.Windows.Forms.ComboBox cmbDPR;
        private System.Windows.Forms.RadioButton rbtRoad;
        private System.Windows.Forms.RadioButton rbtStructure;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.Button btnExit;
    }
}
