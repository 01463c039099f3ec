namespace DaldaDex
{
    partial class frmEmails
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
            this.lblFile = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.TVEmails = new System.Windows.Forms.TreeView();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblBody = new System.Windows.Forms.Label();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblEmailID = new System.Windows.Forms.Label();
            this.txtEmailID = new System.Windows.Forms.TextBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnAddEmail = new System.Windows.Forms.Button();
            this.btnUpdateEmail = new System.Windows.Forms.Button();
            this.btnDeleteEmail = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblFile.Location = new System.Drawing.Point(12, 9);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(500, 18);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "File";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(12, 32);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(220, 18);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = "To (tick groups or addresses)";
            // 
            // TVEmails
            // 
            this.TVEmails.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.TVEmails.CheckBoxes = true;
            this.TVEmails.HideSelection = false;
            this.TVEmails.Location = new System.Drawing.Point(12, 52);
            this.TVEmails.Name = "TVEmails";
            this.TVEmails.Size = new System.Drawing.Size(220, 215);
            this.TVEmails.TabIndex = 2;
            this.TVEmails.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TVEmails_AfterCheck);
            this.TVEmails.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVEmails_AfterSelect);
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new System.Drawing.Point(244, 32);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(268, 18);
            this.lblSubject.TabIndex = 3;
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtSubject.Location = new System.Drawing.Point(244, 52);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(268, 20);
            this.txtSubject.TabIndex = 4;
            // 
            // lblBody
            // 
            this.lblBody.Location = new System.Drawing.Point(244, 80);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(268, 18);
            this.lblBody.TabIndex = 5;
            this.lblBody.Text = "Message";
            // 
            // txtBody
            // 
            this.txtBody.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtBody.Multiline = true;
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Location = new System.Drawing.Point(244, 100);
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(268, 287);
            this.txtBody.TabIndex = 6;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSend.Location = new System.Drawing.Point(356, 397);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 25);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.Location = new System.Drawing.Point(437, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblName
            // 
            this.lblName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblName.Location = new System.Drawing.Point(12, 272);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(220, 16);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "Name (group or address)";
            // 
            // txtName
            // 
            this.txtName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtName.Location = new System.Drawing.Point(12, 290);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 22);
            this.txtName.TabIndex = 10;
            // 
            // lblEmailID
            // 
            this.lblEmailID.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblEmailID.Location = new System.Drawing.Point(12, 316);
            this.lblEmailID.Name = "lblEmailID";
            this.lblEmailID.Size = new System.Drawing.Size(220, 16);
            this.lblEmailID.TabIndex = 11;
            this.lblEmailID.Text = "E-mail";
            // 
            // txtEmailID
            // 
            this.txtEmailID.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtEmailID.Location = new System.Drawing.Point(12, 334);
            this.txtEmailID.Name = "txtEmailID";
            this.txtEmailID.Size = new System.Drawing.Size(220, 22);
            this.txtEmailID.TabIndex = 12;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnAddGroup.Location = new System.Drawing.Point(12, 362);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(106, 25);
            this.btnAddGroup.TabIndex = 13;
            this.btnAddGroup.Text = "Add Group";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnAddEmail
            // 
            this.btnAddEmail.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnAddEmail.Location = new System.Drawing.Point(126, 362);
            this.btnAddEmail.Name = "btnAddEmail";
            this.btnAddEmail.Size = new System.Drawing.Size(106, 25);
            this.btnAddEmail.TabIndex = 14;
            this.btnAddEmail.Text = "Add Address";
            this.btnAddEmail.UseVisualStyleBackColor = true;
            this.btnAddEmail.Click += new System.EventHandler(this.btnAddEmail_Click);
            // 
            // btnUpdateEmail
            // 
            this.btnUpdateEmail.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnUpdateEmail.Location = new System.Drawing.Point(12, 393);
            this.btnUpdateEmail.Name = "btnUpdateEmail";
            this.btnUpdateEmail.Size = new System.Drawing.Size(106, 25);
            this.btnUpdateEmail.TabIndex = 15;
            this.btnUpdateEmail.Text = "Update";
            this.btnUpdateEmail.UseVisualStyleBackColor = true;
            this.btnUpdateEmail.Click += new System.EventHandler(this.btnUpdateEmail_Click);
            // 
            // btnDeleteEmail
            // 
            this.btnDeleteEmail.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnDeleteEmail.Location = new System.Drawing.Point(126, 393);
            this.btnDeleteEmail.Name = "btnDeleteEmail";
            this.btnDeleteEmail.Size = new System.Drawing.Size(106, 25);
            this.btnDeleteEmail.TabIndex = 16;
            this.btnDeleteEmail.Text = "Delete";
            this.btnDeleteEmail.UseVisualStyleBackColor = true;
            this.btnDeleteEmail.Click += new System.EventHandler(this.btnDeleteEmail_Click);
            // 
            // frmEmails
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 433);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.TVEmails);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblBody);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblEmailID);
            this.Controls.Add(this.txtEmailID);
            this.Controls.Add(this.btnAddGroup);
            this.Controls.Add(this.btnAddEmail);
            this.Controls.Add(this.btnUpdateEmail);
            this.Controls.Add(this.btnDeleteEmail);
            this.Name = "frmEmails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send Mail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.TreeView TVEmails;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblEmailID;
        private System.Windows.Forms.TextBox txtEmailID;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnAddEmail;
        private System.Windows.Forms.Button btnUpdateEmail;
        private System.Windows.Forms.Button btnDeleteEmail;
    }
}
