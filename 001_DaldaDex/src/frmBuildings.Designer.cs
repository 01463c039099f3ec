namespace DaldaDex
{


    partial class frmBuildings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuildings));
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabBuildings = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnBTypeDeleteAll = new System.Windows.Forms.Button();
            this.btnBTypeAdd = new System.Windows.Forms.Button();
            this.btnBTypeUpdate = new System.Windows.Forms.Button();
            this.btnBTypeMoveUp = new System.Windows.Forms.Button();
            this.btnBTypeExit = new System.Windows.Forms.Button();
            this.btnBTypeMoveDown = new System.Windows.Forms.Button();
            this.btnBTypeWriteFile = new System.Windows.Forms.Button();
            this.btnBTypeReadFile = new System.Windows.Forms.Button();
            this.btnBTypeDelete = new System.Windows.Forms.Button();
            this.SCSTType = new System.Windows.Forms.SplitContainer();
            this.TVBType = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.label19 = new System.Windows.Forms.Label();
            this.txtBTypeCode = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtBTypeName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBTypeDesc = new System.Windows.Forms.TextBox();
            this.tabFloorType = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnFLTypeAddSubGroup = new System.Windows.Forms.Button();
            this.btnFLTypeWriteFile = new System.Windows.Forms.Button();
            this.btnFLTypeExit = new System.Windows.Forms.Button();
            this.btnFLTypeReadFile = new System.Windows.Forms.Button();
            this.btnFLTypeAdd = new System.Windows.Forms.Button();
            this.btnFLTypeUpDate = new System.Windows.Forms.Button();
            this.btnFLTypeDelete = new System.Windows.Forms.Button();
            this.btnFLTypeUp = new System.Windows.Forms.Button();
            this.btnFLTypeDown = new System.Windows.Forms.Button();
            this.SCWF = new System.Windows.Forms.SplitContainer();
            this.TVFLType = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.txtFLTypeName = new System.Windows.Forms.TextBox();
            this.lblWorkFronntDesc = new System.Windows.Forms.Label();
            this.lblWorkFront = new System.Windows.Forms.Label();
            this.txtFLTypeDesc = new System.Windows.Forms.TextBox();
            this.tabFloors = new System.Windows.Forms.TabPage();
            this.SCStrLoc = new System.Windows.Forms.SplitContainer();
            this.btnFloorsReadAll = new System.Windows.Forms.Button();
            this.btnFloorsDeleteByType = new System.Windows.Forms.Button();
            this.btnFloorsExit = new System.Windows.Forms.Button();
            this.btnFloorsWriteAll = new System.Windows.Forms.Button();
            this.btnFloorsSaveRow = new System.Windows.Forms.Button();
            this.btnFloorsDeleteRow = new System.Windows.Forms.Button();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVFloors = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.SPSHSFloors = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabFT_Item = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.btnWFItemDelAll = new System.Windows.Forms.Button();
            this.btnWFItemsWrite = new System.Windows.Forms.Button();
            this.btnWFItemsRead = new System.Windows.Forms.Button();
            this.btnWFItemDelByWF = new System.Windows.Forms.Button();
            this.SCWFItem1 = new System.Windows.Forms.SplitContainer();
            this.TVWFItem = new System.Windows.Forms.TreeView();
            this.label18 = new System.Windows.Forms.Label();
            this.SCWFItem2 = new System.Windows.Forms.SplitContainer();
            this.TVWFItemItems = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.SCWFItem3 = new System.Windows.Forms.SplitContainer();
            this.label17 = new System.Windows.Forms.Label();
            this.btnWFItemAdd = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.btnWFItemDown = new System.Windows.Forms.Button();
            this.btnWFItemAddGrp = new System.Windows.Forms.Button();
            this.btnWFItemUpDate = new System.Windows.Forms.Button();
            this.btnWFItemRemove = new System.Windows.Forms.Button();
            this.btnWFItemRemoveAll = new System.Windows.Forms.Button();
            this.txtWFItemL = new System.Windows.Forms.TextBox();
            this.btnWFItemUp = new System.Windows.Forms.Button();
            this.txtWFItemB = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWFItemLayerLag = new System.Windows.Forms.TextBox();
            this.txtWFItemD = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TVWFItemsSelItems = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.tabItemQuan = new System.Windows.Forms.TabPage();
            this.SCStQty = new System.Windows.Forms.SplitContainer();
            this.btnQtySave = new System.Windows.Forms.Button();
            this.btnQtyExit = new System.Windows.Forms.Button();
            this.btnQtyDelByWF = new System.Windows.Forms.Button();
            this.btnCalcSTQuant = new System.Windows.Forms.Button();
            this.btnQtyReadH = new System.Windows.Forms.Button();
            this.btnQtyWriteH = new System.Windows.Forms.Button();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.TVItemQty = new System.Windows.Forms.TreeView();
            this.label16 = new System.Windows.Forms.Label();
            this.SPSHQty = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.TC.SuspendLayout();
            this.tabBuildings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSTType)).BeginInit();
            this.SCSTType.Panel1.SuspendLayout();
            this.SCSTType.Panel2.SuspendLayout();
            this.SCSTType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabFloorType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWF)).BeginInit();
            this.SCWF.Panel1.SuspendLayout();
            this.SCWF.Panel2.SuspendLayout();
            this.SCWF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabFloors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCStrLoc)).BeginInit();
            this.SCStrLoc.Panel1.SuspendLayout();
            this.SCStrLoc.Panel2.SuspendLayout();
            this.SCStrLoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tabFT_Item.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem1)).BeginInit();
            this.SCWFItem1.Panel1.SuspendLayout();
            this.SCWFItem1.Panel2.SuspendLayout();
            this.SCWFItem1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem2)).BeginInit();
            this.SCWFItem2.Panel1.SuspendLayout();
            this.SCWFItem2.Panel2.SuspendLayout();
            this.SCWFItem2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem3)).BeginInit();
            this.SCWFItem3.Panel1.SuspendLayout();
            this.SCWFItem3.Panel2.SuspendLayout();
            this.SCWFItem3.SuspendLayout();
            this.tabItemQuan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCStQty)).BeginInit();
            this.SCStQty.Panel1.SuspendLayout();
            this.SCStQty.Panel2.SuspendLayout();
            this.SCStQty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabBuildings);
            this.TC.Controls.Add(this.tabFloorType);
            this.TC.Controls.Add(this.tabFloors);
            this.TC.Controls.Add(this.tabFT_Item);
            this.TC.Controls.Add(this.tabItemQuan);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Font = new System.Drawing.Font("Arial", 9F);
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1310, 695);
            this.TC.TabIndex = 19;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabBuildings
            // 
            this.tabBuildings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabBuildings.Controls.Add(this.splitContainer2);
            this.tabBuildings.Location = new System.Drawing.Point(4, 24);
            this.tabBuildings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabBuildings.Name = "tabBuildings";
            this.tabBuildings.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabBuildings.Size = new System.Drawing.Size(1302, 667);
            this.tabBuildings.TabIndex = 19;
            this.tabBuildings.Text = "Buildings";
            this.tabBuildings.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(4, 3);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeDeleteAll);
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeAdd);
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeUpdate);
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeMoveUp);
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeExit);
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeMoveDown);
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeWriteFile);
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeReadFile);
            this.splitContainer2.Panel1.Controls.Add(this.btnBTypeDelete);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.SCSTType);
            this.splitContainer2.Size = new System.Drawing.Size(1292, 659);
            this.splitContainer2.SplitterDistance = 69;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 118;
            // 
            // btnBTypeDeleteAll
            // 
            this.btnBTypeDeleteAll.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeDeleteAll.Location = new System.Drawing.Point(880, 21);
            this.btnBTypeDeleteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeDeleteAll.Name = "btnBTypeDeleteAll";
            this.btnBTypeDeleteAll.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeDeleteAll.TabIndex = 211;
            this.btnBTypeDeleteAll.Text = "&Delete All";
            this.btnBTypeDeleteAll.UseVisualStyleBackColor = true;
            this.btnBTypeDeleteAll.Click += new System.EventHandler(this.btnBTypeDeleteAll_Click);
            // 
            // btnBTypeAdd
            // 
            this.btnBTypeAdd.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeAdd.Location = new System.Drawing.Point(13, 21);
            this.btnBTypeAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeAdd.Name = "btnBTypeAdd";
            this.btnBTypeAdd.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeAdd.TabIndex = 101;
            this.btnBTypeAdd.Text = "Add";
            this.btnBTypeAdd.UseVisualStyleBackColor = true;
            this.btnBTypeAdd.Click += new System.EventHandler(this.btnBTypeAdd_Click);
            // 
            // btnBTypeUpdate
            // 
            this.btnBTypeUpdate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeUpdate.Location = new System.Drawing.Point(136, 21);
            this.btnBTypeUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeUpdate.Name = "btnBTypeUpdate";
            this.btnBTypeUpdate.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeUpdate.TabIndex = 80;
            this.btnBTypeUpdate.Text = "&Update";
            this.btnBTypeUpdate.UseVisualStyleBackColor = true;
            this.btnBTypeUpdate.Click += new System.EventHandler(this.btnBTypeUpdate_Click);
            // 
            // btnBTypeMoveUp
            // 
            this.btnBTypeMoveUp.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeMoveUp.Location = new System.Drawing.Point(260, 21);
            this.btnBTypeMoveUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeMoveUp.Name = "btnBTypeMoveUp";
            this.btnBTypeMoveUp.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeMoveUp.TabIndex = 78;
            this.btnBTypeMoveUp.Text = "Move U&p";
            this.btnBTypeMoveUp.UseVisualStyleBackColor = true;
            this.btnBTypeMoveUp.Click += new System.EventHandler(this.btnBTypeMoveUp_Click);
            // 
            // btnBTypeExit
            // 
            this.btnBTypeExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBTypeExit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeExit.Location = new System.Drawing.Point(1157, 21);
            this.btnBTypeExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeExit.Name = "btnBTypeExit";
            this.btnBTypeExit.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeExit.TabIndex = 81;
            this.btnBTypeExit.Text = "E&xit";
            this.btnBTypeExit.UseVisualStyleBackColor = true;
            this.btnBTypeExit.Click += new System.EventHandler(this.btnBTypeExit_Click);
            // 
            // btnBTypeMoveDown
            // 
            this.btnBTypeMoveDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeMoveDown.Location = new System.Drawing.Point(384, 21);
            this.btnBTypeMoveDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeMoveDown.Name = "btnBTypeMoveDown";
            this.btnBTypeMoveDown.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeMoveDown.TabIndex = 79;
            this.btnBTypeMoveDown.Text = "Move Do&wn";
            this.btnBTypeMoveDown.UseVisualStyleBackColor = true;
            this.btnBTypeMoveDown.Click += new System.EventHandler(this.btnBTypeMoveDown_Click);
            // 
            // btnBTypeWriteFile
            // 
            this.btnBTypeWriteFile.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeWriteFile.Location = new System.Drawing.Point(507, 21);
            this.btnBTypeWriteFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeWriteFile.Name = "btnBTypeWriteFile";
            this.btnBTypeWriteFile.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeWriteFile.TabIndex = 85;
            this.btnBTypeWriteFile.Text = "Write File";
            this.btnBTypeWriteFile.UseVisualStyleBackColor = true;
            this.btnBTypeWriteFile.Click += new System.EventHandler(this.btnBTypeWriteFile_Click);
            // 
            // btnBTypeReadFile
            // 
            this.btnBTypeReadFile.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeReadFile.Location = new System.Drawing.Point(631, 21);
            this.btnBTypeReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeReadFile.Name = "btnBTypeReadFile";
            this.btnBTypeReadFile.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeReadFile.TabIndex = 86;
            this.btnBTypeReadFile.Text = "Read File";
            this.btnBTypeReadFile.UseVisualStyleBackColor = true;
            this.btnBTypeReadFile.Click += new System.EventHandler(this.btnBTypeReadFile_Click);
            // 
            // btnBTypeDelete
            // 
            this.btnBTypeDelete.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnBTypeDelete.Location = new System.Drawing.Point(755, 21);
            this.btnBTypeDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBTypeDelete.Name = "btnBTypeDelete";
            this.btnBTypeDelete.Size = new System.Drawing.Size(117, 29);
            this.btnBTypeDelete.TabIndex = 77;
            this.btnBTypeDelete.Text = "&Delete";
            this.btnBTypeDelete.UseVisualStyleBackColor = true;
            this.btnBTypeDelete.Click += new System.EventHandler(this.btnBTypeDelete_Click);
            // 
            // SCSTType
            // 
            this.SCSTType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCSTType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCSTType.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCSTType.IsSplitterFixed = true;
            this.SCSTType.Location = new System.Drawing.Point(0, 0);
            this.SCSTType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCSTType.Name = "SCSTType";
            // 
            // SCSTType.Panel1
            // 
            this.SCSTType.Panel1.Controls.Add(this.TVBType);
            this.SCSTType.Panel1.Controls.Add(this.label8);
            // 
            // SCSTType.Panel2
            // 
            this.SCSTType.Panel2.Controls.Add(this.splitContainer5);
            this.SCSTType.Size = new System.Drawing.Size(1292, 585);
            this.SCSTType.SplitterDistance = 400;
            this.SCSTType.SplitterWidth = 5;
            this.SCSTType.TabIndex = 117;
            // 
            // TVBType
            // 
            this.TVBType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBType.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBType.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TVBType.FullRowSelect = true;
            this.TVBType.HideSelection = false;
            this.TVBType.Location = new System.Drawing.Point(0, 32);
            this.TVBType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBType.Name = "TVBType";
            this.TVBType.Size = new System.Drawing.Size(398, 551);
            this.TVBType.TabIndex = 113;
            this.TVBType.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVBType_MouseDoubleClick);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(6);
            this.label8.Size = new System.Drawing.Size(398, 32);
            this.label8.TabIndex = 110;
            this.label8.Text = "Building Types";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.label19);
            this.splitContainer5.Panel1.Controls.Add(this.txtBTypeCode);
            this.splitContainer5.Panel1.Controls.Add(this.label30);
            this.splitContainer5.Panel1.Controls.Add(this.txtBTypeName);
            this.splitContainer5.Panel1.Controls.Add(this.label10);
            this.splitContainer5.Panel1.Controls.Add(this.txtBTypeDesc);
            this.splitContainer5.Size = new System.Drawing.Size(887, 585);
            this.splitContainer5.SplitterDistance = 350;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 117;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label19.Location = new System.Drawing.Point(22, 14);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 16);
            this.label19.TabIndex = 117;
            this.label19.Text = "Code";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBTypeCode
            // 
            this.txtBTypeCode.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtBTypeCode.Location = new System.Drawing.Point(19, 35);
            this.txtBTypeCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBTypeCode.MaxLength = 20;
            this.txtBTypeCode.Name = "txtBTypeCode";
            this.txtBTypeCode.Size = new System.Drawing.Size(303, 22);
            this.txtBTypeCode.TabIndex = 118;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label30.Location = new System.Drawing.Point(22, 70);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 16);
            this.label30.TabIndex = 111;
            this.label30.Text = "Name";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBTypeName
            // 
            this.txtBTypeName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtBTypeName.Location = new System.Drawing.Point(19, 91);
            this.txtBTypeName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBTypeName.MaxLength = 500;
            this.txtBTypeName.Name = "txtBTypeName";
            this.txtBTypeName.Size = new System.Drawing.Size(303, 22);
            this.txtBTypeName.TabIndex = 115;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label10.Location = new System.Drawing.Point(22, 121);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 112;
            this.label10.Text = "Description";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBTypeDesc
            // 
            this.txtBTypeDesc.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtBTypeDesc.Location = new System.Drawing.Point(19, 142);
            this.txtBTypeDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBTypeDesc.MaxLength = 500;
            this.txtBTypeDesc.Multiline = true;
            this.txtBTypeDesc.Name = "txtBTypeDesc";
            this.txtBTypeDesc.Size = new System.Drawing.Size(303, 108);
            this.txtBTypeDesc.TabIndex = 116;
            // 
            // tabFloorType
            // 
            this.tabFloorType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabFloorType.Controls.Add(this.splitContainer1);
            this.tabFloorType.Location = new System.Drawing.Point(4, 24);
            this.tabFloorType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabFloorType.Name = "tabFloorType";
            this.tabFloorType.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabFloorType.Size = new System.Drawing.Size(1302, 667);
            this.tabFloorType.TabIndex = 20;
            this.tabFloorType.Text = "Floor Type";
            this.tabFloorType.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeAddSubGroup);
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeWriteFile);
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeExit);
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeReadFile);
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeAdd);
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeUpDate);
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeDelete);
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeUp);
            this.splitContainer1.Panel1.Controls.Add(this.btnFLTypeDown);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SCWF);
            this.splitContainer1.Size = new System.Drawing.Size(1292, 659);
            this.splitContainer1.SplitterDistance = 69;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 101;
            // 
            // btnFLTypeAddSubGroup
            // 
            this.btnFLTypeAddSubGroup.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeAddSubGroup.Location = new System.Drawing.Point(13, 21);
            this.btnFLTypeAddSubGroup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeAddSubGroup.Name = "btnFLTypeAddSubGroup";
            this.btnFLTypeAddSubGroup.Size = new System.Drawing.Size(145, 29);
            this.btnFLTypeAddSubGroup.TabIndex = 212;
            this.btnFLTypeAddSubGroup.Text = "Add Sub Group";
            this.btnFLTypeAddSubGroup.UseVisualStyleBackColor = true;
            this.btnFLTypeAddSubGroup.Click += new System.EventHandler(this.btnFLTypeAddSubGroup_Click);
            // 
            // btnFLTypeWriteFile
            // 
            this.btnFLTypeWriteFile.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeWriteFile.Location = new System.Drawing.Point(771, 21);
            this.btnFLTypeWriteFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeWriteFile.Name = "btnFLTypeWriteFile";
            this.btnFLTypeWriteFile.Size = new System.Drawing.Size(117, 29);
            this.btnFLTypeWriteFile.TabIndex = 85;
            this.btnFLTypeWriteFile.Text = "Write File";
            this.btnFLTypeWriteFile.UseVisualStyleBackColor = true;
            this.btnFLTypeWriteFile.Click += new System.EventHandler(this.btnFLTypeWriteFile_Click);
            // 
            // btnFLTypeExit
            // 
            this.btnFLTypeExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFLTypeExit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeExit.Location = new System.Drawing.Point(1152, 21);
            this.btnFLTypeExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeExit.Name = "btnFLTypeExit";
            this.btnFLTypeExit.Size = new System.Drawing.Size(117, 29);
            this.btnFLTypeExit.TabIndex = 81;
            this.btnFLTypeExit.Text = "E&xit";
            this.btnFLTypeExit.UseVisualStyleBackColor = true;
            this.btnFLTypeExit.Click += new System.EventHandler(this.btnFLTypeExit_Click);
            // 
            // btnFLTypeReadFile
            // 
            this.btnFLTypeReadFile.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeReadFile.Location = new System.Drawing.Point(647, 21);
            this.btnFLTypeReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeReadFile.Name = "btnFLTypeReadFile";
            this.btnFLTypeReadFile.Size = new System.Drawing.Size(117, 29);
            this.btnFLTypeReadFile.TabIndex = 86;
            this.btnFLTypeReadFile.Text = "Read File";
            this.btnFLTypeReadFile.UseVisualStyleBackColor = true;
            this.btnFLTypeReadFile.Click += new System.EventHandler(this.btnFLTypeReadFile_Click);
            // 
            // btnFLTypeAdd
            // 
            this.btnFLTypeAdd.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeAdd.Location = new System.Drawing.Point(166, 21);
            this.btnFLTypeAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeAdd.Name = "btnFLTypeAdd";
            this.btnFLTypeAdd.Size = new System.Drawing.Size(117, 29);
            this.btnFLTypeAdd.TabIndex = 101;
            this.btnFLTypeAdd.Text = "Add";
            this.btnFLTypeAdd.UseVisualStyleBackColor = true;
            this.btnFLTypeAdd.Click += new System.EventHandler(this.btnFLTypeAdd_Click);
            // 
            // btnFLTypeUpDate
            // 
            this.btnFLTypeUpDate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeUpDate.Location = new System.Drawing.Point(289, 21);
            this.btnFLTypeUpDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeUpDate.Name = "btnFLTypeUpDate";
            this.btnFLTypeUpDate.Size = new System.Drawing.Size(117, 29);
            this.btnFLTypeUpDate.TabIndex = 80;
            this.btnFLTypeUpDate.Text = "&Update";
            this.btnFLTypeUpDate.UseVisualStyleBackColor = true;
            this.btnFLTypeUpDate.Click += new System.EventHandler(this.btnFLTypeUpDate_Click);
            // 
            // btnFLTypeDelete
            // 
            this.btnFLTypeDelete.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeDelete.Location = new System.Drawing.Point(411, 21);
            this.btnFLTypeDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeDelete.Name = "btnFLTypeDelete";
            this.btnFLTypeDelete.Size = new System.Drawing.Size(117, 29);
            this.btnFLTypeDelete.TabIndex = 77;
            this.btnFLTypeDelete.Text = "&Delete";
            this.btnFLTypeDelete.UseVisualStyleBackColor = true;
            this.btnFLTypeDelete.Click += new System.EventHandler(this.btnFLTypeDelete_Click);
            // 
            // btnFLTypeUp
            // 
            this.btnFLTypeUp.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeUp.Location = new System.Drawing.Point(535, 21);
            this.btnFLTypeUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeUp.Name = "btnFLTypeUp";
            this.btnFLTypeUp.Size = new System.Drawing.Size(48, 29);
            this.btnFLTypeUp.TabIndex = 78;
            this.btnFLTypeUp.Text = "/\\";
            this.btnFLTypeUp.UseVisualStyleBackColor = true;
            this.btnFLTypeUp.Click += new System.EventHandler(this.btnFLTypeUp_Click);
            // 
            // btnFLTypeDown
            // 
            this.btnFLTypeDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFLTypeDown.Location = new System.Drawing.Point(591, 21);
            this.btnFLTypeDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFLTypeDown.Name = "btnFLTypeDown";
            this.btnFLTypeDown.Size = new System.Drawing.Size(48, 29);
            this.btnFLTypeDown.TabIndex = 79;
            this.btnFLTypeDown.Text = "\\/";
            this.btnFLTypeDown.UseVisualStyleBackColor = true;
            this.btnFLTypeDown.Click += new System.EventHandler(this.btnFLTypeDown_Click);
            // 
            // SCWF
            // 
            this.SCWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWF.Location = new System.Drawing.Point(0, 0);
            this.SCWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWF.Name = "SCWF";
            // 
            // SCWF.Panel1
            // 
            this.SCWF.Panel1.Controls.Add(this.TVFLType);
            this.SCWF.Panel1.Controls.Add(this.label4);
            // 
            // SCWF.Panel2
            // 
            this.SCWF.Panel2.Controls.Add(this.splitContainer3);
            this.SCWF.Size = new System.Drawing.Size(1292, 585);
            this.SCWF.SplitterDistance = 382;
            this.SCWF.SplitterWidth = 5;
            this.SCWF.TabIndex = 99;
            // 
            // TVFLType
            // 
            this.TVFLType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVFLType.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVFLType.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TVFLType.FullRowSelect = true;
            this.TVFLType.HideSelection = false;
            this.TVFLType.Location = new System.Drawing.Point(0, 32);
            this.TVFLType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVFLType.Name = "TVFLType";
            this.TVFLType.Size = new System.Drawing.Size(380, 551);
            this.TVFLType.TabIndex = 94;
            this.TVFLType.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVFLType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVFLType_MouseDoubleClick);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(6);
            this.label4.Size = new System.Drawing.Size(380, 32);
            this.label4.TabIndex = 85;
            this.label4.Text = "Floor Types";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.txtFLTypeName);
            this.splitContainer3.Panel1.Controls.Add(this.lblWorkFronntDesc);
            this.splitContainer3.Panel1.Controls.Add(this.lblWorkFront);
            this.splitContainer3.Panel1.Controls.Add(this.txtFLTypeDesc);
            this.splitContainer3.Size = new System.Drawing.Size(905, 585);
            this.splitContainer3.SplitterDistance = 350;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 98;
            // 
            // txtFLTypeName
            // 
            this.txtFLTypeName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtFLTypeName.Location = new System.Drawing.Point(20, 48);
            this.txtFLTypeName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtFLTypeName.Name = "txtFLTypeName";
            this.txtFLTypeName.Size = new System.Drawing.Size(272, 22);
            this.txtFLTypeName.TabIndex = 95;
            // 
            // lblWorkFronntDesc
            // 
            this.lblWorkFronntDesc.AutoSize = true;
            this.lblWorkFronntDesc.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblWorkFronntDesc.Location = new System.Drawing.Point(23, 95);
            this.lblWorkFronntDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWorkFronntDesc.Name = "lblWorkFronntDesc";
            this.lblWorkFronntDesc.Size = new System.Drawing.Size(72, 16);
            this.lblWorkFronntDesc.TabIndex = 88;
            this.lblWorkFronntDesc.Text = "Description";
            this.lblWorkFronntDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWorkFront
            // 
            this.lblWorkFront.AutoSize = true;
            this.lblWorkFront.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblWorkFront.Location = new System.Drawing.Point(23, 28);
            this.lblWorkFront.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWorkFront.Name = "lblWorkFront";
            this.lblWorkFront.Size = new System.Drawing.Size(41, 16);
            this.lblWorkFront.TabIndex = 86;
            this.lblWorkFront.Text = "Name";
            this.lblWorkFront.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFLTypeDesc
            // 
            this.txtFLTypeDesc.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtFLTypeDesc.Location = new System.Drawing.Point(20, 115);
            this.txtFLTypeDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtFLTypeDesc.Multiline = true;
            this.txtFLTypeDesc.Name = "txtFLTypeDesc";
            this.txtFLTypeDesc.Size = new System.Drawing.Size(272, 108);
            this.txtFLTypeDesc.TabIndex = 96;
            // 
            // tabFloors
            // 
            this.tabFloors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabFloors.Controls.Add(this.SCStrLoc);
            this.tabFloors.Location = new System.Drawing.Point(4, 24);
            this.tabFloors.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabFloors.Name = "tabFloors";
            this.tabFloors.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabFloors.Size = new System.Drawing.Size(1302, 667);
            this.tabFloors.TabIndex = 2;
            this.tabFloors.Text = "Floors";
            this.tabFloors.UseVisualStyleBackColor = true;
            // 
            // SCStrLoc
            // 
            this.SCStrLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCStrLoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCStrLoc.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCStrLoc.IsSplitterFixed = true;
            this.SCStrLoc.Location = new System.Drawing.Point(4, 3);
            this.SCStrLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCStrLoc.Name = "SCStrLoc";
            this.SCStrLoc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCStrLoc.Panel1
            // 
            this.SCStrLoc.Panel1.Controls.Add(this.btnFloorsReadAll);
            this.SCStrLoc.Panel1.Controls.Add(this.btnFloorsDeleteByType);
            this.SCStrLoc.Panel1.Controls.Add(this.btnFloorsExit);
            this.SCStrLoc.Panel1.Controls.Add(this.btnFloorsWriteAll);
            this.SCStrLoc.Panel1.Controls.Add(this.btnFloorsSaveRow);
            this.SCStrLoc.Panel1.Controls.Add(this.btnFloorsDeleteRow);
            // 
            // SCStrLoc.Panel2
            // 
            this.SCStrLoc.Panel2.Controls.Add(this.splitContainer4);
            this.SCStrLoc.Size = new System.Drawing.Size(1292, 659);
            this.SCStrLoc.SplitterDistance = 69;
            this.SCStrLoc.SplitterWidth = 5;
            this.SCStrLoc.TabIndex = 91;
            // 
            // btnFloorsReadAll
            // 
            this.btnFloorsReadAll.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFloorsReadAll.Location = new System.Drawing.Point(423, 21);
            this.btnFloorsReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFloorsReadAll.Name = "btnFloorsReadAll";
            this.btnFloorsReadAll.Size = new System.Drawing.Size(117, 29);
            this.btnFloorsReadAll.TabIndex = 52;
            this.btnFloorsReadAll.Text = "Read";
            this.btnFloorsReadAll.UseVisualStyleBackColor = true;
            this.btnFloorsReadAll.Click += new System.EventHandler(this.btnFloorsReadAll_Click);
            // 
            // btnFloorsDeleteByType
            // 
            this.btnFloorsDeleteByType.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFloorsDeleteByType.Location = new System.Drawing.Point(261, 21);
            this.btnFloorsDeleteByType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFloorsDeleteByType.Name = "btnFloorsDeleteByType";
            this.btnFloorsDeleteByType.Size = new System.Drawing.Size(155, 29);
            this.btnFloorsDeleteByType.TabIndex = 90;
            this.btnFloorsDeleteByType.Text = "Delete By Type";
            this.btnFloorsDeleteByType.UseVisualStyleBackColor = true;
            this.btnFloorsDeleteByType.Click += new System.EventHandler(this.btnFloorsDeleteByType_Click);
            // 
            // btnFloorsExit
            // 
            this.btnFloorsExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFloorsExit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFloorsExit.Location = new System.Drawing.Point(1153, 21);
            this.btnFloorsExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFloorsExit.Name = "btnFloorsExit";
            this.btnFloorsExit.Size = new System.Drawing.Size(117, 29);
            this.btnFloorsExit.TabIndex = 38;
            this.btnFloorsExit.Text = "E&xit";
            this.btnFloorsExit.UseVisualStyleBackColor = true;
            this.btnFloorsExit.Click += new System.EventHandler(this.btnFloorExit_Click);
            // 
            // btnFloorsWriteAll
            // 
            this.btnFloorsWriteAll.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFloorsWriteAll.Location = new System.Drawing.Point(547, 21);
            this.btnFloorsWriteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFloorsWriteAll.Name = "btnFloorsWriteAll";
            this.btnFloorsWriteAll.Size = new System.Drawing.Size(117, 29);
            this.btnFloorsWriteAll.TabIndex = 53;
            this.btnFloorsWriteAll.Text = "Write";
            this.btnFloorsWriteAll.UseVisualStyleBackColor = true;
            this.btnFloorsWriteAll.Click += new System.EventHandler(this.btnFloorsWriteAll_Click);
            // 
            // btnFloorsSaveRow
            // 
            this.btnFloorsSaveRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFloorsSaveRow.Location = new System.Drawing.Point(13, 21);
            this.btnFloorsSaveRow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFloorsSaveRow.Name = "btnFloorsSaveRow";
            this.btnFloorsSaveRow.Size = new System.Drawing.Size(117, 29);
            this.btnFloorsSaveRow.TabIndex = 51;
            this.btnFloorsSaveRow.Text = "Save";
            this.btnFloorsSaveRow.UseVisualStyleBackColor = true;
            this.btnFloorsSaveRow.Click += new System.EventHandler(this.btnFloorsSaveRow_Click);
            // 
            // btnFloorsDeleteRow
            // 
            this.btnFloorsDeleteRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnFloorsDeleteRow.Location = new System.Drawing.Point(138, 21);
            this.btnFloorsDeleteRow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFloorsDeleteRow.Name = "btnFloorsDeleteRow";
            this.btnFloorsDeleteRow.Size = new System.Drawing.Size(117, 29);
            this.btnFloorsDeleteRow.TabIndex = 50;
            this.btnFloorsDeleteRow.Text = "Delete Row";
            this.btnFloorsDeleteRow.UseVisualStyleBackColor = true;
            this.btnFloorsDeleteRow.Click += new System.EventHandler(this.btnFloorsDeleteRow_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TVFloors);
            this.splitContainer4.Panel1.Controls.Add(this.label7);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.SPSHSFloors);
            this.splitContainer4.Size = new System.Drawing.Size(1292, 585);
            this.splitContainer4.SplitterDistance = 400;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 0;
            // 
            // TVFloors
            // 
            this.TVFloors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVFloors.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVFloors.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TVFloors.FullRowSelect = true;
            this.TVFloors.HideSelection = false;
            this.TVFloors.Location = new System.Drawing.Point(0, 32);
            this.TVFloors.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVFloors.Name = "TVFloors";
            this.TVFloors.Size = new System.Drawing.Size(398, 551);
            this.TVFloors.TabIndex = 41;
            this.TVFloors.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVFloors.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVFloors_AfterSelect);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(6);
            this.label7.Size = new System.Drawing.Size(398, 32);
            this.label7.TabIndex = 111;
            this.label7.Text = "Buildings";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SPSHSFloors
            // 
            this.SPSHSFloors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHSFloors.Location = new System.Drawing.Point(0, 0);
            this.SPSHSFloors.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSHSFloors.Name = "SPSHSFloors";
            this.SPSHSFloors.Size = new System.Drawing.Size(885, 583);
            this.SPSHSFloors.TabIndex = 0;
            this.SPSHSFloors.Text = "spreadsheetControl1";
            this.SPSHSFloors.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCFloors_PopupMenuShowing);
            this.SPSHSFloors.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHSFloors_MouseClick);
            // 
            // tabFT_Item
            // 
            this.tabFT_Item.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabFT_Item.Controls.Add(this.splitContainer9);
            this.tabFT_Item.Location = new System.Drawing.Point(4, 24);
            this.tabFT_Item.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabFT_Item.Name = "tabFT_Item";
            this.tabFT_Item.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabFT_Item.Size = new System.Drawing.Size(1302, 667);
            this.tabFT_Item.TabIndex = 14;
            this.tabFT_Item.Text = "Floor Type - Items";
            this.tabFT_Item.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(4, 3);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.btnWFItemDelAll);
            this.splitContainer9.Panel1.Controls.Add(this.btnWFItemsWrite);
            this.splitContainer9.Panel1.Controls.Add(this.btnWFItemsRead);
            this.splitContainer9.Panel1.Controls.Add(this.btnWFItemDelByWF);
            this.splitContainer9.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer9_Panel1_Paint);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.SCWFItem1);
            this.splitContainer9.Size = new System.Drawing.Size(1292, 659);
            this.splitContainer9.SplitterDistance = 69;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 136;
            // 
            // btnWFItemDelAll
            // 
            this.btnWFItemDelAll.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btnWFItemDelAll.Location = new System.Drawing.Point(385, 21);
            this.btnWFItemDelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDelAll.Name = "btnWFItemDelAll";
            this.btnWFItemDelAll.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemDelAll.TabIndex = 127;
            this.btnWFItemDelAll.Text = "Del All";
            this.btnWFItemDelAll.UseVisualStyleBackColor = true;
            this.btnWFItemDelAll.Click += new System.EventHandler(this.btnWFItemDelAll_Click);
            // 
            // btnWFItemsWrite
            // 
            this.btnWFItemsWrite.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btnWFItemsWrite.Location = new System.Drawing.Point(13, 21);
            this.btnWFItemsWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemsWrite.Name = "btnWFItemsWrite";
            this.btnWFItemsWrite.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemsWrite.TabIndex = 122;
            this.btnWFItemsWrite.Text = "Write";
            this.btnWFItemsWrite.UseVisualStyleBackColor = true;
            this.btnWFItemsWrite.Click += new System.EventHandler(this.btnWFItemsWrite_Click);
            // 
            // btnWFItemsRead
            // 
            this.btnWFItemsRead.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btnWFItemsRead.Location = new System.Drawing.Point(138, 21);
            this.btnWFItemsRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemsRead.Name = "btnWFItemsRead";
            this.btnWFItemsRead.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemsRead.TabIndex = 123;
            this.btnWFItemsRead.Text = "Read";
            this.btnWFItemsRead.UseVisualStyleBackColor = true;
            this.btnWFItemsRead.Click += new System.EventHandler(this.btnWFItemsRead_Click);
            // 
            // btnWFItemDelByWF
            // 
            this.btnWFItemDelByWF.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btnWFItemDelByWF.Location = new System.Drawing.Point(262, 21);
            this.btnWFItemDelByWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDelByWF.Name = "btnWFItemDelByWF";
            this.btnWFItemDelByWF.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemDelByWF.TabIndex = 126;
            this.btnWFItemDelByWF.Text = "Del By WF";
            this.btnWFItemDelByWF.UseVisualStyleBackColor = true;
            this.btnWFItemDelByWF.Click += new System.EventHandler(this.btnWFItemDelByWF_Click);
            // 
            // SCWFItem1
            // 
            this.SCWFItem1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem1.IsSplitterFixed = true;
            this.SCWFItem1.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem1.Name = "SCWFItem1";
            // 
            // SCWFItem1.Panel1
            // 
            this.SCWFItem1.Panel1.Controls.Add(this.TVWFItem);
            this.SCWFItem1.Panel1.Controls.Add(this.label18);
            // 
            // SCWFItem1.Panel2
            // 
            this.SCWFItem1.Panel2.Controls.Add(this.SCWFItem2);
            this.SCWFItem1.Size = new System.Drawing.Size(1292, 585);
            this.SCWFItem1.SplitterDistance = 400;
            this.SCWFItem1.SplitterWidth = 5;
            this.SCWFItem1.TabIndex = 135;
            // 
            // TVWFItem
            // 
            this.TVWFItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItem.HideSelection = false;
            this.TVWFItem.Location = new System.Drawing.Point(0, 32);
            this.TVWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItem.Name = "TVWFItem";
            this.TVWFItem.Size = new System.Drawing.Size(398, 551);
            this.TVWFItem.TabIndex = 106;
            this.TVWFItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItem_AfterSelect);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Padding = new System.Windows.Forms.Padding(6);
            this.label18.Size = new System.Drawing.Size(398, 32);
            this.label18.TabIndex = 114;
            this.label18.Text = "Floor Types";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SCWFItem2
            // 
            this.SCWFItem2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem2.IsSplitterFixed = true;
            this.SCWFItem2.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem2.Name = "SCWFItem2";
            // 
            // SCWFItem2.Panel1
            // 
            this.SCWFItem2.Panel1.Controls.Add(this.TVWFItemItems);
            this.SCWFItem2.Panel1.Controls.Add(this.label2);
            // 
            // SCWFItem2.Panel2
            // 
            this.SCWFItem2.Panel2.Controls.Add(this.SCWFItem3);
            this.SCWFItem2.Size = new System.Drawing.Size(887, 585);
            this.SCWFItem2.SplitterDistance = 400;
            this.SCWFItem2.SplitterWidth = 5;
            this.SCWFItem2.TabIndex = 0;
            // 
            // TVWFItemItems
            // 
            this.TVWFItemItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemItems.HideSelection = false;
            this.TVWFItemItems.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemItems.Name = "TVWFItemItems";
            this.TVWFItemItems.Size = new System.Drawing.Size(398, 551);
            this.TVWFItemItems.TabIndex = 107;
            this.TVWFItemItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemItems_AfterSelect);
            this.TVWFItemItems.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVWFItemItems_NodeMouseDoubleClick);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(6);
            this.label2.Size = new System.Drawing.Size(398, 32);
            this.label2.TabIndex = 115;
            this.label2.Text = "Items";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SCWFItem3
            // 
            this.SCWFItem3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem3.IsSplitterFixed = true;
            this.SCWFItem3.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem3.Name = "SCWFItem3";
            // 
            // SCWFItem3.Panel1
            // 
            this.SCWFItem3.Panel1.Controls.Add(this.label17);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemAdd);
            this.SCWFItem3.Panel1.Controls.Add(this.label24);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemDown);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemAddGrp);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemUpDate);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemRemove);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemRemoveAll);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemL);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemUp);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemB);
            this.SCWFItem3.Panel1.Controls.Add(this.label12);
            this.SCWFItem3.Panel1.Controls.Add(this.label13);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemLayerLag);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemD);
            this.SCWFItem3.Panel1.Controls.Add(this.label14);
            // 
            // SCWFItem3.Panel2
            // 
            this.SCWFItem3.Panel2.Controls.Add(this.TVWFItemsSelItems);
            this.SCWFItem3.Panel2.Controls.Add(this.label3);
            this.SCWFItem3.Size = new System.Drawing.Size(482, 585);
            this.SCWFItem3.SplitterDistance = 125;
            this.SCWFItem3.SplitterWidth = 5;
            this.SCWFItem3.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label17.Location = new System.Drawing.Point(29, 270);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 16);
            this.label17.TabIndex = 134;
            this.label17.Text = "B";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWFItemAdd
            // 
            this.btnWFItemAdd.Font = new System.Drawing.Font("Arial", 13F);
            this.btnWFItemAdd.Location = new System.Drawing.Point(24, 43);
            this.btnWFItemAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemAdd.Name = "btnWFItemAdd";
            this.btnWFItemAdd.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemAdd.TabIndex = 108;
            this.btnWFItemAdd.Text = ">";
            this.btnWFItemAdd.UseVisualStyleBackColor = true;
            this.btnWFItemAdd.Click += new System.EventHandler(this.btnWFItemAdd_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label24.Location = new System.Drawing.Point(28, 215);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(14, 16);
            this.label24.TabIndex = 133;
            this.label24.Text = "L";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWFItemDown
            // 
            this.btnWFItemDown.Font = new System.Drawing.Font("Arial", 11.25F);
            this.btnWFItemDown.Location = new System.Drawing.Point(24, 180);
            this.btnWFItemDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDown.Name = "btnWFItemDown";
            this.btnWFItemDown.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemDown.TabIndex = 110;
            this.btnWFItemDown.Text = "\\/";
            this.btnWFItemDown.UseVisualStyleBackColor = true;
            this.btnWFItemDown.Click += new System.EventHandler(this.btnWFItemDown_Click);
            // 
            // btnWFItemAddGrp
            // 
            this.btnWFItemAddGrp.Font = new System.Drawing.Font("Arial", 13F);
            this.btnWFItemAddGrp.Location = new System.Drawing.Point(24, 75);
            this.btnWFItemAddGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemAddGrp.Name = "btnWFItemAddGrp";
            this.btnWFItemAddGrp.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemAddGrp.TabIndex = 131;
            this.btnWFItemAddGrp.Text = ">>";
            this.btnWFItemAddGrp.UseVisualStyleBackColor = true;
            this.btnWFItemAddGrp.Click += new System.EventHandler(this.btnWFItemAddGrp_Click);
            // 
            // btnWFItemUpDate
            // 
            this.btnWFItemUpDate.Font = new System.Drawing.Font("Arial", 8.25F);
            this.btnWFItemUpDate.Location = new System.Drawing.Point(24, 490);
            this.btnWFItemUpDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemUpDate.Name = "btnWFItemUpDate";
            this.btnWFItemUpDate.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemUpDate.TabIndex = 121;
            this.btnWFItemUpDate.Text = "UpDate";
            this.btnWFItemUpDate.UseVisualStyleBackColor = true;
            this.btnWFItemUpDate.Click += new System.EventHandler(this.btnWFItemUpDate_Click);
            // 
            // btnWFItemRemove
            // 
            this.btnWFItemRemove.Font = new System.Drawing.Font("Arial", 13F);
            this.btnWFItemRemove.Location = new System.Drawing.Point(24, 110);
            this.btnWFItemRemove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemRemove.Name = "btnWFItemRemove";
            this.btnWFItemRemove.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemRemove.TabIndex = 111;
            this.btnWFItemRemove.Text = "<";
            this.btnWFItemRemove.UseVisualStyleBackColor = true;
            this.btnWFItemRemove.Click += new System.EventHandler(this.btnWFItemRemove_Click);
            // 
            // btnWFItemRemoveAll
            // 
            this.btnWFItemRemoveAll.Font = new System.Drawing.Font("Arial", 13F);
            this.btnWFItemRemoveAll.Location = new System.Drawing.Point(24, 455);
            this.btnWFItemRemoveAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemRemoveAll.Name = "btnWFItemRemoveAll";
            this.btnWFItemRemoveAll.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemRemoveAll.TabIndex = 118;
            this.btnWFItemRemoveAll.Text = "<<";
            this.btnWFItemRemoveAll.UseVisualStyleBackColor = true;
            this.btnWFItemRemoveAll.Click += new System.EventHandler(this.btnWFItemRemoveAll_Click);
            // 
            // txtWFItemL
            // 
            this.txtWFItemL.Location = new System.Drawing.Point(24, 235);
            this.txtWFItemL.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemL.Name = "txtWFItemL";
            this.txtWFItemL.Size = new System.Drawing.Size(79, 21);
            this.txtWFItemL.TabIndex = 132;
            this.txtWFItemL.Text = "0";
            // 
            // btnWFItemUp
            // 
            this.btnWFItemUp.Font = new System.Drawing.Font("Arial", 11.25F);
            this.btnWFItemUp.Location = new System.Drawing.Point(24, 147);
            this.btnWFItemUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemUp.Name = "btnWFItemUp";
            this.btnWFItemUp.Size = new System.Drawing.Size(79, 29);
            this.btnWFItemUp.TabIndex = 109;
            this.btnWFItemUp.Text = "/\\";
            this.btnWFItemUp.UseVisualStyleBackColor = true;
            this.btnWFItemUp.Click += new System.EventHandler(this.btnWFItemUp_Click);
            // 
            // txtWFItemB
            // 
            this.txtWFItemB.Location = new System.Drawing.Point(24, 291);
            this.txtWFItemB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemB.Name = "txtWFItemB";
            this.txtWFItemB.Size = new System.Drawing.Size(79, 21);
            this.txtWFItemB.TabIndex = 116;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label12.Location = new System.Drawing.Point(28, 318);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            this.label12.TabIndex = 120;
            this.label12.Text = "D";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label13.Location = new System.Drawing.Point(28, 233);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 16);
            this.label13.TabIndex = 119;
            this.label13.Text = "B";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWFItemLayerLag
            // 
            this.txtWFItemLayerLag.Location = new System.Drawing.Point(24, 392);
            this.txtWFItemLayerLag.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemLayerLag.Name = "txtWFItemLayerLag";
            this.txtWFItemLayerLag.Size = new System.Drawing.Size(79, 21);
            this.txtWFItemLayerLag.TabIndex = 124;
            this.txtWFItemLayerLag.Text = "0";
            // 
            // txtWFItemD
            // 
            this.txtWFItemD.Location = new System.Drawing.Point(24, 339);
            this.txtWFItemD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemD.Name = "txtWFItemD";
            this.txtWFItemD.Size = new System.Drawing.Size(79, 21);
            this.txtWFItemD.TabIndex = 117;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label14.Location = new System.Drawing.Point(28, 370);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 16);
            this.label14.TabIndex = 125;
            this.label14.Text = "Layer Lag";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TVWFItemsSelItems
            // 
            this.TVWFItemsSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemsSelItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemsSelItems.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TVWFItemsSelItems.HideSelection = false;
            this.TVWFItemsSelItems.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemsSelItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemsSelItems.Name = "TVWFItemsSelItems";
            this.TVWFItemsSelItems.Size = new System.Drawing.Size(350, 551);
            this.TVWFItemsSelItems.TabIndex = 113;
            this.TVWFItemsSelItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemsSelItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemsSelItems_AfterSelect);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(6);
            this.label3.Size = new System.Drawing.Size(350, 32);
            this.label3.TabIndex = 116;
            this.label3.Text = "Selected Items";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabItemQuan
            // 
            this.tabItemQuan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabItemQuan.Controls.Add(this.SCStQty);
            this.tabItemQuan.Location = new System.Drawing.Point(4, 24);
            this.tabItemQuan.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabItemQuan.Name = "tabItemQuan";
            this.tabItemQuan.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabItemQuan.Size = new System.Drawing.Size(1302, 667);
            this.tabItemQuan.TabIndex = 3;
            this.tabItemQuan.Text = "Item Quantities";
            this.tabItemQuan.UseVisualStyleBackColor = true;
            // 
            // SCStQty
            // 
            this.SCStQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCStQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCStQty.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCStQty.IsSplitterFixed = true;
            this.SCStQty.Location = new System.Drawing.Point(4, 3);
            this.SCStQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCStQty.Name = "SCStQty";
            this.SCStQty.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCStQty.Panel1
            // 
            this.SCStQty.Panel1.Controls.Add(this.btnQtySave);
            this.SCStQty.Panel1.Controls.Add(this.btnQtyExit);
            this.SCStQty.Panel1.Controls.Add(this.btnQtyDelByWF);
            this.SCStQty.Panel1.Controls.Add(this.btnCalcSTQuant);
            this.SCStQty.Panel1.Controls.Add(this.btnQtyReadH);
            this.SCStQty.Panel1.Controls.Add(this.btnQtyWriteH);
            // 
            // SCStQty.Panel2
            // 
            this.SCStQty.Panel2.Controls.Add(this.splitContainer8);
            this.SCStQty.Size = new System.Drawing.Size(1292, 659);
            this.SCStQty.SplitterDistance = 69;
            this.SCStQty.SplitterWidth = 5;
            this.SCStQty.TabIndex = 105;
            // 
            // btnQtySave
            // 
            this.btnQtySave.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnQtySave.Location = new System.Drawing.Point(13, 21);
            this.btnQtySave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtySave.Name = "btnQtySave";
            this.btnQtySave.Size = new System.Drawing.Size(117, 29);
            this.btnQtySave.TabIndex = 90;
            this.btnQtySave.Text = "&Save";
            this.btnQtySave.UseVisualStyleBackColor = true;
            this.btnQtySave.Click += new System.EventHandler(this.btnQtySave_Click);
            // 
            // btnQtyExit
            // 
            this.btnQtyExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnQtyExit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnQtyExit.Location = new System.Drawing.Point(1382, 21);
            this.btnQtyExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtyExit.Name = "btnQtyExit";
            this.btnQtyExit.Size = new System.Drawing.Size(40, 29);
            this.btnQtyExit.TabIndex = 85;
            this.btnQtyExit.Text = "X";
            this.btnQtyExit.UseVisualStyleBackColor = true;
            this.btnQtyExit.Click += new System.EventHandler(this.btnQtyExit_Click);
            // 
            // btnQtyDelByWF
            // 
            this.btnQtyDelByWF.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnQtyDelByWF.Location = new System.Drawing.Point(138, 21);
            this.btnQtyDelByWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtyDelByWF.Name = "btnQtyDelByWF";
            this.btnQtyDelByWF.Size = new System.Drawing.Size(117, 29);
            this.btnQtyDelByWF.TabIndex = 102;
            this.btnQtyDelByWF.Text = "Delete By WF";
            this.btnQtyDelByWF.UseVisualStyleBackColor = true;
            this.btnQtyDelByWF.Click += new System.EventHandler(this.btnQtyDelByWF_Click);
            // 
            // btnCalcSTQuant
            // 
            this.btnCalcSTQuant.BackColor = System.Drawing.Color.Transparent;
            this.btnCalcSTQuant.Location = new System.Drawing.Point(1149, 21);
            this.btnCalcSTQuant.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCalcSTQuant.Name = "btnCalcSTQuant";
            this.btnCalcSTQuant.Size = new System.Drawing.Size(122, 29);
            this.btnCalcSTQuant.TabIndex = 97;
            this.btnCalcSTQuant.Text = "By ST Template";
            this.btnCalcSTQuant.UseVisualStyleBackColor = false;
            this.btnCalcSTQuant.Click += new System.EventHandler(this.btnCalcSTQuant_Click);
            // 
            // btnQtyReadH
            // 
            this.btnQtyReadH.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnQtyReadH.Location = new System.Drawing.Point(262, 21);
            this.btnQtyReadH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtyReadH.Name = "btnQtyReadH";
            this.btnQtyReadH.Size = new System.Drawing.Size(117, 29);
            this.btnQtyReadH.TabIndex = 100;
            this.btnQtyReadH.Text = "Read";
            this.btnQtyReadH.UseVisualStyleBackColor = true;
            this.btnQtyReadH.Click += new System.EventHandler(this.btnQtyReadH_Click);
            // 
            // btnQtyWriteH
            // 
            this.btnQtyWriteH.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnQtyWriteH.Location = new System.Drawing.Point(386, 21);
            this.btnQtyWriteH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnQtyWriteH.Name = "btnQtyWriteH";
            this.btnQtyWriteH.Size = new System.Drawing.Size(117, 29);
            this.btnQtyWriteH.TabIndex = 101;
            this.btnQtyWriteH.Text = "Write";
            this.btnQtyWriteH.UseVisualStyleBackColor = true;
            this.btnQtyWriteH.Click += new System.EventHandler(this.btnQtyWriteH_Click);
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.TVItemQty);
            this.splitContainer8.Panel1.Controls.Add(this.label16);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.SPSHQty);
            this.splitContainer8.Size = new System.Drawing.Size(1292, 585);
            this.splitContainer8.SplitterDistance = 408;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 0;
            // 
            // TVItemQty
            // 
            this.TVItemQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVItemQty.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVItemQty.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TVItemQty.FullRowSelect = true;
            this.TVItemQty.HideSelection = false;
            this.TVItemQty.Location = new System.Drawing.Point(0, 32);
            this.TVItemQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVItemQty.Name = "TVItemQty";
            this.TVItemQty.Size = new System.Drawing.Size(406, 551);
            this.TVItemQty.TabIndex = 81;
            this.TVItemQty.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVItemQty.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVQtyWF_AfterSelect);
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Padding = new System.Windows.Forms.Padding(6);
            this.label16.Size = new System.Drawing.Size(406, 32);
            this.label16.TabIndex = 115;
            this.label16.Text = "Floor-Items";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SPSHQty
            // 
            this.SPSHQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHQty.Location = new System.Drawing.Point(0, 0);
            this.SPSHQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSHQty.Name = "SPSHQty";
            this.SPSHQty.Size = new System.Drawing.Size(877, 583);
            this.SPSHQty.TabIndex = 0;
            this.SPSHQty.Text = "spreadsheetControl1";
            this.SPSHQty.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSHQty_PopupMenuShowing);
            // 
            // frmBuildings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1310, 695);
            this.Controls.Add(this.TC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBuildings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buildings";
            this.Load += new System.EventHandler(this.frmBuildings_Load);
            this.TC.ResumeLayout(false);
            this.tabBuildings.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.SCSTType.Panel1.ResumeLayout(false);
            this.SCSTType.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCSTType)).EndInit();
            this.SCSTType.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabFloorType.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.SCWF.Panel1.ResumeLayout(false);
            this.SCWF.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWF)).EndInit();
            this.SCWF.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabFloors.ResumeLayout(false);
            this.SCStrLoc.Panel1.ResumeLayout(false);
            this.SCStrLoc.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCStrLoc)).EndInit();
            this.SCStrLoc.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.tabFT_Item.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.SCWFItem1.Panel1.ResumeLayout(false);
            this.SCWFItem1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem1)).EndInit();
            this.SCWFItem1.ResumeLayout(false);
            this.SCWFItem2.Panel1.ResumeLayout(false);
            this.SCWFItem2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem2)).EndInit();
            this.SCWFItem2.ResumeLayout(false);
            this.SCWFItem3.Panel1.ResumeLayout(false);
            this.SCWFItem3.Panel1.PerformLayout();
            this.SCWFItem3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem3)).EndInit();
            this.SCWFItem3.ResumeLayout(false);
            this.tabItemQuan.ResumeLayout(false);
            this.SCStQty.Panel1.ResumeLayout(false);
            this.SCStQty.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCStQty)).EndInit();
            this.SCStQty.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabFloors;
        private System.Windows.Forms.TreeView TVFloors;
        private System.Windows.Forms.Button btnFloorsExit;
        private System.Windows.Forms.TabPage tabItemQuan;
        private System.Windows.Forms.TreeView TVItemQty;
        private System.Windows.Forms.Button btnFloorsDeleteRow;
        private System.Windows.Forms.Button btnQtySave;
        private System.Windows.Forms.Button btnFloorsSaveRow;
        private System.Windows.Forms.Button btnCalcSTQuant;
        private System.Windows.Forms.TabPage tabFT_Item;
        private System.Windows.Forms.Button btnWFItemDelAll;
        private System.Windows.Forms.Button btnWFItemDelByWF;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtWFItemLayerLag;
        private System.Windows.Forms.Button btnWFItemsRead;
        private System.Windows.Forms.Button btnWFItemsWrite;
        private System.Windows.Forms.Button btnWFItemUpDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnWFItemRemoveAll;
        private System.Windows.Forms.TextBox txtWFItemD;
        private System.Windows.Forms.TextBox txtWFItemB;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TreeView TVWFItemsSelItems;
        private System.Windows.Forms.Button btnWFItemAdd;
        private System.Windows.Forms.Button btnWFItemDown;
        private System.Windows.Forms.Button btnWFItemRemove;
        private System.Windows.Forms.Button btnWFItemUp;
        private System.Windows.Forms.TreeView TVWFItemItems;
        private System.Windows.Forms.TreeView TVWFItem;
        private System.Windows.Forms.Button btnWFItemAddGrp;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtWFItemL;
        private System.Windows.Forms.Button btnFloorsWriteAll;
        private System.Windows.Forms.Button btnFloorsReadAll;
        private System.Windows.Forms.Button btnQtyReadH;
        private System.Windows.Forms.Button btnQtyWriteH;
        private System.Windows.Forms.Button btnQtyDelByWF;
        private System.Windows.Forms.TabPage tabBuildings;
        private System.Windows.Forms.Button btnBTypeWriteFile;
        private System.Windows.Forms.Button btnBTypeReadFile;
        private System.Windows.Forms.Button btnBTypeAdd;
        private System.Windows.Forms.Button btnBTypeExit;
        private System.Windows.Forms.Button btnBTypeMoveUp;
        private System.Windows.Forms.Button btnBTypeUpdate;
        private System.Windows.Forms.Button btnBTypeMoveDown;
        private System.Windows.Forms.Button btnBTypeDelete;
        private System.Windows.Forms.TreeView TVBType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtBTypeDesc;
        private System.Windows.Forms.TextBox txtBTypeName;
        private System.Windows.Forms.Button btnBTypeDeleteAll;
        private System.Windows.Forms.Button btnFloorsDeleteByType;
        private System.Windows.Forms.SplitContainer SCStrLoc;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSHSFloors;
        private System.Windows.Forms.SplitContainer SCStQty;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSHQty;
        private System.Windows.Forms.Button btnQtyExit;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SplitContainer SCSTType;
        private System.Windows.Forms.SplitContainer SCWFItem1;
        private System.Windows.Forms.SplitContainer SCWFItem2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.SplitContainer SCWFItem3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtBTypeCode;
        private System.Windows.Forms.TabPage tabFloorType;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnFLTypeAddSubGroup;
        private System.Windows.Forms.Button btnFLTypeWriteFile;
        private System.Windows.Forms.Button btnFLTypeExit;
        private System.Windows.Forms.Button btnFLTypeReadFile;
        private System.Windows.Forms.Button btnFLTypeAdd;
        private System.Windows.Forms.Button btnFLTypeUpDate;
        private System.Windows.Forms.Button btnFLTypeDelete;
        private System.Windows.Forms.Button btnFLTypeUp;
        private System.Windows.Forms.Button btnFLTypeDown;
        private System.Windows.Forms.SplitContainer SCWF;
        private System.Windows.Forms.TreeView TVFLType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TextBox txtFLTypeName;
        private System.Windows.Forms.Label lblWorkFronntDesc;
        private System.Windows.Forms.Label lblWorkFront;
        private System.Windows.Forms.TextBox txtFLTypeDesc;
        private System.Windows.Forms.ToolTip mToolTip = new System.Windows.Forms.ToolTip();
    }
}
