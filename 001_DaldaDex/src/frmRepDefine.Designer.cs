namespace DaldaDex
{
    partial class frmRepDefine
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
            this.lblNameT = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPhaseT = new System.Windows.Forms.Label();
            this.lblPhase = new System.Windows.Forms.Label();
            this.lblWFT = new System.Windows.Forms.Label();
            this.lblWF = new System.Windows.Forms.Label();
            this.lblItemT = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblResT = new System.Windows.Forms.Label();
            this.lblRes = new System.Windows.Forms.Label();
            this.lblProcessorT = new System.Windows.Forms.Label();
            this.lblProcessor = new System.Windows.Forms.Label();
            this.lblMonthT = new System.Windows.Forms.Label();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.grpChOrTime = new System.Windows.Forms.GroupBox();
            this.rbtCh = new System.Windows.Forms.RadioButton();
            this.rbtTime = new System.Windows.Forms.RadioButton();
            this.lblIncT = new System.Windows.Forms.Label();
            this.cmbInc = new System.Windows.Forms.ComboBox();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rbtRoad = new System.Windows.Forms.RadioButton();
            this.rbtStructure = new System.Windows.Forms.RadioButton();
            this.chkClubWF = new System.Windows.Forms.CheckBox();
            this.grpQty = new System.Windows.Forms.GroupBox();
            this.rbtQ = new System.Windows.Forms.RadioButton();
            this.rbtL = new System.Windows.Forms.RadioButton();
            this.rbtA = new System.Windows.Forms.RadioButton();
            this.chkCumulativeQuantity = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TV
            // 
            this.TV.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(12, 12);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(260, 496);
            this.TV.TabIndex = 0;
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // lblNameT
            // 
            this.lblNameT.Location = new System.Drawing.Point(284, 15);
            this.lblNameT.Name = "lblNameT";
            this.lblNameT.Size = new System.Drawing.Size(110, 18);
            this.lblNameT.TabIndex = 1;
            this.lblNameT.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(400, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(340, 20);
            this.txtName.TabIndex = 2;
            // 
            // lblPhaseT
            // 
            this.lblPhaseT.Location = new System.Drawing.Point(284, 44);
            this.lblPhaseT.Name = "lblPhaseT";
            this.lblPhaseT.Size = new System.Drawing.Size(110, 18);
            this.lblPhaseT.TabIndex = 3;
            this.lblPhaseT.Text = "Phase";
            // 
            // lblPhase
            // 
            this.lblPhase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPhase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhase.Location = new System.Drawing.Point(400, 42);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(340, 22);
            this.lblPhase.TabIndex = 4;
            this.lblPhase.Text = "";
            this.lblPhase.Click += new System.EventHandler(this.lblPhase_Click);
            // 
            // lblWFT
            // 
            this.lblWFT.Location = new System.Drawing.Point(284, 72);
            this.lblWFT.Name = "lblWFT";
            this.lblWFT.Size = new System.Drawing.Size(110, 18);
            this.lblWFT.TabIndex = 5;
            this.lblWFT.Text = "Work Front";
            // 
            // lblWF
            // 
            this.lblWF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWF.Location = new System.Drawing.Point(400, 70);
            this.lblWF.Name = "lblWF";
            this.lblWF.Size = new System.Drawing.Size(340, 22);
            this.lblWF.TabIndex = 6;
            this.lblWF.Text = "";
            this.lblWF.Click += new System.EventHandler(this.lblWF_Click);
            // 
            // lblItemT
            // 
            this.lblItemT.Location = new System.Drawing.Point(284, 100);
            this.lblItemT.Name = "lblItemT";
            this.lblItemT.Size = new System.Drawing.Size(110, 18);
            this.lblItemT.TabIndex = 7;
            this.lblItemT.Text = "Item";
            // 
            // lblItem
            // 
            this.lblItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItem.Location = new System.Drawing.Point(400, 98);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(340, 22);
            this.lblItem.TabIndex = 8;
            this.lblItem.Text = "";
            this.lblItem.Click += new System.EventHandler(this.lblItem_Click);
            // 
            // lblResT
            // 
            this.lblResT.Location = new System.Drawing.Point(284, 128);
            this.lblResT.Name = "lblResT";
            this.lblResT.Size = new System.Drawing.Size(115, 18);
            this.lblResT.TabIndex = 9;
            this.lblResT.Text = "Resource / Ref. Phase";
            // 
            // lblRes
            // 
            this.lblRes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRes.Location = new System.Drawing.Point(400, 126);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(340, 22);
            this.lblRes.TabIndex = 10;
            this.lblRes.Text = "";
            this.lblRes.Click += new System.EventHandler(this.lblRes_Click);
            // 
            // lblProcessorT
            // 
            this.lblProcessorT.Location = new System.Drawing.Point(284, 156);
            this.lblProcessorT.Name = "lblProcessorT";
            this.lblProcessorT.Size = new System.Drawing.Size(110, 18);
            this.lblProcessorT.TabIndex = 11;
            this.lblProcessorT.Text = "Processor";
            // 
            // lblProcessor
            // 
            this.lblProcessor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProcessor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProcessor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProcessor.Location = new System.Drawing.Point(400, 154);
            this.lblProcessor.Name = "lblProcessor";
            this.lblProcessor.Size = new System.Drawing.Size(340, 22);
            this.lblProcessor.TabIndex = 12;
            this.lblProcessor.Text = "";
            this.lblProcessor.Click += new System.EventHandler(this.lblProcessor_Click);
            // 
            // lblMonthT
            // 
            this.lblMonthT.Location = new System.Drawing.Point(284, 186);
            this.lblMonthT.Name = "lblMonthT";
            this.lblMonthT.Size = new System.Drawing.Size(110, 18);
            this.lblMonthT.TabIndex = 13;
            this.lblMonthT.Text = "Month";
            // 
            // cmbMonth
            // 
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.Location = new System.Drawing.Point(400, 182);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(160, 21);
            this.cmbMonth.TabIndex = 14;
            // 
            // grpChOrTime
            // 
            this.grpChOrTime.Location = new System.Drawing.Point(284, 214);
            this.grpChOrTime.Name = "grpChOrTime";
            this.grpChOrTime.Size = new System.Drawing.Size(200, 50);
            this.grpChOrTime.TabIndex = 15;
            this.grpChOrTime.Text = "By";
            this.grpChOrTime.Controls.Add(this.rbtCh);
            this.grpChOrTime.Controls.Add(this.rbtTime);
            // 
            // rbtCh
            // 
            this.rbtCh.Location = new System.Drawing.Point(10, 20);
            this.rbtCh.Name = "rbtCh";
            this.rbtCh.Size = new System.Drawing.Size(90, 20);
            this.rbtCh.TabIndex = 16;
            this.rbtCh.Text = "Chainage";
            this.rbtCh.CheckedChanged += new System.EventHandler(this.rbtCh_CheckedChanged);
            // 
            // rbtTime
            // 
            this.rbtTime.Location = new System.Drawing.Point(100, 20);
            this.rbtTime.Name = "rbtTime";
            this.rbtTime.Size = new System.Drawing.Size(90, 20);
            this.rbtTime.TabIndex = 17;
            this.rbtTime.Text = "Time";
            // 
            // lblIncT
            // 
            this.lblIncT.Location = new System.Drawing.Point(496, 234);
            this.lblIncT.Name = "lblIncT";
            this.lblIncT.Size = new System.Drawing.Size(70, 18);
            this.lblIncT.TabIndex = 18;
            this.lblIncT.Text = "Increment";
            // 
            // cmbInc
            // 
            this.cmbInc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInc.Location = new System.Drawing.Point(570, 230);
            this.cmbInc.Name = "cmbInc";
            this.cmbInc.Size = new System.Drawing.Size(170, 21);
            this.cmbInc.TabIndex = 19;
            // 
            // grpType
            // 
            this.grpType.Location = new System.Drawing.Point(284, 270);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(200, 50);
            this.grpType.TabIndex = 20;
            this.grpType.Text = "Type";
            this.grpType.Controls.Add(this.rbtRoad);
            this.grpType.Controls.Add(this.rbtStructure);
            // 
            // rbtRoad
            // 
            this.rbtRoad.Location = new System.Drawing.Point(10, 20);
            this.rbtRoad.Name = "rbtRoad";
            this.rbtRoad.Size = new System.Drawing.Size(90, 20);
            this.rbtRoad.TabIndex = 21;
            this.rbtRoad.Text = "Linear";
            // 
            // rbtStructure
            // 
            this.rbtStructure.Location = new System.Drawing.Point(100, 20);
            this.rbtStructure.Name = "rbtStructure";
            this.rbtStructure.Size = new System.Drawing.Size(90, 20);
            this.rbtStructure.TabIndex = 22;
            this.rbtStructure.Text = "Structure";
            // 
            // chkClubWF
            // 
            this.chkClubWF.Location = new System.Drawing.Point(496, 290);
            this.chkClubWF.Name = "chkClubWF";
            this.chkClubWF.Size = new System.Drawing.Size(160, 20);
            this.chkClubWF.TabIndex = 23;
            this.chkClubWF.Text = "Club Work Fronts";
            // 
            // grpQty
            // 
            this.grpQty.Location = new System.Drawing.Point(284, 326);
            this.grpQty.Name = "grpQty";
            this.grpQty.Size = new System.Drawing.Size(300, 50);
            this.grpQty.TabIndex = 24;
            this.grpQty.Text = "Quantity";
            this.grpQty.Controls.Add(this.rbtQ);
            this.grpQty.Controls.Add(this.rbtL);
            this.grpQty.Controls.Add(this.rbtA);
            // 
            // rbtQ
            // 
            this.rbtQ.Location = new System.Drawing.Point(10, 20);
            this.rbtQ.Name = "rbtQ";
            this.rbtQ.Size = new System.Drawing.Size(90, 20);
            this.rbtQ.TabIndex = 25;
            this.rbtQ.Text = "Quantity";
            // 
            // rbtL
            // 
            this.rbtL.Location = new System.Drawing.Point(100, 20);
            this.rbtL.Name = "rbtL";
            this.rbtL.Size = new System.Drawing.Size(90, 20);
            this.rbtL.TabIndex = 26;
            this.rbtL.Text = "Length";
            // 
            // rbtA
            // 
            this.rbtA.Location = new System.Drawing.Point(190, 20);
            this.rbtA.Name = "rbtA";
            this.rbtA.Size = new System.Drawing.Size(90, 20);
            this.rbtA.TabIndex = 27;
            this.rbtA.Text = "Amount";
            // 
            // chkCumulativeQuantity
            // 
            this.chkCumulativeQuantity.Location = new System.Drawing.Point(284, 386);
            this.chkCumulativeQuantity.Name = "chkCumulativeQuantity";
            this.chkCumulativeQuantity.Size = new System.Drawing.Size(160, 20);
            this.chkCumulativeQuantity.TabIndex = 28;
            this.chkCumulativeQuantity.Text = "Cumulative Quantity";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnAdd.Location = new System.Drawing.Point(400, 483);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.TabIndex = 29;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnUpdate.Location = new System.Drawing.Point(481, 483);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 25);
            this.btnUpdate.TabIndex = 30;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnDelete.Location = new System.Drawing.Point(562, 483);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.TabIndex = 31;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnClose.Location = new System.Drawing.Point(665, 483);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmRepDefine
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(752, 520);
            this.Controls.Add(this.TV);
            this.Controls.Add(this.lblNameT);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblPhaseT);
            this.Controls.Add(this.lblPhase);
            this.Controls.Add(this.lblWFT);
            this.Controls.Add(this.lblWF);
            this.Controls.Add(this.lblItemT);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.lblResT);
            this.Controls.Add(this.lblRes);
            this.Controls.Add(this.lblProcessorT);
            this.Controls.Add(this.lblProcessor);
            this.Controls.Add(this.lblMonthT);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.grpChOrTime);
            this.Controls.Add(this.lblIncT);
            this.Controls.Add(this.cmbInc);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.chkClubWF);
            this.Controls.Add(this.grpQty);
            this.Controls.Add(this.chkCumulativeQuantity);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Name = "frmRepDefine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Definitions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.Label lblNameT;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPhaseT;
        private System.Windows.Forms.Label lblPhase;
        private System.Windows.Forms.Label lblWFT;
        private System.Windows.Forms.Label lblWF;
        private System.Windows.Forms.Label lblItemT;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblResT;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Label lblProcessorT;
        private System.Windows.Forms.Label lblProcessor;
        private System.Windows.Forms.Label lblMonthT;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.GroupBox grpChOrTime;
        private System.Windows.Forms.RadioButton rbtCh;
        private System.Windows.Forms.RadioButton rbtTime;
        private System.Windows.Forms.Label lblIncT;
        private System.Windows.Forms.ComboBox cmbInc;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rbtRoad;
        private System.Windows.Forms.RadioButton rbtStructure;
        private System.Windows.Forms.CheckBox chkClubWF;
        private System.Windows.Forms.GroupBox grpQty;
        private System.Windows.Forms.RadioButton rbtQ;
        private System.Windows.Forms.RadioButton rbtL;
        private System.Windows.Forms.RadioButton rbtA;
        private System.Windows.Forms.CheckBox chkCumulativeQuantity;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
