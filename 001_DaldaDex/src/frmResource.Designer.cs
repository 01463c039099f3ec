using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmResource : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResource));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabRes = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.btnResUpdate = new System.Windows.Forms.Button();
            this.btnResMoveDown = new System.Windows.Forms.Button();
            this.btnResAdd = new System.Windows.Forms.Button();
            this.btnResDelete = new System.Windows.Forms.Button();
            this.btnResDeleteAll = new System.Windows.Forms.Button();
            this.btnResSyncFromMB = new System.Windows.Forms.Button();
            this.btnResMoveUp = new System.Windows.Forms.Button();
            this.SCRes1 = new System.Windows.Forms.SplitContainer();
            this.TVResource = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.SCRes2 = new System.Windows.Forms.SplitContainer();
            this.TVResUnit = new System.Windows.Forms.TreeView();
            this.label19 = new System.Windows.Forms.Label();
            this.txtResDesc = new System.Windows.Forms.TextBox();
            this.GrBox = new System.Windows.Forms.GroupBox();
            this.chkResMTAcrossItems = new System.Windows.Forms.CheckBox();
            this.txtResClubDist = new System.Windows.Forms.TextBox();
            this.lblClubDist = new System.Windows.Forms.Label();
            this.txtResCapacity = new System.Windows.Forms.TextBox();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.txtResCode = new System.Windows.Forms.TextBox();
            this.txtResAdvNoticeDays = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkResRoundOff = new System.Windows.Forms.CheckBox();
            this.txtResRate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtResName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabResList = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnRWWrite = new System.Windows.Forms.Button();
            this.btnRWRead = new System.Windows.Forms.Button();
            this.SpShRW = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabRates = new System.Windows.Forms.TabPage();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.btnResRateSave = new System.Windows.Forms.Button();
            this.btnResRateWriteAll = new System.Windows.Forms.Button();
            this.btnResRateReadAll = new System.Windows.Forms.Button();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.TVResRate = new System.Windows.Forms.TreeView();
            this.label31 = new System.Windows.Forms.Label();
            this.SpScRate = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabUnits = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.btnUnitFromMB = new System.Windows.Forms.Button();
            this.btnUnitAddGr = new System.Windows.Forms.Button();
            this.btnUnitDelete = new System.Windows.Forms.Button();
            this.btnUnitUpdate = new System.Windows.Forms.Button();
            this.btnUnitExit = new System.Windows.Forms.Button();
            this.btnUnitWriteToFile = new System.Windows.Forms.Button();
            this.btnUnitReadFromFile = new System.Windows.Forms.Button();
            this.btnUnitAdd = new System.Windows.Forms.Button();
            this.SCUnits = new System.Windows.Forms.SplitContainer();
            this.TVUnitUnit = new System.Windows.Forms.TreeView();
            this.label23 = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtUnitDesc = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tabAltUnits = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.txtMF = new System.Windows.Forms.TextBox();
            this.btnAUAdd = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.btnAUUpDate = new System.Windows.Forms.Button();
            this.btnAUExit = new System.Windows.Forms.Button();
            this.btnAUDelete = new System.Windows.Forms.Button();
            this.SCAltUnit1 = new System.Windows.Forms.SplitContainer();
            this.TVResAU = new System.Windows.Forms.TreeView();
            this.label9 = new System.Windows.Forms.Label();
            this.TVAltUnit = new System.Windows.Forms.TreeView();
            this.label30 = new System.Windows.Forms.Label();
            this.tabSYRes = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnSYResExit = new System.Windows.Forms.Button();
            this.btnSYResAdd = new System.Windows.Forms.Button();
            this.btnSYResDelAll = new System.Windows.Forms.Button();
            this.btnSYResUp = new System.Windows.Forms.Button();
            this.btnSYResDelBySY = new System.Windows.Forms.Button();
            this.btnSYResRemove = new System.Windows.Forms.Button();
            this.btnSYResRead = new System.Windows.Forms.Button();
            this.btnSYResDown = new System.Windows.Forms.Button();
            this.btnSYResWrite = new System.Windows.Forms.Button();
            this.SCSYRes1 = new System.Windows.Forms.SplitContainer();
            this.TVSY = new System.Windows.Forms.TreeView();
            this.label18 = new System.Windows.Forms.Label();
            this.SCSYRes2 = new System.Windows.Forms.SplitContainer();
            this.TVSYRes = new System.Windows.Forms.TreeView();
            this.label10 = new System.Windows.Forms.Label();
            this.TVSYSelRes = new System.Windows.Forms.TreeView();
            this.label17 = new System.Windows.Forms.Label();
            this.tabTrans = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.btnResTrExit = new System.Windows.Forms.Button();
            this.btnResTrDel = new System.Windows.Forms.Button();
            this.btnResTrDelAll = new System.Windows.Forms.Button();
            this.btnResTrSave = new System.Windows.Forms.Button();
            this.btnResTrRead = new System.Windows.Forms.Button();
            this.btnResTrWrite = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TVTrTrRes = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TVTrRes = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.tabCapacity = new System.Windows.Forms.TabPage();
            this.SCRC2 = new System.Windows.Forms.SplitContainer();
            this.btnResCapacitySave = new System.Windows.Forms.Button();
            this.btnResCapacityWriteFile = new System.Windows.Forms.Button();
            this.btnResCapacityReadFile = new System.Windows.Forms.Button();
            this.SCRC1 = new System.Windows.Forms.SplitContainer();
            this.TVResCapacity = new System.Windows.Forms.TreeView();
            this.label14 = new System.Windows.Forms.Label();
            this.SpScResCapacity = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC.SuspendLayout();
            this.tabRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRes1)).BeginInit();
            this.SCRes1.Panel1.SuspendLayout();
            this.SCRes1.Panel2.SuspendLayout();
            this.SCRes1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRes2)).BeginInit();
            this.SCRes2.Panel1.SuspendLayout();
            this.SCRes2.Panel2.SuspendLayout();
            this.SCRes2.SuspendLayout();
            this.GrBox.SuspendLayout();
            this.tabResList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabRates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            this.tabUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCUnits)).BeginInit();
            this.SCUnits.Panel1.SuspendLayout();
            this.SCUnits.Panel2.SuspendLayout();
            this.SCUnits.SuspendLayout();
            this.tabAltUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCAltUnit1)).BeginInit();
            this.SCAltUnit1.Panel1.SuspendLayout();
            this.SCAltUnit1.Panel2.SuspendLayout();
            this.SCAltUnit1.SuspendLayout();
            this.tabSYRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSYRes1)).BeginInit();
            this.SCSYRes1.Panel1.SuspendLayout();
            this.SCSYRes1.Panel2.SuspendLayout();
            this.SCSYRes1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSYRes2)).BeginInit();
            this.SCSYRes2.Panel1.SuspendLayout();
            this.SCSYRes2.Panel2.SuspendLayout();
            this.SCSYRes2.SuspendLayout();
            this.tabTrans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabCapacity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRC2)).BeginInit();
            this.SCRC2.Panel1.SuspendLayout();
            this.SCRC2.Panel2.SuspendLayout();
            this.SCRC2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRC1)).BeginInit();
            this.SCRC1.Panel1.SuspendLayout();
            this.SCRC1.Panel2.SuspendLayout();
            this.SCRC1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabRes);
            this.TC.Controls.Add(this.tabResList);
            this.TC.Controls.Add(this.tabRates);
            this.TC.Controls.Add(this.tabUnits);
            this.TC.Controls.Add(this.tabAltUnits);
            this.TC.Controls.Add(this.tabSYRes);
            this.TC.Controls.Add(this.tabTrans);
            this.TC.Controls.Add(this.tabCapacity);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.ItemSize = new System.Drawing.Size(100, 21);
            this.TC.Location = new System.Drawing.Point(3, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1022, 662);
            this.TC.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TC.TabIndex = 28;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabRes
            // 
            this.tabRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRes.Controls.Add(this.splitContainer6);
            this.tabRes.Location = new System.Drawing.Point(4, 25);
            this.tabRes.Name = "tabRes";
            this.tabRes.Padding = new System.Windows.Forms.Padding(3);
            this.tabRes.Size = new System.Drawing.Size(1014, 633);
            this.tabRes.TabIndex = 0;
            this.tabRes.Text = "Resource";
            this.tabRes.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(3, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.btnResUpdate);
            this.splitContainer6.Panel1.Controls.Add(this.btnResMoveDown);
            this.splitContainer6.Panel1.Controls.Add(this.btnResAdd);
            this.splitContainer6.Panel1.Controls.Add(this.btnResDelete);
            this.splitContainer6.Panel1.Controls.Add(this.btnResDeleteAll);
            this.splitContainer6.Panel1.Controls.Add(this.btnResSyncFromMB);
            this.splitContainer6.Panel1.Controls.Add(this.btnResMoveUp);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.SCRes1);
            this.splitContainer6.Size = new System.Drawing.Size(1006, 625);
            this.splitContainer6.SplitterDistance = 60;
            this.splitContainer6.TabIndex = 114;
            // 
            // btnResUpdate
            // 
            this.btnResUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResUpdate.Location = new System.Drawing.Point(127, 16);
            this.btnResUpdate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResUpdate.Name = "btnResUpdate";
            this.btnResUpdate.Size = new System.Drawing.Size(101, 25);
            this.btnResUpdate.TabIndex = 42;
            this.btnResUpdate.Text = "Updat&e";
            this.btnResUpdate.UseVisualStyleBackColor = true;
            this.btnResUpdate.Click += new System.EventHandler(this.btnResUpdate_Click);
            // 
            // btnResMoveDown
            // 
            this.btnResMoveDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResMoveDown.Location = new System.Drawing.Point(396, 17);
            this.btnResMoveDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResMoveDown.Name = "btnResMoveDown";
            this.btnResMoveDown.Size = new System.Drawing.Size(49, 25);
            this.btnResMoveDown.TabIndex = 44;
            this.btnResMoveDown.Text = "\\/";
            this.btnResMoveDown.UseVisualStyleBackColor = true;
            this.btnResMoveDown.Click += new System.EventHandler(this.btnResMoveDown_Click);
            // 
            // btnResAdd
            // 
            this.btnResAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResAdd.Location = new System.Drawing.Point(20, 16);
            this.btnResAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResAdd.Name = "btnResAdd";
            this.btnResAdd.Size = new System.Drawing.Size(101, 25);
            this.btnResAdd.TabIndex = 41;
            this.btnResAdd.Text = "&Add";
            this.btnResAdd.UseVisualStyleBackColor = true;
            this.btnResAdd.Click += new System.EventHandler(this.btnResAdd_Click);
            // 
            // btnResDelete
            // 
            this.btnResDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResDelete.Location = new System.Drawing.Point(451, 17);
            this.btnResDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResDelete.Name = "btnResDelete";
            this.btnResDelete.Size = new System.Drawing.Size(101, 25);
            this.btnResDelete.TabIndex = 47;
            this.btnResDelete.Text = "&Delete";
            this.btnResDelete.UseVisualStyleBackColor = true;
            this.btnResDelete.Click += new System.EventHandler(this.btnResDelete_Click);
            // 
            // btnResDeleteAll
            // 
            this.btnResDeleteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResDeleteAll.Location = new System.Drawing.Point(558, 17);
            this.btnResDeleteAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResDeleteAll.Name = "btnResDeleteAll";
            this.btnResDeleteAll.Size = new System.Drawing.Size(101, 25);
            this.btnResDeleteAll.TabIndex = 49;
            this.btnResDeleteAll.Text = "Delete Group";
            this.btnResDeleteAll.UseVisualStyleBackColor = true;
            this.btnResDeleteAll.Click += new System.EventHandler(this.btnResDeleteAll_Click);
            // 
            // btnResSyncFromMB
            // 
            this.btnResSyncFromMB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResSyncFromMB.Location = new System.Drawing.Point(234, 17);
            this.btnResSyncFromMB.Name = "btnResSyncFromMB";
            this.btnResSyncFromMB.Size = new System.Drawing.Size(101, 25);
            this.btnResSyncFromMB.TabIndex = 113;
            this.btnResSyncFromMB.Text = "Sync MB";
            this.btnResSyncFromMB.UseVisualStyleBackColor = true;
            this.btnResSyncFromMB.Visible = false;
            this.btnResSyncFromMB.Click += new System.EventHandler(this.btnResSyncFromMB_Click);
            // 
            // btnResMoveUp
            // 
            this.btnResMoveUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResMoveUp.Location = new System.Drawing.Point(344, 17);
            this.btnResMoveUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResMoveUp.Name = "btnResMoveUp";
            this.btnResMoveUp.Size = new System.Drawing.Size(49, 25);
            this.btnResMoveUp.TabIndex = 43;
            this.btnResMoveUp.Text = "/\\";
            this.btnResMoveUp.UseVisualStyleBackColor = true;
            this.btnResMoveUp.Click += new System.EventHandler(this.btnResMoveUp_Click);
            // 
            // SCRes1
            // 
            this.SCRes1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRes1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCRes1.IsSplitterFixed = true;
            this.SCRes1.Location = new System.Drawing.Point(0, 0);
            this.SCRes1.Name = "SCRes1";
            // 
            // SCRes1.Panel1
            // 
            this.SCRes1.Panel1.Controls.Add(this.TVResource);
            this.SCRes1.Panel1.Controls.Add(this.label6);
            // 
            // SCRes1.Panel2
            // 
            this.SCRes1.Panel2.Controls.Add(this.SCRes2);
            this.SCRes1.Size = new System.Drawing.Size(1006, 561);
            this.SCRes1.SplitterDistance = 300;
            this.SCRes1.TabIndex = 113;
            // 
            // TVResource
            // 
            this.TVResource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVResource.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVResource.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVResource.FullRowSelect = true;
            this.TVResource.HideSelection = false;
            this.TVResource.Location = new System.Drawing.Point(0, 28);
            this.TVResource.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TVResource.Name = "TVResource";
            this.TVResource.Size = new System.Drawing.Size(298, 531);
            this.TVResource.TabIndex = 30;
            this.TVResource.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVResource.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVResource_MouseDoubleClick);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(5);
            this.label6.Size = new System.Drawing.Size(298, 28);
            this.label6.TabIndex = 29;
            this.label6.Text = "Resource List";
            // 
            // SCRes2
            // 
            this.SCRes2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRes2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRes2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCRes2.IsSplitterFixed = true;
            this.SCRes2.Location = new System.Drawing.Point(0, 0);
            this.SCRes2.Name = "SCRes2";
            // 
            // SCRes2.Panel1
            // 
            this.SCRes2.Panel1.Controls.Add(this.TVResUnit);
            this.SCRes2.Panel1.Controls.Add(this.label19);
            // 
            // SCRes2.Panel2
            // 
            this.SCRes2.Panel2.Controls.Add(this.txtResDesc);
            this.SCRes2.Panel2.Controls.Add(this.GrBox);
            this.SCRes2.Panel2.Controls.Add(this.txtResCode);
            this.SCRes2.Panel2.Controls.Add(this.txtResAdvNoticeDays);
            this.SCRes2.Panel2.Controls.Add(this.label3);
            this.SCRes2.Panel2.Controls.Add(this.chkResRoundOff);
            this.SCRes2.Panel2.Controls.Add(this.txtResRate);
            this.SCRes2.Panel2.Controls.Add(this.label2);
            this.SCRes2.Panel2.Controls.Add(this.label15);
            this.SCRes2.Panel2.Controls.Add(this.txtResName);
            this.SCRes2.Panel2.Controls.Add(this.label5);
            this.SCRes2.Panel2.Controls.Add(this.label7);
            this.SCRes2.Size = new System.Drawing.Size(702, 561);
            this.SCRes2.SplitterDistance = 159;
            this.SCRes2.TabIndex = 0;
            // 
            // TVResUnit
            // 
            this.TVResUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVResUnit.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVResUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVResUnit.FullRowSelect = true;
            this.TVResUnit.HideSelection = false;
            this.TVResUnit.Location = new System.Drawing.Point(0, 28);
            this.TVResUnit.Name = "TVResUnit";
            this.TVResUnit.Size = new System.Drawing.Size(157, 531);
            this.TVResUnit.TabIndex = 110;
            this.TVResUnit.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Padding = new System.Windows.Forms.Padding(5);
            this.label19.Size = new System.Drawing.Size(157, 28);
            this.label19.TabIndex = 30;
            this.label19.Text = "Unit";
            // 
            // txtResDesc
            // 
            this.txtResDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResDesc.Location = new System.Drawing.Point(15, 129);
            this.txtResDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResDesc.MaxLength = 1000;
            this.txtResDesc.Multiline = true;
            this.txtResDesc.Name = "txtResDesc";
            this.txtResDesc.Size = new System.Drawing.Size(515, 117);
            this.txtResDesc.TabIndex = 34;
            // 
            // GrBox
            // 
            this.GrBox.Controls.Add(this.chkResMTAcrossItems);
            this.GrBox.Controls.Add(this.txtResClubDist);
            this.GrBox.Controls.Add(this.lblClubDist);
            this.GrBox.Controls.Add(this.txtResCapacity);
            this.GrBox.Controls.Add(this.lblCapacity);
            this.GrBox.Location = new System.Drawing.Point(15, 372);
            this.GrBox.Name = "GrBox";
            this.GrBox.Size = new System.Drawing.Size(449, 86);
            this.GrBox.TabIndex = 40;
            this.GrBox.TabStop = false;
            this.GrBox.Visible = false;
            // 
            // chkResMTAcrossItems
            // 
            this.chkResMTAcrossItems.AutoSize = true;
            this.chkResMTAcrossItems.Location = new System.Drawing.Point(223, 41);
            this.chkResMTAcrossItems.Name = "chkResMTAcrossItems";
            this.chkResMTAcrossItems.Size = new System.Drawing.Size(178, 20);
            this.chkResMTAcrossItems.TabIndex = 40;
            this.chkResMTAcrossItems.Text = "MultiTasking Across Items";
            this.chkResMTAcrossItems.UseVisualStyleBackColor = true;
            // 
            // txtResClubDist
            // 
            this.txtResClubDist.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResClubDist.Location = new System.Drawing.Point(86, 39);
            this.txtResClubDist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResClubDist.Name = "txtResClubDist";
            this.txtResClubDist.Size = new System.Drawing.Size(113, 22);
            this.txtResClubDist.TabIndex = 17;
            this.txtResClubDist.Text = "0";
            // 
            // lblClubDist
            // 
            this.lblClubDist.AutoSize = true;
            this.lblClubDist.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClubDist.Location = new System.Drawing.Point(89, 21);
            this.lblClubDist.Name = "lblClubDist";
            this.lblClubDist.Size = new System.Drawing.Size(110, 16);
            this.lblClubDist.TabIndex = 16;
            this.lblClubDist.Text = "MultiTasking Dist.";
            this.lblClubDist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtResCapacity
            // 
            this.txtResCapacity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResCapacity.Location = new System.Drawing.Point(11, 39);
            this.txtResCapacity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResCapacity.Name = "txtResCapacity";
            this.txtResCapacity.Size = new System.Drawing.Size(69, 22);
            this.txtResCapacity.TabIndex = 15;
            // 
            // lblCapacity
            // 
            this.lblCapacity.AutoSize = true;
            this.lblCapacity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapacity.Location = new System.Drawing.Point(14, 21);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(58, 16);
            this.lblCapacity.TabIndex = 14;
            this.lblCapacity.Text = "Capacity";
            this.lblCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtResCode
            // 
            this.txtResCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResCode.Location = new System.Drawing.Point(15, 28);
            this.txtResCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResCode.MaxLength = 50;
            this.txtResCode.Name = "txtResCode";
            this.txtResCode.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtResCode.Size = new System.Drawing.Size(112, 22);
            this.txtResCode.TabIndex = 50;
            // 
            // txtResAdvNoticeDays
            // 
            this.txtResAdvNoticeDays.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResAdvNoticeDays.Location = new System.Drawing.Point(15, 298);
            this.txtResAdvNoticeDays.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResAdvNoticeDays.Name = "txtResAdvNoticeDays";
            this.txtResAdvNoticeDays.Size = new System.Drawing.Size(112, 22);
            this.txtResAdvNoticeDays.TabIndex = 112;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(18, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 16);
            this.label3.TabIndex = 49;
            this.label3.Text = "Code :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkResRoundOff
            // 
            this.chkResRoundOff.AutoSize = true;
            this.chkResRoundOff.Location = new System.Drawing.Point(19, 356);
            this.chkResRoundOff.Name = "chkResRoundOff";
            this.chkResRoundOff.Size = new System.Drawing.Size(80, 20);
            this.chkResRoundOff.TabIndex = 39;
            this.chkResRoundOff.Text = "Round off";
            this.chkResRoundOff.UseVisualStyleBackColor = true;
            this.chkResRoundOff.CheckedChanged += new System.EventHandler(this.chkResRoundOff_CheckedChanged);
            this.chkResRoundOff.Click += new System.EventHandler(this.chkTimeDependent_Click);
            // 
            // txtResRate
            // 
            this.txtResRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResRate.Location = new System.Drawing.Point(133, 28);
            this.txtResRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResRate.Name = "txtResRate";
            this.txtResRate.Size = new System.Drawing.Size(96, 22);
            this.txtResRate.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(136, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 16);
            this.label2.TabIndex = 35;
            this.label2.Text = "Rate (Rs.) :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(18, 279);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(106, 16);
            this.label15.TabIndex = 111;
            this.label15.Text = "Adv. Notice Days";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtResName
            // 
            this.txtResName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResName.Location = new System.Drawing.Point(15, 81);
            this.txtResName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResName.MaxLength = 1000;
            this.txtResName.Name = "txtResName";
            this.txtResName.Size = new System.Drawing.Size(515, 22);
            this.txtResName.TabIndex = 32;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(18, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 16);
            this.label5.TabIndex = 31;
            this.label5.Text = "Name :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(18, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 33;
            this.label7.Text = "Description :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabResList
            // 
            this.tabResList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabResList.Controls.Add(this.splitContainer1);
            this.tabResList.Location = new System.Drawing.Point(4, 25);
            this.tabResList.Name = "tabResList";
            this.tabResList.Padding = new System.Windows.Forms.Padding(3);
            this.tabResList.Size = new System.Drawing.Size(1014, 633);
            this.tabResList.TabIndex = 28;
            this.tabResList.Text = "List";
            this.tabResList.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnRWWrite);
            this.splitContainer1.Panel1.Controls.Add(this.btnRWRead);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SpShRW);
            this.splitContainer1.Size = new System.Drawing.Size(1006, 625);
            this.splitContainer1.SplitterDistance = 60;
            this.splitContainer1.TabIndex = 2;
            // 
            // btnRWWrite
            // 
            this.btnRWWrite.Location = new System.Drawing.Point(128, 17);
            this.btnRWWrite.Name = "btnRWWrite";
            this.btnRWWrite.Size = new System.Drawing.Size(101, 25);
            this.btnRWWrite.TabIndex = 19;
            this.btnRWWrite.Text = "Write File ";
            this.btnRWWrite.UseVisualStyleBackColor = true;
            this.btnRWWrite.Click += new System.EventHandler(this.btnRWWrite_Click);
            // 
            // btnRWRead
            // 
            this.btnRWRead.Location = new System.Drawing.Point(21, 17);
            this.btnRWRead.Name = "btnRWRead";
            this.btnRWRead.Size = new System.Drawing.Size(101, 25);
            this.btnRWRead.TabIndex = 18;
            this.btnRWRead.Text = "Read File";
            this.btnRWRead.UseVisualStyleBackColor = true;
            this.btnRWRead.Click += new System.EventHandler(this.btnReadWriteRead_Click);
            // 
            // SpShRW
            // 
            this.SpShRW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShRW.Location = new System.Drawing.Point(0, 0);
            this.SpShRW.Name = "SpShRW";
            this.SpShRW.Size = new System.Drawing.Size(1004, 559);
            this.SpShRW.TabIndex = 19;
            this.SpShRW.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShRW_PopupMenuShowing);
            // 
            // tabRates
            // 
            this.tabRates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRates.Controls.Add(this.splitContainer12);
            this.tabRates.Location = new System.Drawing.Point(4, 25);
            this.tabRates.Name = "tabRates";
            this.tabRates.Padding = new System.Windows.Forms.Padding(3);
            this.tabRates.Size = new System.Drawing.Size(1014, 633);
            this.tabRates.TabIndex = 23;
            this.tabRates.Text = "Rates";
            this.tabRates.UseVisualStyleBackColor = true;
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.IsSplitterFixed = true;
            this.splitContainer12.Location = new System.Drawing.Point(3, 3);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.btnResRateSave);
            this.splitContainer12.Panel1.Controls.Add(this.btnResRateWriteAll);
            this.splitContainer12.Panel1.Controls.Add(this.btnResRateReadAll);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.splitContainer11);
            this.splitContainer12.Size = new System.Drawing.Size(1006, 625);
            this.splitContainer12.SplitterDistance = 60;
            this.splitContainer12.TabIndex = 1;
            // 
            // btnResRateSave
            // 
            this.btnResRateSave.Location = new System.Drawing.Point(20, 16);
            this.btnResRateSave.Name = "btnResRateSave";
            this.btnResRateSave.Size = new System.Drawing.Size(101, 25);
            this.btnResRateSave.TabIndex = 60;
            this.btnResRateSave.Text = "Save";
            this.btnResRateSave.UseVisualStyleBackColor = true;
            this.btnResRateSave.Click += new System.EventHandler(this.btnResRateSave_Click);
            // 
            // btnResRateWriteAll
            // 
            this.btnResRateWriteAll.Location = new System.Drawing.Point(234, 16);
            this.btnResRateWriteAll.Name = "btnResRateWriteAll";
            this.btnResRateWriteAll.Size = new System.Drawing.Size(101, 25);
            this.btnResRateWriteAll.TabIndex = 62;
            this.btnResRateWriteAll.Text = "Write File";
            this.btnResRateWriteAll.UseVisualStyleBackColor = true;
            this.btnResRateWriteAll.Click += new System.EventHandler(this.btnResRateWriteAll_Click);
            // 
            // btnResRateReadAll
            // 
            this.btnResRateReadAll.Location = new System.Drawing.Point(127, 16);
            this.btnResRateReadAll.Name = "btnResRateReadAll";
            this.btnResRateReadAll.Size = new System.Drawing.Size(101, 25);
            this.btnResRateReadAll.TabIndex = 61;
            this.btnResRateReadAll.Text = "Read File";
            this.btnResRateReadAll.UseVisualStyleBackColor = true;
            this.btnResRateReadAll.Click += new System.EventHandler(this.btnResRateReadAll_Click);
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Name = "splitContainer11";
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.TVResRate);
            this.splitContainer11.Panel1.Controls.Add(this.label31);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.SpScRate);
            this.splitContainer11.Size = new System.Drawing.Size(1006, 561);
            this.splitContainer11.SplitterDistance = 300;
            this.splitContainer11.TabIndex = 0;
            // 
            // TVResRate
            // 
            this.TVResRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVResRate.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVResRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVResRate.HideSelection = false;
            this.TVResRate.Location = new System.Drawing.Point(0, 28);
            this.TVResRate.Name = "TVResRate";
            this.TVResRate.Size = new System.Drawing.Size(298, 531);
            this.TVResRate.TabIndex = 16;
            this.TVResRate.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVResRate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVResRate_AfterSelect);
            // 
            // label31
            // 
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Dock = System.Windows.Forms.DockStyle.Top;
            this.label31.Location = new System.Drawing.Point(0, 0);
            this.label31.Name = "label31";
            this.label31.Padding = new System.Windows.Forms.Padding(5);
            this.label31.Size = new System.Drawing.Size(298, 28);
            this.label31.TabIndex = 15;
            this.label31.Text = "Child Resources";
            // 
            // SpScRate
            // 
            this.SpScRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpScRate.Location = new System.Drawing.Point(0, 0);
            this.SpScRate.Name = "SpScRate";
            this.SpScRate.Size = new System.Drawing.Size(700, 559);
            this.SpScRate.TabIndex = 2;
            this.SpScRate.Text = "spreadsheetControl1";
            this.SpScRate.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpScRate_PopupMenuShowing);
            // 
            // tabUnits
            // 
            this.tabUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabUnits.Controls.Add(this.splitContainer5);
            this.tabUnits.Location = new System.Drawing.Point(4, 25);
            this.tabUnits.Name = "tabUnits";
            this.tabUnits.Padding = new System.Windows.Forms.Padding(3);
            this.tabUnits.Size = new System.Drawing.Size(1014, 633);
            this.tabUnits.TabIndex = 2;
            this.tabUnits.Text = "Units";
            this.tabUnits.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.btnUnitFromMB);
            this.splitContainer5.Panel1.Controls.Add(this.btnUnitAddGr);
            this.splitContainer5.Panel1.Controls.Add(this.btnUnitDelete);
            this.splitContainer5.Panel1.Controls.Add(this.btnUnitUpdate);
            this.splitContainer5.Panel1.Controls.Add(this.btnUnitExit);
            this.splitContainer5.Panel1.Controls.Add(this.btnUnitWriteToFile);
            this.splitContainer5.Panel1.Controls.Add(this.btnUnitReadFromFile);
            this.splitContainer5.Panel1.Controls.Add(this.btnUnitAdd);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.SCUnits);
            this.splitContainer5.Size = new System.Drawing.Size(1006, 625);
            this.splitContainer5.SplitterDistance = 60;
            this.splitContainer5.TabIndex = 113;
            // 
            // btnUnitFromMB
            // 
            this.btnUnitFromMB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnitFromMB.Location = new System.Drawing.Point(662, 16);
            this.btnUnitFromMB.Name = "btnUnitFromMB";
            this.btnUnitFromMB.Size = new System.Drawing.Size(114, 25);
            this.btnUnitFromMB.TabIndex = 36;
            this.btnUnitFromMB.Text = "From My Book";
            this.btnUnitFromMB.UseVisualStyleBackColor = true;
            this.btnUnitFromMB.Visible = false;
            this.btnUnitFromMB.Click += new System.EventHandler(this.btnUnitFromMB_Click);
            // 
            // btnUnitAddGr
            // 
            this.btnUnitAddGr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnitAddGr.Location = new System.Drawing.Point(20, 16);
            this.btnUnitAddGr.Name = "btnUnitAddGr";
            this.btnUnitAddGr.Size = new System.Drawing.Size(101, 25);
            this.btnUnitAddGr.TabIndex = 35;
            this.btnUnitAddGr.Text = "Add Gr";
            this.btnUnitAddGr.UseVisualStyleBackColor = true;
            this.btnUnitAddGr.Click += new System.EventHandler(this.btnUnitAddGr_Click);
            // 
            // btnUnitDelete
            // 
            this.btnUnitDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnitDelete.Location = new System.Drawing.Point(341, 16);
            this.btnUnitDelete.Name = "btnUnitDelete";
            this.btnUnitDelete.Size = new System.Drawing.Size(101, 25);
            this.btnUnitDelete.TabIndex = 13;
            this.btnUnitDelete.Text = "Delete";
            this.btnUnitDelete.UseVisualStyleBackColor = true;
            this.btnUnitDelete.Click += new System.EventHandler(this.btnUnitDelete_Click);
            // 
            // btnUnitUpdate
            // 
            this.btnUnitUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnitUpdate.Location = new System.Drawing.Point(127, 16);
            this.btnUnitUpdate.Name = "btnUnitUpdate";
            this.btnUnitUpdate.Size = new System.Drawing.Size(101, 25);
            this.btnUnitUpdate.TabIndex = 10;
            this.btnUnitUpdate.Text = "Update";
            this.btnUnitUpdate.UseVisualStyleBackColor = true;
            this.btnUnitUpdate.Click += new System.EventHandler(this.btnUnitUpdate_Click);
            // 
            // btnUnitExit
            // 
            this.btnUnitExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnitExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUnitExit.Location = new System.Drawing.Point(782, 16);
            this.btnUnitExit.Name = "btnUnitExit";
            this.btnUnitExit.Size = new System.Drawing.Size(101, 25);
            this.btnUnitExit.TabIndex = 14;
            this.btnUnitExit.Text = "Exit";
            this.btnUnitExit.UseVisualStyleBackColor = true;
            this.btnUnitExit.Click += new System.EventHandler(this.btnUnitExit_Click);
            // 
            // btnUnitWriteToFile
            // 
            this.btnUnitWriteToFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnitWriteToFile.Location = new System.Drawing.Point(555, 16);
            this.btnUnitWriteToFile.Name = "btnUnitWriteToFile";
            this.btnUnitWriteToFile.Size = new System.Drawing.Size(101, 25);
            this.btnUnitWriteToFile.TabIndex = 34;
            this.btnUnitWriteToFile.Text = "Write File";
            this.btnUnitWriteToFile.UseVisualStyleBackColor = true;
            this.btnUnitWriteToFile.Click += new System.EventHandler(this.btnUnitWriteToFile_Click);
            // 
            // btnUnitReadFromFile
            // 
            this.btnUnitReadFromFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnitReadFromFile.Location = new System.Drawing.Point(448, 16);
            this.btnUnitReadFromFile.Name = "btnUnitReadFromFile";
            this.btnUnitReadFromFile.Size = new System.Drawing.Size(101, 25);
            this.btnUnitReadFromFile.TabIndex = 33;
            this.btnUnitReadFromFile.Text = "Read File";
            this.btnUnitReadFromFile.UseVisualStyleBackColor = true;
            this.btnUnitReadFromFile.Click += new System.EventHandler(this.btnUnitReadFromFile_Click);
            // 
            // btnUnitAdd
            // 
            this.btnUnitAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnitAdd.Location = new System.Drawing.Point(234, 16);
            this.btnUnitAdd.Name = "btnUnitAdd";
            this.btnUnitAdd.Size = new System.Drawing.Size(101, 25);
            this.btnUnitAdd.TabIndex = 9;
            this.btnUnitAdd.Text = "Add";
            this.btnUnitAdd.UseVisualStyleBackColor = true;
            this.btnUnitAdd.Click += new System.EventHandler(this.btnUnitAdd_Click);
            // 
            // SCUnits
            // 
            this.SCUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCUnits.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCUnits.IsSplitterFixed = true;
            this.SCUnits.Location = new System.Drawing.Point(0, 0);
            this.SCUnits.Name = "SCUnits";
            // 
            // SCUnits.Panel1
            // 
            this.SCUnits.Panel1.Controls.Add(this.TVUnitUnit);
            this.SCUnits.Panel1.Controls.Add(this.label23);
            // 
            // SCUnits.Panel2
            // 
            this.SCUnits.Panel2.Controls.Add(this.txtUnitName);
            this.SCUnits.Panel2.Controls.Add(this.label26);
            this.SCUnits.Panel2.Controls.Add(this.txtUnitDesc);
            this.SCUnits.Panel2.Controls.Add(this.label24);
            this.SCUnits.Size = new System.Drawing.Size(1006, 561);
            this.SCUnits.SplitterDistance = 300;
            this.SCUnits.TabIndex = 112;
            // 
            // TVUnitUnit
            // 
            this.TVUnitUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVUnitUnit.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVUnitUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVUnitUnit.FullRowSelect = true;
            this.TVUnitUnit.HideSelection = false;
            this.TVUnitUnit.Location = new System.Drawing.Point(0, 28);
            this.TVUnitUnit.Name = "TVUnitUnit";
            this.TVUnitUnit.Size = new System.Drawing.Size(298, 531);
            this.TVUnitUnit.TabIndex = 111;
            this.TVUnitUnit.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUnitUnit.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVUnitUnit_MouseDoubleClick);
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Dock = System.Windows.Forms.DockStyle.Top;
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Padding = new System.Windows.Forms.Padding(5);
            this.label23.Size = new System.Drawing.Size(298, 28);
            this.label23.TabIndex = 26;
            this.label23.Text = "Unit";
            // 
            // txtUnitName
            // 
            this.txtUnitName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitName.Location = new System.Drawing.Point(29, 28);
            this.txtUnitName.MaxLength = 50;
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(220, 22);
            this.txtUnitName.TabIndex = 29;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(32, 63);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(72, 16);
            this.label26.TabIndex = 30;
            this.label26.Text = "Description";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtUnitDesc
            // 
            this.txtUnitDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnitDesc.Location = new System.Drawing.Point(29, 81);
            this.txtUnitDesc.MaxLength = 500;
            this.txtUnitDesc.Name = "txtUnitDesc";
            this.txtUnitDesc.Size = new System.Drawing.Size(220, 22);
            this.txtUnitDesc.TabIndex = 31;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(32, 10);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 16);
            this.label24.TabIndex = 28;
            this.label24.Text = "Unit Name";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabAltUnits
            // 
            this.tabAltUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabAltUnits.Controls.Add(this.splitContainer10);
            this.tabAltUnits.Location = new System.Drawing.Point(4, 25);
            this.tabAltUnits.Name = "tabAltUnits";
            this.tabAltUnits.Padding = new System.Windows.Forms.Padding(3);
            this.tabAltUnits.Size = new System.Drawing.Size(1014, 633);
            this.tabAltUnits.TabIndex = 3;
            this.tabAltUnits.Text = "Alt Units";
            this.tabAltUnits.UseVisualStyleBackColor = true;
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.IsSplitterFixed = true;
            this.splitContainer10.Location = new System.Drawing.Point(3, 3);
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.txtMF);
            this.splitContainer10.Panel1.Controls.Add(this.btnAUAdd);
            this.splitContainer10.Panel1.Controls.Add(this.label11);
            this.splitContainer10.Panel1.Controls.Add(this.btnAUUpDate);
            this.splitContainer10.Panel1.Controls.Add(this.btnAUExit);
            this.splitContainer10.Panel1.Controls.Add(this.btnAUDelete);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.SCAltUnit1);
            this.splitContainer10.Size = new System.Drawing.Size(1006, 625);
            this.splitContainer10.SplitterDistance = 60;
            this.splitContainer10.TabIndex = 113;
            // 
            // txtMF
            // 
            this.txtMF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMF.Location = new System.Drawing.Point(104, 18);
            this.txtMF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMF.Name = "txtMF";
            this.txtMF.Size = new System.Drawing.Size(118, 22);
            this.txtMF.TabIndex = 42;
            // 
            // btnAUAdd
            // 
            this.btnAUAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAUAdd.Location = new System.Drawing.Point(230, 18);
            this.btnAUAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAUAdd.Name = "btnAUAdd";
            this.btnAUAdd.Size = new System.Drawing.Size(100, 25);
            this.btnAUAdd.TabIndex = 41;
            this.btnAUAdd.Text = "&Add";
            this.btnAUAdd.UseVisualStyleBackColor = true;
            this.btnAUAdd.Click += new System.EventHandler(this.btnAUAdd_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(28, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 16);
            this.label11.TabIndex = 41;
            this.label11.Text = "Mul Factor";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAUUpDate
            // 
            this.btnAUUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAUUpDate.Location = new System.Drawing.Point(442, 18);
            this.btnAUUpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAUUpDate.Name = "btnAUUpDate";
            this.btnAUUpDate.Size = new System.Drawing.Size(100, 25);
            this.btnAUUpDate.TabIndex = 42;
            this.btnAUUpDate.Text = "Updat&e";
            this.btnAUUpDate.UseVisualStyleBackColor = true;
            this.btnAUUpDate.Click += new System.EventHandler(this.btnAUUpDate_Click);
            // 
            // btnAUExit
            // 
            this.btnAUExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAUExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAUExit.Location = new System.Drawing.Point(548, 18);
            this.btnAUExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAUExit.Name = "btnAUExit";
            this.btnAUExit.Size = new System.Drawing.Size(100, 25);
            this.btnAUExit.TabIndex = 48;
            this.btnAUExit.Text = "E&xit";
            this.btnAUExit.UseVisualStyleBackColor = true;
            this.btnAUExit.Click += new System.EventHandler(this.btnAUExit_Click);
            // 
            // btnAUDelete
            // 
            this.btnAUDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAUDelete.Location = new System.Drawing.Point(336, 18);
            this.btnAUDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAUDelete.Name = "btnAUDelete";
            this.btnAUDelete.Size = new System.Drawing.Size(100, 25);
            this.btnAUDelete.TabIndex = 47;
            this.btnAUDelete.Text = "&Delete";
            this.btnAUDelete.UseVisualStyleBackColor = true;
            this.btnAUDelete.Click += new System.EventHandler(this.btnAUDelete_Click);
            // 
            // SCAltUnit1
            // 
            this.SCAltUnit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCAltUnit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCAltUnit1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCAltUnit1.IsSplitterFixed = true;
            this.SCAltUnit1.Location = new System.Drawing.Point(0, 0);
            this.SCAltUnit1.Name = "SCAltUnit1";
            // 
            // SCAltUnit1.Panel1
            // 
            this.SCAltUnit1.Panel1.Controls.Add(this.TVResAU);
            this.SCAltUnit1.Panel1.Controls.Add(this.label9);
            // 
            // SCAltUnit1.Panel2
            // 
            this.SCAltUnit1.Panel2.Controls.Add(this.TVAltUnit);
            this.SCAltUnit1.Panel2.Controls.Add(this.label30);
            this.SCAltUnit1.Size = new System.Drawing.Size(1006, 561);
            this.SCAltUnit1.SplitterDistance = 300;
            this.SCAltUnit1.TabIndex = 112;
            // 
            // TVResAU
            // 
            this.TVResAU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVResAU.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVResAU.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVResAU.FullRowSelect = true;
            this.TVResAU.HideSelection = false;
            this.TVResAU.Location = new System.Drawing.Point(0, 28);
            this.TVResAU.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TVResAU.Name = "TVResAU";
            this.TVResAU.Size = new System.Drawing.Size(298, 531);
            this.TVResAU.TabIndex = 32;
            this.TVResAU.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVResAU.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVResAU_AfterSelect);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(5);
            this.label9.Size = new System.Drawing.Size(298, 28);
            this.label9.TabIndex = 31;
            this.label9.Text = "Resource List";
            // 
            // TVAltUnit
            // 
            this.TVAltUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVAltUnit.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVAltUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVAltUnit.FullRowSelect = true;
            this.TVAltUnit.HideSelection = false;
            this.TVAltUnit.Location = new System.Drawing.Point(0, 28);
            this.TVAltUnit.Name = "TVAltUnit";
            this.TVAltUnit.Size = new System.Drawing.Size(700, 531);
            this.TVAltUnit.TabIndex = 111;
            this.TVAltUnit.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Dock = System.Windows.Forms.DockStyle.Top;
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(0, 0);
            this.label30.Name = "label30";
            this.label30.Padding = new System.Windows.Forms.Padding(5);
            this.label30.Size = new System.Drawing.Size(700, 28);
            this.label30.TabIndex = 32;
            this.label30.Text = "Unit";
            // 
            // tabSYRes
            // 
            this.tabSYRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSYRes.Controls.Add(this.splitContainer4);
            this.tabSYRes.Location = new System.Drawing.Point(4, 25);
            this.tabSYRes.Name = "tabSYRes";
            this.tabSYRes.Padding = new System.Windows.Forms.Padding(3);
            this.tabSYRes.Size = new System.Drawing.Size(1014, 633);
            this.tabSYRes.TabIndex = 5;
            this.tabSYRes.Text = "Stock Yards";
            this.tabSYRes.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResExit);
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResAdd);
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResDelAll);
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResUp);
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResDelBySY);
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResRemove);
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResRead);
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResDown);
            this.splitContainer4.Panel1.Controls.Add(this.btnSYResWrite);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.SCSYRes1);
            this.splitContainer4.Size = new System.Drawing.Size(1006, 625);
            this.splitContainer4.SplitterDistance = 60;
            this.splitContainer4.TabIndex = 136;
            // 
            // btnSYResExit
            // 
            this.btnSYResExit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResExit.Location = new System.Drawing.Point(892, 16);
            this.btnSYResExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResExit.Name = "btnSYResExit";
            this.btnSYResExit.Size = new System.Drawing.Size(101, 25);
            this.btnSYResExit.TabIndex = 134;
            this.btnSYResExit.Text = "Exit";
            this.btnSYResExit.UseVisualStyleBackColor = true;
            this.btnSYResExit.Click += new System.EventHandler(this.btnSYResExit_Click);
            // 
            // btnSYResAdd
            // 
            this.btnSYResAdd.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResAdd.Location = new System.Drawing.Point(20, 16);
            this.btnSYResAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResAdd.Name = "btnSYResAdd";
            this.btnSYResAdd.Size = new System.Drawing.Size(101, 25);
            this.btnSYResAdd.TabIndex = 121;
            this.btnSYResAdd.Text = "Add";
            this.btnSYResAdd.UseVisualStyleBackColor = true;
            this.btnSYResAdd.Click += new System.EventHandler(this.btnSYResAdd_Click);
            // 
            // btnSYResDelAll
            // 
            this.btnSYResDelAll.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResDelAll.Location = new System.Drawing.Point(783, 16);
            this.btnSYResDelAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResDelAll.Name = "btnSYResDelAll";
            this.btnSYResDelAll.Size = new System.Drawing.Size(101, 25);
            this.btnSYResDelAll.TabIndex = 133;
            this.btnSYResDelAll.Text = "Del All";
            this.btnSYResDelAll.UseVisualStyleBackColor = true;
            this.btnSYResDelAll.Click += new System.EventHandler(this.btnSYResDelAll_Click);
            // 
            // btnSYResUp
            // 
            this.btnSYResUp.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResUp.Location = new System.Drawing.Point(238, 16);
            this.btnSYResUp.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResUp.Name = "btnSYResUp";
            this.btnSYResUp.Size = new System.Drawing.Size(101, 25);
            this.btnSYResUp.TabIndex = 122;
            this.btnSYResUp.Text = "Move Up";
            this.btnSYResUp.UseVisualStyleBackColor = true;
            this.btnSYResUp.Click += new System.EventHandler(this.btnSYResUp_Click);
            // 
            // btnSYResDelBySY
            // 
            this.btnSYResDelBySY.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResDelBySY.Location = new System.Drawing.Point(674, 16);
            this.btnSYResDelBySY.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResDelBySY.Name = "btnSYResDelBySY";
            this.btnSYResDelBySY.Size = new System.Drawing.Size(101, 25);
            this.btnSYResDelBySY.TabIndex = 132;
            this.btnSYResDelBySY.Text = "Del By SY";
            this.btnSYResDelBySY.UseVisualStyleBackColor = true;
            this.btnSYResDelBySY.Click += new System.EventHandler(this.btnSYResDelBySY_Click);
            // 
            // btnSYResRemove
            // 
            this.btnSYResRemove.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResRemove.Location = new System.Drawing.Point(129, 16);
            this.btnSYResRemove.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResRemove.Name = "btnSYResRemove";
            this.btnSYResRemove.Size = new System.Drawing.Size(101, 25);
            this.btnSYResRemove.TabIndex = 124;
            this.btnSYResRemove.Text = "Remove";
            this.btnSYResRemove.UseVisualStyleBackColor = true;
            this.btnSYResRemove.Click += new System.EventHandler(this.btnSYResRemove_Click);
            // 
            // btnSYResRead
            // 
            this.btnSYResRead.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResRead.Location = new System.Drawing.Point(565, 16);
            this.btnSYResRead.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResRead.Name = "btnSYResRead";
            this.btnSYResRead.Size = new System.Drawing.Size(101, 25);
            this.btnSYResRead.TabIndex = 131;
            this.btnSYResRead.Text = "Read";
            this.btnSYResRead.UseVisualStyleBackColor = true;
            this.btnSYResRead.Click += new System.EventHandler(this.btnSYResRead_Click);
            // 
            // btnSYResDown
            // 
            this.btnSYResDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResDown.Location = new System.Drawing.Point(347, 16);
            this.btnSYResDown.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResDown.Name = "btnSYResDown";
            this.btnSYResDown.Size = new System.Drawing.Size(101, 25);
            this.btnSYResDown.TabIndex = 123;
            this.btnSYResDown.Text = "Moove Down";
            this.btnSYResDown.UseVisualStyleBackColor = true;
            this.btnSYResDown.Click += new System.EventHandler(this.btnSYResDown_Click);
            // 
            // btnSYResWrite
            // 
            this.btnSYResWrite.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSYResWrite.Location = new System.Drawing.Point(456, 16);
            this.btnSYResWrite.Margin = new System.Windows.Forms.Padding(4);
            this.btnSYResWrite.Name = "btnSYResWrite";
            this.btnSYResWrite.Size = new System.Drawing.Size(101, 25);
            this.btnSYResWrite.TabIndex = 130;
            this.btnSYResWrite.Text = "Write";
            this.btnSYResWrite.UseVisualStyleBackColor = true;
            this.btnSYResWrite.Click += new System.EventHandler(this.btnSYResWrite_Click);
            // 
            // SCSYRes1
            // 
            this.SCSYRes1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCSYRes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCSYRes1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCSYRes1.IsSplitterFixed = true;
            this.SCSYRes1.Location = new System.Drawing.Point(0, 0);
            this.SCSYRes1.Name = "SCSYRes1";
            // 
            // SCSYRes1.Panel1
            // 
            this.SCSYRes1.Panel1.Controls.Add(this.TVSY);
            this.SCSYRes1.Panel1.Controls.Add(this.label18);
            // 
            // SCSYRes1.Panel2
            // 
            this.SCSYRes1.Panel2.Controls.Add(this.SCSYRes2);
            this.SCSYRes1.Size = new System.Drawing.Size(1006, 561);
            this.SCSYRes1.SplitterDistance = 300;
            this.SCSYRes1.TabIndex = 135;
            // 
            // TVSY
            // 
            this.TVSY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSY.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSY.HideSelection = false;
            this.TVSY.Location = new System.Drawing.Point(0, 28);
            this.TVSY.Margin = new System.Windows.Forms.Padding(4);
            this.TVSY.Name = "TVSY";
            this.TVSY.Size = new System.Drawing.Size(298, 531);
            this.TVSY.TabIndex = 119;
            this.TVSY.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSY.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSY_AfterSelect);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Padding = new System.Windows.Forms.Padding(5);
            this.label18.Size = new System.Drawing.Size(298, 28);
            this.label18.TabIndex = 127;
            this.label18.Text = "Stock Yard";
            // 
            // SCSYRes2
            // 
            this.SCSYRes2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCSYRes2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCSYRes2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCSYRes2.IsSplitterFixed = true;
            this.SCSYRes2.Location = new System.Drawing.Point(0, 0);
            this.SCSYRes2.Name = "SCSYRes2";
            // 
            // SCSYRes2.Panel1
            // 
            this.SCSYRes2.Panel1.Controls.Add(this.TVSYRes);
            this.SCSYRes2.Panel1.Controls.Add(this.label10);
            // 
            // SCSYRes2.Panel2
            // 
            this.SCSYRes2.Panel2.Controls.Add(this.TVSYSelRes);
            this.SCSYRes2.Panel2.Controls.Add(this.label17);
            this.SCSYRes2.Size = new System.Drawing.Size(702, 561);
            this.SCSYRes2.SplitterDistance = 300;
            this.SCSYRes2.TabIndex = 0;
            // 
            // TVSYRes
            // 
            this.TVSYRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSYRes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSYRes.HideSelection = false;
            this.TVSYRes.Location = new System.Drawing.Point(0, 28);
            this.TVSYRes.Margin = new System.Windows.Forms.Padding(4);
            this.TVSYRes.Name = "TVSYRes";
            this.TVSYRes.Size = new System.Drawing.Size(298, 531);
            this.TVSYRes.TabIndex = 120;
            this.TVSYRes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSYRes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSYRes_AfterSelect);
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(5);
            this.label10.Size = new System.Drawing.Size(298, 28);
            this.label10.TabIndex = 128;
            this.label10.Text = "Resource";
            // 
            // TVSYSelRes
            // 
            this.TVSYSelRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSYSelRes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSYSelRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVSYSelRes.HideSelection = false;
            this.TVSYSelRes.Location = new System.Drawing.Point(0, 28);
            this.TVSYSelRes.Margin = new System.Windows.Forms.Padding(4);
            this.TVSYSelRes.Name = "TVSYSelRes";
            this.TVSYSelRes.Size = new System.Drawing.Size(396, 531);
            this.TVSYSelRes.TabIndex = 126;
            this.TVSYSelRes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSYSelRes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSYSelRes_AfterSelect);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(5);
            this.label17.Size = new System.Drawing.Size(396, 28);
            this.label17.TabIndex = 130;
            this.label17.Text = "Selected Resources";
            // 
            // tabTrans
            // 
            this.tabTrans.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabTrans.Controls.Add(this.splitContainer7);
            this.tabTrans.Location = new System.Drawing.Point(4, 25);
            this.tabTrans.Name = "tabTrans";
            this.tabTrans.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrans.Size = new System.Drawing.Size(1014, 633);
            this.tabTrans.TabIndex = 29;
            this.tabTrans.Text = "Transporter";
            this.tabTrans.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(3, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.btnResTrExit);
            this.splitContainer7.Panel1.Controls.Add(this.btnResTrDel);
            this.splitContainer7.Panel1.Controls.Add(this.btnResTrDelAll);
            this.splitContainer7.Panel1.Controls.Add(this.btnResTrSave);
            this.splitContainer7.Panel1.Controls.Add(this.btnResTrRead);
            this.splitContainer7.Panel1.Controls.Add(this.btnResTrWrite);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer7.Size = new System.Drawing.Size(1006, 625);
            this.splitContainer7.SplitterDistance = 60;
            this.splitContainer7.TabIndex = 137;
            // 
            // btnResTrExit
            // 
            this.btnResTrExit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnResTrExit.Location = new System.Drawing.Point(857, 16);
            this.btnResTrExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnResTrExit.Name = "btnResTrExit";
            this.btnResTrExit.Size = new System.Drawing.Size(101, 25);
            this.btnResTrExit.TabIndex = 134;
            this.btnResTrExit.Text = "Exit";
            this.btnResTrExit.UseVisualStyleBackColor = true;
            this.btnResTrExit.Click += new System.EventHandler(this.btnResTrExit_Click);
            // 
            // btnResTrDel
            // 
            this.btnResTrDel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnResTrDel.Location = new System.Drawing.Point(129, 16);
            this.btnResTrDel.Margin = new System.Windows.Forms.Padding(4);
            this.btnResTrDel.Name = "btnResTrDel";
            this.btnResTrDel.Size = new System.Drawing.Size(101, 25);
            this.btnResTrDel.TabIndex = 135;
            this.btnResTrDel.Text = "Delete";
            this.btnResTrDel.UseVisualStyleBackColor = true;
            this.btnResTrDel.Click += new System.EventHandler(this.btnResTrDel_Click);
            // 
            // btnResTrDelAll
            // 
            this.btnResTrDelAll.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnResTrDelAll.Location = new System.Drawing.Point(748, 16);
            this.btnResTrDelAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnResTrDelAll.Name = "btnResTrDelAll";
            this.btnResTrDelAll.Size = new System.Drawing.Size(101, 25);
            this.btnResTrDelAll.TabIndex = 133;
            this.btnResTrDelAll.Text = "Del All";
            this.btnResTrDelAll.UseVisualStyleBackColor = true;
            this.btnResTrDelAll.Click += new System.EventHandler(this.btnResTrDelAll_Click);
            // 
            // btnResTrSave
            // 
            this.btnResTrSave.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnResTrSave.Location = new System.Drawing.Point(20, 16);
            this.btnResTrSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnResTrSave.Name = "btnResTrSave";
            this.btnResTrSave.Size = new System.Drawing.Size(101, 25);
            this.btnResTrSave.TabIndex = 121;
            this.btnResTrSave.Text = "Save";
            this.btnResTrSave.UseVisualStyleBackColor = true;
            this.btnResTrSave.Click += new System.EventHandler(this.btnResTrSave_Click);
            // 
            // btnResTrRead
            // 
            this.btnResTrRead.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnResTrRead.Location = new System.Drawing.Point(347, 16);
            this.btnResTrRead.Margin = new System.Windows.Forms.Padding(4);
            this.btnResTrRead.Name = "btnResTrRead";
            this.btnResTrRead.Size = new System.Drawing.Size(101, 25);
            this.btnResTrRead.TabIndex = 131;
            this.btnResTrRead.Text = "Read";
            this.btnResTrRead.UseVisualStyleBackColor = true;
            this.btnResTrRead.Click += new System.EventHandler(this.btnResTrRead_Click);
            // 
            // btnResTrWrite
            // 
            this.btnResTrWrite.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnResTrWrite.Location = new System.Drawing.Point(238, 16);
            this.btnResTrWrite.Margin = new System.Windows.Forms.Padding(4);
            this.btnResTrWrite.Name = "btnResTrWrite";
            this.btnResTrWrite.Size = new System.Drawing.Size(101, 25);
            this.btnResTrWrite.TabIndex = 130;
            this.btnResTrWrite.Text = "Write";
            this.btnResTrWrite.UseVisualStyleBackColor = true;
            this.btnResTrWrite.Click += new System.EventHandler(this.btnResTrWrite_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TVTrTrRes);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1006, 561);
            this.splitContainer2.SplitterDistance = 300;
            this.splitContainer2.TabIndex = 136;
            // 
            // TVTrTrRes
            // 
            this.TVTrTrRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVTrTrRes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVTrTrRes.HideSelection = false;
            this.TVTrTrRes.Location = new System.Drawing.Point(0, 28);
            this.TVTrTrRes.Margin = new System.Windows.Forms.Padding(4);
            this.TVTrTrRes.Name = "TVTrTrRes";
            this.TVTrTrRes.Size = new System.Drawing.Size(298, 531);
            this.TVTrTrRes.TabIndex = 119;
            this.TVTrTrRes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVTrTrRes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVTrTrRes_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5);
            this.label1.Size = new System.Drawing.Size(298, 28);
            this.label1.TabIndex = 129;
            this.label1.Text = "Transporter (Resource)";
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.TVTrRes);
            this.splitContainer3.Panel1.Controls.Add(this.label4);
            this.splitContainer3.Size = new System.Drawing.Size(702, 561);
            this.splitContainer3.SplitterDistance = 300;
            this.splitContainer3.TabIndex = 0;
            // 
            // TVTrRes
            // 
            this.TVTrRes.CheckBoxes = true;
            this.TVTrRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVTrRes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVTrRes.HideSelection = false;
            this.TVTrRes.Location = new System.Drawing.Point(0, 28);
            this.TVTrRes.Margin = new System.Windows.Forms.Padding(4);
            this.TVTrRes.Name = "TVTrRes";
            this.TVTrRes.Size = new System.Drawing.Size(298, 531);
            this.TVTrRes.TabIndex = 120;
            this.TVTrRes.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5);
            this.label4.Size = new System.Drawing.Size(298, 28);
            this.label4.TabIndex = 130;
            this.label4.Text = "Resource";
            // 
            // tabCapacity
            // 
            this.tabCapacity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCapacity.Controls.Add(this.SCRC2);
            this.tabCapacity.Location = new System.Drawing.Point(4, 25);
            this.tabCapacity.Name = "tabCapacity";
            this.tabCapacity.Padding = new System.Windows.Forms.Padding(3);
            this.tabCapacity.Size = new System.Drawing.Size(1014, 633);
            this.tabCapacity.TabIndex = 20;
            this.tabCapacity.Text = "Capcity";
            this.tabCapacity.UseVisualStyleBackColor = true;
            // 
            // SCRC2
            // 
            this.SCRC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRC2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRC2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCRC2.IsSplitterFixed = true;
            this.SCRC2.Location = new System.Drawing.Point(3, 3);
            this.SCRC2.Name = "SCRC2";
            this.SCRC2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCRC2.Panel1
            // 
            this.SCRC2.Panel1.Controls.Add(this.btnResCapacitySave);
            this.SCRC2.Panel1.Controls.Add(this.btnResCapacityWriteFile);
            this.SCRC2.Panel1.Controls.Add(this.btnResCapacityReadFile);
            // 
            // SCRC2.Panel2
            // 
            this.SCRC2.Panel2.Controls.Add(this.SCRC1);
            this.SCRC2.Size = new System.Drawing.Size(1006, 625);
            this.SCRC2.SplitterDistance = 60;
            this.SCRC2.TabIndex = 0;
            // 
            // btnResCapacitySave
            // 
            this.btnResCapacitySave.Location = new System.Drawing.Point(20, 16);
            this.btnResCapacitySave.Name = "btnResCapacitySave";
            this.btnResCapacitySave.Size = new System.Drawing.Size(101, 25);
            this.btnResCapacitySave.TabIndex = 57;
            this.btnResCapacitySave.Text = "Save";
            this.btnResCapacitySave.UseVisualStyleBackColor = true;
            this.btnResCapacitySave.Click += new System.EventHandler(this.btnResCapacitySave_Click);
            // 
            // btnResCapacityWriteFile
            // 
            this.btnResCapacityWriteFile.Location = new System.Drawing.Point(234, 16);
            this.btnResCapacityWriteFile.Name = "btnResCapacityWriteFile";
            this.btnResCapacityWriteFile.Size = new System.Drawing.Size(101, 25);
            this.btnResCapacityWriteFile.TabIndex = 59;
            this.btnResCapacityWriteFile.Text = "Write File";
            this.btnResCapacityWriteFile.UseVisualStyleBackColor = true;
            this.btnResCapacityWriteFile.Click += new System.EventHandler(this.btnResCapacityWriteFile_Click);
            // 
            // btnResCapacityReadFile
            // 
            this.btnResCapacityReadFile.Location = new System.Drawing.Point(127, 16);
            this.btnResCapacityReadFile.Name = "btnResCapacityReadFile";
            this.btnResCapacityReadFile.Size = new System.Drawing.Size(101, 25);
            this.btnResCapacityReadFile.TabIndex = 58;
            this.btnResCapacityReadFile.Text = "Read File";
            this.btnResCapacityReadFile.UseVisualStyleBackColor = true;
            this.btnResCapacityReadFile.Click += new System.EventHandler(this.btnResCapacityReadFile_Click);
            // 
            // SCRC1
            // 
            this.SCRC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRC1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCRC1.IsSplitterFixed = true;
            this.SCRC1.Location = new System.Drawing.Point(0, 0);
            this.SCRC1.Name = "SCRC1";
            // 
            // SCRC1.Panel1
            // 
            this.SCRC1.Panel1.Controls.Add(this.TVResCapacity);
            this.SCRC1.Panel1.Controls.Add(this.label14);
            // 
            // SCRC1.Panel2
            // 
            this.SCRC1.Panel2.Controls.Add(this.SpScResCapacity);
            this.SCRC1.Size = new System.Drawing.Size(1006, 561);
            this.SCRC1.SplitterDistance = 300;
            this.SCRC1.TabIndex = 60;
            // 
            // TVResCapacity
            // 
            this.TVResCapacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVResCapacity.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVResCapacity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVResCapacity.FullRowSelect = true;
            this.TVResCapacity.HideSelection = false;
            this.TVResCapacity.Location = new System.Drawing.Point(0, 28);
            this.TVResCapacity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TVResCapacity.Name = "TVResCapacity";
            this.TVResCapacity.Size = new System.Drawing.Size(298, 531);
            this.TVResCapacity.TabIndex = 55;
            this.TVResCapacity.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVResCapacity.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVResCapacity_AfterSelect);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Padding = new System.Windows.Forms.Padding(5);
            this.label14.Size = new System.Drawing.Size(298, 28);
            this.label14.TabIndex = 54;
            this.label14.Text = "Resources";
            // 
            // SpScResCapacity
            // 
            this.SpScResCapacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpScResCapacity.Location = new System.Drawing.Point(0, 0);
            this.SpScResCapacity.Name = "SpScResCapacity";
            this.SpScResCapacity.Size = new System.Drawing.Size(700, 559);
            this.SpScResCapacity.TabIndex = 5;
            this.SpScResCapacity.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpScResCapacity_PopupMenuShowing);
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1028, 668);
            this.Controls.Add(this.TC);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmResource";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmResource_Load);
            this.TC.ResumeLayout(false);
            this.tabRes.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.SCRes1.Panel1.ResumeLayout(false);
            this.SCRes1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRes1)).EndInit();
            this.SCRes1.ResumeLayout(false);
            this.SCRes2.Panel1.ResumeLayout(false);
            this.SCRes2.Panel2.ResumeLayout(false);
            this.SCRes2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRes2)).EndInit();
            this.SCRes2.ResumeLayout(false);
            this.GrBox.ResumeLayout(false);
            this.GrBox.PerformLayout();
            this.tabResList.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabRates.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.tabUnits.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.SCUnits.Panel1.ResumeLayout(false);
            this.SCUnits.Panel2.ResumeLayout(false);
            this.SCUnits.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCUnits)).EndInit();
            this.SCUnits.ResumeLayout(false);
            this.tabAltUnits.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel1.PerformLayout();
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.SCAltUnit1.Panel1.ResumeLayout(false);
            this.SCAltUnit1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCAltUnit1)).EndInit();
            this.SCAltUnit1.ResumeLayout(false);
            this.tabSYRes.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.SCSYRes1.Panel1.ResumeLayout(false);
            this.SCSYRes1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCSYRes1)).EndInit();
            this.SCSYRes1.ResumeLayout(false);
            this.SCSYRes2.Panel1.ResumeLayout(false);
            this.SCSYRes2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCSYRes2)).EndInit();
            this.SCSYRes2.ResumeLayout(false);
            this.tabTrans.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabCapacity.ResumeLayout(false);
            this.SCRC2.Panel1.ResumeLayout(false);
            this.SCRC2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRC2)).EndInit();
            this.SCRC2.ResumeLayout(false);
            this.SCRC1.Panel1.ResumeLayout(false);
            this.SCRC1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRC1)).EndInit();
            this.SCRC1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
