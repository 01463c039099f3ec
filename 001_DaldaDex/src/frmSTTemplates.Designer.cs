namespace DaldaDex
{
    partial class frmSTTemplates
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
            this.lblSTType = new System.Windows.Forms.Label();
            this.TVSTType = new System.Windows.Forms.TreeView();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabPar = new System.Windows.Forms.TabPage();
            this.tabEq = new System.Windows.Forms.TabPage();
            this.tabLU = new System.Windows.Forms.TabPage();
            this.tabPP = new System.Windows.Forms.TabPage();
            this.tabIt = new System.Windows.Forms.TabPage();
            this.tabDa = new System.Windows.Forms.TabPage();
            this.tvSTParams = new System.Windows.Forms.TreeView();
            this.lblGrpName = new System.Windows.Forms.Label();
            this.txtGrpName = new System.Windows.Forms.TextBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.lblParName = new System.Windows.Forms.Label();
            this.tboSTParamName = new System.Windows.Forms.TextBox();
            this.lblParValue = new System.Windows.Forms.Label();
            this.tboSTParamValueMt = new System.Windows.Forms.TextBox();
            this.chkIsVar = new System.Windows.Forms.CheckBox();
            this.btnAddPar = new System.Windows.Forms.Button();
            this.btnUpdatePar = new System.Windows.Forms.Button();
            this.btnDeletePar = new System.Windows.Forms.Button();
            this.lblParam = new System.Windows.Forms.Label();
            this.TVParam = new System.Windows.Forms.TreeView();
            this.lblParEq = new System.Windows.Forms.Label();
            this.tvParEquation = new System.Windows.Forms.TreeView();
            this.lblParSubEq = new System.Windows.Forms.Label();
            this.tboPreProDefSubIName = new System.Windows.Forms.TextBox();
            this.btnAddParSubEq = new System.Windows.Forms.Button();
            this.lblParStyle = new System.Windows.Forms.Label();
            this.TVParStyle = new System.Windows.Forms.TreeView();
            this.lblParTerm = new System.Windows.Forms.Label();
            this.TxtParamOrNumber = new System.Windows.Forms.TextBox();
            this.btnAddParTerm = new System.Windows.Forms.Button();
            this.btnRemoveParEq = new System.Windows.Forms.Button();
            this.btnParEqUp = new System.Windows.Forms.Button();
            this.btnParEqDown = new System.Windows.Forms.Button();
            this.lblChild = new System.Windows.Forms.Label();
            this.TVChild = new System.Windows.Forms.TreeView();
            this.lblMaster = new System.Windows.Forms.Label();
            this.TVMaster = new System.Windows.Forms.TreeView();
            this.DGVLookUp = new System.Windows.Forms.DataGridView();
            this.btnSaveLookUp = new System.Windows.Forms.Button();
            this.btnDeleteLookUp = new System.Windows.Forms.Button();
            this.lblBDCommands = new System.Windows.Forms.Label();
            this.TVBDCommands = new System.Windows.Forms.TreeView();
            this.btnAddCmd = new System.Windows.Forms.Button();
            this.btnDeleteCmd = new System.Windows.Forms.Button();
            this.btnCmdUp = new System.Windows.Forms.Button();
            this.btnCmdDown = new System.Windows.Forms.Button();
            this.lblBDSel = new System.Windows.Forms.Label();
            this.TVBDSelCommands = new System.Windows.Forms.TreeView();
            this.lblItem = new System.Windows.Forms.Label();
            this.TVItem = new System.Windows.Forms.TreeView();
            this.lblItemEq = new System.Windows.Forms.Label();
            this.tvItemEquation = new System.Windows.Forms.TreeView();
            this.lblItemSubEq = new System.Windows.Forms.Label();
            this.txtItemSubEq = new System.Windows.Forms.TextBox();
            this.btnAddItemSubEq = new System.Windows.Forms.Button();
            this.lblItemStyle = new System.Windows.Forms.Label();
            this.TVItemStyle = new System.Windows.Forms.TreeView();
            this.lblItemTerm = new System.Windows.Forms.Label();
            this.TxtSTItemDefParam = new System.Windows.Forms.TextBox();
            this.btnAddItemTerm = new System.Windows.Forms.Button();
            this.btnRemoveItemEq = new System.Windows.Forms.Button();
            this.btnItemEqUp = new System.Windows.Forms.Button();
            this.btnItemEqDown = new System.Windows.Forms.Button();
            this.lblDataGrp = new System.Windows.Forms.Label();
            this.TVDataGrp = new System.Windows.Forms.TreeView();
            this.lblDataWF = new System.Windows.Forms.Label();
            this.TVDataWF = new System.Windows.Forms.TreeView();
            this.DGVData = new System.Windows.Forms.DataGridView();
            this.btnSaveData = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.TC.SuspendLayout();
            this.tabPar.SuspendLayout();
            this.tabEq.SuspendLayout();
            this.tabLU.SuspendLayout();
            this.tabPP.SuspendLayout();
            this.tabIt.SuspendLayout();
            this.tabDa.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSTType
            // 
            this.lblSTType.Location = new System.Drawing.Point(12, 12);
            this.lblSTType.Name = "lblSTType";
            this.lblSTType.Size = new System.Drawing.Size(180, 18);
            this.lblSTType.TabIndex = 0;
            this.lblSTType.Text = "Structure Type";
            // 
            // TVSTType
            // 
            this.TVSTType.HideSelection = false;
            this.TVSTType.Location = new System.Drawing.Point(12, 32);
            this.TVSTType.Name = "TVSTType";
            this.TVSTType.Size = new System.Drawing.Size(180, 436);
            this.TVSTType.TabIndex = 1;
            this.TVSTType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSTType_AfterSelect);
            // 
            // TC
            // 
            this.TC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.TC.Location = new System.Drawing.Point(200, 12);
            this.TC.Name = "TC";
            this.TC.Size = new System.Drawing.Size(744, 456);
            this.TC.TabIndex = 2;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            this.TC.Controls.Add(this.tabPar);
            this.TC.Controls.Add(this.tabEq);
            this.TC.Controls.Add(this.tabLU);
            this.TC.Controls.Add(this.tabPP);
            this.TC.Controls.Add(this.tabIt);
            this.TC.Controls.Add(this.tabDa);
            // 
            // tabPar
            // 
            this.tabPar.Name = "tabPar";
            this.tabPar.TabIndex = 3;
            this.tabPar.Text = "Parameters";
            this.tabPar.Controls.Add(this.tvSTParams);
            this.tabPar.Controls.Add(this.lblGrpName);
            this.tabPar.Controls.Add(this.txtGrpName);
            this.tabPar.Controls.Add(this.btnAddGroup);
            this.tabPar.Controls.Add(this.lblParName);
            this.tabPar.Controls.Add(this.tboSTParamName);
            this.tabPar.Controls.Add(this.lblParValue);
            this.tabPar.Controls.Add(this.tboSTParamValueMt);
            this.tabPar.Controls.Add(this.chkIsVar);
            this.tabPar.Controls.Add(this.btnAddPar);
            this.tabPar.Controls.Add(this.btnUpdatePar);
            this.tabPar.Controls.Add(this.btnDeletePar);
            // 
            // tabEq
            // 
            this.tabEq.Name = "tabEq";
            this.tabEq.TabIndex = 4;
            this.tabEq.Text = "Parameter Equations";
            this.tabEq.Controls.Add(this.lblParam);
            this.tabEq.Controls.Add(this.TVParam);
            this.tabEq.Controls.Add(this.lblParEq);
            this.tabEq.Controls.Add(this.tvParEquation);
            this.tabEq.Controls.Add(this.lblParSubEq);
            this.tabEq.Controls.Add(this.tboPreProDefSubIName);
            this.tabEq.Controls.Add(this.btnAddParSubEq);
            this.tabEq.Controls.Add(this.lblParStyle);
            this.tabEq.Controls.Add(this.TVParStyle);
            this.tabEq.Controls.Add(this.lblParTerm);
            this.tabEq.Controls.Add(this.TxtParamOrNumber);
            this.tabEq.Controls.Add(this.btnAddParTerm);
            this.tabEq.Controls.Add(this.btnRemoveParEq);
            this.tabEq.Controls.Add(this.btnParEqUp);
            this.tabEq.Controls.Add(this.btnParEqDown);
            // 
            // tabLU
            // 
            this.tabLU.Name = "tabLU";
            this.tabLU.TabIndex = 5;
            this.tabLU.Text = "Look Ups";
            this.tabLU.Controls.Add(this.lblChild);
            this.tabLU.Controls.Add(this.TVChild);
            this.tabLU.Controls.Add(this.lblMaster);
            this.tabLU.Controls.Add(this.TVMaster);
            this.tabLU.Controls.Add(this.DGVLookUp);
            this.tabLU.Controls.Add(this.btnSaveLookUp);
            this.tabLU.Controls.Add(this.btnDeleteLookUp);
            // 
            // tabPP
            // 
            this.tabPP.Name = "tabPP";
            this.tabPP.TabIndex = 6;
            this.tabPP.Text = "Pre-Processing";
            this.tabPP.Controls.Add(this.lblBDCommands);
            this.tabPP.Controls.Add(this.TVBDCommands);
            this.tabPP.Controls.Add(this.btnAddCmd);
            this.tabPP.Controls.Add(this.btnDeleteCmd);
            this.tabPP.Controls.Add(this.btnCmdUp);
            this.tabPP.Controls.Add(this.btnCmdDown);
            this.tabPP.Controls.Add(this.lblBDSel);
            this.tabPP.Controls.Add(this.TVBDSelCommands);
            // 
            // tabIt
            // 
            this.tabIt.Name = "tabIt";
            this.tabIt.TabIndex = 7;
            this.tabIt.Text = "Item Quantities";
            this.tabIt.Controls.Add(this.lblItem);
            this.tabIt.Controls.Add(this.TVItem);
            this.tabIt.Controls.Add(this.lblItemEq);
            this.tabIt.Controls.Add(this.tvItemEquation);
            this.tabIt.Controls.Add(this.lblItemSubEq);
            this.tabIt.Controls.Add(this.txtItemSubEq);
            this.tabIt.Controls.Add(this.btnAddItemSubEq);
            this.tabIt.Controls.Add(this.lblItemStyle);
            this.tabIt.Controls.Add(this.TVItemStyle);
            this.tabIt.Controls.Add(this.lblItemTerm);
            this.tabIt.Controls.Add(this.TxtSTItemDefParam);
            this.tabIt.Controls.Add(this.btnAddItemTerm);
            this.tabIt.Controls.Add(this.btnRemoveItemEq);
            this.tabIt.Controls.Add(this.btnItemEqUp);
            this.tabIt.Controls.Add(this.btnItemEqDown);
            // 
            // tabDa
            // 
            this.tabDa.Name = "tabDa";
            this.tabDa.TabIndex = 8;
            this.tabDa.Text = "Structure Data";
            this.tabDa.Controls.Add(this.lblDataGrp);
            this.tabDa.Controls.Add(this.TVDataGrp);
            this.tabDa.Controls.Add(this.lblDataWF);
            this.tabDa.Controls.Add(this.TVDataWF);
            this.tabDa.Controls.Add(this.DGVData);
            this.tabDa.Controls.Add(this.btnSaveData);
            // 
            // tvSTParams
            // 
            this.tvSTParams.HideSelection = false;
            this.tvSTParams.Location = new System.Drawing.Point(8, 8);
            this.tvSTParams.Name = "tvSTParams";
            this.tvSTParams.Size = new System.Drawing.Size(260, 390);
            this.tvSTParams.TabIndex = 9;
            this.tvSTParams.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSTParams_AfterSelect);
            // 
            // lblGrpName
            // 
            this.lblGrpName.Location = new System.Drawing.Point(280, 8);
            this.lblGrpName.Name = "lblGrpName";
            this.lblGrpName.Size = new System.Drawing.Size(200, 18);
            this.lblGrpName.TabIndex = 10;
            this.lblGrpName.Text = "Group Name";
            // 
            // txtGrpName
            // 
            this.txtGrpName.Location = new System.Drawing.Point(280, 28);
            this.txtGrpName.Name = "txtGrpName";
            this.txtGrpName.Size = new System.Drawing.Size(200, 22);
            this.txtGrpName.TabIndex = 11;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(280, 54);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(100, 25);
            this.btnAddGroup.TabIndex = 12;
            this.btnAddGroup.Text = "Add Group";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // lblParName
            // 
            this.lblParName.Location = new System.Drawing.Point(280, 100);
            this.lblParName.Name = "lblParName";
            this.lblParName.Size = new System.Drawing.Size(200, 18);
            this.lblParName.TabIndex = 13;
            this.lblParName.Text = "Parameter Name";
            // 
            // tboSTParamName
            // 
            this.tboSTParamName.Location = new System.Drawing.Point(280, 120);
            this.tboSTParamName.Name = "tboSTParamName";
            this.tboSTParamName.Size = new System.Drawing.Size(200, 22);
            this.tboSTParamName.TabIndex = 14;
            // 
            // lblParValue
            // 
            this.lblParValue.Location = new System.Drawing.Point(280, 148);
            this.lblParValue.Name = "lblParValue";
            this.lblParValue.Size = new System.Drawing.Size(200, 18);
            this.lblParValue.TabIndex = 15;
            this.lblParValue.Text = "Value (m)";
            // 
            // tboSTParamValueMt
            // 
            this.tboSTParamValueMt.Location = new System.Drawing.Point(280, 168);
            this.tboSTParamValueMt.Name = "tboSTParamValueMt";
            this.tboSTParamValueMt.Size = new System.Drawing.Size(200, 22);
            this.tboSTParamValueMt.TabIndex = 16;
            // 
            // chkIsVar
            // 
            this.chkIsVar.Location = new System.Drawing.Point(280, 196);
            this.chkIsVar.Name = "chkIsVar";
            this.chkIsVar.Size = new System.Drawing.Size(200, 22);
            this.chkIsVar.TabIndex = 17;
            this.chkIsVar.Text = "Varies By Structure";
            // 
            // btnAddPar
            // 
            this.btnAddPar.Location = new System.Drawing.Point(280, 224);
            this.btnAddPar.Name = "btnAddPar";
            this.btnAddPar.Size = new System.Drawing.Size(100, 25);
            this.btnAddPar.TabIndex = 18;
            this.btnAddPar.Text = "Add";
            this.btnAddPar.UseVisualStyleBackColor = true;
            this.btnAddPar.Click += new System.EventHandler(this.btnAddPar_Click);
            // 
            // btnUpdatePar
            // 
            this.btnUpdatePar.Location = new System.Drawing.Point(384, 224);
            this.btnUpdatePar.Name = "btnUpdatePar";
            this.btnUpdatePar.Size = new System.Drawing.Size(100, 25);
            this.btnUpdatePar.TabIndex = 19;
            this.btnUpdatePar.Text = "Update";
            this.btnUpdatePar.UseVisualStyleBackColor = true;
            this.btnUpdatePar.Click += new System.EventHandler(this.btnUpdatePar_Click);
            // 
            // btnDeletePar
            // 
            this.btnDeletePar.Location = new System.Drawing.Point(280, 255);
            this.btnDeletePar.Name = "btnDeletePar";
            this.btnDeletePar.Size = new System.Drawing.Size(100, 25);
            this.btnDeletePar.TabIndex = 20;
            this.btnDeletePar.Text = "Delete";
            this.btnDeletePar.UseVisualStyleBackColor = true;
            this.btnDeletePar.Click += new System.EventHandler(this.btnDeletePar_Click);
            // 
            // lblParam
            // 
            this.lblParam.Location = new System.Drawing.Point(8, 8);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new System.Drawing.Size(200, 18);
            this.lblParam.TabIndex = 21;
            this.lblParam.Text = "Parameter Worked Out";
            // 
            // TVParam
            // 
            this.TVParam.HideSelection = false;
            this.TVParam.Location = new System.Drawing.Point(8, 28);
            this.TVParam.Name = "TVParam";
            this.TVParam.Size = new System.Drawing.Size(200, 370);
            this.TVParam.TabIndex = 22;
            this.TVParam.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVParam_AfterSelect);
            // 
            // lblParEq
            // 
            this.lblParEq.Location = new System.Drawing.Point(216, 8);
            this.lblParEq.Name = "lblParEq";
            this.lblParEq.Size = new System.Drawing.Size(200, 18);
            this.lblParEq.TabIndex = 23;
            this.lblParEq.Text = "Equation (sum of products)";
            // 
            // tvParEquation
            // 
            this.tvParEquation.HideSelection = false;
            this.tvParEquation.Location = new System.Drawing.Point(216, 28);
            this.tvParEquation.Name = "tvParEquation";
            this.tvParEquation.Size = new System.Drawing.Size(200, 370);
            this.tvParEquation.TabIndex = 24;
            // 
            // lblParSubEq
            // 
            this.lblParSubEq.Location = new System.Drawing.Point(424, 8);
            this.lblParSubEq.Name = "lblParSubEq";
            this.lblParSubEq.Size = new System.Drawing.Size(200, 18);
            this.lblParSubEq.TabIndex = 25;
            this.lblParSubEq.Text = "Product Name";
            // 
            // tboPreProDefSubIName
            // 
            this.tboPreProDefSubIName.Location = new System.Drawing.Point(424, 28);
            this.tboPreProDefSubIName.Name = "tboPreProDefSubIName";
            this.tboPreProDefSubIName.Size = new System.Drawing.Size(100, 22);
            this.tboPreProDefSubIName.TabIndex = 26;
            this.tboPreProDefSubIName.Text = "Q1";
            // 
            // btnAddParSubEq
            // 
            this.btnAddParSubEq.Location = new System.Drawing.Point(528, 27);
            this.btnAddParSubEq.Name = "btnAddParSubEq";
            this.btnAddParSubEq.Size = new System.Drawing.Size(100, 25);
            this.btnAddParSubEq.TabIndex = 27;
            this.btnAddParSubEq.Text = "Add Product";
            this.btnAddParSubEq.UseVisualStyleBackColor = true;
            this.btnAddParSubEq.Click += new System.EventHandler(this.btnAddParSubEq_Click);
            // 
            // lblParStyle
            // 
            this.lblParStyle.Location = new System.Drawing.Point(424, 60);
            this.lblParStyle.Name = "lblParStyle";
            this.lblParStyle.Size = new System.Drawing.Size(200, 18);
            this.lblParStyle.TabIndex = 28;
            this.lblParStyle.Text = "Term";
            // 
            // TVParStyle
            // 
            this.TVParStyle.HideSelection = false;
            this.TVParStyle.Location = new System.Drawing.Point(424, 80);
            this.TVParStyle.Name = "TVParStyle";
            this.TVParStyle.Size = new System.Drawing.Size(100, 90);
            this.TVParStyle.TabIndex = 29;
            // 
            // lblParTerm
            // 
            this.lblParTerm.Location = new System.Drawing.Point(424, 176);
            this.lblParTerm.Name = "lblParTerm";
            this.lblParTerm.Size = new System.Drawing.Size(200, 18);
            this.lblParTerm.TabIndex = 30;
            this.lblParTerm.Text = "Number / Parameter Name";
            // 
            // TxtParamOrNumber
            // 
            this.TxtParamOrNumber.Location = new System.Drawing.Point(424, 196);
            this.TxtParamOrNumber.Name = "TxtParamOrNumber";
            this.TxtParamOrNumber.Size = new System.Drawing.Size(200, 22);
            this.TxtParamOrNumber.TabIndex = 31;
            // 
            // btnAddParTerm
            // 
            this.btnAddParTerm.Location = new System.Drawing.Point(424, 224);
            this.btnAddParTerm.Name = "btnAddParTerm";
            this.btnAddParTerm.Size = new System.Drawing.Size(100, 25);
            this.btnAddParTerm.TabIndex = 32;
            this.btnAddParTerm.Text = "Add Term";
            this.btnAddParTerm.UseVisualStyleBackColor = true;
            this.btnAddParTerm.Click += new System.EventHandler(this.btnAddParTerm_Click);
            // 
            // btnRemoveParEq
            // 
            this.btnRemoveParEq.Location = new System.Drawing.Point(528, 224);
            this.btnRemoveParEq.Name = "btnRemoveParEq";
            this.btnRemoveParEq.Size = new System.Drawing.Size(100, 25);
            this.btnRemoveParEq.TabIndex = 33;
            this.btnRemoveParEq.Text = "Remove";
            this.btnRemoveParEq.UseVisualStyleBackColor = true;
            this.btnRemoveParEq.Click += new System.EventHandler(this.btnRemoveParEq_Click);
            // 
            // btnParEqUp
            // 
            this.btnParEqUp.Location = new System.Drawing.Point(424, 255);
            this.btnParEqUp.Name = "btnParEqUp";
            this.btnParEqUp.Size = new System.Drawing.Size(100, 25);
            this.btnParEqUp.TabIndex = 34;
            this.btnParEqUp.Text = "Move Up";
            this.btnParEqUp.UseVisualStyleBackColor = true;
            this.btnParEqUp.Click += new System.EventHandler(this.btnParEqUp_Click);
            // 
            // btnParEqDown
            // 
            this.btnParEqDown.Location = new System.Drawing.Point(528, 255);
            this.btnParEqDown.Name = "btnParEqDown";
            this.btnParEqDown.Size = new System.Drawing.Size(100, 25);
            this.btnParEqDown.TabIndex = 35;
            this.btnParEqDown.Text = "Move Down";
            this.btnParEqDown.UseVisualStyleBackColor = true;
            this.btnParEqDown.Click += new System.EventHandler(this.btnParEqUp_Click);
            // 
            // lblChild
            // 
            this.lblChild.Location = new System.Drawing.Point(8, 8);
            this.lblChild.Name = "lblChild";
            this.lblChild.Size = new System.Drawing.Size(200, 18);
            this.lblChild.TabIndex = 36;
            this.lblChild.Text = "Parameter Looked Up";
            // 
            // TVChild
            // 
            this.TVChild.HideSelection = false;
            this.TVChild.Location = new System.Drawing.Point(8, 28);
            this.TVChild.Name = "TVChild";
            this.TVChild.Size = new System.Drawing.Size(200, 370);
            this.TVChild.TabIndex = 37;
            this.TVChild.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVChild_AfterSelect);
            // 
            // lblMaster
            // 
            this.lblMaster.Location = new System.Drawing.Point(216, 8);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(200, 18);
            this.lblMaster.TabIndex = 38;
            this.lblMaster.Text = "From Parameter";
            // 
            // TVMaster
            // 
            this.TVMaster.HideSelection = false;
            this.TVMaster.Location = new System.Drawing.Point(216, 28);
            this.TVMaster.Name = "TVMaster";
            this.TVMaster.Size = new System.Drawing.Size(200, 370);
            this.TVMaster.TabIndex = 39;
            // 
            // DGVLookUp
            // 
            this.DGVLookUp.Location = new System.Drawing.Point(424, 28);
            this.DGVLookUp.Name = "DGVLookUp";
            this.DGVLookUp.Size = new System.Drawing.Size(300, 300);
            this.DGVLookUp.TabIndex = 40;
            // 
            // btnSaveLookUp
            // 
            this.btnSaveLookUp.Location = new System.Drawing.Point(424, 336);
            this.btnSaveLookUp.Name = "btnSaveLookUp";
            this.btnSaveLookUp.Size = new System.Drawing.Size(100, 25);
            this.btnSaveLookUp.TabIndex = 41;
            this.btnSaveLookUp.Text = "Save Table";
            this.btnSaveLookUp.UseVisualStyleBackColor = true;
            this.btnSaveLookUp.Click += new System.EventHandler(this.btnSaveLookUp_Click);
            // 
            // btnDeleteLookUp
            // 
            this.btnDeleteLookUp.Location = new System.Drawing.Point(528, 336);
            this.btnDeleteLookUp.Name = "btnDeleteLookUp";
            this.btnDeleteLookUp.Size = new System.Drawing.Size(100, 25);
            this.btnDeleteLookUp.TabIndex = 42;
            this.btnDeleteLookUp.Text = "Delete Table";
            this.btnDeleteLookUp.UseVisualStyleBackColor = true;
            this.btnDeleteLookUp.Click += new System.EventHandler(this.btnDeleteLookUp_Click);
            // 
            // lblBDCommands
            // 
            this.lblBDCommands.Location = new System.Drawing.Point(8, 8);
            this.lblBDCommands.Name = "lblBDCommands";
            this.lblBDCommands.Size = new System.Drawing.Size(260, 18);
            this.lblBDCommands.TabIndex = 43;
            this.lblBDCommands.Text = "Look Ups / Parameter Equations";
            // 
            // TVBDCommands
            // 
            this.TVBDCommands.HideSelection = false;
            this.TVBDCommands.Location = new System.Drawing.Point(8, 28);
            this.TVBDCommands.Name = "TVBDCommands";
            this.TVBDCommands.Size = new System.Drawing.Size(260, 370);
            this.TVBDCommands.TabIndex = 44;
            // 
            // btnAddCmd
            // 
            this.btnAddCmd.Location = new System.Drawing.Point(276, 28);
            this.btnAddCmd.Name = "btnAddCmd";
            this.btnAddCmd.Size = new System.Drawing.Size(90, 25);
            this.btnAddCmd.TabIndex = 45;
            this.btnAddCmd.Text = "Add >";
            this.btnAddCmd.UseVisualStyleBackColor = true;
            this.btnAddCmd.Click += new System.EventHandler(this.btnAddCmd_Click);
            // 
            // btnDeleteCmd
            // 
            this.btnDeleteCmd.Location = new System.Drawing.Point(276, 59);
            this.btnDeleteCmd.Name = "btnDeleteCmd";
            this.btnDeleteCmd.Size = new System.Drawing.Size(90, 25);
            this.btnDeleteCmd.TabIndex = 46;
            this.btnDeleteCmd.Text = "Remove";
            this.btnDeleteCmd.UseVisualStyleBackColor = true;
            this.btnDeleteCmd.Click += new System.EventHandler(this.btnDeleteCmd_Click);
            // 
            // btnCmdUp
            // 
            this.btnCmdUp.Location = new System.Drawing.Point(276, 90);
            this.btnCmdUp.Name = "btnCmdUp";
            this.btnCmdUp.Size = new System.Drawing.Size(90, 25);
            this.btnCmdUp.TabIndex = 47;
            this.btnCmdUp.Text = "Move Up";
            this.btnCmdUp.UseVisualStyleBackColor = true;
            this.btnCmdUp.Click += new System.EventHandler(this.btnCmdUp_Click);
            // 
            // btnCmdDown
            // 
            this.btnCmdDown.Location = new System.Drawing.Point(276, 121);
            this.btnCmdDown.Name = "btnCmdDown";
            this.btnCmdDown.Size = new System.Drawing.Size(90, 25);
            this.btnCmdDown.TabIndex = 48;
            this.btnCmdDown.Text = "Move Down";
            this.btnCmdDown.UseVisualStyleBackColor = true;
            this.btnCmdDown.Click += new System.EventHandler(this.btnCmdUp_Click);
            // 
            // lblBDSel
            // 
            this.lblBDSel.Location = new System.Drawing.Point(374, 8);
            this.lblBDSel.Name = "lblBDSel";
            this.lblBDSel.Size = new System.Drawing.Size(260, 18);
            this.lblBDSel.TabIndex = 49;
            this.lblBDSel.Text = "Run Before The Quantities, In Order";
            // 
            // TVBDSelCommands
            // 
            this.TVBDSelCommands.HideSelection = false;
            this.TVBDSelCommands.Location = new System.Drawing.Point(374, 28);
            this.TVBDSelCommands.Name = "TVBDSelCommands";
            this.TVBDSelCommands.Size = new System.Drawing.Size(260, 370);
            this.TVBDSelCommands.TabIndex = 50;
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(8, 8);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(200, 18);
            this.lblItem.TabIndex = 51;
            this.lblItem.Text = "Item";
            // 
            // TVItem
            // 
            this.TVItem.HideSelection = false;
            this.TVItem.Location = new System.Drawing.Point(8, 28);
            this.TVItem.Name = "TVItem";
            this.TVItem.Size = new System.Drawing.Size(200, 370);
            this.TVItem.TabIndex = 52;
            this.TVItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVItem_AfterSelect);
            // 
            // lblItemEq
            // 
            this.lblItemEq.Location = new System.Drawing.Point(216, 8);
            this.lblItemEq.Name = "lblItemEq";
            this.lblItemEq.Size = new System.Drawing.Size(200, 18);
            this.lblItemEq.TabIndex = 53;
            this.lblItemEq.Text = "Quantity (sum of products)";
            // 
            // tvItemEquation
            // 
            this.tvItemEquation.HideSelection = false;
            this.tvItemEquation.Location = new System.Drawing.Point(216, 28);
            this.tvItemEquation.Name = "tvItemEquation";
            this.tvItemEquation.Size = new System.Drawing.Size(200, 370);
            this.tvItemEquation.TabIndex = 54;
            // 
            // lblItemSubEq
            // 
            this.lblItemSubEq.Location = new System.Drawing.Point(424, 8);
            this.lblItemSubEq.Name = "lblItemSubEq";
            this.lblItemSubEq.Size = new System.Drawing.Size(200, 18);
            this.lblItemSubEq.TabIndex = 55;
            this.lblItemSubEq.Text = "Product Name";
            // 
            // txtItemSubEq
            // 
            this.txtItemSubEq.Location = new System.Drawing.Point(424, 28);
            this.txtItemSubEq.Name = "txtItemSubEq";
            this.txtItemSubEq.Size = new System.Drawing.Size(100, 22);
            this.txtItemSubEq.TabIndex = 56;
            this.txtItemSubEq.Text = "Q1";
            // 
            // btnAddItemSubEq
            // 
            this.btnAddItemSubEq.Location = new System.Drawing.Point(528, 27);
            this.btnAddItemSubEq.Name = "btnAddItemSubEq";
            this.btnAddItemSubEq.Size = new System.Drawing.Size(100, 25);
            this.btnAddItemSubEq.TabIndex = 57;
            this.btnAddItemSubEq.Text = "Add Product";
            this.btnAddItemSubEq.UseVisualStyleBackColor = true;
            this.btnAddItemSubEq.Click += new System.EventHandler(this.btnAddItemSubEq_Click);
            // 
            // lblItemStyle
            // 
            this.lblItemStyle.Location = new System.Drawing.Point(424, 60);
            this.lblItemStyle.Name = "lblItemStyle";
            this.lblItemStyle.Size = new System.Drawing.Size(200, 18);
            this.lblItemStyle.TabIndex = 58;
            this.lblItemStyle.Text = "Term";
            // 
            // TVItemStyle
            // 
            this.TVItemStyle.HideSelection = false;
            this.TVItemStyle.Location = new System.Drawing.Point(424, 80);
            this.TVItemStyle.Name = "TVItemStyle";
            this.TVItemStyle.Size = new System.Drawing.Size(100, 90);
            this.TVItemStyle.TabIndex = 59;
            // 
            // lblItemTerm
            // 
            this.lblItemTerm.Location = new System.Drawing.Point(424, 176);
            this.lblItemTerm.Name = "lblItemTerm";
            this.lblItemTerm.Size = new System.Drawing.Size(200, 18);
            this.lblItemTerm.TabIndex = 60;
            this.lblItemTerm.Text = "Number / Parameter Name";
            // 
            // TxtSTItemDefParam
            // 
            this.TxtSTItemDefParam.Location = new System.Drawing.Point(424, 196);
            this.TxtSTItemDefParam.Name = "TxtSTItemDefParam";
            this.TxtSTItemDefParam.Size = new System.Drawing.Size(200, 22);
            this.TxtSTItemDefParam.TabIndex = 61;
            // 
            // btnAddItemTerm
            // 
            this.btnAddItemTerm.Location = new System.Drawing.Point(424, 224);
            this.btnAddItemTerm.Name = "btnAddItemTerm";
            this.btnAddItemTerm.Size = new System.Drawing.Size(100, 25);
            this.btnAddItemTerm.TabIndex = 62;
            this.btnAddItemTerm.Text = "Add Term";
            this.btnAddItemTerm.UseVisualStyleBackColor = true;
            this.btnAddItemTerm.Click += new System.EventHandler(this.btnAddItemTerm_Click);
            // 
            // btnRemoveItemEq
            // 
            this.btnRemoveItemEq.Location = new System.Drawing.Point(528, 224);
            this.btnRemoveItemEq.Name = "btnRemoveItemEq";
            this.btnRemoveItemEq.Size = new System.Drawing.Size(100, 25);
            this.btnRemoveItemEq.TabIndex = 63;
            this.btnRemoveItemEq.Text = "Remove";
            this.btnRemoveItemEq.UseVisualStyleBackColor = true;
            this.btnRemoveItemEq.Click += new System.EventHandler(this.btnRemoveItemEq_Click);
            // 
            // btnItemEqUp
            // 
            this.btnItemEqUp.Location = new System.Drawing.Point(424, 255);
            this.btnItemEqUp.Name = "btnItemEqUp";
            this.btnItemEqUp.Size = new System.Drawing.Size(100, 25);
            this.btnItemEqUp.TabIndex = 64;
            this.btnItemEqUp.Text = "Move Up";
            this.btnItemEqUp.UseVisualStyleBackColor = true;
            this.btnItemEqUp.Click += new System.EventHandler(this.btnItemEqUp_Click);
            // 
            // btnItemEqDown
            // 
            this.btnItemEqDown.Location = new System.Drawing.Point(528, 255);
            this.btnItemEqDown.Name = "btnItemEqDown";
            this.btnItemEqDown.Size = new System.Drawing.Size(100, 25);
            this.btnItemEqDown.TabIndex = 65;
            this.btnItemEqDown.Text = "Move Down";
            this.btnItemEqDown.UseVisualStyleBackColor = true;
            this.btnItemEqDown.Click += new System.EventHandler(this.btnItemEqUp_Click);
            // 
            // lblDataGrp
            // 
            this.lblDataGrp.Location = new System.Drawing.Point(8, 8);
            this.lblDataGrp.Name = "lblDataGrp";
            this.lblDataGrp.Size = new System.Drawing.Size(180, 18);
            this.lblDataGrp.TabIndex = 66;
            this.lblDataGrp.Text = "Parameter Group";
            // 
            // TVDataGrp
            // 
            this.TVDataGrp.HideSelection = false;
            this.TVDataGrp.Location = new System.Drawing.Point(8, 28);
            this.TVDataGrp.Name = "TVDataGrp";
            this.TVDataGrp.Size = new System.Drawing.Size(180, 180);
            this.TVDataGrp.TabIndex = 67;
            this.TVDataGrp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVData_AfterSelect);
            // 
            // lblDataWF
            // 
            this.lblDataWF.Location = new System.Drawing.Point(8, 214);
            this.lblDataWF.Name = "lblDataWF";
            this.lblDataWF.Size = new System.Drawing.Size(180, 18);
            this.lblDataWF.TabIndex = 68;
            this.lblDataWF.Text = "Work Front";
            // 
            // TVDataWF
            // 
            this.TVDataWF.HideSelection = false;
            this.TVDataWF.Location = new System.Drawing.Point(8, 234);
            this.TVDataWF.Name = "TVDataWF";
            this.TVDataWF.Size = new System.Drawing.Size(180, 164);
            this.TVDataWF.TabIndex = 69;
            this.TVDataWF.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVData_AfterSelect);
            // 
            // DGVData
            // 
            this.DGVData.AllowUserToAddRows = false;
            this.DGVData.Location = new System.Drawing.Point(196, 28);
            this.DGVData.Name = "DGVData";
            this.DGVData.Size = new System.Drawing.Size(520, 338);
            this.DGVData.TabIndex = 70;
            // 
            // btnSaveData
            // 
            this.btnSaveData.Location = new System.Drawing.Point(196, 372);
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(100, 25);
            this.btnSaveData.TabIndex = 71;
            this.btnSaveData.Text = "Save";
            this.btnSaveData.UseVisualStyleBackColor = true;
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExit.Location = new System.Drawing.Point(852, 476);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(92, 25);
            this.btnExit.TabIndex = 72;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmSTTemplates
            // 
            this.ClientSize = new System.Drawing.Size(956, 510);
            this.Controls.Add(this.lblSTType);
            this.Controls.Add(this.TVSTType);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.btnExit);
            this.MinimizeBox = false;
            this.Name = "frmSTTemplates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Structure Templates";
            this.Load += new System.EventHandler(this.frmSTTemplates_Load);
            this.TC.ResumeLayout(false);
            this.tabPar.ResumeLayout(false);
            this.tabEq.ResumeLayout(false);
            this.tabLU.ResumeLayout(false);
            this.tabPP.ResumeLayout(false);
            this.tabIt.ResumeLayout(false);
            this.tabDa.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSTType;
        private System.Windows.Forms.TreeView TVSTType;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabPar;
        private System.Windows.Forms.TabPage tabEq;
        private System.Windows.Forms.TabPage tabLU;
        private System.Windows.Forms.TabPage tabPP;
        private System.Windows.Forms.TabPage tabIt;
        private System.Windows.Forms.TabPage tabDa;
        private System.Windows.Forms.TreeView tvSTParams;
        private System.Windows.Forms.Label lblGrpName;
        private System.Windows.Forms.TextBox txtGrpName;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Label lblParName;
        private System.Windows.Forms.TextBox tboSTParamName;
        private System.Windows.Forms.Label lblParValue;
        private System.Windows.Forms.TextBox tboSTParamValueMt;
        private System.Windows.Forms.CheckBox chkIsVar;
        private System.Windows.Forms.Button btnAddPar;
        private System.Windows.Forms.Button btnUpdatePar;
        private System.Windows.Forms.Button btnDeletePar;
        private System.Windows.Forms.Label lblParam;
        private System.Windows.Forms.TreeView TVParam;
        private System.Windows.Forms.Label lblParEq;
        private System.Windows.Forms.TreeView tvParEquation;
        private System.Windows.Forms.Label lblParSubEq;
        private System.Windows.Forms.TextBox tboPreProDefSubIName;
        private System.Windows.Forms.Button btnAddParSubEq;
        private System.Windows.Forms.Label lblParStyle;
        private System.Windows.Forms.TreeView TVParStyle;
        private System.Windows.Forms.Label lblParTerm;
        private System.Windows.Forms.TextBox TxtParamOrNumber;
        private System.Windows.Forms.Button btnAddParTerm;
        private System.Windows.Forms.Button btnRemoveParEq;
        private System.Windows.Forms.Button btnParEqUp;
        private System.Windows.Forms.Button btnParEqDown;
        private System.Windows.Forms.Label lblChild;
        private System.Windows.Forms.TreeView TVChild;
        private System.Windows.Forms.Label lblMaster;
        private System.Windows.Forms.TreeView TVMaster;
        private System.Windows.Forms.DataGridView DGVLookUp;
        private System.Windows.Forms.Button btnSaveLookUp;
        private System.Windows.Forms.Button btnDeleteLookUp;
        private System.Windows.Forms.Label lblBDCommands;
        private System.Windows.Forms.TreeView TVBDCommands;
        private System.Windows.Forms.Button btnAddCmd;
        private System.Windows.Forms.Button btnDeleteCmd;
        private System.Windows.Forms.Button btnCmdUp;
        private System.Windows.Forms.Button btnCmdDown;
        private System.Windows.Forms.Label lblBDSel;
        private System.Windows.Forms.TreeView TVBDSelCommands;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.TreeView TVItem;
        private System.Windows.Forms.Label lblItemEq;
        private System.Windows.Forms.TreeView tvItemEquation;
        private System.Windows.Forms.Label lblItemSubEq;
        private System.Windows.Forms.TextBox txtItemSubEq;
        private System.Windows.Forms.Button btnAddItemSubEq;
        private System.Windows.Forms.Label lblItemStyle;
        private System.Windows.Forms.TreeView TVItemStyle;
        private System.Windows.Forms.Label lblItemTerm;
        private System.Windows.Forms.TextBox TxtSTItemDefParam;
        private System.Windows.Forms.Button btnAddItemTerm;
        private System.Windows.Forms.Button btnRemoveItemEq;
        private System.Windows.Forms.Button btnItemEqUp;
        private System.Windows.Forms.Button btnItemEqDown;
        private System.Windows.Forms.Label lblDataGrp;
        private System.Windows.Forms.TreeView TVDataGrp;
        private System.Windows.Forms.Label lblDataWF;
        private System.Windows.Forms.TreeView TVDataWF;
        private System.Windows.Forms.DataGridView DGVData;
        private System.Windows.Forms.Button btnSaveData;
        private System.Windows.Forms.Button btnExit;
    }
}
