namespace DaldaDex
{
    partial class frmResetPW
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp;
        private System.Windows.Forms.Label lblOldPW;
        private System.Windows.Forms.TextBox txtOldPW;
        private System.Windows.Forms.Label lblNewPW;
        private System.Windows.Forms.TextBox txtNewPW;
        private System.Windows.Forms.Label lblConfirmPW;
        private System.Windows.Forms.TextBox txtConfirmPW;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.lblOldPW = new System.Windows.Forms.Label();
            this.txtOldPW = new System.Windows.Forms.TextBox();
            this.lblNewPW = new System.Windows.Forms.Label();
            this.txtNewPW = new System.Windows.Forms.TextBox();
            this.lblConfirmPW = new System.Windows.Forms.Label();
            this.txtConfirmPW = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.Name = "tlp";
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.ColumnCount = 2;
            this.tlp.RowCount = 4;
            this.tlp.Padding = new System.Windows.Forms.Padding(8);
            // 
            // lblOldPW
            // 
            this.lblOldPW.Name = "lblOldPW";
            this.lblOldPW.Text = "Current Password";
            this.lblOldPW.AutoSize = true;
            this.lblOldPW.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtOldPW
            // 
            this.txtOldPW.Name = "txtOldPW";
            this.txtOldPW.Size = new System.Drawing.Size(180, 20);
            this.txtOldPW.PasswordChar = '*';
            // 
            // lblNewPW
            // 
            this.lblNewPW.Name = "lblNewPW";
            this.lblNewPW.Text = "New Password";
            this.lblNewPW.AutoSize = true;
            this.lblNewPW.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtNewPW
            // 
            this.txtNewPW.Name = "txtNewPW";
            this.txtNewPW.Size = new System.Drawing.Size(180, 20);
            this.txtNewPW.PasswordChar = '*';
            // 
            // lblConfirmPW
            // 
            this.lblConfirmPW.Name = "lblConfirmPW";
            this.lblConfirmPW.Text = "Confirm New Password";
            this.lblConfirmPW.AutoSize = true;
            this.lblConfirmPW.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtConfirmPW
            // 
            this.txtConfirmPW.Name = "txtConfirmPW";
            this.txtConfirmPW.Size = new System.Drawing.Size(180, 20);
            this.txtConfirmPW.PasswordChar = '*';
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.AutoSize = true;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.AutoSize = true;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.tlp);
            this.tlp.Controls.Add(this.btnCancel);
            this.tlp.Controls.Add(this.btnOK);
            this.tlp.Controls.Add(this.txtConfirmPW);
            this.tlp.Controls.Add(this.lblConfirmPW);
            this.tlp.Controls.Add(this.txtNewPW);
            this.tlp.Controls.Add(this.lblNewPW);
            this.tlp.Controls.Add(this.txtOldPW);
            this.tlp.Controls.Add(this.lblOldPW);
            // 
            // frmResetPW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Load += new System.EventHandler(this.frmResetPW_Load);
            this.Name = "frmResetPW";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
