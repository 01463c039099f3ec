namespace DaldaDex
{
    partial class frmRepQSDefs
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
            this.TV = new System.Windows.Forms.TreeView();
            this.lblRepName = new System.Windows.Forms.Label();
            this.cmbRepName = new System.Windows.Forms.ComboBox();
            this.lblRowName = new System.Windows.Forms.Label();
            this.txtRowName = new System.Windows.Forms.TextBox();
            this.lblRowType = new System.Windows.Forms.Label();
            this.txtRowType = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TV
            // 
            this.TV.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(12, 12);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(240, 306);
            this.TV.TabIndex = 0;
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // lblRepName
            // 
            this.lblRepName.Location = new System.Drawing.Point(264, 12);
            this.lblRepName.Name = "lblRepName";
            this.lblRepName.Size = new System.Drawing.Size(190, 18);
            this.lblRepName.TabIndex = 1;
            this.lblRepName.Text = "Report";
            // 
            // cmbRepName
            // 
            this.cmbRepName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbRepName.Location = new System.Drawing.Point(264, 32);
            this.cmbRepName.Name = "cmbRepName";
            this.cmbRepName.Size = new System.Drawing.Size(190, 22);
            this.cmbRepName.TabIndex = 2;
            // 
            // lblRowName
            // 
            this.lblRowName.Location = new System.Drawing.Point(264, 62);
            this.lblRowName.Name = "lblRowName";
            this.lblRowName.Size = new System.Drawing.Size(190, 18);
            this.lblRowName.TabIndex = 3;
            this.lblRowName.Text = "Row Name";
            // 
            // txtRowName
            // 
            this.txtRowName.Location = new System.Drawing.Point(264, 82);
            this.txtRowName.Name = "txtRowName";
            this.txtRowName.Size = new System.Drawing.Size(190, 22);
            this.txtRowName.TabIndex = 4;
            // 
            // lblRowType
            // 
            this.lblRowType.Location = new System.Drawing.Point(264, 112);
            this.lblRowType.Name = "lblRowType";
            this.lblRowType.Size = new System.Drawing.Size(190, 18);
            this.lblRowType.TabIndex = 5;
            this.lblRowType.Text = "Row Type";
            // 
            // txtRowType
            // 
            this.txtRowType.Location = new System.Drawing.Point(264, 132);
            this.txtRowType.Name = "txtRowType";
            this.txtRowType.Size = new System.Drawing.Size(190, 22);
            this.txtRowType.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(264, 166);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(92, 25);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(362, 166);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 25);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(264, 197);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(92, 25);
            this.btnUp.TabIndex = 9;
            this.btnUp.Text = "Move Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(362, 197);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(92, 25);
            this.btnDown.TabIndex = 10;
            this.btnDown.Text = "Move Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(362, 293);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmRepQSDefs
            // 
            this.ClientSize = new System.Drawing.Size(470, 330);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.lblRepName);
            this.Controls.Add(this.cmbRepName);
            this.Controls.Add(this.lblRowName);
            this.Controls.Add(this.txtRowName);
            this.Controls.Add(this.lblRowType);
            this.Controls.Add(this.txtRowType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnExit);
            this.MinimizeBox = false;
            this.Name = "frmRepQSDefs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QS Report Rows";
            this.Load += new System.EventHandler(this.frmRepQSDefs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Label lblRepName;
        private System.Windows.Forms.ComboBox cmbRepName;
        private System.Windows.Forms.Label lblRowName;
        private System.Windows.Forms.TextBox txtRowName;
        private System.Windows.Forms.Label lblRowType;
        private System.Windows.Forms.TextBox txtRowType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnExit;
    }
}
