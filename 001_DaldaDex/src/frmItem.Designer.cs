namespace DaldaDex
{
    partial class frmItem
    {
        /// <summary>
        /// The controls this form's code uses, laid out plainly: one tab page per group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabItems = new System.Windows.Forms.TabPage();
            this.btnShowUnMapped = new System.Windows.Forms.Button();
            this.btnWriteToFileRoad = new System.Windows.Forms.Button();
            this.btnReadFileRoads = new System.Windows.Forms.Button();
            this.txtRateExec = new System.Windows.Forms.TextBox();
            this.lblROE = new System.Windows.Forms.Label();
            this.cmdAddItem = new System.Windows.Forms.Button();
            this.txtShortName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdUpdate = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdMoveDown = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdMoveUp = new System.Windows.Forms.Button();
            this.TVBOQItem = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.tabItemList = new System.Windows.Forms.TabPage();
            this.tabItemGroup = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtGroupShortName = new System.Windows.Forms.TextBox();
            this.txtGroupDescription = new System.Windows.Forms.TextBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnUpdateGroup = new System.Windows.Forms.Button();
            this.btnDeleteGroup = new System.Windows.Forms.Button();
            this.txtGroupCode = new System.Windows.Forms.TextBox();
            this.TVItemGroup = new System.Windows.Forms.TreeView();
            this.rbtByLength = new System.Windows.Forms.RadioButton();
            this.rbtByQuantity = new System.Windows.Forms.RadioButton();
            this.tabUnits = new System.Windows.Forms.TabPage();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.btnUnitAddGr = new System.Windows.Forms.Button();
            this.btnUnitUpdate = new System.Windows.Forms.Button();
            this.btnUnitExit = new System.Windows.Forms.Button();
            this.btnUnitDelete = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.txtUnitDesc = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtItemWidth = new System.Windows.Forms.TextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtItemDepth = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtFixedDuration = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnGrExit = new System.Windows.Forms.Button();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.label27 = new System.Windows.Forms.Label();
            this.txtLayerLag = new System.Windows.Forms.TextBox();
            this.tabActivity = new System.Windows.Forms.TabPage();
            this.txtWBSCode = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnWBSAdd = new System.Windows.Forms.Button();
            this.btnWBSUpdate = new System.Windows.Forms.Button();
            this.btnWBSExit = new System.Windows.Forms.Button();
            this.btnWBSDown = new System.Windows.Forms.Button();
            this.btnWBSDelete = new System.Windows.Forms.Button();
            this.btnWBSUp = new System.Windows.Forms.Button();
            this.txtWBSDesc = new System.Windows.Forms.TextBox();
            this.txtWBSName = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.TVWBSItems = new System.Windows.Forms.TreeView();
            this.tabRates = new System.Windows.Forms.TabPage();
            this.TVRates = new System.Windows.Forms.TreeView();
            this.btnRatesSave = new System.Windows.Forms.Button();
            this.btnRateDefault = new System.Windows.Forms.Button();
            this.btnCalculateRes = new System.Windows.Forms.Button();
            this.btnRatesRead = new System.Windows.Forms.Button();
            this.btnRateWrite = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtWBSRate = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtWBSQty = new System.Windows.Forms.TextBox();
            this.txtWBSAmt = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtGrpPercent = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtItemPercent = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.btnUnitWriteToFile = new System.Windows.Forms.Button();
            this.btnUnitReadFromFile = new System.Windows.Forms.Button();
            this.btnItemAddSubGrp = new System.Windows.Forms.Button();
            this.btnItemGroupMoveDown = new System.Windows.Forms.Button();
            this.btnItemGroupMoveUp = new System.Windows.Forms.Button();
            this.btnUnitAdd = new System.Windows.Forms.Button();
            this.TVUnitUnit = new System.Windows.Forms.TreeView();
            this.TVItemUnit = new System.Windows.Forms.TreeView();
            this.TVActivityUnit = new System.Windows.Forms.TreeView();
            this.btnUnitFromMB = new System.Windows.Forms.Button();
            this.chkSumActivity = new System.Windows.Forms.CheckBox();
            this.SPSHItemList = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.lblItemCount = new System.Windows.Forms.Label();
            this.txtItemCount = new System.Windows.Forms.TextBox();
            this.SCUnit = new System.Windows.Forms.SplitContainer();
            this.SCRate1 = new System.Windows.Forms.SplitContainer();
            this.SCRate2 = new System.Windows.Forms.SplitContainer();
            this.SCAct1 = new System.Windows.Forms.SplitContainer();
            this.SCAct2 = new System.Windows.Forms.SplitContainer();
            this.label12 = new System.Windows.Forms.Label();
            this.lblRates = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.SCItemGrp = new System.Windows.Forms.SplitContainer();
            this.SCItem1 = new System.Windows.Forms.SplitContainer();
            this.label18 = new System.Windows.Forms.Label();
            this.SCItem2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TVRateOptions = new System.Windows.Forms.TreeView();
            this.SPSCRates = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.label25 = new System.Windows.Forms.Label();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.label14 = new System.Windows.Forms.Label();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.tabDesQty = new System.Windows.Forms.TabPage();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.btnDesQtyUpdate = new System.Windows.Forms.Button();
            this.btnDesQtySave = new System.Windows.Forms.Button();
            this.SpShDesQty = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnDesQtyWrite = new System.Windows.Forms.Button();
            this.btnDesQtyRead = new System.Windows.Forms.Button();
            this.btnDesQtyAssignBOQ = new System.Windows.Forms.Button();
            this.btnDesQtyLoadEQty = new System.Windows.Forms.Button();
            this.tabMajorMinor = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMajorNewGrpName = new System.Windows.Forms.TextBox();
            this.btnMajorGrp = new System.Windows.Forms.Button();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.TVMajorMajorItem = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.TVMajorMinorItem = new System.Windows.Forms.TreeView();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.btnMajorMoveDown = new System.Windows.Forms.Button();
            this.btnMajorMoveUp = new System.Windows.Forms.Button();
            this.btnMajorAdd = new System.Windows.Forms.Button();
            this.btnMajorUpdate = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.btnMajorDelete = new System.Windows.Forms.Button();
            this.txtMajorLeadLag = new System.Windows.Forms.TextBox();
            this.btnMajorDeleteGrp = new System.Windows.Forms.Button();
            this.btnMajorDeleteAll = new System.Windows.Forms.Button();
            this.btnMajorExit = new System.Windows.Forms.Button();
            this.TVMajor = new System.Windows.Forms.TreeView();
            this.label15 = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.txtItemRefCode2 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtItemRefCode1 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tabRFIHeads = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnItemRFIMoveDown = new System.Windows.Forms.Button();
            this.btnItemRFIMoveUp = new System.Windows.Forms.Button();
            this.btnItemRFIExit = new System.Windows.Forms.Button();
            this.btnItemRFISave = new System.Windows.Forms.Button();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.TVRFIItems = new System.Windows.Forms.TreeView();
            this.label11 = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SpShRFI = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.cmbGrpType = new System.Windows.Forms.ComboBox();
            this.cmbActivityType = new System.Windows.Forms.ComboBox();
            this.cmbRFIType = new System.Windows.Forms.ComboBox();
            this.cmbDesQtyType = new System.Windows.Forms.ComboBox();
            this.cmbMajMinType = new System.Windows.Forms.ComboBox();
            this.cmbRatesType = new System.Windows.Forms.ComboBox();
            this.cmbItemType = new System.Windows.Forms.ComboBox();
            this.tabCompliances = new System.Windows.Forms.TabPage();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.cmbComplianceType = new System.Windows.Forms.ComboBox();
            this.btnComplienceRead = new System.Windows.Forms.Button();
            this.btnComplienceWrite = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnComplienceSave = new System.Windows.Forms.Button();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.TVComplianceItems = new System.Windows.Forms.TreeView();
            this.label31 = new System.Windows.Forms.Label();
            this.SpShComplience = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.monthCalendar2 = new System.Windows.Forms.MonthCalendar();
            this.txtItemGrpRefCode2 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtItemGrpRefCode1 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.btnRFIWrite = new System.Windows.Forms.Button();
            this.btnRFIRead = new System.Windows.Forms.Button();
            this.TC.SuspendLayout();
            this.tabItems.SuspendLayout();
            this.tabItemList.SuspendLayout();
            this.tabItemGroup.SuspendLayout();
            this.tabUnits.SuspendLayout();
            this.tabActivity.SuspendLayout();
            this.tabRates.SuspendLayout();
            this.tabDesQty.SuspendLayout();
            this.tabMajorMinor.SuspendLayout();
            this.tabRFIHeads.SuspendLayout();
            this.tabCompliances.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnShowUnMapped
            // 
            this.btnShowUnMapped.Location = new System.Drawing.Point(930, 40);
            this.btnShowUnMapped.Name = "btnShowUnMapped";
            this.btnShowUnMapped.Size = new System.Drawing.Size(120, 26);
            this.btnShowUnMapped.Text = "Show Un Mapped";
            this.tabMajorMinor.Controls.Add(this.btnShowUnMapped);
            // 
            // btnWriteToFileRoad
            // 
            this.btnWriteToFileRoad.Location = new System.Drawing.Point(798, 156);
            this.btnWriteToFileRoad.Name = "btnWriteToFileRoad";
            this.btnWriteToFileRoad.Size = new System.Drawing.Size(120, 26);
            this.btnWriteToFileRoad.Text = "Write To File Road";
            this.tabItems.Controls.Add(this.btnWriteToFileRoad);
            // 
            // btnReadFileRoads
            // 
            this.btnReadFileRoads.Location = new System.Drawing.Point(666, 156);
            this.btnReadFileRoads.Name = "btnReadFileRoads";
            this.btnReadFileRoads.Size = new System.Drawing.Size(120, 26);
            this.btnReadFileRoads.Text = "Read File Roads";
            this.tabItems.Controls.Add(this.btnReadFileRoads);
            // 
            // lblROE
            // 
            this.lblROE.Location = new System.Drawing.Point(6, 66);
            this.lblROE.Name = "lblROE";
            this.lblROE.Size = new System.Drawing.Size(110, 22);
            this.lblROE.Text = "ROE";
            this.lblROE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.lblROE);
            // 
            // txtRateExec
            // 
            this.txtRateExec.Location = new System.Drawing.Point(122, 66);
            this.txtRateExec.Name = "txtRateExec";
            this.txtRateExec.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtRateExec);
            // 
            // cmdAddItem
            // 
            this.cmdAddItem.Location = new System.Drawing.Point(6, 156);
            this.cmdAddItem.Name = "cmdAddItem";
            this.cmdAddItem.Size = new System.Drawing.Size(120, 26);
            this.cmdAddItem.Text = "Add Item";
            this.tabItems.Controls.Add(this.cmdAddItem);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 22);
            this.label8.Text = "Short Name";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label8);
            // 
            // txtShortName
            // 
            this.txtShortName.Location = new System.Drawing.Point(122, 36);
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtShortName);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(254, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 22);
            this.label7.Text = "Amount";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label7);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(370, 66);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtAmount);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(502, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 22);
            this.label4.Text = "Quantity";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label4);
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(618, 36);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtQuantity);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(750, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 22);
            this.label3.Text = "Rate";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label3);
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(866, 36);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtRate);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(254, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 22);
            this.label1.Text = "Description";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label1);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(370, 36);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtDescription);
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Location = new System.Drawing.Point(138, 156);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(120, 26);
            this.cmdUpdate.Text = "Update";
            this.tabItems.Controls.Add(this.cmdUpdate);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(930, 156);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(120, 26);
            this.cmdExit.Text = "Exit";
            this.tabItems.Controls.Add(this.cmdExit);
            // 
            // cmdMoveDown
            // 
            this.cmdMoveDown.Location = new System.Drawing.Point(534, 156);
            this.cmdMoveDown.Name = "cmdMoveDown";
            this.cmdMoveDown.Size = new System.Drawing.Size(120, 26);
            this.cmdMoveDown.Text = "Move Down";
            this.tabItems.Controls.Add(this.cmdMoveDown);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(270, 156);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(120, 26);
            this.cmdDelete.Text = "Delete";
            this.tabItems.Controls.Add(this.cmdDelete);
            // 
            // cmdMoveUp
            // 
            this.cmdMoveUp.Location = new System.Drawing.Point(402, 156);
            this.cmdMoveUp.Name = "cmdMoveUp";
            this.cmdMoveUp.Size = new System.Drawing.Size(120, 26);
            this.cmdMoveUp.Text = "Move Up";
            this.tabItems.Controls.Add(this.cmdMoveUp);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 190);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(774, 20);
            this.label5.Text = "Items";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItems.Controls.Add(this.label5);
            // 
            // TVBOQItem
            // 
            this.TVBOQItem.Location = new System.Drawing.Point(6, 212);
            this.TVBOQItem.Name = "TVBOQItem";
            this.TVBOQItem.Size = new System.Drawing.Size(774, 488);
            this.tabItems.Controls.Add(this.TVBOQItem);
            // 
            // SPSHItemList
            // 
            this.SPSHItemList.Location = new System.Drawing.Point(6, 6);
            this.SPSHItemList.Name = "SPSHItemList";
            this.SPSHItemList.Size = new System.Drawing.Size(1160, 694);
            this.tabItemList.Controls.Add(this.SPSHItemList);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 36);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 22);
            this.label20.Text = "Short Name";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItemGroup.Controls.Add(this.label20);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(254, 36);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 22);
            this.label21.Text = "Description";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItemGroup.Controls.Add(this.label21);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 100);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(1160, 20);
            this.label22.Text = "Item Groups";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItemGroup.Controls.Add(this.label22);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(178, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 22);
            this.label19.Text = "Group Code";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItemGroup.Controls.Add(this.label19);
            // 
            // txtGroupShortName
            // 
            this.txtGroupShortName.Location = new System.Drawing.Point(122, 36);
            this.txtGroupShortName.Name = "txtGroupShortName";
            this.txtGroupShortName.Size = new System.Drawing.Size(120, 22);
            this.tabItemGroup.Controls.Add(this.txtGroupShortName);
            // 
            // txtGroupDescription
            // 
            this.txtGroupDescription.Location = new System.Drawing.Point(370, 36);
            this.txtGroupDescription.Name = "txtGroupDescription";
            this.txtGroupDescription.Size = new System.Drawing.Size(120, 22);
            this.tabItemGroup.Controls.Add(this.txtGroupDescription);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(6, 66);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(120, 26);
            this.btnAddGroup.Text = "Add Group";
            this.tabItemGroup.Controls.Add(this.btnAddGroup);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(6, 72);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(120, 26);
            this.btnApply.Text = "Apply";
            this.tabMajorMinor.Controls.Add(this.btnApply);
            // 
            // btnUpdateGroup
            // 
            this.btnUpdateGroup.Location = new System.Drawing.Point(270, 66);
            this.btnUpdateGroup.Name = "btnUpdateGroup";
            this.btnUpdateGroup.Size = new System.Drawing.Size(120, 26);
            this.btnUpdateGroup.Text = "Update Group";
            this.tabItemGroup.Controls.Add(this.btnUpdateGroup);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Location = new System.Drawing.Point(402, 66);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(120, 26);
            this.btnDeleteGroup.Text = "Delete Group";
            this.tabItemGroup.Controls.Add(this.btnDeleteGroup);
            // 
            // txtGroupCode
            // 
            this.txtGroupCode.Location = new System.Drawing.Point(294, 6);
            this.txtGroupCode.Name = "txtGroupCode";
            this.txtGroupCode.Size = new System.Drawing.Size(120, 22);
            this.tabItemGroup.Controls.Add(this.txtGroupCode);
            // 
            // rbtByLength
            // 
            this.rbtByLength.Location = new System.Drawing.Point(624, 96);
            this.rbtByLength.Name = "rbtByLength";
            this.rbtByLength.Size = new System.Drawing.Size(110, 22);
            this.rbtByLength.Text = "By Length";
            this.tabItems.Controls.Add(this.rbtByLength);
            // 
            // rbtByQuantity
            // 
            this.rbtByQuantity.Location = new System.Drawing.Point(502, 96);
            this.rbtByQuantity.Name = "rbtByQuantity";
            this.rbtByQuantity.Size = new System.Drawing.Size(110, 22);
            this.rbtByQuantity.Text = "By Quantity";
            this.tabItems.Controls.Add(this.rbtByQuantity);
            // 
            // TVItemGroup
            // 
            this.TVItemGroup.Location = new System.Drawing.Point(6, 122);
            this.TVItemGroup.Name = "TVItemGroup";
            this.TVItemGroup.Size = new System.Drawing.Size(1160, 578);
            this.tabItemGroup.Controls.Add(this.TVItemGroup);
            // 
            // txtUnitName
            // 
            this.txtUnitName.Location = new System.Drawing.Point(122, 6);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(120, 22);
            this.tabUnits.Controls.Add(this.txtUnitName);
            // 
            // btnUnitAddGr
            // 
            this.btnUnitAddGr.Location = new System.Drawing.Point(6, 36);
            this.btnUnitAddGr.Name = "btnUnitAddGr";
            this.btnUnitAddGr.Size = new System.Drawing.Size(120, 26);
            this.btnUnitAddGr.Text = "Unit Add Gr";
            this.tabUnits.Controls.Add(this.btnUnitAddGr);
            // 
            // btnUnitUpdate
            // 
            this.btnUnitUpdate.Location = new System.Drawing.Point(270, 36);
            this.btnUnitUpdate.Name = "btnUnitUpdate";
            this.btnUnitUpdate.Size = new System.Drawing.Size(120, 26);
            this.btnUnitUpdate.Text = "Unit Update";
            this.tabUnits.Controls.Add(this.btnUnitUpdate);
            // 
            // btnUnitExit
            // 
            this.btnUnitExit.Location = new System.Drawing.Point(930, 36);
            this.btnUnitExit.Name = "btnUnitExit";
            this.btnUnitExit.Size = new System.Drawing.Size(120, 26);
            this.btnUnitExit.Text = "Unit Exit";
            this.tabUnits.Controls.Add(this.btnUnitExit);
            // 
            // btnUnitDelete
            // 
            this.btnUnitDelete.Location = new System.Drawing.Point(402, 36);
            this.btnUnitDelete.Name = "btnUnitDelete";
            this.btnUnitDelete.Size = new System.Drawing.Size(120, 26);
            this.btnUnitDelete.Text = "Unit Delete";
            this.tabUnits.Controls.Add(this.btnUnitDelete);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(6, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 22);
            this.label24.Text = "Unit Name";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabUnits.Controls.Add(this.label24);
            // 
            // txtUnitDesc
            // 
            this.txtUnitDesc.Location = new System.Drawing.Point(370, 6);
            this.txtUnitDesc.Name = "txtUnitDesc";
            this.txtUnitDesc.Size = new System.Drawing.Size(120, 22);
            this.tabUnits.Controls.Add(this.txtUnitDesc);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(254, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 22);
            this.label26.Text = "Unit Desc";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabUnits.Controls.Add(this.label26);
            // 
            // txtItemWidth
            // 
            this.txtItemWidth.Location = new System.Drawing.Point(122, 126);
            this.txtItemWidth.Name = "txtItemWidth";
            this.txtItemWidth.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtItemWidth);
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(6, 126);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(110, 22);
            this.lblLength.Text = "Length";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.lblLength);
            // 
            // txtItemDepth
            // 
            this.txtItemDepth.Location = new System.Drawing.Point(370, 126);
            this.txtItemDepth.Name = "txtItemDepth";
            this.txtItemDepth.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtItemDepth);
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(254, 126);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(110, 22);
            this.lblWidth.Text = "Width";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.lblWidth);
            // 
            // txtFixedDuration
            // 
            this.txtFixedDuration.Location = new System.Drawing.Point(866, 66);
            this.txtFixedDuration.Name = "txtFixedDuration";
            this.txtFixedDuration.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtFixedDuration);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(750, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 22);
            this.label9.Text = "Fixed Duration";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label9);
            // 
            // btnGrExit
            // 
            this.btnGrExit.Location = new System.Drawing.Point(798, 66);
            this.btnGrExit.Name = "btnGrExit";
            this.btnGrExit.Size = new System.Drawing.Size(120, 26);
            this.btnGrExit.Text = "Gr Exit";
            this.tabItemGroup.Controls.Add(this.btnGrExit);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 96);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 22);
            this.label27.Text = "Layer Lag";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label27);
            // 
            // txtLayerLag
            // 
            this.txtLayerLag.Location = new System.Drawing.Point(122, 96);
            this.txtLayerLag.Name = "txtLayerLag";
            this.txtLayerLag.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtLayerLag);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(178, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(110, 22);
            this.label28.Text = "WBS Code";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabActivity.Controls.Add(this.label28);
            // 
            // txtWBSCode
            // 
            this.txtWBSCode.Location = new System.Drawing.Point(294, 6);
            this.txtWBSCode.Name = "txtWBSCode";
            this.txtWBSCode.Size = new System.Drawing.Size(120, 22);
            this.tabActivity.Controls.Add(this.txtWBSCode);
            // 
            // btnWBSAdd
            // 
            this.btnWBSAdd.Location = new System.Drawing.Point(6, 66);
            this.btnWBSAdd.Name = "btnWBSAdd";
            this.btnWBSAdd.Size = new System.Drawing.Size(120, 26);
            this.btnWBSAdd.Text = "WBSAdd";
            this.tabActivity.Controls.Add(this.btnWBSAdd);
            // 
            // btnWBSUpdate
            // 
            this.btnWBSUpdate.Location = new System.Drawing.Point(138, 66);
            this.btnWBSUpdate.Name = "btnWBSUpdate";
            this.btnWBSUpdate.Size = new System.Drawing.Size(120, 26);
            this.btnWBSUpdate.Text = "WBSUpdate";
            this.tabActivity.Controls.Add(this.btnWBSUpdate);
            // 
            // btnWBSExit
            // 
            this.btnWBSExit.Location = new System.Drawing.Point(666, 66);
            this.btnWBSExit.Name = "btnWBSExit";
            this.btnWBSExit.Size = new System.Drawing.Size(120, 26);
            this.btnWBSExit.Text = "WBSExit";
            this.tabActivity.Controls.Add(this.btnWBSExit);
            // 
            // btnWBSDown
            // 
            this.btnWBSDown.Location = new System.Drawing.Point(534, 66);
            this.btnWBSDown.Name = "btnWBSDown";
            this.btnWBSDown.Size = new System.Drawing.Size(120, 26);
            this.btnWBSDown.Text = "WBSDown";
            this.tabActivity.Controls.Add(this.btnWBSDown);
            // 
            // btnWBSDelete
            // 
            this.btnWBSDelete.Location = new System.Drawing.Point(270, 66);
            this.btnWBSDelete.Name = "btnWBSDelete";
            this.btnWBSDelete.Size = new System.Drawing.Size(120, 26);
            this.btnWBSDelete.Text = "WBSDelete";
            this.tabActivity.Controls.Add(this.btnWBSDelete);
            // 
            // btnWBSUp
            // 
            this.btnWBSUp.Location = new System.Drawing.Point(402, 66);
            this.btnWBSUp.Name = "btnWBSUp";
            this.btnWBSUp.Size = new System.Drawing.Size(120, 26);
            this.btnWBSUp.Text = "WBSUp";
            this.tabActivity.Controls.Add(this.btnWBSUp);
            // 
            // txtWBSDesc
            // 
            this.txtWBSDesc.Location = new System.Drawing.Point(790, 6);
            this.txtWBSDesc.Name = "txtWBSDesc";
            this.txtWBSDesc.Size = new System.Drawing.Size(120, 22);
            this.tabActivity.Controls.Add(this.txtWBSDesc);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(426, 6);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(110, 22);
            this.label29.Text = "WBS Name";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabActivity.Controls.Add(this.label29);
            // 
            // txtWBSName
            // 
            this.txtWBSName.Location = new System.Drawing.Point(542, 6);
            this.txtWBSName.Name = "txtWBSName";
            this.txtWBSName.Size = new System.Drawing.Size(120, 22);
            this.tabActivity.Controls.Add(this.txtWBSName);
            // 
            // TVWBSItems
            // 
            this.TVWBSItems.Location = new System.Drawing.Point(6, 122);
            this.TVWBSItems.Name = "TVWBSItems";
            this.TVWBSItems.Size = new System.Drawing.Size(774, 578);
            this.tabActivity.Controls.Add(this.TVWBSItems);
            // 
            // btnRatesSave
            // 
            this.btnRatesSave.Location = new System.Drawing.Point(178, 6);
            this.btnRatesSave.Name = "btnRatesSave";
            this.btnRatesSave.Size = new System.Drawing.Size(120, 26);
            this.btnRatesSave.Text = "Rates Save";
            this.tabRates.Controls.Add(this.btnRatesSave);
            // 
            // btnRateDefault
            // 
            this.btnRateDefault.Location = new System.Drawing.Point(310, 6);
            this.btnRateDefault.Name = "btnRateDefault";
            this.btnRateDefault.Size = new System.Drawing.Size(120, 26);
            this.btnRateDefault.Text = "Rate Default";
            this.tabRates.Controls.Add(this.btnRateDefault);
            // 
            // btnCalculateRes
            // 
            this.btnCalculateRes.Location = new System.Drawing.Point(442, 6);
            this.btnCalculateRes.Name = "btnCalculateRes";
            this.btnCalculateRes.Size = new System.Drawing.Size(120, 26);
            this.btnCalculateRes.Text = "Calculate Res";
            this.tabRates.Controls.Add(this.btnCalculateRes);
            // 
            // btnRatesRead
            // 
            this.btnRatesRead.Location = new System.Drawing.Point(574, 6);
            this.btnRatesRead.Name = "btnRatesRead";
            this.btnRatesRead.Size = new System.Drawing.Size(120, 26);
            this.btnRatesRead.Text = "Rates Read";
            this.tabRates.Controls.Add(this.btnRatesRead);
            // 
            // btnRateWrite
            // 
            this.btnRateWrite.Location = new System.Drawing.Point(706, 6);
            this.btnRateWrite.Name = "btnRateWrite";
            this.btnRateWrite.Size = new System.Drawing.Size(120, 26);
            this.btnRateWrite.Text = "Rate Write";
            this.tabRates.Controls.Add(this.btnRateWrite);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(674, 6);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(110, 22);
            this.label39.Text = "Description";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabActivity.Controls.Add(this.label39);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 36);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(110, 22);
            this.label35.Text = "Quantity";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabActivity.Controls.Add(this.label35);
            // 
            // txtWBSRate
            // 
            this.txtWBSRate.Location = new System.Drawing.Point(370, 36);
            this.txtWBSRate.Name = "txtWBSRate";
            this.txtWBSRate.Size = new System.Drawing.Size(120, 22);
            this.tabActivity.Controls.Add(this.txtWBSRate);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(254, 36);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(110, 22);
            this.label37.Text = "Rate";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabActivity.Controls.Add(this.label37);
            // 
            // txtWBSQty
            // 
            this.txtWBSQty.Location = new System.Drawing.Point(122, 36);
            this.txtWBSQty.Name = "txtWBSQty";
            this.txtWBSQty.Size = new System.Drawing.Size(120, 22);
            this.tabActivity.Controls.Add(this.txtWBSQty);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(502, 36);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(110, 22);
            this.label38.Text = "Amount";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabActivity.Controls.Add(this.label38);
            // 
            // txtWBSAmt
            // 
            this.txtWBSAmt.Location = new System.Drawing.Point(618, 36);
            this.txtWBSAmt.Name = "txtWBSAmt";
            this.txtWBSAmt.Size = new System.Drawing.Size(120, 22);
            this.tabActivity.Controls.Add(this.txtWBSAmt);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(502, 36);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(110, 22);
            this.label33.Text = "Percent";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItemGroup.Controls.Add(this.label33);
            // 
            // txtGrpPercent
            // 
            this.txtGrpPercent.Location = new System.Drawing.Point(618, 36);
            this.txtGrpPercent.Name = "txtGrpPercent";
            this.txtGrpPercent.Size = new System.Drawing.Size(120, 22);
            this.tabItemGroup.Controls.Add(this.txtGrpPercent);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(502, 66);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(110, 22);
            this.label36.Text = "Item Percent";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label36);
            // 
            // txtItemPercent
            // 
            this.txtItemPercent.Location = new System.Drawing.Point(618, 66);
            this.txtItemPercent.Name = "txtItemPercent";
            this.txtItemPercent.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtItemPercent);
            // 
            // btnUnitWriteToFile
            // 
            this.btnUnitWriteToFile.Location = new System.Drawing.Point(798, 36);
            this.btnUnitWriteToFile.Name = "btnUnitWriteToFile";
            this.btnUnitWriteToFile.Size = new System.Drawing.Size(120, 26);
            this.btnUnitWriteToFile.Text = "Unit Write To File";
            this.tabUnits.Controls.Add(this.btnUnitWriteToFile);
            // 
            // btnUnitReadFromFile
            // 
            this.btnUnitReadFromFile.Location = new System.Drawing.Point(666, 36);
            this.btnUnitReadFromFile.Name = "btnUnitReadFromFile";
            this.btnUnitReadFromFile.Size = new System.Drawing.Size(120, 26);
            this.btnUnitReadFromFile.Text = "Unit Read From File";
            this.tabUnits.Controls.Add(this.btnUnitReadFromFile);
            // 
            // btnItemAddSubGrp
            // 
            this.btnItemAddSubGrp.Location = new System.Drawing.Point(138, 66);
            this.btnItemAddSubGrp.Name = "btnItemAddSubGrp";
            this.btnItemAddSubGrp.Size = new System.Drawing.Size(120, 26);
            this.btnItemAddSubGrp.Text = "Item Add Sub Grp";
            this.tabItemGroup.Controls.Add(this.btnItemAddSubGrp);
            // 
            // btnItemGroupMoveDown
            // 
            this.btnItemGroupMoveDown.Location = new System.Drawing.Point(666, 66);
            this.btnItemGroupMoveDown.Name = "btnItemGroupMoveDown";
            this.btnItemGroupMoveDown.Size = new System.Drawing.Size(120, 26);
            this.btnItemGroupMoveDown.Text = "Item Group Move Down";
            this.tabItemGroup.Controls.Add(this.btnItemGroupMoveDown);
            // 
            // btnItemGroupMoveUp
            // 
            this.btnItemGroupMoveUp.Location = new System.Drawing.Point(534, 66);
            this.btnItemGroupMoveUp.Name = "btnItemGroupMoveUp";
            this.btnItemGroupMoveUp.Size = new System.Drawing.Size(120, 26);
            this.btnItemGroupMoveUp.Text = "Item Group Move Up";
            this.tabItemGroup.Controls.Add(this.btnItemGroupMoveUp);
            // 
            // btnUnitAdd
            // 
            this.btnUnitAdd.Location = new System.Drawing.Point(138, 36);
            this.btnUnitAdd.Name = "btnUnitAdd";
            this.btnUnitAdd.Size = new System.Drawing.Size(120, 26);
            this.btnUnitAdd.Text = "Unit Add";
            this.tabUnits.Controls.Add(this.btnUnitAdd);
            // 
            // btnUnitFromMB
            // 
            this.btnUnitFromMB.Location = new System.Drawing.Point(534, 36);
            this.btnUnitFromMB.Name = "btnUnitFromMB";
            this.btnUnitFromMB.Size = new System.Drawing.Size(120, 26);
            this.btnUnitFromMB.Text = "Unit From MB";
            this.tabUnits.Controls.Add(this.btnUnitFromMB);
            // 
            // chkSumActivity
            // 
            this.chkSumActivity.Location = new System.Drawing.Point(746, 96);
            this.chkSumActivity.Name = "chkSumActivity";
            this.chkSumActivity.Size = new System.Drawing.Size(120, 22);
            this.chkSumActivity.Text = "Sum Activity";
            this.tabItems.Controls.Add(this.chkSumActivity);
            // 
            // lblItemCount
            // 
            this.lblItemCount.Location = new System.Drawing.Point(254, 96);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(110, 22);
            this.lblItemCount.Text = "Item Count";
            this.lblItemCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.lblItemCount);
            // 
            // txtItemCount
            // 
            this.txtItemCount.Location = new System.Drawing.Point(370, 96);
            this.txtItemCount.Name = "txtItemCount";
            this.txtItemCount.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtItemCount);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(786, 100);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(380, 20);
            this.label12.Text = "Unit";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabActivity.Controls.Add(this.label12);
            // 
            // lblRates
            // 
            this.lblRates.Location = new System.Drawing.Point(212, 40);
            this.lblRates.Name = "lblRates";
            this.lblRates.Size = new System.Drawing.Size(300, 20);
            this.lblRates.Text = "Rates";
            this.lblRates.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabRates.Controls.Add(this.lblRates);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 70);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1160, 20);
            this.label17.Text = "Units";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabUnits.Controls.Add(this.label17);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(786, 190);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(380, 20);
            this.label16.Text = "Unit";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItems.Controls.Add(this.label16);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(518, 40);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(648, 20);
            this.label18.Text = "Rates";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabRates.Controls.Add(this.label18);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 100);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(774, 20);
            this.label25.Text = "Activities";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabActivity.Controls.Add(this.label25);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(200, 20);
            this.label14.Text = "Options";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabRates.Controls.Add(this.label14);
            // 
            // TVRates
            // 
            this.TVRates.Location = new System.Drawing.Point(212, 62);
            this.TVRates.Name = "TVRates";
            this.TVRates.Size = new System.Drawing.Size(300, 638);
            this.tabRates.Controls.Add(this.TVRates);
            // 
            // TVUnitUnit
            // 
            this.TVUnitUnit.Location = new System.Drawing.Point(6, 92);
            this.TVUnitUnit.Name = "TVUnitUnit";
            this.TVUnitUnit.Size = new System.Drawing.Size(1160, 608);
            this.tabUnits.Controls.Add(this.TVUnitUnit);
            // 
            // TVItemUnit
            // 
            this.TVItemUnit.Location = new System.Drawing.Point(786, 212);
            this.TVItemUnit.Name = "TVItemUnit";
            this.TVItemUnit.Size = new System.Drawing.Size(380, 488);
            this.tabItems.Controls.Add(this.TVItemUnit);
            // 
            // TVActivityUnit
            // 
            this.TVActivityUnit.Location = new System.Drawing.Point(786, 122);
            this.TVActivityUnit.Name = "TVActivityUnit";
            this.TVActivityUnit.Size = new System.Drawing.Size(380, 578);
            this.tabActivity.Controls.Add(this.TVActivityUnit);
            // 
            // TVRateOptions
            // 
            this.TVRateOptions.Location = new System.Drawing.Point(6, 62);
            this.TVRateOptions.Name = "TVRateOptions";
            this.TVRateOptions.Size = new System.Drawing.Size(200, 638);
            this.tabRates.Controls.Add(this.TVRateOptions);
            // 
            // SPSCRates
            // 
            this.SPSCRates.Location = new System.Drawing.Point(518, 62);
            this.SPSCRates.Name = "SPSCRates";
            this.SPSCRates.Size = new System.Drawing.Size(648, 638);
            this.tabRates.Controls.Add(this.SPSCRates);
            // 
            // btnDesQtyUpdate
            // 
            this.btnDesQtyUpdate.Location = new System.Drawing.Point(178, 6);
            this.btnDesQtyUpdate.Name = "btnDesQtyUpdate";
            this.btnDesQtyUpdate.Size = new System.Drawing.Size(120, 26);
            this.btnDesQtyUpdate.Text = "Des Qty Update";
            this.tabDesQty.Controls.Add(this.btnDesQtyUpdate);
            // 
            // btnDesQtySave
            // 
            this.btnDesQtySave.Location = new System.Drawing.Point(310, 6);
            this.btnDesQtySave.Name = "btnDesQtySave";
            this.btnDesQtySave.Size = new System.Drawing.Size(120, 26);
            this.btnDesQtySave.Text = "Des Qty Save";
            this.tabDesQty.Controls.Add(this.btnDesQtySave);
            // 
            // btnDesQtyWrite
            // 
            this.btnDesQtyWrite.Location = new System.Drawing.Point(574, 6);
            this.btnDesQtyWrite.Name = "btnDesQtyWrite";
            this.btnDesQtyWrite.Size = new System.Drawing.Size(120, 26);
            this.btnDesQtyWrite.Text = "Des Qty Write";
            this.tabDesQty.Controls.Add(this.btnDesQtyWrite);
            // 
            // btnDesQtyRead
            // 
            this.btnDesQtyRead.Location = new System.Drawing.Point(442, 6);
            this.btnDesQtyRead.Name = "btnDesQtyRead";
            this.btnDesQtyRead.Size = new System.Drawing.Size(120, 26);
            this.btnDesQtyRead.Text = "Des Qty Read";
            this.tabDesQty.Controls.Add(this.btnDesQtyRead);
            // 
            // btnDesQtyAssignBOQ
            // 
            this.btnDesQtyAssignBOQ.Location = new System.Drawing.Point(706, 6);
            this.btnDesQtyAssignBOQ.Name = "btnDesQtyAssignBOQ";
            this.btnDesQtyAssignBOQ.Size = new System.Drawing.Size(120, 26);
            this.btnDesQtyAssignBOQ.Text = "Des Qty Assign BOQ";
            this.tabDesQty.Controls.Add(this.btnDesQtyAssignBOQ);
            // 
            // btnDesQtyLoadEQty
            // 
            this.btnDesQtyLoadEQty.Location = new System.Drawing.Point(838, 6);
            this.btnDesQtyLoadEQty.Name = "btnDesQtyLoadEQty";
            this.btnDesQtyLoadEQty.Size = new System.Drawing.Size(120, 26);
            this.btnDesQtyLoadEQty.Text = "Des Qty Load EQty";
            this.tabDesQty.Controls.Add(this.btnDesQtyLoadEQty);
            // 
            // SpShDesQty
            // 
            this.SpShDesQty.Location = new System.Drawing.Point(6, 40);
            this.SpShDesQty.Name = "SpShDesQty";
            this.SpShDesQty.Size = new System.Drawing.Size(1160, 660);
            this.tabDesQty.Controls.Add(this.SpShDesQty);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(178, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 22);
            this.label2.Text = "New Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMajorMinor.Controls.Add(this.label2);
            // 
            // txtMajorNewGrpName
            // 
            this.txtMajorNewGrpName.Location = new System.Drawing.Point(294, 6);
            this.txtMajorNewGrpName.Name = "txtMajorNewGrpName";
            this.txtMajorNewGrpName.Size = new System.Drawing.Size(120, 22);
            this.tabMajorMinor.Controls.Add(this.txtMajorNewGrpName);
            // 
            // btnMajorGrp
            // 
            this.btnMajorGrp.Location = new System.Drawing.Point(426, 6);
            this.btnMajorGrp.Name = "btnMajorGrp";
            this.btnMajorGrp.Size = new System.Drawing.Size(120, 26);
            this.btnMajorGrp.Text = "Major Grp";
            this.tabMajorMinor.Controls.Add(this.btnMajorGrp);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(394, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(382, 20);
            this.label6.Text = "Major Items";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabMajorMinor.Controls.Add(this.label6);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(782, 106);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(382, 20);
            this.label10.Text = "Minor Items";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabMajorMinor.Controls.Add(this.label10);
            // 
            // btnMajorMoveDown
            // 
            this.btnMajorMoveDown.Location = new System.Drawing.Point(798, 40);
            this.btnMajorMoveDown.Name = "btnMajorMoveDown";
            this.btnMajorMoveDown.Size = new System.Drawing.Size(120, 26);
            this.btnMajorMoveDown.Text = "Major Move Down";
            this.tabMajorMinor.Controls.Add(this.btnMajorMoveDown);
            // 
            // btnMajorMoveUp
            // 
            this.btnMajorMoveUp.Location = new System.Drawing.Point(666, 40);
            this.btnMajorMoveUp.Name = "btnMajorMoveUp";
            this.btnMajorMoveUp.Size = new System.Drawing.Size(120, 26);
            this.btnMajorMoveUp.Text = "Major Move Up";
            this.tabMajorMinor.Controls.Add(this.btnMajorMoveUp);
            // 
            // btnMajorAdd
            // 
            this.btnMajorAdd.Location = new System.Drawing.Point(6, 40);
            this.btnMajorAdd.Name = "btnMajorAdd";
            this.btnMajorAdd.Size = new System.Drawing.Size(120, 26);
            this.btnMajorAdd.Text = "Major Add";
            this.tabMajorMinor.Controls.Add(this.btnMajorAdd);
            // 
            // btnMajorUpdate
            // 
            this.btnMajorUpdate.Location = new System.Drawing.Point(138, 40);
            this.btnMajorUpdate.Name = "btnMajorUpdate";
            this.btnMajorUpdate.Size = new System.Drawing.Size(120, 26);
            this.btnMajorUpdate.Text = "Major Update";
            this.tabMajorMinor.Controls.Add(this.btnMajorUpdate);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(558, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 22);
            this.label13.Text = "Lead Lag";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMajorMinor.Controls.Add(this.label13);
            // 
            // btnMajorDelete
            // 
            this.btnMajorDelete.Location = new System.Drawing.Point(270, 40);
            this.btnMajorDelete.Name = "btnMajorDelete";
            this.btnMajorDelete.Size = new System.Drawing.Size(120, 26);
            this.btnMajorDelete.Text = "Major Delete";
            this.tabMajorMinor.Controls.Add(this.btnMajorDelete);
            // 
            // txtMajorLeadLag
            // 
            this.txtMajorLeadLag.Location = new System.Drawing.Point(674, 6);
            this.txtMajorLeadLag.Name = "txtMajorLeadLag";
            this.txtMajorLeadLag.Size = new System.Drawing.Size(120, 22);
            this.tabMajorMinor.Controls.Add(this.txtMajorLeadLag);
            // 
            // btnMajorDeleteGrp
            // 
            this.btnMajorDeleteGrp.Location = new System.Drawing.Point(402, 40);
            this.btnMajorDeleteGrp.Name = "btnMajorDeleteGrp";
            this.btnMajorDeleteGrp.Size = new System.Drawing.Size(120, 26);
            this.btnMajorDeleteGrp.Text = "Major Delete Grp";
            this.tabMajorMinor.Controls.Add(this.btnMajorDeleteGrp);
            // 
            // btnMajorDeleteAll
            // 
            this.btnMajorDeleteAll.Location = new System.Drawing.Point(534, 40);
            this.btnMajorDeleteAll.Name = "btnMajorDeleteAll";
            this.btnMajorDeleteAll.Size = new System.Drawing.Size(120, 26);
            this.btnMajorDeleteAll.Text = "Major Delete All";
            this.tabMajorMinor.Controls.Add(this.btnMajorDeleteAll);
            // 
            // btnMajorExit
            // 
            this.btnMajorExit.Location = new System.Drawing.Point(138, 72);
            this.btnMajorExit.Name = "btnMajorExit";
            this.btnMajorExit.Size = new System.Drawing.Size(120, 26);
            this.btnMajorExit.Text = "Major Exit";
            this.tabMajorMinor.Controls.Add(this.btnMajorExit);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(178, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 22);
            this.label15.Text = "Item Code";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label15);
            // 
            // txtItemCode
            // 
            this.txtItemCode.Location = new System.Drawing.Point(294, 6);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtItemCode);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(674, 6);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(110, 22);
            this.label30.Text = "Ref Code 2";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label30);
            // 
            // txtItemRefCode2
            // 
            this.txtItemRefCode2.Location = new System.Drawing.Point(790, 6);
            this.txtItemRefCode2.Name = "txtItemRefCode2";
            this.txtItemRefCode2.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtItemRefCode2);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(426, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 22);
            this.label23.Text = "Ref Code 1";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItems.Controls.Add(this.label23);
            // 
            // txtItemRefCode1
            // 
            this.txtItemRefCode1.Location = new System.Drawing.Point(542, 6);
            this.txtItemRefCode1.Name = "txtItemRefCode1";
            this.txtItemRefCode1.Size = new System.Drawing.Size(120, 22);
            this.tabItems.Controls.Add(this.txtItemRefCode1);
            // 
            // TVMajorMajorItem
            // 
            this.TVMajorMajorItem.Location = new System.Drawing.Point(394, 128);
            this.TVMajorMajorItem.Name = "TVMajorMajorItem";
            this.TVMajorMajorItem.Size = new System.Drawing.Size(382, 572);
            this.tabMajorMinor.Controls.Add(this.TVMajorMajorItem);
            // 
            // TVMajorMinorItem
            // 
            this.TVMajorMinorItem.Location = new System.Drawing.Point(782, 128);
            this.TVMajorMinorItem.Name = "TVMajorMinorItem";
            this.TVMajorMinorItem.Size = new System.Drawing.Size(382, 572);
            this.tabMajorMinor.Controls.Add(this.TVMajorMinorItem);
            // 
            // TVMajor
            // 
            this.TVMajor.Location = new System.Drawing.Point(6, 106);
            this.TVMajor.Name = "TVMajor";
            this.TVMajor.Size = new System.Drawing.Size(382, 594);
            this.tabMajorMinor.Controls.Add(this.TVMajor);
            // 
            // btnItemRFIMoveDown
            // 
            this.btnItemRFIMoveDown.Location = new System.Drawing.Point(442, 6);
            this.btnItemRFIMoveDown.Name = "btnItemRFIMoveDown";
            this.btnItemRFIMoveDown.Size = new System.Drawing.Size(120, 26);
            this.btnItemRFIMoveDown.Text = "Item RFIMove Down";
            this.tabRFIHeads.Controls.Add(this.btnItemRFIMoveDown);
            // 
            // btnItemRFIMoveUp
            // 
            this.btnItemRFIMoveUp.Location = new System.Drawing.Point(310, 6);
            this.btnItemRFIMoveUp.Name = "btnItemRFIMoveUp";
            this.btnItemRFIMoveUp.Size = new System.Drawing.Size(120, 26);
            this.btnItemRFIMoveUp.Text = "Item RFIMove Up";
            this.tabRFIHeads.Controls.Add(this.btnItemRFIMoveUp);
            // 
            // btnItemRFIExit
            // 
            this.btnItemRFIExit.Location = new System.Drawing.Point(838, 6);
            this.btnItemRFIExit.Name = "btnItemRFIExit";
            this.btnItemRFIExit.Size = new System.Drawing.Size(120, 26);
            this.btnItemRFIExit.Text = "Item RFIExit";
            this.tabRFIHeads.Controls.Add(this.btnItemRFIExit);
            // 
            // btnItemRFISave
            // 
            this.btnItemRFISave.Location = new System.Drawing.Point(178, 6);
            this.btnItemRFISave.Name = "btnItemRFISave";
            this.btnItemRFISave.Size = new System.Drawing.Size(120, 26);
            this.btnItemRFISave.Text = "Item RFISave";
            this.tabRFIHeads.Controls.Add(this.btnItemRFISave);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(380, 20);
            this.label11.Text = "Items";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabRFIHeads.Controls.Add(this.label11);
            // 
            // cmbGrpType
            // 
            this.cmbGrpType.Location = new System.Drawing.Point(6, 6);
            this.cmbGrpType.Name = "cmbGrpType";
            this.cmbGrpType.Size = new System.Drawing.Size(160, 22);
            this.tabItemGroup.Controls.Add(this.cmbGrpType);
            // 
            // cmbActivityType
            // 
            this.cmbActivityType.Location = new System.Drawing.Point(6, 6);
            this.cmbActivityType.Name = "cmbActivityType";
            this.cmbActivityType.Size = new System.Drawing.Size(160, 22);
            this.tabActivity.Controls.Add(this.cmbActivityType);
            // 
            // cmbRFIType
            // 
            this.cmbRFIType.Location = new System.Drawing.Point(6, 6);
            this.cmbRFIType.Name = "cmbRFIType";
            this.cmbRFIType.Size = new System.Drawing.Size(160, 22);
            this.tabRFIHeads.Controls.Add(this.cmbRFIType);
            // 
            // cmbDesQtyType
            // 
            this.cmbDesQtyType.Location = new System.Drawing.Point(6, 6);
            this.cmbDesQtyType.Name = "cmbDesQtyType";
            this.cmbDesQtyType.Size = new System.Drawing.Size(160, 22);
            this.tabDesQty.Controls.Add(this.cmbDesQtyType);
            // 
            // cmbMajMinType
            // 
            this.cmbMajMinType.Location = new System.Drawing.Point(6, 6);
            this.cmbMajMinType.Name = "cmbMajMinType";
            this.cmbMajMinType.Size = new System.Drawing.Size(160, 22);
            this.tabMajorMinor.Controls.Add(this.cmbMajMinType);
            // 
            // cmbRatesType
            // 
            this.cmbRatesType.Location = new System.Drawing.Point(6, 6);
            this.cmbRatesType.Name = "cmbRatesType";
            this.cmbRatesType.Size = new System.Drawing.Size(160, 22);
            this.tabRates.Controls.Add(this.cmbRatesType);
            // 
            // cmbItemType
            // 
            this.cmbItemType.Location = new System.Drawing.Point(6, 6);
            this.cmbItemType.Name = "cmbItemType";
            this.cmbItemType.Size = new System.Drawing.Size(160, 22);
            this.tabItems.Controls.Add(this.cmbItemType);
            // 
            // TVRFIItems
            // 
            this.TVRFIItems.Location = new System.Drawing.Point(6, 62);
            this.TVRFIItems.Name = "TVRFIItems";
            this.TVRFIItems.Size = new System.Drawing.Size(380, 638);
            this.tabRFIHeads.Controls.Add(this.TVRFIItems);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(926, 40);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.Size = new System.Drawing.Size(240, 660);
            this.tabRFIHeads.Controls.Add(this.monthCalendar1);
            // 
            // SpShRFI
            // 
            this.SpShRFI.Location = new System.Drawing.Point(392, 40);
            this.SpShRFI.Name = "SpShRFI";
            this.SpShRFI.Size = new System.Drawing.Size(528, 660);
            this.tabRFIHeads.Controls.Add(this.SpShRFI);
            // 
            // cmbComplianceType
            // 
            this.cmbComplianceType.Location = new System.Drawing.Point(6, 6);
            this.cmbComplianceType.Name = "cmbComplianceType";
            this.cmbComplianceType.Size = new System.Drawing.Size(160, 22);
            this.tabCompliances.Controls.Add(this.cmbComplianceType);
            // 
            // btnComplienceRead
            // 
            this.btnComplienceRead.Location = new System.Drawing.Point(310, 6);
            this.btnComplienceRead.Name = "btnComplienceRead";
            this.btnComplienceRead.Size = new System.Drawing.Size(120, 26);
            this.btnComplienceRead.Text = "Complience Read";
            this.tabCompliances.Controls.Add(this.btnComplienceRead);
            // 
            // btnComplienceWrite
            // 
            this.btnComplienceWrite.Location = new System.Drawing.Point(442, 6);
            this.btnComplienceWrite.Name = "btnComplienceWrite";
            this.btnComplienceWrite.Size = new System.Drawing.Size(120, 26);
            this.btnComplienceWrite.Text = "Complience Write";
            this.tabCompliances.Controls.Add(this.btnComplienceWrite);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(574, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(120, 26);
            this.button3.Text = "button 3";
            this.tabCompliances.Controls.Add(this.button3);
            // 
            // btnComplienceSave
            // 
            this.btnComplienceSave.Location = new System.Drawing.Point(178, 6);
            this.btnComplienceSave.Name = "btnComplienceSave";
            this.btnComplienceSave.Size = new System.Drawing.Size(120, 26);
            this.btnComplienceSave.Text = "Complience Save";
            this.tabCompliances.Controls.Add(this.btnComplienceSave);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 40);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(380, 20);
            this.label31.Text = "Items";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabCompliances.Controls.Add(this.label31);
            // 
            // txtItemGrpRefCode2
            // 
            this.txtItemGrpRefCode2.Location = new System.Drawing.Point(790, 6);
            this.txtItemGrpRefCode2.Name = "txtItemGrpRefCode2";
            this.txtItemGrpRefCode2.Size = new System.Drawing.Size(120, 22);
            this.tabItemGroup.Controls.Add(this.txtItemGrpRefCode2);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(674, 6);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 22);
            this.label32.Text = "Ref Code 2";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItemGroup.Controls.Add(this.label32);
            // 
            // txtItemGrpRefCode1
            // 
            this.txtItemGrpRefCode1.Location = new System.Drawing.Point(542, 6);
            this.txtItemGrpRefCode1.Name = "txtItemGrpRefCode1";
            this.txtItemGrpRefCode1.Size = new System.Drawing.Size(120, 22);
            this.tabItemGroup.Controls.Add(this.txtItemGrpRefCode1);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(426, 6);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(110, 22);
            this.label34.Text = "Ref Code 1";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItemGroup.Controls.Add(this.label34);
            // 
            // btnRFIWrite
            // 
            this.btnRFIWrite.Location = new System.Drawing.Point(706, 6);
            this.btnRFIWrite.Name = "btnRFIWrite";
            this.btnRFIWrite.Size = new System.Drawing.Size(120, 26);
            this.btnRFIWrite.Text = "RFIWrite";
            this.tabRFIHeads.Controls.Add(this.btnRFIWrite);
            // 
            // btnRFIRead
            // 
            this.btnRFIRead.Location = new System.Drawing.Point(574, 6);
            this.btnRFIRead.Name = "btnRFIRead";
            this.btnRFIRead.Size = new System.Drawing.Size(120, 26);
            this.btnRFIRead.Text = "RFIRead";
            this.tabRFIHeads.Controls.Add(this.btnRFIRead);
            // 
            // TVComplianceItems
            // 
            this.TVComplianceItems.Location = new System.Drawing.Point(6, 62);
            this.TVComplianceItems.Name = "TVComplianceItems";
            this.TVComplianceItems.Size = new System.Drawing.Size(380, 638);
            this.tabCompliances.Controls.Add(this.TVComplianceItems);
            // 
            // SpShComplience
            // 
            this.SpShComplience.Location = new System.Drawing.Point(392, 40);
            this.SpShComplience.Name = "SpShComplience";
            this.SpShComplience.Size = new System.Drawing.Size(528, 660);
            this.tabCompliances.Controls.Add(this.SpShComplience);
            // 
            // monthCalendar2
            // 
            this.monthCalendar2.Location = new System.Drawing.Point(926, 40);
            this.monthCalendar2.Name = "monthCalendar2";
            this.monthCalendar2.Size = new System.Drawing.Size(240, 660);
            this.tabCompliances.Controls.Add(this.monthCalendar2);
            // 
            // TC
            // 
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Controls.Add(this.tabItems);
            this.TC.Controls.Add(this.tabItemList);
            this.TC.Controls.Add(this.tabItemGroup);
            this.TC.Controls.Add(this.tabUnits);
            this.TC.Controls.Add(this.tabActivity);
            this.TC.Controls.Add(this.tabRates);
            this.TC.Controls.Add(this.tabDesQty);
            this.TC.Controls.Add(this.tabMajorMinor);
            this.TC.Controls.Add(this.tabRFIHeads);
            this.TC.Controls.Add(this.tabCompliances);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            // 
            // tabItems
            // 
            this.tabItems.AutoScroll = true;
            this.tabItems.Name = "tabItems";
            this.tabItems.Text = "Items";
            this.tabItems.UseVisualStyleBackColor = true;
            // 
            // tabItemList
            // 
            this.tabItemList.AutoScroll = true;
            this.tabItemList.Name = "tabItemList";
            this.tabItemList.Text = "Item List";
            this.tabItemList.UseVisualStyleBackColor = true;
            // 
            // tabItemGroup
            // 
            this.tabItemGroup.AutoScroll = true;
            this.tabItemGroup.Name = "tabItemGroup";
            this.tabItemGroup.Text = "Item Group";
            this.tabItemGroup.UseVisualStyleBackColor = true;
            // 
            // tabUnits
            // 
            this.tabUnits.AutoScroll = true;
            this.tabUnits.Name = "tabUnits";
            this.tabUnits.Text = "Units";
            this.tabUnits.UseVisualStyleBackColor = true;
            // 
            // tabActivity
            // 
            this.tabActivity.AutoScroll = true;
            this.tabActivity.Name = "tabActivity";
            this.tabActivity.Text = "Activity";
            this.tabActivity.UseVisualStyleBackColor = true;
            // 
            // tabRates
            // 
            this.tabRates.AutoScroll = true;
            this.tabRates.Name = "tabRates";
            this.tabRates.Text = "Rates";
            this.tabRates.UseVisualStyleBackColor = true;
            // 
            // tabDesQty
            // 
            this.tabDesQty.AutoScroll = true;
            this.tabDesQty.Name = "tabDesQty";
            this.tabDesQty.Text = "Des Qty";
            this.tabDesQty.UseVisualStyleBackColor = true;
            // 
            // tabMajorMinor
            // 
            this.tabMajorMinor.AutoScroll = true;
            this.tabMajorMinor.Name = "tabMajorMinor";
            this.tabMajorMinor.Text = "Major Minor";
            this.tabMajorMinor.UseVisualStyleBackColor = true;
            // 
            // tabRFIHeads
            // 
            this.tabRFIHeads.AutoScroll = true;
            this.tabRFIHeads.Name = "tabRFIHeads";
            this.tabRFIHeads.Text = "RFIHeads";
            this.tabRFIHeads.UseVisualStyleBackColor = true;
            // 
            // tabCompliances
            // 
            this.tabCompliances.AutoScroll = true;
            this.tabCompliances.Name = "tabCompliances";
            this.tabCompliances.Text = "Compliances";
            this.tabCompliances.UseVisualStyleBackColor = true;
            // 
            // events
            // 
            this.cmdAddItem.Click += new System.EventHandler(this.cmdAddItem_Click);
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            this.cmdMoveUp.Click += new System.EventHandler(this.cmdMoveUp_Click);
            this.cmdMoveDown.Click += new System.EventHandler(this.cmdMoveDown_Click);
            this.btnReadFileRoads.Click += new System.EventHandler(this.btnReadFileRoads_Click);
            this.btnWriteToFileRoad.Click += new System.EventHandler(this.btnWriteToFileRoads_Click);
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            this.rbtByLength.CheckedChanged += new System.EventHandler(this.rbtByLength_CheckedChanged);
            this.rbtByQuantity.CheckedChanged += new System.EventHandler(this.rbtByQuantity_CheckedChanged);
            this.TVBOQItem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVBOQItem_MouseDoubleClick);
            this.TVBOQItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVBOQItem_AfterSelect);
            this.SPSHItemList.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSHItemList_PopupMenuShowing);
            this.cmbItemType.SelectedIndexChanged += new System.EventHandler(this.cmbItemType_SelectedIndexChanged);
            this.btnUnitReadFromFile.Click += new System.EventHandler(this.btnUnitReadFromFile_Click);
            this.btnUnitWriteToFile.Click += new System.EventHandler(this.btnUnitWriteToFile_Click);
            this.btnUnitAddGr.Click += new System.EventHandler(this.cmdUnitAdd_Click);
            this.btnUnitUpdate.Click += new System.EventHandler(this.btnUnitUpdate_Click);
            this.btnUnitDelete.Click += new System.EventHandler(this.btnUnitDelete_Click);
            this.btnUnitExit.Click += new System.EventHandler(this.btnUnitExit_Click);
            this.btnUnitAdd.Click += new System.EventHandler(this.btnUnitAdd_Click);
            this.btnUnitFromMB.Click += new System.EventHandler(this.btnUnitFromMB_Click);
            this.TVUnitUnit.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVUnitUnit_MouseDoubleClick);
            this.TVWBSItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWBSItems_AfterSelect);
            this.btnWBSUp.Click += new System.EventHandler(this.btnWBSUp_Click);
            this.btnWBSDown.Click += new System.EventHandler(this.btnWBSDown_Click);
            this.btnWBSAdd.Click += new System.EventHandler(this.btnWBSAdd_Click);
            this.btnWBSUpdate.Click += new System.EventHandler(this.btnWBSUpdate_Click);
            this.btnWBSDelete.Click += new System.EventHandler(this.btnWBSDelete_Click);
            this.btnWBSExit.Click += new System.EventHandler(this.btnWBSExit_Click);
            this.cmbActivityType.SelectedIndexChanged += new System.EventHandler(this.cmbActivityType_SelectedIndexChanged);
            this.btnMajorGrp.Click += new System.EventHandler(this.btMajornGrp_Click);
            this.TVMajor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMajor_AfterSelect);
            this.btnMajorAdd.Click += new System.EventHandler(this.btnMajorAdd_Click);
            this.btnMajorDelete.Click += new System.EventHandler(this.btnMajorDelete_Click);
            this.btnMajorDeleteGrp.Click += new System.EventHandler(this.btnMajorDeleteGroup_Click);
            this.btnMajorDeleteAll.Click += new System.EventHandler(this.btnMajorDeleteAll_Click);
            this.btnMajorUpdate.Click += new System.EventHandler(this.btnMajorUpdate_Click);
            this.btnMajorMoveUp.Click += new System.EventHandler(this.btnMajorMoveUp_Click);
            this.btnMajorMoveDown.Click += new System.EventHandler(this.btnMajorMoveDown_Click);
            this.btnMajorExit.Click += new System.EventHandler(this.btnMajorExit_Click);
            this.btnShowUnMapped.Click += new System.EventHandler(this.btnShowUnMapped_Click);
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.cmbMajMinType.SelectedIndexChanged += new System.EventHandler(this.cmbMajMinType_SelectedIndexChanged);
            this.TVRateOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRateOptions_AfterSelect);
            this.TVRates.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TVRates_AfterCheck);
            this.TVRates.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRates_AfterSelect);
            this.btnRatesSave.Click += new System.EventHandler(this.btnRatesSave_Click);
            this.btnRateDefault.Click += new System.EventHandler(this.btnRateDefault_Click);
            this.btnCalculateRes.Click += new System.EventHandler(this.btnCalculateRes_Click);
            this.btnRateWrite.Click += new System.EventHandler(this.btnRateWrite_Click);
            this.cmbRatesType.SelectedIndexChanged += new System.EventHandler(this.cmbRatesType_SelectedIndexChanged);
            this.btnDesQtySave.Click += new System.EventHandler(this.btnDesQtySave_Click);
            this.btnDesQtyLoadEQty.Click += new System.EventHandler(this.btnDesQtyLoadEQty_Click);
            this.btnDesQtyWrite.Click += new System.EventHandler(this.btnDesQtyWrite_Click);
            this.btnDesQtyRead.Click += new System.EventHandler(this.btnDesQtyRead_Click);
            this.btnDesQtyAssignBOQ.Click += new System.EventHandler(this.btnDesQtyAssignBOQ_Click);
            this.SpShDesQty.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDesQty_PopupMenuShowing);
            this.cmbDesQtyType.SelectedIndexChanged += new System.EventHandler(this.cmbDesQtyType_SelectedIndexChanged);
            this.cmbComplianceType.SelectedIndexChanged += new System.EventHandler(this.cmbComplianceType_SelectedIndexChanged);
            this.SpShComplience.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShComplience_MouseClick);
            this.btnComplienceSave.Click += new System.EventHandler(this.BtnComplienceSave_Click);
            this.TVComplianceItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVComplianceItems_AfterSelect);
            this.TVBOQItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBOQItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVItemGroup.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVItemGroup.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWBSItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWBSItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRates.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRates.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUnitUnit.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVUnitUnit.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVItemUnit.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVItemUnit.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVActivityUnit.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVActivityUnit.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRateOptions.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRateOptions.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMajorMajorItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMajorMajorItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMajorMinorItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMajorMinorItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMajor.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMajor.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRFIItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRFIItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVComplianceItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVComplianceItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.btnItemRFISave.Click += new System.EventHandler(this.btnItemRFISave_Click);
            this.TVRFIItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVItemRFI_AfterSelect);
            this.btnItemRFIExit.Click += new System.EventHandler(this.btnItemRFIExit_Click);
            this.btnRFIWrite.Click += new System.EventHandler(this.btnRFIWrite_Click);
            this.btnRFIRead.Click += new System.EventHandler(this.btnRFIRead_Click);
            this.cmbRFIType.SelectedIndexChanged += new System.EventHandler(this.cmbRFIType_SelectedIndexChanged);
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            this.TVItemGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVBOQItemGroup_AfterSelect);
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            this.btnUpdateGroup.Click += new System.EventHandler(this.btnUpdateGroup_Click);
            this.btnItemAddSubGrp.Click += new System.EventHandler(this.btnItemAddSubGrp_Click);
            this.btnItemGroupMoveUp.Click += new System.EventHandler(this.btnItemGroupMoveUp_Click);
            this.btnItemGroupMoveDown.Click += new System.EventHandler(this.btnItemGroupMoveDown_Click);
            this.btnGrExit.Click += new System.EventHandler(this.btnGrExit_Click);
            this.TVItemGroup.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVItemGroup_MouseDoubleClick);
            this.cmbGrpType.SelectedIndexChanged += new System.EventHandler(this.cmbGrpType_SelectedIndexChanged);
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            this.TVRates.CheckBoxes = true;
            this.TVMajorMinorItem.CheckBoxes = true;
            // 
            // frmItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.TC);
            this.Name = "frmItem";
            this.Text = "Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItem_FormClosing);
            this.Load += new System.EventHandler(this.frmItem_Load);
            this.TC.ResumeLayout(false);
            this.tabItems.ResumeLayout(false);
            this.tabItemList.ResumeLayout(false);
            this.tabItemGroup.ResumeLayout(false);
            this.tabUnits.ResumeLayout(false);
            this.tabActivity.ResumeLayout(false);
            this.tabRates.ResumeLayout(false);
            this.tabDesQty.ResumeLayout(false);
            this.tabMajorMinor.ResumeLayout(false);
            this.tabRFIHeads.ResumeLayout(false);
            this.tabCompliances.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnShowUnMapped;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnDesQtySave;
        private System.Windows.Forms.Button btnRFIWrite;
        private System.Windows.Forms.Button btnRFIRead;
    }
}
