namespace DaldaDex
{
    partial class frmProcessors
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.FlowLayoutPanel flDtl;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblEMailID;
        private System.Windows.Forms.TextBox txtEMailID;
        private System.Windows.Forms.Label lblMobNo;
        private System.Windows.Forms.TextBox txtMobNo;
        private System.Windows.Forms.Label lblRefCode1;
        private System.Windows.Forms.TextBox txtRefCode1;
        private System.Windows.Forms.Label lblRefCode2;
        private System.Windows.Forms.TextBox txtRefCode2;
        private System.Windows.Forms.Button btnAddGr;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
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
            this.TV = new System.Windows.Forms.TreeView();
            this.flDtl = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblEMailID = new System.Windows.Forms.Label();
            this.txtEMailID = new System.Windows.Forms.TextBox();
            this.lblMobNo = new System.Windows.Forms.Label();
            this.txtMobNo = new System.Windows.Forms.TextBox();
            this.lblRefCode1 = new System.Windows.Forms.Label();
            this.txtRefCode1 = new System.Windows.Forms.TextBox();
            this.lblRefCode2 = new System.Windows.Forms.Label();
            this.txtRefCode2 = new System.Windows.Forms.TextBox();
            this.btnAddGr = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TV
            // 
            this.TV.Name = "TV";
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.HideSelection = false;
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // flDtl
            // 
            this.flDtl.Name = "flDtl";
            this.flDtl.Dock = System.Windows.Forms.DockStyle.Right;
            this.flDtl.Width = 320;
            this.flDtl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flDtl.WrapContents = false;
            // 
            // labels and text boxes
            // 
            this.lblCode.Name = "lblCode";
            this.lblCode.AutoSize = true;
            this.lblCode.Text = "Code";
            this.txtCode.Name = "txtCode";
            this.txtCode.Width = 300;
            this.lblName.Name = "lblName";
            this.lblName.AutoSize = true;
            this.lblName.Text = "Name";
            this.txtName.Name = "txtName";
            this.txtName.Width = 300;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.AutoSize = true;
            this.lblDescription.Text = "Description";
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Width = 300;
            this.lblEMailID.Name = "lblEMailID";
            this.lblEMailID.AutoSize = true;
            this.lblEMailID.Text = "E-Mail ID";
            this.txtEMailID.Name = "txtEMailID";
            this.txtEMailID.Width = 300;
            this.lblMobNo.Name = "lblMobNo";
            this.lblMobNo.AutoSize = true;
            this.lblMobNo.Text = "Mobile No";
            this.txtMobNo.Name = "txtMobNo";
            this.txtMobNo.Width = 300;
            this.lblRefCode1.Name = "lblRefCode1";
            this.lblRefCode1.AutoSize = true;
            this.lblRefCode1.Text = "Ref Code 1";
            this.txtRefCode1.Name = "txtRefCode1";
            this.txtRefCode1.Width = 300;
            this.lblRefCode2.Name = "lblRefCode2";
            this.lblRefCode2.AutoSize = true;
            this.lblRefCode2.Text = "Ref Code 2";
            this.txtRefCode2.Name = "txtRefCode2";
            this.txtRefCode2.Width = 300;
            // 
            // buttons
            // 
            this.btnAddGr.Name = "btnAddGr";
            this.btnAddGr.Width = 300;
            this.btnAddGr.Text = "Add Group";
            this.btnAddGr.Click += new System.EventHandler(this.btnAddGr_Click);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Width = 300;
            this.btnAdd.Text = "Add (Under Selected Group)";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Width = 300;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Width = 300;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Width = 300;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Width = 300;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Width = 300;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.flDtl);
            this.flDtl.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblCode, this.txtCode, this.lblName, this.txtName,
                this.lblDescription, this.txtDescription, this.lblEMailID, this.txtEMailID, this.lblMobNo, this.txtMobNo,
                this.lblRefCode1, this.txtRefCode1, this.lblRefCode2, this.txtRefCode2,
                this.btnAddGr, this.btnAdd, this.btnUpdate, this.btnDelete, this.btnMoveUp, this.btnMoveDown, this.btnExit });
            // 
            // frmProcessors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 640);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processors";
            this.Load += new System.EventHandler(this.frmProcessors_Load);
            this.Name = "frmProcessors";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
