namespace DaldaDex
{
    partial class frmFonts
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.lblOritentation = new System.Windows.Forms.Label();
            this.txtOritentation = new System.Windows.Forms.TextBox();
            this.lbldX = new System.Windows.Forms.Label();
            this.txtdX = new System.Windows.Forms.TextBox();
            this.lbldY = new System.Windows.Forms.Label();
            this.txtdY = new System.Windows.Forms.TextBox();
            this.lblPrecision = new System.Windows.Forms.Label();
            this.CmbPrecision = new System.Windows.Forms.ComboBox();
            this.lblHorAln = new System.Windows.Forms.Label();
            this.CmbHorAln = new System.Windows.Forms.ComboBox();
            this.lblVerAln = new System.Windows.Forms.Label();
            this.CmbVerAln = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.lblLayer = new System.Windows.Forms.Label();
            this.txtLayer = new System.Windows.Forms.TextBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.lblSeprator = new System.Windows.Forms.Label();
            this.txtSeprator = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TV
            // 
            this.TV.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(12, 12);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(220, 406);
            this.TV.TabIndex = 0;
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(244, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(130, 18);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(378, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 22);
            this.txtName.TabIndex = 2;
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(244, 43);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(130, 18);
            this.lblSize.TabIndex = 3;
            this.lblSize.Text = "Size";
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(378, 40);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(150, 22);
            this.txtSize.TabIndex = 4;
            // 
            // lblOritentation
            // 
            this.lblOritentation.Location = new System.Drawing.Point(244, 71);
            this.lblOritentation.Name = "lblOritentation";
            this.lblOritentation.Size = new System.Drawing.Size(130, 18);
            this.lblOritentation.TabIndex = 5;
            this.lblOritentation.Text = "Orientation";
            // 
            // txtOritentation
            // 
            this.txtOritentation.Location = new System.Drawing.Point(378, 68);
            this.txtOritentation.Name = "txtOritentation";
            this.txtOritentation.Size = new System.Drawing.Size(150, 22);
            this.txtOritentation.TabIndex = 6;
            // 
            // lbldX
            // 
            this.lbldX.Location = new System.Drawing.Point(244, 99);
            this.lbldX.Name = "lbldX";
            this.lbldX.Size = new System.Drawing.Size(130, 18);
            this.lbldX.TabIndex = 7;
            this.lbldX.Text = "dX";
            // 
            // txtdX
            // 
            this.txtdX.Location = new System.Drawing.Point(378, 96);
            this.txtdX.Name = "txtdX";
            this.txtdX.Size = new System.Drawing.Size(150, 22);
            this.txtdX.TabIndex = 8;
            // 
            // lbldY
            // 
            this.lbldY.Location = new System.Drawing.Point(244, 127);
            this.lbldY.Name = "lbldY";
            this.lbldY.Size = new System.Drawing.Size(130, 18);
            this.lbldY.TabIndex = 9;
            this.lbldY.Text = "dY";
            // 
            // txtdY
            // 
            this.txtdY.Location = new System.Drawing.Point(378, 124);
            this.txtdY.Name = "txtdY";
            this.txtdY.Size = new System.Drawing.Size(150, 22);
            this.txtdY.TabIndex = 10;
            // 
            // lblPrecision
            // 
            this.lblPrecision.Location = new System.Drawing.Point(244, 155);
            this.lblPrecision.Name = "lblPrecision";
            this.lblPrecision.Size = new System.Drawing.Size(130, 18);
            this.lblPrecision.TabIndex = 11;
            this.lblPrecision.Text = "Precision";
            // 
            // CmbPrecision
            // 
            this.CmbPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPrecision.Location = new System.Drawing.Point(378, 152);
            this.CmbPrecision.Name = "CmbPrecision";
            this.CmbPrecision.Size = new System.Drawing.Size(150, 22);
            this.CmbPrecision.TabIndex = 12;
            // 
            // lblHorAln
            // 
            this.lblHorAln.Location = new System.Drawing.Point(244, 183);
            this.lblHorAln.Name = "lblHorAln";
            this.lblHorAln.Size = new System.Drawing.Size(130, 18);
            this.lblHorAln.TabIndex = 13;
            this.lblHorAln.Text = "Horizontal Alignment";
            // 
            // CmbHorAln
            // 
            this.CmbHorAln.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbHorAln.Location = new System.Drawing.Point(378, 180);
            this.CmbHorAln.Name = "CmbHorAln";
            this.CmbHorAln.Size = new System.Drawing.Size(150, 22);
            this.CmbHorAln.TabIndex = 14;
            // 
            // lblVerAln
            // 
            this.lblVerAln.Location = new System.Drawing.Point(244, 211);
            this.lblVerAln.Name = "lblVerAln";
            this.lblVerAln.Size = new System.Drawing.Size(130, 18);
            this.lblVerAln.TabIndex = 15;
            this.lblVerAln.Text = "Vertical Alignment";
            // 
            // CmbVerAln
            // 
            this.CmbVerAln.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbVerAln.Location = new System.Drawing.Point(378, 208);
            this.CmbVerAln.Name = "CmbVerAln";
            this.CmbVerAln.Size = new System.Drawing.Size(150, 22);
            this.CmbVerAln.TabIndex = 16;
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(244, 239);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(130, 18);
            this.lblColor.TabIndex = 17;
            this.lblColor.Text = "Colour Index";
            // 
            // txtColor
            // 
            this.txtColor.Location = new System.Drawing.Point(378, 236);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(150, 22);
            this.txtColor.TabIndex = 18;
            // 
            // lblLayer
            // 
            this.lblLayer.Location = new System.Drawing.Point(244, 267);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(130, 18);
            this.lblLayer.TabIndex = 19;
            this.lblLayer.Text = "Layer";
            // 
            // txtLayer
            // 
            this.txtLayer.Location = new System.Drawing.Point(378, 264);
            this.txtLayer.Name = "txtLayer";
            this.txtLayer.Size = new System.Drawing.Size(150, 22);
            this.txtLayer.TabIndex = 20;
            // 
            // lblPrefix
            // 
            this.lblPrefix.Location = new System.Drawing.Point(244, 295);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(130, 18);
            this.lblPrefix.TabIndex = 21;
            this.lblPrefix.Text = "Prefix";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(378, 292);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(150, 22);
            this.txtPrefix.TabIndex = 22;
            // 
            // lblSuffix
            // 
            this.lblSuffix.Location = new System.Drawing.Point(244, 323);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(130, 18);
            this.lblSuffix.TabIndex = 23;
            this.lblSuffix.Text = "Suffix";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(378, 320);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(150, 22);
            this.txtSuffix.TabIndex = 24;
            // 
            // lblSeprator
            // 
            this.lblSeprator.Location = new System.Drawing.Point(244, 351);
            this.lblSeprator.Name = "lblSeprator";
            this.lblSeprator.Size = new System.Drawing.Size(130, 18);
            this.lblSeprator.TabIndex = 25;
            this.lblSeprator.Text = "Separator";
            // 
            // txtSeprator
            // 
            this.txtSeprator.Location = new System.Drawing.Point(378, 348);
            this.txtSeprator.Name = "txtSeprator";
            this.txtSeprator.Size = new System.Drawing.Size(150, 22);
            this.txtSeprator.TabIndex = 26;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(244, 382);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(92, 25);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(342, 382);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 25);
            this.btnDelete.TabIndex = 28;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(436, 393);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 29;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmFonts
            // 
            this.ClientSize = new System.Drawing.Size(540, 430);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.lblOritentation);
            this.Controls.Add(this.txtOritentation);
            this.Controls.Add(this.lbldX);
            this.Controls.Add(this.txtdX);
            this.Controls.Add(this.lbldY);
            this.Controls.Add(this.txtdY);
            this.Controls.Add(this.lblPrecision);
            this.Controls.Add(this.CmbPrecision);
            this.Controls.Add(this.lblHorAln);
            this.Controls.Add(this.CmbHorAln);
            this.Controls.Add(this.lblVerAln);
            this.Controls.Add(this.CmbVerAln);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.lblLayer);
            this.Controls.Add(this.txtLayer);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.lblSuffix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.lblSeprator);
            this.Controls.Add(this.txtSeprator);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExit);
            this.MinimizeBox = false;
            this.Name = "frmFonts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text Styles";
            this.Load += new System.EventHandler(this.frmFonts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblOritentation;
        private System.Windows.Forms.TextBox txtOritentation;
        private System.Windows.Forms.Label lbldX;
        private System.Windows.Forms.TextBox txtdX;
        private System.Windows.Forms.Label lbldY;
        private System.Windows.Forms.TextBox txtdY;
        private System.Windows.Forms.Label lblPrecision;
        private System.Windows.Forms.ComboBox CmbPrecision;
        private System.Windows.Forms.Label lblHorAln;
        private System.Windows.Forms.ComboBox CmbHorAln;
        private System.Windows.Forms.Label lblVerAln;
        private System.Windows.Forms.ComboBox CmbVerAln;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.TextBox txtColor;
        private System.Windows.Forms.Label lblLayer;
        private System.Windows.Forms.TextBox txtLayer;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.Label lblSeprator;
        private System.Windows.Forms.TextBox txtSeprator;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
    }
}
