namespace DaldaDex
{
    partial class frmSTDefaultLinks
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
            this.lblCItem = new System.Windows.Forms.Label();
            this.TVCItem = new System.Windows.Forms.TreeView();
            this.lblPItems = new System.Windows.Forms.Label();
            this.TVPItems = new System.Windows.Forms.TreeView();
            this.lblStyles = new System.Windows.Forms.Label();
            this.LstStyles = new System.Windows.Forms.ListBox();
            this.lblLag = new System.Windows.Forms.Label();
            this.txtLag = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblSel = new System.Windows.Forms.Label();
            this.TVSel = new System.Windows.Forms.TreeView();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCItem
            // 
            this.lblCItem.Location = new System.Drawing.Point(12, 12);
            this.lblCItem.Name = "lblCItem";
            this.lblCItem.Size = new System.Drawing.Size(240, 18);
            this.lblCItem.TabIndex = 0;
            this.lblCItem.Text = "Structure Item";
            // 
            // TVCItem
            // 
            this.TVCItem.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVCItem.HideSelection = false;
            this.TVCItem.Location = new System.Drawing.Point(12, 32);
            this.TVCItem.Name = "TVCItem";
            this.TVCItem.Size = new System.Drawing.Size(240, 426);
            this.TVCItem.TabIndex = 1;
            this.TVCItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVCItem_AfterSelect);
            // 
            // lblPItems
            // 
            this.lblPItems.Location = new System.Drawing.Point(264, 12);
            this.lblPItems.Name = "lblPItems";
            this.lblPItems.Size = new System.Drawing.Size(240, 18);
            this.lblPItems.TabIndex = 2;
            this.lblPItems.Text = "Follows Item";
            // 
            // TVPItems
            // 
            this.TVPItems.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVPItems.HideSelection = false;
            this.TVPItems.Location = new System.Drawing.Point(264, 32);
            this.TVPItems.Name = "TVPItems";
            this.TVPItems.Size = new System.Drawing.Size(240, 426);
            this.TVPItems.TabIndex = 3;
            // 
            // lblStyles
            // 
            this.lblStyles.Location = new System.Drawing.Point(516, 12);
            this.lblStyles.Name = "lblStyles";
            this.lblStyles.Size = new System.Drawing.Size(120, 18);
            this.lblStyles.TabIndex = 4;
            this.lblStyles.Text = "Link Style";
            // 
            // LstStyles
            // 
            this.LstStyles.Location = new System.Drawing.Point(516, 32);
            this.LstStyles.Name = "LstStyles";
            this.LstStyles.Size = new System.Drawing.Size(120, 200);
            this.LstStyles.TabIndex = 5;
            // 
            // lblLag
            // 
            this.lblLag.Location = new System.Drawing.Point(516, 240);
            this.lblLag.Name = "lblLag";
            this.lblLag.Size = new System.Drawing.Size(120, 18);
            this.lblLag.TabIndex = 6;
            this.lblLag.Text = "Lag (days)";
            // 
            // txtLag
            // 
            this.txtLag.Location = new System.Drawing.Point(516, 260);
            this.txtLag.Name = "txtLag";
            this.txtLag.Size = new System.Drawing.Size(120, 22);
            this.txtLag.TabIndex = 7;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(516, 292);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(92, 25);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(516, 323);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(92, 25);
            this.btnUpdate.TabIndex = 9;
            this.btnUpdate.Text = "Update Lag";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblSel
            // 
            this.lblSel.Location = new System.Drawing.Point(648, 12);
            this.lblSel.Name = "lblSel";
            this.lblSel.Size = new System.Drawing.Size(200, 18);
            this.lblSel.TabIndex = 10;
            this.lblSel.Text = "Links Of The Item";
            // 
            // TVSel
            // 
            this.TVSel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.TVSel.HideSelection = false;
            this.TVSel.Location = new System.Drawing.Point(648, 32);
            this.TVSel.Name = "TVSel";
            this.TVSel.Size = new System.Drawing.Size(200, 290);
            this.TVSel.TabIndex = 11;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(648, 330);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(92, 25);
            this.btnRemove.TabIndex = 12;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(756, 330);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(92, 25);
            this.btnRemoveAll.TabIndex = 13;
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(648, 361);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(92, 25);
            this.btnUp.TabIndex = 14;
            this.btnUp.Text = "Move Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(756, 361);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(92, 25);
            this.btnDown.TabIndex = 15;
            this.btnDown.Text = "Move Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(756, 433);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 16;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmSTDefaultLinks
            // 
            this.ClientSize = new System.Drawing.Size(860, 470);
            this.Controls.Add(this.lblCItem);
            this.Controls.Add(this.TVCItem);
            this.Controls.Add(this.lblPItems);
            this.Controls.Add(this.TVPItems);
            this.Controls.Add(this.lblStyles);
            this.Controls.Add(this.LstStyles);
            this.Controls.Add(this.lblLag);
            this.Controls.Add(this.txtLag);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lblSel);
            this.Controls.Add(this.TVSel);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnRemoveAll);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnExit);
            this.MinimizeBox = false;
            this.Name = "frmSTDefaultLinks";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Structure Item Default Links";
            this.Load += new System.EventHandler(this.frmSTDefaultLinks_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCItem;
        private System.Windows.Forms.TreeView TVCItem;
        private System.Windows.Forms.Label lblPItems;
        private System.Windows.Forms.TreeView TVPItems;
        private System.Windows.Forms.Label lblStyles;
        private System.Windows.Forms.ListBox LstStyles;
        private System.Windows.Forms.Label lblLag;
        private System.Windows.Forms.TextBox txtLag;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label lblSel;
        private System.Windows.Forms.TreeView TVSel;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnExit;
    }
}
