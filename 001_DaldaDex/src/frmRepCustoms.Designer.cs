namespace DaldaDex
{
    partial class frmRepCustoms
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
            this.TC = new System.Windows.Forms.TabControl();
            this.tabCust = new System.Windows.Forms.TabPage();
            this.tabCols = new System.Windows.Forms.TabPage();
            this.lblType = new System.Windows.Forms.Label();
            this.TVType = new System.Windows.Forms.TreeView();
            this.lblSelected = new System.Windows.Forms.Label();
            this.TVSelected = new System.Windows.Forms.TreeView();
            this.lblCustName = new System.Windows.Forms.Label();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.btnCustNew = new System.Windows.Forms.Button();
            this.btnCustAdd = new System.Windows.Forms.Button();
            this.btnCustDelete = new System.Windows.Forms.Button();
            this.TVDef = new System.Windows.Forms.TreeView();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnSave6 = new System.Windows.Forms.Button();
            this.btnDelete6 = new System.Windows.Forms.Button();
            this.lblColName = new System.Windows.Forms.Label();
            this.txtColName = new System.Windows.Forms.TextBox();
            this.lblSubType = new System.Windows.Forms.Label();
            this.TVSubType = new System.Windows.Forms.TreeView();
            this.btnSave9 = new System.Windows.Forms.Button();
            this.btnDelete9 = new System.Windows.Forms.Button();
            this.btnUp9 = new System.Windows.Forms.Button();
            this.btnDown9 = new System.Windows.Forms.Button();
            this.lblCap1 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.TVRes = new System.Windows.Forms.TreeView();
            this.lblCap2 = new System.Windows.Forms.Label();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnMakeReport = new System.Windows.Forms.Button();
            this.TC.SuspendLayout();
            this.tabCust.SuspendLayout();
            this.tabCols.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.TC.Location = new System.Drawing.Point(12, 12);
            this.TC.Name = "TC";
            this.TC.Size = new System.Drawing.Size(732, 432);
            this.TC.TabIndex = 0;
            this.TC.Controls.Add(this.tabCust);
            this.TC.Controls.Add(this.tabCols);
            // 
            // tabCust
            // 
            this.tabCust.Name = "tabCust";
            this.tabCust.TabIndex = 1;
            this.tabCust.Text = "Report Sets";
            this.tabCust.Controls.Add(this.lblType);
            this.tabCust.Controls.Add(this.TVType);
            this.tabCust.Controls.Add(this.lblSelected);
            this.tabCust.Controls.Add(this.TVSelected);
            this.tabCust.Controls.Add(this.lblCustName);
            this.tabCust.Controls.Add(this.txtCustName);
            this.tabCust.Controls.Add(this.btnCustNew);
            this.tabCust.Controls.Add(this.btnCustAdd);
            this.tabCust.Controls.Add(this.btnCustDelete);
            // 
            // tabCols
            // 
            this.tabCols.Name = "tabCols";
            this.tabCols.TabIndex = 2;
            this.tabCols.Text = "Custom Report Columns";
            this.tabCols.Controls.Add(this.TVDef);
            this.tabCols.Controls.Add(this.lblName);
            this.tabCols.Controls.Add(this.txtName);
            this.tabCols.Controls.Add(this.btnSave6);
            this.tabCols.Controls.Add(this.btnDelete6);
            this.tabCols.Controls.Add(this.lblColName);
            this.tabCols.Controls.Add(this.txtColName);
            this.tabCols.Controls.Add(this.lblSubType);
            this.tabCols.Controls.Add(this.TVSubType);
            this.tabCols.Controls.Add(this.btnSave9);
            this.tabCols.Controls.Add(this.btnDelete9);
            this.tabCols.Controls.Add(this.btnUp9);
            this.tabCols.Controls.Add(this.btnDown9);
            this.tabCols.Controls.Add(this.lblCap1);
            this.tabCols.Controls.Add(this.lbl1);
            this.tabCols.Controls.Add(this.TVRes);
            this.tabCols.Controls.Add(this.lblCap2);
            this.tabCols.Controls.Add(this.txt2);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(8, 8);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(300, 18);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "Reports By Type";
            // 
            // TVType
            // 
            this.TVType.HideSelection = false;
            this.TVType.Location = new System.Drawing.Point(8, 28);
            this.TVType.Name = "TVType";
            this.TVType.Size = new System.Drawing.Size(300, 370);
            this.TVType.TabIndex = 4;
            // 
            // lblSelected
            // 
            this.lblSelected.Location = new System.Drawing.Point(420, 8);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(300, 18);
            this.lblSelected.TabIndex = 5;
            this.lblSelected.Text = "Report Sets";
            // 
            // TVSelected
            // 
            this.TVSelected.HideSelection = false;
            this.TVSelected.Location = new System.Drawing.Point(420, 28);
            this.TVSelected.Name = "TVSelected";
            this.TVSelected.Size = new System.Drawing.Size(300, 370);
            this.TVSelected.TabIndex = 6;
            // 
            // lblCustName
            // 
            this.lblCustName.Location = new System.Drawing.Point(316, 28);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(96, 18);
            this.lblCustName.TabIndex = 7;
            this.lblCustName.Text = "New Set Name";
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(316, 48);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(96, 22);
            this.txtCustName.TabIndex = 8;
            // 
            // btnCustNew
            // 
            this.btnCustNew.Location = new System.Drawing.Point(316, 76);
            this.btnCustNew.Name = "btnCustNew";
            this.btnCustNew.Size = new System.Drawing.Size(96, 25);
            this.btnCustNew.TabIndex = 9;
            this.btnCustNew.Text = "New Set";
            this.btnCustNew.UseVisualStyleBackColor = true;
            this.btnCustNew.Click += new System.EventHandler(this.btnCustNew_Click);
            // 
            // btnCustAdd
            // 
            this.btnCustAdd.Location = new System.Drawing.Point(316, 120);
            this.btnCustAdd.Name = "btnCustAdd";
            this.btnCustAdd.Size = new System.Drawing.Size(96, 25);
            this.btnCustAdd.TabIndex = 10;
            this.btnCustAdd.Text = "Add >";
            this.btnCustAdd.UseVisualStyleBackColor = true;
            this.btnCustAdd.Click += new System.EventHandler(this.btnCustAdd_Click);
            // 
            // btnCustDelete
            // 
            this.btnCustDelete.Location = new System.Drawing.Point(316, 151);
            this.btnCustDelete.Name = "btnCustDelete";
            this.btnCustDelete.Size = new System.Drawing.Size(96, 25);
            this.btnCustDelete.TabIndex = 11;
            this.btnCustDelete.Text = "Remove";
            this.btnCustDelete.UseVisualStyleBackColor = true;
            this.btnCustDelete.Click += new System.EventHandler(this.btnCustDelete_Click);
            // 
            // TVDef
            // 
            this.TVDef.HideSelection = false;
            this.TVDef.Location = new System.Drawing.Point(8, 8);
            this.TVDef.Name = "TVDef";
            this.TVDef.Size = new System.Drawing.Size(240, 390);
            this.TVDef.TabIndex = 12;
            this.TVDef.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDef_AfterSelect);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(256, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(200, 18);
            this.lblName.TabIndex = 13;
            this.lblName.Text = "Report Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(256, 28);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 22);
            this.txtName.TabIndex = 14;
            // 
            // btnSave6
            // 
            this.btnSave6.Location = new System.Drawing.Point(256, 56);
            this.btnSave6.Name = "btnSave6";
            this.btnSave6.Size = new System.Drawing.Size(96, 25);
            this.btnSave6.TabIndex = 15;
            this.btnSave6.Text = "Add Report";
            this.btnSave6.UseVisualStyleBackColor = true;
            this.btnSave6.Click += new System.EventHandler(this.btnSave6_Click);
            // 
            // btnDelete6
            // 
            this.btnDelete6.Location = new System.Drawing.Point(360, 56);
            this.btnDelete6.Name = "btnDelete6";
            this.btnDelete6.Size = new System.Drawing.Size(96, 25);
            this.btnDelete6.TabIndex = 16;
            this.btnDelete6.Text = "Delete Report";
            this.btnDelete6.UseVisualStyleBackColor = true;
            this.btnDelete6.Click += new System.EventHandler(this.btnDelete6_Click);
            // 
            // lblColName
            // 
            this.lblColName.Location = new System.Drawing.Point(256, 96);
            this.lblColName.Name = "lblColName";
            this.lblColName.Size = new System.Drawing.Size(200, 18);
            this.lblColName.TabIndex = 17;
            this.lblColName.Text = "Column Name";
            // 
            // txtColName
            // 
            this.txtColName.Location = new System.Drawing.Point(256, 116);
            this.txtColName.Name = "txtColName";
            this.txtColName.Size = new System.Drawing.Size(200, 22);
            this.txtColName.TabIndex = 18;
            // 
            // lblSubType
            // 
            this.lblSubType.Location = new System.Drawing.Point(256, 144);
            this.lblSubType.Name = "lblSubType";
            this.lblSubType.Size = new System.Drawing.Size(200, 18);
            this.lblSubType.TabIndex = 19;
            this.lblSubType.Text = "Column Value";
            // 
            // TVSubType
            // 
            this.TVSubType.HideSelection = false;
            this.TVSubType.Location = new System.Drawing.Point(256, 164);
            this.TVSubType.Name = "TVSubType";
            this.TVSubType.Size = new System.Drawing.Size(200, 150);
            this.TVSubType.TabIndex = 20;
            // 
            // btnSave9
            // 
            this.btnSave9.Location = new System.Drawing.Point(256, 320);
            this.btnSave9.Name = "btnSave9";
            this.btnSave9.Size = new System.Drawing.Size(96, 25);
            this.btnSave9.TabIndex = 21;
            this.btnSave9.Text = "Add Column";
            this.btnSave9.UseVisualStyleBackColor = true;
            this.btnSave9.Click += new System.EventHandler(this.btnSave9_Click);
            // 
            // btnDelete9
            // 
            this.btnDelete9.Location = new System.Drawing.Point(360, 320);
            this.btnDelete9.Name = "btnDelete9";
            this.btnDelete9.Size = new System.Drawing.Size(96, 25);
            this.btnDelete9.TabIndex = 22;
            this.btnDelete9.Text = "Delete Column";
            this.btnDelete9.UseVisualStyleBackColor = true;
            this.btnDelete9.Click += new System.EventHandler(this.btnDelete9_Click);
            // 
            // btnUp9
            // 
            this.btnUp9.Location = new System.Drawing.Point(256, 351);
            this.btnUp9.Name = "btnUp9";
            this.btnUp9.Size = new System.Drawing.Size(96, 25);
            this.btnUp9.TabIndex = 23;
            this.btnUp9.Text = "Move Up";
            this.btnUp9.UseVisualStyleBackColor = true;
            this.btnUp9.Click += new System.EventHandler(this.btnUp9_Click);
            // 
            // btnDown9
            // 
            this.btnDown9.Location = new System.Drawing.Point(360, 351);
            this.btnDown9.Name = "btnDown9";
            this.btnDown9.Size = new System.Drawing.Size(96, 25);
            this.btnDown9.TabIndex = 24;
            this.btnDown9.Text = "Move Down";
            this.btnDown9.UseVisualStyleBackColor = true;
            this.btnDown9.Click += new System.EventHandler(this.btnUp9_Click);
            // 
            // lblCap1
            // 
            this.lblCap1.Location = new System.Drawing.Point(466, 8);
            this.lblCap1.Name = "lblCap1";
            this.lblCap1.Size = new System.Drawing.Size(250, 18);
            this.lblCap1.TabIndex = 25;
            this.lblCap1.Text = "CRes : Resource";
            // 
            // lbl1
            // 
            this.lbl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl1.Location = new System.Drawing.Point(466, 28);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(250, 20);
            this.lbl1.TabIndex = 26;
            this.lbl1.Text = "-";
            // 
            // TVRes
            // 
            this.TVRes.HideSelection = false;
            this.TVRes.Location = new System.Drawing.Point(466, 52);
            this.TVRes.Name = "TVRes";
            this.TVRes.Size = new System.Drawing.Size(250, 262);
            this.TVRes.TabIndex = 27;
            this.TVRes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRes_AfterSelect);
            // 
            // lblCap2
            // 
            this.lblCap2.Location = new System.Drawing.Point(466, 320);
            this.lblCap2.Name = "lblCap2";
            this.lblCap2.Size = new System.Drawing.Size(250, 18);
            this.lblCap2.TabIndex = 28;
            this.lblCap2.Text = "CRes : Composition";
            // 
            // txt2
            // 
            this.txt2.Location = new System.Drawing.Point(466, 340);
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(250, 22);
            this.txt2.TabIndex = 29;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(652, 448);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 30;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnMakeReport
            // 
            this.btnMakeReport.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnMakeReport.Location = new System.Drawing.Point(12, 448);
            this.btnMakeReport.Name = "btnMakeReport";
            this.btnMakeReport.Size = new System.Drawing.Size(380, 25);
            this.btnMakeReport.TabIndex = 31;
            this.btnMakeReport.Text = "Make Custom Report (Filters Of The Report Picked By Type)";
            this.btnMakeReport.UseVisualStyleBackColor = true;
            this.btnMakeReport.Click += new System.EventHandler(this.btnMakeReport_Click);
            // 
            // frmRepCustoms
            // 
            this.ClientSize = new System.Drawing.Size(756, 480);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnMakeReport);
            this.MinimizeBox = false;
            this.Name = "frmRepCustoms";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Reports";
            this.Load += new System.EventHandler(this.frmRepCustoms_Load);
            this.TC.ResumeLayout(false);
            this.tabCust.ResumeLayout(false);
            this.tabCols.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabCust;
        private System.Windows.Forms.TabPage tabCols;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TreeView TVType;
        private System.Windows.Forms.Label lblSelected;
        private System.Windows.Forms.TreeView TVSelected;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.Button btnCustNew;
        private System.Windows.Forms.Button btnCustAdd;
        private System.Windows.Forms.Button btnCustDelete;
        private System.Windows.Forms.TreeView TVDef;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnSave6;
        private System.Windows.Forms.Button btnDelete6;
        private System.Windows.Forms.Label lblColName;
        private System.Windows.Forms.TextBox txtColName;
        private System.Windows.Forms.Label lblSubType;
        private System.Windows.Forms.TreeView TVSubType;
        private System.Windows.Forms.Button btnSave9;
        private System.Windows.Forms.Button btnDelete9;
        private System.Windows.Forms.Button btnUp9;
        private System.Windows.Forms.Button btnDown9;
        private System.Windows.Forms.Label lblCap1;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TreeView TVRes;
        private System.Windows.Forms.Label lblCap2;
        private System.Windows.Forms.TextBox txt2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnMakeReport;
    }
}
