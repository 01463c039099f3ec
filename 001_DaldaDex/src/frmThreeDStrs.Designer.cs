namespace DaldaDex
{
    partial class frmThreeDStrs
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
            this.lblWFItem = new System.Windows.Forms.Label();
            this.TVWFItem = new System.Windows.Forms.TreeView();
            this.lbl3D = new System.Windows.Forms.Label();
            this.TV3D = new System.Windows.Forms.TreeView();
            this.lblEntType = new System.Windows.Forms.Label();
            this.TVEntType = new System.Windows.Forms.TreeView();
            this.lblConnPt = new System.Windows.Forms.Label();
            this.TVConnPt = new System.Windows.Forms.TreeView();
            this.lbldX = new System.Windows.Forms.Label();
            this.txtdX = new System.Windows.Forms.TextBox();
            this.lbldY = new System.Windows.Forms.Label();
            this.txtdY = new System.Windows.Forms.TextBox();
            this.lbldZ = new System.Windows.Forms.Label();
            this.txtdZ = new System.Windows.Forms.TextBox();
            this.lblRotation = new System.Windows.Forms.Label();
            this.txtRotation = new System.Windows.Forms.TextBox();
            this.lblRoAxis = new System.Windows.Forms.Label();
            this.txtRoAxis = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWFItem
            // 
            this.lblWFItem.Location = new System.Drawing.Point(12, 12);
            this.lblWFItem.Name = "lblWFItem";
            this.lblWFItem.Size = new System.Drawing.Size(240, 18);
            this.lblWFItem.TabIndex = 0;
            this.lblWFItem.Text = "Work Front Items";
            // 
            // TVWFItem
            // 
            this.TVWFItem.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TVWFItem.HideSelection = false;
            this.TVWFItem.Location = new System.Drawing.Point(12, 32);
            this.TVWFItem.Name = "TVWFItem";
            this.TVWFItem.Size = new System.Drawing.Size(240, 386);
            this.TVWFItem.TabIndex = 1;
            this.TVWFItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItem_AfterSelect);
            // 
            // lbl3D
            // 
            this.lbl3D.Location = new System.Drawing.Point(264, 12);
            this.lbl3D.Name = "lbl3D";
            this.lbl3D.Size = new System.Drawing.Size(180, 18);
            this.lbl3D.TabIndex = 2;
            this.lbl3D.Text = "3D Pieces";
            // 
            // TV3D
            // 
            this.TV3D.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TV3D.HideSelection = false;
            this.TV3D.Location = new System.Drawing.Point(264, 32);
            this.TV3D.Name = "TV3D";
            this.TV3D.Size = new System.Drawing.Size(180, 386);
            this.TV3D.TabIndex = 3;
            this.TV3D.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV3D_AfterSelect);
            // 
            // lblEntType
            // 
            this.lblEntType.Location = new System.Drawing.Point(456, 12);
            this.lblEntType.Name = "lblEntType";
            this.lblEntType.Size = new System.Drawing.Size(140, 18);
            this.lblEntType.TabIndex = 4;
            this.lblEntType.Text = "Entity Type";
            // 
            // TVEntType
            // 
            this.TVEntType.HideSelection = false;
            this.TVEntType.Location = new System.Drawing.Point(456, 32);
            this.TVEntType.Name = "TVEntType";
            this.TVEntType.Size = new System.Drawing.Size(140, 110);
            this.TVEntType.TabIndex = 5;
            // 
            // lblConnPt
            // 
            this.lblConnPt.Location = new System.Drawing.Point(608, 12);
            this.lblConnPt.Name = "lblConnPt";
            this.lblConnPt.Size = new System.Drawing.Size(140, 18);
            this.lblConnPt.TabIndex = 6;
            this.lblConnPt.Text = "Connection Point";
            // 
            // TVConnPt
            // 
            this.TVConnPt.HideSelection = false;
            this.TVConnPt.Location = new System.Drawing.Point(608, 32);
            this.TVConnPt.Name = "TVConnPt";
            this.TVConnPt.Size = new System.Drawing.Size(140, 110);
            this.TVConnPt.TabIndex = 7;
            // 
            // lbldX
            // 
            this.lbldX.Location = new System.Drawing.Point(456, 152);
            this.lbldX.Name = "lbldX";
            this.lbldX.Size = new System.Drawing.Size(90, 18);
            this.lbldX.TabIndex = 8;
            this.lbldX.Text = "dX";
            // 
            // txtdX
            // 
            this.txtdX.Location = new System.Drawing.Point(456, 172);
            this.txtdX.Name = "txtdX";
            this.txtdX.Size = new System.Drawing.Size(90, 22);
            this.txtdX.TabIndex = 9;
            // 
            // lbldY
            // 
            this.lbldY.Location = new System.Drawing.Point(556, 152);
            this.lbldY.Name = "lbldY";
            this.lbldY.Size = new System.Drawing.Size(90, 18);
            this.lbldY.TabIndex = 10;
            this.lbldY.Text = "dY";
            // 
            // txtdY
            // 
            this.txtdY.Location = new System.Drawing.Point(556, 172);
            this.txtdY.Name = "txtdY";
            this.txtdY.Size = new System.Drawing.Size(90, 22);
            this.txtdY.TabIndex = 11;
            // 
            // lbldZ
            // 
            this.lbldZ.Location = new System.Drawing.Point(656, 152);
            this.lbldZ.Name = "lbldZ";
            this.lbldZ.Size = new System.Drawing.Size(90, 18);
            this.lbldZ.TabIndex = 12;
            this.lbldZ.Text = "dZ";
            // 
            // txtdZ
            // 
            this.txtdZ.Location = new System.Drawing.Point(656, 172);
            this.txtdZ.Name = "txtdZ";
            this.txtdZ.Size = new System.Drawing.Size(90, 22);
            this.txtdZ.TabIndex = 13;
            // 
            // lblRotation
            // 
            this.lblRotation.Location = new System.Drawing.Point(456, 202);
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.Size = new System.Drawing.Size(90, 18);
            this.lblRotation.TabIndex = 14;
            this.lblRotation.Text = "Rotation";
            // 
            // txtRotation
            // 
            this.txtRotation.Location = new System.Drawing.Point(456, 222);
            this.txtRotation.Name = "txtRotation";
            this.txtRotation.Size = new System.Drawing.Size(90, 22);
            this.txtRotation.TabIndex = 15;
            // 
            // lblRoAxis
            // 
            this.lblRoAxis.Location = new System.Drawing.Point(556, 202);
            this.lblRoAxis.Name = "lblRoAxis";
            this.lblRoAxis.Size = new System.Drawing.Size(190, 18);
            this.lblRoAxis.TabIndex = 16;
            this.lblRoAxis.Text = "Axis (X, Y, Z)";
            // 
            // txtRoAxis
            // 
            this.txtRoAxis.Location = new System.Drawing.Point(556, 222);
            this.txtRoAxis.Name = "txtRoAxis";
            this.txtRoAxis.Size = new System.Drawing.Size(90, 22);
            this.txtRoAxis.TabIndex = 17;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(456, 256);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(92, 25);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(556, 256);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 25);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(656, 393);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 20;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmThreeDStrs
            // 
            this.ClientSize = new System.Drawing.Size(760, 430);
            this.Controls.Add(this.lblWFItem);
            this.Controls.Add(this.TVWFItem);
            this.Controls.Add(this.lbl3D);
            this.Controls.Add(this.TV3D);
            this.Controls.Add(this.lblEntType);
            this.Controls.Add(this.TVEntType);
            this.Controls.Add(this.lblConnPt);
            this.Controls.Add(this.TVConnPt);
            this.Controls.Add(this.lbldX);
            this.Controls.Add(this.txtdX);
            this.Controls.Add(this.lbldY);
            this.Controls.Add(this.txtdY);
            this.Controls.Add(this.lbldZ);
            this.Controls.Add(this.txtdZ);
            this.Controls.Add(this.lblRotation);
            this.Controls.Add(this.txtRotation);
            this.Controls.Add(this.lblRoAxis);
            this.Controls.Add(this.txtRoAxis);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExit);
            this.MinimizeBox = false;
            this.Name = "frmThreeDStrs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "3D Structures";
            this.Load += new System.EventHandler(this.frmThreeDStrs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblWFItem;
        private System.Windows.Forms.TreeView TVWFItem;
        private System.Windows.Forms.Label lbl3D;
        private System.Windows.Forms.TreeView TV3D;
        private System.Windows.Forms.Label lblEntType;
        private System.Windows.Forms.TreeView TVEntType;
        private System.Windows.Forms.Label lblConnPt;
        private System.Windows.Forms.TreeView TVConnPt;
        private System.Windows.Forms.Label lbldX;
        private System.Windows.Forms.TextBox txtdX;
        private System.Windows.Forms.Label lbldY;
        private System.Windows.Forms.TextBox txtdY;
        private System.Windows.Forms.Label lbldZ;
        private System.Windows.Forms.TextBox txtdZ;
        private System.Windows.Forms.Label lblRotation;
        private System.Windows.Forms.TextBox txtRotation;
        private System.Windows.Forms.Label lblRoAxis;
        private System.Windows.Forms.TextBox txtRoAxis;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
    }
}
