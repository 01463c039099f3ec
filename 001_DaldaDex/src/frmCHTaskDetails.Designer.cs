namespace DaldaDex
{
    partial class frmCHTaskDetails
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCHTaskDetails));
            this.lblTitle = new System.Windows.Forms.Label();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.lblPhaseSS = new System.Windows.Forms.Label();
            this.cmdShow = new System.Windows.Forms.Button();
            this.lblWFSS = new System.Windows.Forms.Label();
            this.lblItemSS = new System.Windows.Forms.Label();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.chkCurWF = new System.Windows.Forms.CheckBox();
            this.chkCurPhase = new System.Windows.Forms.CheckBox();
            this.chkCurItem = new System.Windows.Forms.CheckBox();
            this.txtKM = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1022, 34);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "Task Details";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV.Location = new System.Drawing.Point(6, 104);
            this.DGV.MultiSelect = false;
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            this.DGV.RowHeadersVisible = false;
            this.DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV.ShowEditingIcon = false;
            this.DGV.Size = new System.Drawing.Size(1009, 562);
            this.DGV.TabIndex = 13;
            // 
            // lblPhaseSS
            // 
            this.lblPhaseSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPhaseSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhaseSS.Location = new System.Drawing.Point(6, 38);
            this.lblPhaseSS.Name = "lblPhaseSS";
            this.lblPhaseSS.Size = new System.Drawing.Size(254, 25);
            this.lblPhaseSS.TabIndex = 153;
            this.lblPhaseSS.Text = "Phases";
            this.lblPhaseSS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPhaseSS.Click += new System.EventHandler(this.lblPhaseSS_Click);
            // 
            // cmdShow
            // 
            this.cmdShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdShow.Location = new System.Drawing.Point(12, 73);
            this.cmdShow.Name = "cmdShow";
            this.cmdShow.Size = new System.Drawing.Size(100, 25);
            this.cmdShow.TabIndex = 155;
            this.cmdShow.Text = "Show Details";
            this.cmdShow.UseVisualStyleBackColor = true;
            this.cmdShow.Click += new System.EventHandler(this.cmdShow_Click);
            // 
            // lblWFSS
            // 
            this.lblWFSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWFSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWFSS.Location = new System.Drawing.Point(265, 38);
            this.lblWFSS.Name = "lblWFSS";
            this.lblWFSS.Size = new System.Drawing.Size(254, 25);
            this.lblWFSS.TabIndex = 157;
            this.lblWFSS.Text = "WorkFront";
            this.lblWFSS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWFSS.Click += new System.EventHandler(this.lblWFSS_Click);
            // 
            // lblItemSS
            // 
            this.lblItemSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItemSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemSS.Location = new System.Drawing.Point(525, 38);
            this.lblItemSS.Name = "lblItemSS";
            this.lblItemSS.Size = new System.Drawing.Size(254, 25);
            this.lblItemSS.TabIndex = 159;
            this.lblItemSS.Text = "Item";
            this.lblItemSS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblItemSS.Click += new System.EventHandler(this.lblItemSS_Click);
            // 
            // lblDateRange
            // 
            this.lblDateRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDateRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateRange.Location = new System.Drawing.Point(118, 70);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(185, 25);
            this.lblDateRange.TabIndex = 171;
            this.lblDateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDateRange.Click += new System.EventHandler(this.lblDateRange_Click);
            // 
            // chkCurWF
            // 
            this.chkCurWF.AutoSize = true;
            this.chkCurWF.Location = new System.Drawing.Point(327, 78);
            this.chkCurWF.Name = "chkCurWF";
            this.chkCurWF.Size = new System.Drawing.Size(62, 17);
            this.chkCurWF.TabIndex = 172;
            this.chkCurWF.Text = "Cur WF";
            this.chkCurWF.UseVisualStyleBackColor = true;
            this.chkCurWF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkCurWF_MouseClick);
            // 
            // chkCurPhase
            // 
            this.chkCurPhase.AutoSize = true;
            this.chkCurPhase.Location = new System.Drawing.Point(407, 78);
            this.chkCurPhase.Name = "chkCurPhase";
            this.chkCurPhase.Size = new System.Drawing.Size(75, 17);
            this.chkCurPhase.TabIndex = 173;
            this.chkCurPhase.Text = "Cur Phase";
            this.chkCurPhase.UseVisualStyleBackColor = true;
            // 
            // chkCurItem
            // 
            this.chkCurItem.AutoSize = true;
            this.chkCurItem.Location = new System.Drawing.Point(489, 79);
            this.chkCurItem.Name = "chkCurItem";
            this.chkCurItem.Size = new System.Drawing.Size(65, 17);
            this.chkCurItem.TabIndex = 174;
            this.chkCurItem.Text = "Cur Item";
            this.chkCurItem.UseVisualStyleBackColor = true;
            // 
            // txtKM
            // 
            this.txtKM.Location = new System.Drawing.Point(823, 38);
            this.txtKM.Name = "txtKM";
            this.txtKM.Size = new System.Drawing.Size(192, 20);
            this.txtKM.TabIndex = 175;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(788, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 176;
            this.label1.Text = "KM : ";
            // 
            // frmCHTaskDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1022, 671);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtKM);
            this.Controls.Add(this.chkCurItem);
            this.Controls.Add(this.chkCurPhase);
            this.Controls.Add(this.chkCurWF);
            this.Controls.Add(this.lblDateRange);
            this.Controls.Add(this.lblItemSS);
            this.Controls.Add(this.lblWFSS);
            this.Controls.Add(this.cmdShow);
            this.Controls.Add(this.lblPhaseSS);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.DGV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCHTaskDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmTaskDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.Label lblPhaseSS;
        private System.Windows.Forms.Button cmdShow;
        private System.Windows.Forms.Label lblWFSS;
        private System.Windows.Forms.Label lblItemSS;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.CheckBox chkCurWF;
        private System.Windows.Forms.CheckBox chkCurPhase;
        private System.Windows.Forms.CheckBox chkCurItem;
        private System.Windows.Forms.TextBox txtKM;
        private System.Windows.Forms.Label label1;
    }
}
