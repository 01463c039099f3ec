namespace DaldaDex
{
    partial class frmDocManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.FlowLayoutPanel flTypeBtns;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnAdd3;
        private System.Windows.Forms.Button btnAdd6;
        private System.Windows.Forms.Button btnUpDate;
        private System.Windows.Forms.Button btnDelete3or6;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnReadFromFile;
        private System.Windows.Forms.TreeView TVDocType;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabTypes;
        private System.Windows.Forms.TabPage tabCaptions;
        private System.Windows.Forms.TabPage tabStatusTypes;
        private System.Windows.Forms.TabPage tabDocs;
        private System.Windows.Forms.TabPage tabReports;
        private System.Windows.Forms.FlowLayoutPanel flTypes;
        private System.Windows.Forms.Button btnSaveAll;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShTypes;
        private System.Windows.Forms.FlowLayoutPanel flCaptions;
        private System.Windows.Forms.Button btnPopWS_DocList;
        private System.Windows.Forms.Button btnSaveWS_DocList;
        private System.Windows.Forms.Button btnPopWS_SetStatus;
        private System.Windows.Forms.Button btnSaveWS_SetStatus;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDtl;
        private System.Windows.Forms.FlowLayoutPanel flStatusTypes;
        private System.Windows.Forms.Label lblStatusType;
        private System.Windows.Forms.TextBox txtStatusType;
        private System.Windows.Forms.Button btnStatusTypeAdd;
        private System.Windows.Forms.Button btnStatusTypeUpdate;
        private System.Windows.Forms.Button btnStatusTypeDelete;
        private System.Windows.Forms.Button btnStatusTypeMoveUp;
        private System.Windows.Forms.Button btnStatusTypeMoveDown;
        private System.Windows.Forms.TreeView TVStatusType;
        private System.Windows.Forms.FlowLayoutPanel flDocs;
        private System.Windows.Forms.Label lblRevisionNo;
        private System.Windows.Forms.TextBox txtRevisionNo;
        private System.Windows.Forms.Button btnUpLoadSingle;
        private System.Windows.Forms.Button btnDownLoadSingle;
        private System.Windows.Forms.Button btnStatusPopWS;
        private System.Windows.Forms.DateTimePicker dtpStatusDate;
        private System.Windows.Forms.Button btnStatusAdd;
        private System.Windows.Forms.SplitContainer scDocs;
        private DevExpress.XtraTreeList.TreeList TLDocs;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShStatus;
        private System.Windows.Forms.MenuStrip mnuRep;
        private System.Windows.Forms.ToolStripMenuItem mnuRepDocAllWS;
        private System.Windows.Forms.ToolStripMenuItem mnuRepDocAllTL;
        private System.Windows.Forms.ToolStripMenuItem mnuRepDocByStatusWS;
        private System.Windows.Forms.ToolStripMenuItem mnuRepDocByStatusTL;
        private System.Windows.Forms.ToolStripMenuItem mnuRepDocCurStatusWS;
        private System.Windows.Forms.ToolStripMenuItem mnuRepDocCurStatusTL;
        private System.Windows.Forms.ToolStripMenuItem mnuRepDocRelForContWS;
        private System.Windows.Forms.ToolStripMenuItem mnuRepDocRelForContTL;
        private System.Windows.Forms.ToolStripMenuItem mnuPopTLForRel;
        private System.Windows.Forms.SplitContainer scRep;
        private DevExpress.XtraTreeList.TreeList TLRep;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRep;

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
            this.flTypeBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnAdd3 = new System.Windows.Forms.Button();
            this.btnAdd6 = new System.Windows.Forms.Button();
            this.btnUpDate = new System.Windows.Forms.Button();
            this.btnDelete3or6 = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnReadFromFile = new System.Windows.Forms.Button();
            this.TVDocType = new System.Windows.Forms.TreeView();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabTypes = new System.Windows.Forms.TabPage();
            this.tabCaptions = new System.Windows.Forms.TabPage();
            this.tabStatusTypes = new System.Windows.Forms.TabPage();
            this.tabDocs = new System.Windows.Forms.TabPage();
            this.tabReports = new System.Windows.Forms.TabPage();
            this.flTypes = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSaveAll = new System.Windows.Forms.Button();
            this.SpShTypes = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.flCaptions = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPopWS_DocList = new System.Windows.Forms.Button();
            this.btnSaveWS_DocList = new System.Windows.Forms.Button();
            this.btnPopWS_SetStatus = new System.Windows.Forms.Button();
            this.btnSaveWS_SetStatus = new System.Windows.Forms.Button();
            this.SpShDtl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.flStatusTypes = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStatusType = new System.Windows.Forms.Label();
            this.txtStatusType = new System.Windows.Forms.TextBox();
            this.btnStatusTypeAdd = new System.Windows.Forms.Button();
            this.btnStatusTypeUpdate = new System.Windows.Forms.Button();
            this.btnStatusTypeDelete = new System.Windows.Forms.Button();
            this.btnStatusTypeMoveUp = new System.Windows.Forms.Button();
            this.btnStatusTypeMoveDown = new System.Windows.Forms.Button();
            this.TVStatusType = new System.Windows.Forms.TreeView();
            this.flDocs = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRevisionNo = new System.Windows.Forms.Label();
            this.txtRevisionNo = new System.Windows.Forms.TextBox();
            this.btnUpLoadSingle = new System.Windows.Forms.Button();
            this.btnDownLoadSingle = new System.Windows.Forms.Button();
            this.btnStatusPopWS = new System.Windows.Forms.Button();
            this.dtpStatusDate = new System.Windows.Forms.DateTimePicker();
            this.btnStatusAdd = new System.Windows.Forms.Button();
            this.scDocs = new System.Windows.Forms.SplitContainer();
            this.TLDocs = new DevExpress.XtraTreeList.TreeList();
            this.SpShStatus = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.mnuRep = new System.Windows.Forms.MenuStrip();
            this.mnuRepDocAllWS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepDocAllTL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepDocByStatusWS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepDocByStatusTL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepDocCurStatusWS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepDocCurStatusTL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepDocRelForContWS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepDocRelForContTL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopTLForRel = new System.Windows.Forms.ToolStripMenuItem();
            this.scRep = new System.Windows.Forms.SplitContainer();
            this.TLRep = new DevExpress.XtraTreeList.TreeList();
            this.SpShRep = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Name = "scMain";
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scMain.SplitterDistance = 320;
            // 
            // flTypeBtns
            // 
            this.flTypeBtns.Name = "flTypeBtns";
            this.flTypeBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flTypeBtns.Size = new System.Drawing.Size(400, 96);
            this.flTypeBtns.WrapContents = true;
            // 
            // lblCode
            // 
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code";
            this.lblCode.AutoSize = true;
            this.lblCode.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtCode
            // 
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(80, 20);
            // 
            // lblName
            // 
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            this.lblName.AutoSize = true;
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 20);
            // 
            // btnAdd3
            // 
            this.btnAdd3.Name = "btnAdd3";
            this.btnAdd3.Text = "Add Group";
            this.btnAdd3.AutoSize = true;
            this.btnAdd3.UseVisualStyleBackColor = true;
            this.btnAdd3.Click += new System.EventHandler(this.btnAdd3_Click);
            // 
            // btnAdd6
            // 
            this.btnAdd6.Name = "btnAdd6";
            this.btnAdd6.Text = "Add Sub Group";
            this.btnAdd6.AutoSize = true;
            this.btnAdd6.UseVisualStyleBackColor = true;
            this.btnAdd6.Click += new System.EventHandler(this.btnAdd6_Click);
            // 
            // btnUpDate
            // 
            this.btnUpDate.Name = "btnUpDate";
            this.btnUpDate.Text = "Update";
            this.btnUpDate.AutoSize = true;
            this.btnUpDate.UseVisualStyleBackColor = true;
            this.btnUpDate.Click += new System.EventHandler(this.btnUpDate_Click);
            // 
            // btnDelete3or6
            // 
            this.btnDelete3or6.Name = "btnDelete3or6";
            this.btnDelete3or6.Text = "Delete";
            this.btnDelete3or6.AutoSize = true;
            this.btnDelete3or6.UseVisualStyleBackColor = true;
            this.btnDelete3or6.Click += new System.EventHandler(this.btnDelete3or6_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Text = "Up";
            this.btnMoveUp.AutoSize = true;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Text = "Down";
            this.btnMoveDown.AutoSize = true;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnReadFromFile
            // 
            this.btnReadFromFile.Name = "btnReadFromFile";
            this.btnReadFromFile.Text = "Read File";
            this.btnReadFromFile.AutoSize = true;
            this.btnReadFromFile.UseVisualStyleBackColor = true;
            this.btnReadFromFile.Click += new System.EventHandler(this.btnReadFromFile_Click);
            // 
            // TVDocType
            // 
            this.TVDocType.Name = "TVDocType";
            this.TVDocType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDocType.HideSelection = false;
            this.TVDocType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDocType_AfterSelect);
            // 
            // TC
            // 
            this.TC.Name = "TC";
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabTypes
            // 
            this.tabTypes.Name = "tabTypes";
            this.tabTypes.Text = "Types";
            this.tabTypes.UseVisualStyleBackColor = true;
            // 
            // tabCaptions
            // 
            this.tabCaptions.Name = "tabCaptions";
            this.tabCaptions.Text = "Captions";
            this.tabCaptions.UseVisualStyleBackColor = true;
            // 
            // tabStatusTypes
            // 
            this.tabStatusTypes.Name = "tabStatusTypes";
            this.tabStatusTypes.Text = "Status Types";
            this.tabStatusTypes.UseVisualStyleBackColor = true;
            // 
            // tabDocs
            // 
            this.tabDocs.Name = "tabDocs";
            this.tabDocs.Text = "Documents";
            this.tabDocs.UseVisualStyleBackColor = true;
            // 
            // tabReports
            // 
            this.tabReports.Name = "tabReports";
            this.tabReports.Text = "Reports";
            this.tabReports.UseVisualStyleBackColor = true;
            // 
            // flTypes
            // 
            this.flTypes.Name = "flTypes";
            this.flTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.flTypes.Size = new System.Drawing.Size(400, 34);
            this.flTypes.WrapContents = true;
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Text = "Save Types";
            this.btnSaveAll.AutoSize = true;
            this.btnSaveAll.UseVisualStyleBackColor = true;
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // SpShTypes
            // 
            this.SpShTypes.Name = "SpShTypes";
            this.SpShTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // flCaptions
            // 
            this.flCaptions.Name = "flCaptions";
            this.flCaptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.flCaptions.Size = new System.Drawing.Size(400, 34);
            this.flCaptions.WrapContents = true;
            // 
            // btnPopWS_DocList
            // 
            this.btnPopWS_DocList.Name = "btnPopWS_DocList";
            this.btnPopWS_DocList.Text = "Doc List Captions";
            this.btnPopWS_DocList.AutoSize = true;
            this.btnPopWS_DocList.UseVisualStyleBackColor = true;
            this.btnPopWS_DocList.Click += new System.EventHandler(this.btnPopWS_DocList_Click);
            // 
            // btnSaveWS_DocList
            // 
            this.btnSaveWS_DocList.Name = "btnSaveWS_DocList";
            this.btnSaveWS_DocList.Text = "Save Doc List Captions";
            this.btnSaveWS_DocList.AutoSize = true;
            this.btnSaveWS_DocList.UseVisualStyleBackColor = true;
            this.btnSaveWS_DocList.Click += new System.EventHandler(this.btnSaveWS_DocList_Click);
            // 
            // btnPopWS_SetStatus
            // 
            this.btnPopWS_SetStatus.Name = "btnPopWS_SetStatus";
            this.btnPopWS_SetStatus.Text = "Status Captions";
            this.btnPopWS_SetStatus.AutoSize = true;
            this.btnPopWS_SetStatus.UseVisualStyleBackColor = true;
            this.btnPopWS_SetStatus.Click += new System.EventHandler(this.btnPopWS_SetStatus_Click);
            // 
            // btnSaveWS_SetStatus
            // 
            this.btnSaveWS_SetStatus.Name = "btnSaveWS_SetStatus";
            this.btnSaveWS_SetStatus.Text = "Save Status Captions";
            this.btnSaveWS_SetStatus.AutoSize = true;
            this.btnSaveWS_SetStatus.UseVisualStyleBackColor = true;
            this.btnSaveWS_SetStatus.Click += new System.EventHandler(this.btnSaveWS_SetStatus_Click);
            // 
            // SpShDtl
            // 
            this.SpShDtl.Name = "SpShDtl";
            this.SpShDtl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // flStatusTypes
            // 
            this.flStatusTypes.Name = "flStatusTypes";
            this.flStatusTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.flStatusTypes.Size = new System.Drawing.Size(400, 34);
            this.flStatusTypes.WrapContents = true;
            // 
            // lblStatusType
            // 
            this.lblStatusType.Name = "lblStatusType";
            this.lblStatusType.Text = "Status";
            this.lblStatusType.AutoSize = true;
            this.lblStatusType.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtStatusType
            // 
            this.txtStatusType.Name = "txtStatusType";
            this.txtStatusType.Size = new System.Drawing.Size(200, 20);
            // 
            // btnStatusTypeAdd
            // 
            this.btnStatusTypeAdd.Name = "btnStatusTypeAdd";
            this.btnStatusTypeAdd.Text = "Add";
            this.btnStatusTypeAdd.AutoSize = true;
            this.btnStatusTypeAdd.UseVisualStyleBackColor = true;
            this.btnStatusTypeAdd.Click += new System.EventHandler(this.btnStatusTypeAdd_Click);
            // 
            // btnStatusTypeUpdate
            // 
            this.btnStatusTypeUpdate.Name = "btnStatusTypeUpdate";
            this.btnStatusTypeUpdate.Text = "Update";
            this.btnStatusTypeUpdate.AutoSize = true;
            this.btnStatusTypeUpdate.UseVisualStyleBackColor = true;
            this.btnStatusTypeUpdate.Click += new System.EventHandler(this.btnStatusTypeUpdate_Click);
            // 
            // btnStatusTypeDelete
            // 
            this.btnStatusTypeDelete.Name = "btnStatusTypeDelete";
            this.btnStatusTypeDelete.Text = "Delete";
            this.btnStatusTypeDelete.AutoSize = true;
            this.btnStatusTypeDelete.UseVisualStyleBackColor = true;
            this.btnStatusTypeDelete.Click += new System.EventHandler(this.btnStatusTypeDelete_Click);
            // 
            // btnStatusTypeMoveUp
            // 
            this.btnStatusTypeMoveUp.Name = "btnStatusTypeMoveUp";
            this.btnStatusTypeMoveUp.Text = "Up";
            this.btnStatusTypeMoveUp.AutoSize = true;
            this.btnStatusTypeMoveUp.UseVisualStyleBackColor = true;
            this.btnStatusTypeMoveUp.Click += new System.EventHandler(this.btnStatusTypeMoveUp_Click);
            // 
            // btnStatusTypeMoveDown
            // 
            this.btnStatusTypeMoveDown.Name = "btnStatusTypeMoveDown";
            this.btnStatusTypeMoveDown.Text = "Down";
            this.btnStatusTypeMoveDown.AutoSize = true;
            this.btnStatusTypeMoveDown.UseVisualStyleBackColor = true;
            this.btnStatusTypeMoveDown.Click += new System.EventHandler(this.btnStatusTypeMoveDown_Click);
            // 
            // TVStatusType
            // 
            this.TVStatusType.Name = "TVStatusType";
            this.TVStatusType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVStatusType.HideSelection = false;
            this.TVStatusType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVStatusType_AfterSelect);
            // 
            // flDocs
            // 
            this.flDocs.Name = "flDocs";
            this.flDocs.Dock = System.Windows.Forms.DockStyle.Top;
            this.flDocs.Size = new System.Drawing.Size(400, 34);
            this.flDocs.WrapContents = true;
            // 
            // lblRevisionNo
            // 
            this.lblRevisionNo.Name = "lblRevisionNo";
            this.lblRevisionNo.Text = "Revision No";
            this.lblRevisionNo.AutoSize = true;
            this.lblRevisionNo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            // 
            // txtRevisionNo
            // 
            this.txtRevisionNo.Name = "txtRevisionNo";
            this.txtRevisionNo.Size = new System.Drawing.Size(60, 20);
            // 
            // btnUpLoadSingle
            // 
            this.btnUpLoadSingle.Name = "btnUpLoadSingle";
            this.btnUpLoadSingle.Text = "Upload File";
            this.btnUpLoadSingle.AutoSize = true;
            this.btnUpLoadSingle.UseVisualStyleBackColor = true;
            this.btnUpLoadSingle.Click += new System.EventHandler(this.btnUpLoadSingle_Click);
            // 
            // btnDownLoadSingle
            // 
            this.btnDownLoadSingle.Name = "btnDownLoadSingle";
            this.btnDownLoadSingle.Text = "Download File";
            this.btnDownLoadSingle.AutoSize = true;
            this.btnDownLoadSingle.UseVisualStyleBackColor = true;
            this.btnDownLoadSingle.Click += new System.EventHandler(this.btnDownLoadSingle_Click);
            // 
            // btnStatusPopWS
            // 
            this.btnStatusPopWS.Name = "btnStatusPopWS";
            this.btnStatusPopWS.Text = "Status Form";
            this.btnStatusPopWS.AutoSize = true;
            this.btnStatusPopWS.UseVisualStyleBackColor = true;
            this.btnStatusPopWS.Click += new System.EventHandler(this.btnStatusPopWS_Click);
            // 
            // dtpStatusDate
            // 
            this.dtpStatusDate.Name = "dtpStatusDate";
            this.dtpStatusDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStatusDate.CustomFormat = "dd.MM.yyyy";
            this.dtpStatusDate.Size = new System.Drawing.Size(100, 20);
            // 
            // btnStatusAdd
            // 
            this.btnStatusAdd.Name = "btnStatusAdd";
            this.btnStatusAdd.Text = "Add Status";
            this.btnStatusAdd.AutoSize = true;
            this.btnStatusAdd.UseVisualStyleBackColor = true;
            this.btnStatusAdd.Click += new System.EventHandler(this.btnStatusAdd_Click);
            // 
            // scDocs
            // 
            this.scDocs.Name = "scDocs";
            this.scDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDocs.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scDocs.SplitterDistance = 300;
            // 
            // TLDocs
            // 
            this.TLDocs.Name = "TLDocs";
            this.TLDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // SpShStatus
            // 
            this.SpShStatus.Name = "SpShStatus";
            this.SpShStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // mnuRep
            // 
            this.mnuRep.Name = "mnuRep";
            this.mnuRep.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // mnuRepDocAllWS
            // 
            this.mnuRepDocAllWS.Name = "mnuRepDocAllWS";
            this.mnuRepDocAllWS.Text = "All Documents";
            this.mnuRepDocAllWS.Click += new System.EventHandler(this.mnuRepDocAllWS_Click);
            // 
            // mnuRepDocAllTL
            // 
            this.mnuRepDocAllTL.Name = "mnuRepDocAllTL";
            this.mnuRepDocAllTL.Text = "All Documents (Tree)";
            this.mnuRepDocAllTL.Click += new System.EventHandler(this.mnuRepDocAllTL_Click);
            // 
            // mnuRepDocByStatusWS
            // 
            this.mnuRepDocByStatusWS.Name = "mnuRepDocByStatusWS";
            this.mnuRepDocByStatusWS.Text = "By Status";
            this.mnuRepDocByStatusWS.Click += new System.EventHandler(this.mnuRepDocByStatusWS_Click);
            // 
            // mnuRepDocByStatusTL
            // 
            this.mnuRepDocByStatusTL.Name = "mnuRepDocByStatusTL";
            this.mnuRepDocByStatusTL.Text = "By Status (Tree)";
            this.mnuRepDocByStatusTL.Click += new System.EventHandler(this.mnuRepDocByStatusTL_Click);
            // 
            // mnuRepDocCurStatusWS
            // 
            this.mnuRepDocCurStatusWS.Name = "mnuRepDocCurStatusWS";
            this.mnuRepDocCurStatusWS.Text = "Current Status";
            this.mnuRepDocCurStatusWS.Click += new System.EventHandler(this.mnuRepDocCurStatusWS_Click);
            // 
            // mnuRepDocCurStatusTL
            // 
            this.mnuRepDocCurStatusTL.Name = "mnuRepDocCurStatusTL";
            this.mnuRepDocCurStatusTL.Text = "Current Status (Tree)";
            this.mnuRepDocCurStatusTL.Click += new System.EventHandler(this.mnuRepDocCurStatusTL_Click);
            // 
            // mnuRepDocRelForContWS
            // 
            this.mnuRepDocRelForContWS.Name = "mnuRepDocRelForContWS";
            this.mnuRepDocRelForContWS.Text = "Released For Construction";
            this.mnuRepDocRelForContWS.Click += new System.EventHandler(this.mnuRepDocRelForContWS_Click);
            // 
            // mnuRepDocRelForContTL
            // 
            this.mnuRepDocRelForContTL.Name = "mnuRepDocRelForContTL";
            this.mnuRepDocRelForContTL.Text = "Released For Construction (Tree)";
            this.mnuRepDocRelForContTL.Click += new System.EventHandler(this.mnuRepDocRelForContTL_Click);
            // 
            // mnuPopTLForRel
            // 
            this.mnuPopTLForRel.Name = "mnuPopTLForRel";
            this.mnuPopTLForRel.Text = "Released Documents (Tree)";
            this.mnuPopTLForRel.Click += new System.EventHandler(this.btnPopTLForRel_Click);
            // 
            // scRep
            // 
            this.scRep.Name = "scRep";
            this.scRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRep.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scRep.SplitterDistance = 250;
            // 
            // TLRep
            // 
            this.TLRep.Name = "TLRep";
            this.TLRep.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // SpShRep
            // 
            this.SpShRep.Name = "SpShRep";
            this.SpShRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.scMain);
            this.scMain.Panel1.Controls.Add(this.TVDocType);
            this.scMain.Panel1.Controls.Add(this.flTypeBtns);
            this.flTypeBtns.Controls.Add(this.lblCode);
            this.flTypeBtns.Controls.Add(this.txtCode);
            this.flTypeBtns.Controls.Add(this.lblName);
            this.flTypeBtns.Controls.Add(this.txtName);
            this.flTypeBtns.Controls.Add(this.btnAdd3);
            this.flTypeBtns.Controls.Add(this.btnAdd6);
            this.flTypeBtns.Controls.Add(this.btnUpDate);
            this.flTypeBtns.Controls.Add(this.btnDelete3or6);
            this.flTypeBtns.Controls.Add(this.btnMoveUp);
            this.flTypeBtns.Controls.Add(this.btnMoveDown);
            this.flTypeBtns.Controls.Add(this.btnReadFromFile);
            this.scMain.Panel2.Controls.Add(this.TC);
            this.TC.Controls.Add(this.tabTypes);
            this.TC.Controls.Add(this.tabCaptions);
            this.TC.Controls.Add(this.tabStatusTypes);
            this.TC.Controls.Add(this.tabDocs);
            this.TC.Controls.Add(this.tabReports);
            this.tabTypes.Controls.Add(this.SpShTypes);
            this.tabTypes.Controls.Add(this.flTypes);
            this.flTypes.Controls.Add(this.btnSaveAll);
            this.tabCaptions.Controls.Add(this.SpShDtl);
            this.tabCaptions.Controls.Add(this.flCaptions);
            this.flCaptions.Controls.Add(this.btnPopWS_DocList);
            this.flCaptions.Controls.Add(this.btnSaveWS_DocList);
            this.flCaptions.Controls.Add(this.btnPopWS_SetStatus);
            this.flCaptions.Controls.Add(this.btnSaveWS_SetStatus);
            this.tabStatusTypes.Controls.Add(this.TVStatusType);
            this.tabStatusTypes.Controls.Add(this.flStatusTypes);
            this.flStatusTypes.Controls.Add(this.lblStatusType);
            this.flStatusTypes.Controls.Add(this.txtStatusType);
            this.flStatusTypes.Controls.Add(this.btnStatusTypeAdd);
            this.flStatusTypes.Controls.Add(this.btnStatusTypeUpdate);
            this.flStatusTypes.Controls.Add(this.btnStatusTypeDelete);
            this.flStatusTypes.Controls.Add(this.btnStatusTypeMoveUp);
            this.flStatusTypes.Controls.Add(this.btnStatusTypeMoveDown);
            this.tabDocs.Controls.Add(this.scDocs);
            this.tabDocs.Controls.Add(this.flDocs);
            this.flDocs.Controls.Add(this.lblRevisionNo);
            this.flDocs.Controls.Add(this.txtRevisionNo);
            this.flDocs.Controls.Add(this.btnUpLoadSingle);
            this.flDocs.Controls.Add(this.btnDownLoadSingle);
            this.flDocs.Controls.Add(this.btnStatusPopWS);
            this.flDocs.Controls.Add(this.dtpStatusDate);
            this.flDocs.Controls.Add(this.btnStatusAdd);
            this.scDocs.Panel1.Controls.Add(this.TLDocs);
            this.scDocs.Panel2.Controls.Add(this.SpShStatus);
            this.tabReports.Controls.Add(this.scRep);
            this.tabReports.Controls.Add(this.mnuRep);
            this.scRep.Panel1.Controls.Add(this.TLRep);
            this.scRep.Panel2.Controls.Add(this.SpShRep);
            this.mnuRep.Items.Add(this.mnuRepDocAllWS);
            this.mnuRep.Items.Add(this.mnuRepDocAllTL);
            this.mnuRep.Items.Add(this.mnuRepDocByStatusWS);
            this.mnuRep.Items.Add(this.mnuRepDocByStatusTL);
            this.mnuRep.Items.Add(this.mnuRepDocCurStatusWS);
            this.mnuRep.Items.Add(this.mnuRepDocCurStatusTL);
            this.mnuRep.Items.Add(this.mnuRepDocRelForContWS);
            this.mnuRep.Items.Add(this.mnuRepDocRelForContTL);
            this.mnuRep.Items.Add(this.mnuPopTLForRel);
            // 
            // frmDocManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 750);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Documents";
            this.Load += new System.EventHandler(this.frmDocManager_Load);
            this.Name = "frmDocManager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
