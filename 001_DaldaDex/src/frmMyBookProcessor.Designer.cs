namespace DaldaDex
{
    partial class frmMyBookProcessor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.FlowLayoutPanel flDtl;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDescription;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.TV = new System.Windows.Forms.TreeView();
            this.flDtl = new System.Windows.Forms.FlowLayoutPanel();
            this.lblID = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Name = "scMain";
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scMain.SplitterDistance = 350;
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
            this.flDtl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flDtl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            // 
            // lblID
            // 
            this.lblID.Name = "lblID";
            this.lblID.AutoSize = true;
            this.lblID.Margin = new System.Windows.Forms.Padding(6);
            // 
            // lblCode
            // 
            this.lblCode.Name = "lblCode";
            this.lblCode.AutoSize = true;
            this.lblCode.Margin = new System.Windows.Forms.Padding(6);
            // 
            // lblName
            // 
            this.lblName.Name = "lblName";
            this.lblName.AutoSize = true;
            this.lblName.Margin = new System.Windows.Forms.Padding(6);
            // 
            // lblDescription
            // 
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.AutoSize = true;
            this.lblDescription.Margin = new System.Windows.Forms.Padding(6);
            this.Controls.Add(this.scMain);
            this.scMain.Panel1.Controls.Add(this.TV);
            this.scMain.Panel2.Controls.Add(this.flDtl);
            this.flDtl.Controls.Add(this.lblID);
            this.flDtl.Controls.Add(this.lblCode);
            this.flDtl.Controls.Add(this.lblName);
            this.flDtl.Controls.Add(this.lblDescription);
            // 
            // frmMyBookProcessor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processors";
            this.Load += new System.EventHandler(this.frmMyBookProcessor_Load);
            this.Name = "frmMyBookProcessor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
