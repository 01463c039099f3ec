namespace DaldaDex
{
    partial class frmPTMPlan_Tasks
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
            this.SC = new System.Windows.Forms.SplitContainer();
            this.TVTasks = new System.Windows.Forms.TreeView();
            this.SpSh = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.lblWF = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCHFrom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCHTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStartDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEndDate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtROE = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCH = new System.Windows.Forms.TextBox();
            this.chkFixEnd = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnActualStart = new System.Windows.Forms.Button();
            this.btnActualEnd = new System.Windows.Forms.Button();
            this.btnSplit = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnDeMerge = new System.Windows.Forms.Button();
            this.btnCriticalPath = new System.Windows.Forms.Button();
            this.btnSetROE = new System.Windows.Forms.Button();
            this.btnApplyROE = new System.Windows.Forms.Button();
            this.btnLinks = new System.Windows.Forms.Button();
            this.btnCHDetails = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SC.Panel1.SuspendLayout();
            this.SC.Panel2.SuspendLayout();
            this.SC.SuspendLayout();
            this.FLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // SC
            // 
            this.SC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC.Name = "SC";
            this.SC.Panel1.Controls.Add(this.TVTasks);
            this.SC.Panel2.Controls.Add(this.SpSh);
            this.SC.Size = new System.Drawing.Size(1000, 540);
            this.SC.SplitterDistance = 360;
            // 
            // TVTasks
            // 
            this.TVTasks.CheckBoxes = true;
            this.TVTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVTasks.HideSelection = false;
            this.TVTasks.Name = "TVTasks";
            this.TVTasks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVTasks_AfterSelect);
            // 
            // SpSh
            // 
            this.SpSh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpSh.Name = "SpSh";
            // 
            // FLP
            // 
            this.FLP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FLP.Name = "FLP";
            this.FLP.Size = new System.Drawing.Size(1000, 130);
            // 
            // lblWF
            // 
            this.lblWF.Name = "lblWF";
            this.lblWF.Size = new System.Drawing.Size(260, 22);
            this.lblWF.Text = "WF :";
            this.lblWF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWF.Click += new System.EventHandler(this.lblWF_Click);
            this.FLP.Controls.Add(this.lblWF);
            // 
            // lblItemName
            // 
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(300, 22);
            this.lblItemName.Text = "Item :";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemName.Click += new System.EventHandler(this.lblItemName_Click);
            this.FLP.Controls.Add(this.lblItemName);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 22);
            this.label1.Text = "From CH";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FLP.Controls.Add(this.label1);
            // 
            // txtCHFrom
            // 
            this.txtCHFrom.Name = "txtCHFrom";
            this.txtCHFrom.Size = new System.Drawing.Size(80, 22);
            this.FLP.Controls.Add(this.txtCHFrom);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 22);
            this.label2.Text = "To CH";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FLP.Controls.Add(this.label2);
            // 
            // txtCHTo
            // 
            this.txtCHTo.Name = "txtCHTo";
            this.txtCHTo.Size = new System.Drawing.Size(80, 22);
            this.FLP.Controls.Add(this.txtCHTo);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 22);
            this.label3.Text = "Start Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FLP.Controls.Add(this.label3);
            // 
            // txtStartDate
            // 
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(90, 22);
            this.FLP.Controls.Add(this.txtStartDate);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 22);
            this.label4.Text = "End Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FLP.Controls.Add(this.label4);
            // 
            // txtEndDate
            // 
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(90, 22);
            this.FLP.Controls.Add(this.txtEndDate);
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 22);
            this.label5.Text = "Quantity";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FLP.Controls.Add(this.label5);
            // 
            // txtQuantity
            // 
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(90, 22);
            this.txtQuantity.ReadOnly = true;
            this.FLP.Controls.Add(this.txtQuantity);
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 22);
            this.label6.Text = "ROE";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FLP.Controls.Add(this.label6);
            // 
            // txtROE
            // 
            this.txtROE.Name = "txtROE";
            this.txtROE.Size = new System.Drawing.Size(70, 22);
            this.FLP.Controls.Add(this.txtROE);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 22);
            this.label7.Text = "At CH";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FLP.Controls.Add(this.label7);
            // 
            // txtCH
            // 
            this.txtCH.Name = "txtCH";
            this.txtCH.Size = new System.Drawing.Size(80, 22);
            this.FLP.Controls.Add(this.txtCH);
            // 
            // chkFixEnd
            // 
            this.chkFixEnd.Name = "chkFixEnd";
            this.chkFixEnd.Size = new System.Drawing.Size(80, 22);
            this.chkFixEnd.Text = "Fix End";
            this.FLP.Controls.Add(this.chkFixEnd);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 26);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.FLP.Controls.Add(this.btnAdd);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(90, 26);
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.FLP.Controls.Add(this.btnUpdate);
            // 
            // btnActualStart
            // 
            this.btnActualStart.Name = "btnActualStart";
            this.btnActualStart.Size = new System.Drawing.Size(90, 26);
            this.btnActualStart.Text = "Actual Start";
            this.btnActualStart.Click += new System.EventHandler(this.btnActualStart_Click);
            this.FLP.Controls.Add(this.btnActualStart);
            // 
            // btnActualEnd
            // 
            this.btnActualEnd.Name = "btnActualEnd";
            this.btnActualEnd.Size = new System.Drawing.Size(90, 26);
            this.btnActualEnd.Text = "Actual End";
            this.btnActualEnd.Click += new System.EventHandler(this.btnActualEnd_Click);
            this.FLP.Controls.Add(this.btnActualEnd);
            // 
            // btnSplit
            // 
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(90, 26);
            this.btnSplit.Text = "Split At CH";
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            this.FLP.Controls.Add(this.btnSplit);
            // 
            // btnMerge
            // 
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(90, 26);
            this.btnMerge.Text = "Merge";
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            this.FLP.Controls.Add(this.btnMerge);
            // 
            // btnDeMerge
            // 
            this.btnDeMerge.Name = "btnDeMerge";
            this.btnDeMerge.Size = new System.Drawing.Size(90, 26);
            this.btnDeMerge.Text = "De-Merge";
            this.btnDeMerge.Click += new System.EventHandler(this.btnDeMerge_Click);
            this.FLP.Controls.Add(this.btnDeMerge);
            // 
            // btnCriticalPath
            // 
            this.btnCriticalPath.Name = "btnCriticalPath";
            this.btnCriticalPath.Size = new System.Drawing.Size(90, 26);
            this.btnCriticalPath.Text = "Critical Path";
            this.btnCriticalPath.Click += new System.EventHandler(this.btnCriticalPath_Click);
            this.FLP.Controls.Add(this.btnCriticalPath);
            // 
            // btnSetROE
            // 
            this.btnSetROE.Name = "btnSetROE";
            this.btnSetROE.Size = new System.Drawing.Size(90, 26);
            this.btnSetROE.Text = "Set ROE";
            this.btnSetROE.Click += new System.EventHandler(this.btnSetROE_Click);
            this.FLP.Controls.Add(this.btnSetROE);
            // 
            // btnApplyROE
            // 
            this.btnApplyROE.Name = "btnApplyROE";
            this.btnApplyROE.Size = new System.Drawing.Size(100, 26);
            this.btnApplyROE.Text = "Apply Item ROE";
            this.btnApplyROE.Click += new System.EventHandler(this.btnApplyROE_Click);
            this.FLP.Controls.Add(this.btnApplyROE);
            // 
            // btnLinks
            // 
            this.btnLinks.Name = "btnLinks";
            this.btnLinks.Size = new System.Drawing.Size(90, 26);
            this.btnLinks.Text = "Links ...";
            this.btnLinks.Click += new System.EventHandler(this.btnLinks_Click);
            this.FLP.Controls.Add(this.btnLinks);
            // 
            // btnCHDetails
            // 
            this.btnCHDetails.Name = "btnCHDetails";
            this.btnCHDetails.Size = new System.Drawing.Size(100, 26);
            this.btnCHDetails.Text = "Tasks At CH ...";
            this.btnCHDetails.Click += new System.EventHandler(this.btnCHDetails_Click);
            this.FLP.Controls.Add(this.btnCHDetails);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 26);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.FLP.Controls.Add(this.btnSave);
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 26);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.FLP.Controls.Add(this.btnExit);
            // 
            // frmPTMPlan_Tasks
            // 
            this.ClientSize = new System.Drawing.Size(1000, 670);
            this.Controls.Add(this.SC);
            this.Controls.Add(this.FLP);
            this.Name = "frmPTMPlan_Tasks";
            this.Text = "Planned Tasks";
            this.Load += new System.EventHandler(this.frmPTMPlan_Tasks_Load);
            this.SC.Panel1.ResumeLayout(false);
            this.SC.Panel2.ResumeLayout(false);
            this.SC.ResumeLayout(false);
            this.FLP.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer SC;
        private System.Windows.Forms.TreeView TVTasks;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh;
        private System.Windows.Forms.FlowLayoutPanel FLP;
        private System.Windows.Forms.Label lblWF;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCHFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCHTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStartDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEndDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtROE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCH;
        private System.Windows.Forms.CheckBox chkFixEnd;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnActualStart;
        private System.Windows.Forms.Button btnActualEnd;
        private System.Windows.Forms.Button btnSplit;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnDeMerge;
        private System.Windows.Forms.Button btnCriticalPath;
        private System.Windows.Forms.Button btnSetROE;
        private System.Windows.Forms.Button btnApplyROE;
        private System.Windows.Forms.Button btnLinks;
        private System.Windows.Forms.Button btnCHDetails;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
