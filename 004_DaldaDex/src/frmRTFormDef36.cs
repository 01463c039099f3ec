/*
 * Builds the tabbed form-definition and style-editing layout, continuing the setup through four
 * follow-on initialization methods.
 */
namespace DaldaDex
{
    public partial class frmRTFormDef36 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every control is created before any is configured, because containers add children whose
        /// properties are set later.
        /// </summary>
        private void InitializeComponent()
        {
            this.TVFormForms = new System.Windows.Forms.TreeView();
            this.btnFormSave = new System.Windows.Forms.Button();
            this.btnFormExit = new System.Windows.Forms.Button();
            this.btnFormDelete = new System.Windows.Forms.Button();
            this.btnFormUpdate = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabDefineForms = new System.Windows.Forms.TabPage();
            this.SCDefRTForms1 = new System.Windows.Forms.SplitContainer();
            this.label5 = new System.Windows.Forms.Label();
            this.SCDefRTForms2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnFormMoveDown = new System.Windows.Forms.Button();
            this.btnFormMoveUp = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnFormRead = new System.Windows.Forms.Button();
            this.btnFormWrite = new System.Windows.Forms.Button();
            this.chkTransporter = new System.Windows.Forms.CheckBox();
            this.chkAutoCon = new System.Windows.Forms.CheckBox();
            this.txtProc3 = new System.Windows.Forms.TextBox();
            this.txtProc2 = new System.Windows.Forms.TextBox();
            this.lblProc2 = new System.Windows.Forms.Label();
            this.txtProc1 = new System.Windows.Forms.TextBox();
            this.lblProc1 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnFormSelAll = new System.Windows.Forms.Button();
            this.btnFormUnSelAll = new System.Windows.Forms.Button();
            this.btnFormReSetSeqNo = new System.Windows.Forms.Button();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.tabStyleGen456 = new System.Windows.Forms.TabPage();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.lblGenStyle456FormName = new System.Windows.Forms.Label();
            this.btnGenDefUpdate = new System.Windows.Forms.Button();
            this.btnGenStyleAdd = new System.Windows.Forms.Button();
            this.txtGenStyleName = new System.Windows.Forms.TextBox();
            this.btnGenStyleDelete = new System.Windows.Forms.Button();
            this.lblStyleName = new System.Windows.Forms.Label();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleStyle456 = new System.Windows.Forms.TreeView();
            this.label16 = new System.Windows.Forms.Label();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleProc1 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc1 = new System.Windows.Forms.Label();
            this.splitContainer19 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleItem = new System.Windows.Forms.TreeView();
            this.lblGenStyleItem = new System.Windows.Forms.Label();
            this.TVGenStyleProc3 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc3 = new System.Windows.Forms.Label();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleProc11 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc11 = new System.Windows.Forms.Label();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleProc12 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc12 = new System.Windows.Forms.Label();
            this.TVGenStyleProc13 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc13 = new System.Windows.Forms.Label();
            this.tabStyleDaily456 = new System.Windows.Forms.TabPage();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.lblDEStyle456FormName = new System.Windows.Forms.Label();
            this.btnDEStyleDelete = new System.Windows.Forms.Button();
            this.txtDEStyle = new System.Windows.Forms.TextBox();
            this.btnDEStyleAdd = new System.Windows.Forms.Button();
            this.btnDEStyleDeleteAll = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleStyle456 = new System.Windows.Forms.TreeView();
            this.label14 = new System.Windows.Forms.Label();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleProc1 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc1 = new System.Windows.Forms.Label();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleItemComp = new System.Windows.Forms.TreeView();
            this.lblDEStyleItemComp = new System.Windows.Forms.Label();
            this.TVDEStyleProc3 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc3 = new System.Windows.Forms.Label();
            this.splitContainer29 = new System.Windows.Forms.SplitContainer();
            this.splitContainer30 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleResComp = new System.Windows.Forms.TreeView();
            this.lblDEStyleRes = new System.Windows.Forms.Label();
            this.splitContainer31 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleProc11 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc11 = new System.Windows.Forms.Label();
            this.splitContainer32 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleProc12 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc12 = new System.Windows.Forms.Label();
            this.TVDEStyleProc13 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc13 = new System.Windows.Forms.Label();
            this.SpShDEStyle456 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabStyleGeneral123 = new System.Windows.Forms.TabPage();
            this.splitContainer33 = new System.Windows.Forms.SplitContainer();
            this.lblGenStyle123FormName = new System.Windows.Forms.Label();
            this.btnGenStyleUpdate123 = new System.Windows.Forms.Button();
            this.btnGenStyleAdd123 = new System.Windows.Forms.Button();
            this.txtGenStyleName123 = new System.Windows.Forms.TextBox();
            this.btnGenStyleDelete123 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.splitContainer34 = new System.Windows.Forms.SplitContainer();
            this.splitContainer35 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleStyle123 = new System.Windows.Forms.TreeView();
            this.label13 = new System.Windows.Forms.Label();
            this.splitContainer36 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleProc1_123 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc1_123 = new System.Windows.Forms.Label();
            this.splitContainer37 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleProc2_123 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc2_123 = new System.Windows.Forms.Label();
            this.TVGenStyleProc3_123 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc3_123 = new System.Windows.Forms.Label();
            this.splitContainer38 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleRes123 = new System.Windows.Forms.TreeView();
            this.label15 = new System.Windows.Forms.Label();
            this.splitContainer39 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleProc11_123 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc11_123 = new System.Windows.Forms.Label();
            this.splitContainer40 = new System.Windows.Forms.SplitContainer();
            this.TVGenStyleProc12_123 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc12_123 = new System.Windows.Forms.Label();
            this.TVGenStyleProc13_123 = new System.Windows.Forms.TreeView();
            this.lblGenStyleProc13_123 = new System.Windows.Forms.Label();
            this.tabStyleDaily123 = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.lblDEStyle123FormName = new System.Windows.Forms.Label();
            this.btnDEStyleDelete123 = new System.Windows.Forms.Button();
            this.txtDEStyle123 = new System.Windows.Forms.TextBox();
            this.btnDEStyleAdd123 = new System.Windows.Forms.Button();
            this.btnDEStyleDeleteAll123 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleStyle123 = new System.Windows.Forms.TreeView();
            this.label17 = new System.Windows.Forms.Label();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleProc1_123 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc1_123 = new System.Windows.Forms.Label();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleProc2_123 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc2_123 = new System.Windows.Forms.Label();
            this.TVDEStyleProc3_123 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc3_123 = new System.Windows.Forms.Label();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleRes_123 = new System.Windows.Forms.TreeView();
            this.lblDEStyleRes_123 = new System.Windows.Forms.Label();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleProc11_123 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc11_123 = new System.Windows.Forms.Label();
            this.splitContainer28 = new System.Windows.Forms.SplitContainer();
            this.TVDEStyleProc12_123 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc12_123 = new System.Windows.Forms.Label();
            this.TVDEStyleProc13_123 = new System.Windows.Forms.TreeView();
            this.lblDEStyleProc13_123 = new System.Windows.Forms.Label();
            this.SpShDEStyle123 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabDPR = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.label21 = new System.Windows.Forms.Label();
            this.lblDPRFormName = new System.Windows.Forms.Label();
            this.btnDPRUpDate = new System.Windows.Forms.Button();
            this.btnDPRAdd = new System.Windows.Forms.Button();
            this.txtDPRName = new System.Windows.Forms.TextBox();
            this.btnDPRDelete = new System.Windows.Forms.Button();
            this.splitContainer42 = new System.Windows.Forms.SplitContainer();
            this.splitContainer45 = new System.Windows.Forms.SplitContainer();
            this.TVGenDPR = new System.Windows.Forms.TreeView();
            this.label22 = new System.Windows.Forms.Label();
            this.splitContainer46 = new System.Windows.Forms.SplitContainer();
            this.TVDPRProc1 = new System.Windows.Forms.TreeView();
            this.lblDPRProc1 = new System.Windows.Forms.Label();
            this.splitContainer48 = new System.Windows.Forms.SplitContainer();
            this.TVDPRProc3 = new System.Windows.Forms.TreeView();
            this.lblDPRProc3 = new System.Windows.Forms.Label();
            this.splitContainer49 = new System.Windows.Forms.SplitContainer();
            this.splitContainer50 = new System.Windows.Forms.SplitContainer();
            this.TVDPRProc11 = new System.Windows.Forms.TreeView();
            this.lblDPRProc11 = new System.Windows.Forms.Label();
            this.splitContainer51 = new System.Windows.Forms.SplitContainer();
            this.TVDPRProc12 = new System.Windows.Forms.TreeView();
            this.lblDPRProc12 = new System.Windows.Forms.Label();
            this.TVDPRProc13 = new System.Windows.Forms.TreeView();
            this.lblDPRProc13 = new System.Windows.Forms.Label();
            this.tabStyleReadWrite = new System.Windows.Forms.TabPage();
            this.splitContainer47 = new System.Windows.Forms.SplitContainer();
            this.CmbStyleReadWriteReadFrmGrp = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.CmbStyleReadWriteReadFrm = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.StyleReadWriteReadForm = new System.Windows.Forms.Button();
            this.StyleReadWriteWritedForm = new System.Windows.Forms.Button();
            this.btnStyleReadWriteReadAll = new System.Windows.Forms.Button();
            this.btnStyleReadWriteWriteAll = new System.Windows.Forms.Button();
            this.tabShiftData = new System.Windows.Forms.TabPage();
            this.SCSplitData3 = new System.Windows.Forms.SplitContainer();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnShift = new System.Windows.Forms.Button();
            this.SCSplitData1 = new System.Windows.Forms.SplitContainer();
            this.TVShiftFrom = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.SCSplitData2 = new System.Windows.Forms.SplitContainer();
            this.TVShiftTo = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.SCSplitData4 = new System.Windows.Forms.SplitContainer();
            this.TVShiftFilterBy = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.TVShiftFilterValue = new System.Windows.Forms.TreeView();
            this.label9 = new System.Windows.Forms.Label();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC.SuspendLayout();
            this.tabDefineForms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCDefRTForms1)).BeginInit();
            this.SCDefRTForms1.Panel1.SuspendLayout();
            this.SCDefRTForms1.Panel2.SuspendLayout();
            this.SCDefRTForms1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCDefRTForms2)).BeginInit();
            this.SCDefRTForms2.Panel1.SuspendLayout();
            this.SCDefRTForms2.Panel2.SuspendLayout();
            this.SCDefRTForms2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.tabStyleGen456.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).BeginInit();
            this.splitContainer16.Panel1.SuspendLayout();
            this.splitContainer16.Panel2.SuspendLayout();
            this.splitContainer16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).BeginInit();
            this.splitContainer17.Panel1.SuspendLayout();
            this.splitContainer17.Panel2.SuspendLayout();
            this.splitContainer17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).BeginInit();
            this.splitContainer18.Panel1.SuspendLayout();
            this.splitContainer18.Panel2.SuspendLayout();
            this.splitContainer18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer19)).BeginInit();
            this.splitContainer19.Panel1.SuspendLayout();
            this.splitContainer19.Panel2.SuspendLayout();
            this.splitContainer19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer27)).BeginInit();
            this.splitContainer27.Panel1.SuspendLayout();
            this.splitContainer27.Panel2.SuspendLayout();
            this.splitContainer27.SuspendLayout();
            this.tabStyleDaily456.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).BeginInit();
            this.splitContainer14.Panel1.SuspendLayout();
            this.splitContainer14.Panel2.SuspendLayout();
            this.splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).BeginInit();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer29)).BeginInit();
            this.splitContainer29.Panel1.SuspendLayout();
            this.splitContainer29.Panel2.SuspendLayout();
            this.splitContainer29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer30)).BeginInit();
            this.splitContainer30.Panel1.SuspendLayout();
            this.splitContainer30.Panel2.SuspendLayout();
            this.splitContainer30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer31)).BeginInit();
            this.splitContainer31.Panel1.SuspendLayout();
            this.splitContainer31.Panel2.SuspendLayout();
            this.splitContainer31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer32)).BeginInit();
            this.splitContainer32.Panel1.SuspendLayout();
            this.splitContainer32.Panel2.SuspendLayout();
            this.splitContainer32.SuspendLayout();
            this.tabStyleGeneral123.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer33)).BeginInit();
            this.splitContainer33.Panel1.SuspendLayout();
            this.splitContainer33.Panel2.SuspendLayout();
            this.splitContainer33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer34)).BeginInit();
            this.splitContainer34.Panel1.SuspendLayout();
            this.splitContainer34.Panel2.SuspendLayout();
            this.splitContainer34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer35)).BeginInit();
            this.splitContainer35.Panel1.SuspendLayout();
            this.splitContainer35.Panel2.SuspendLayout();
            this.splitContainer35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer36)).BeginInit();
            this.splitContainer36.Panel1.SuspendLayout();
            this.splitContainer36.Panel2.SuspendLayout();
            this.splitContainer36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer37)).BeginInit();
            this.splitContainer37.Panel1.SuspendLayout();
            this.splitContainer37.Panel2.SuspendLayout();
            this.splitContainer37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer38)).BeginInit();
            this.splitContainer38.Panel1.SuspendLayout();
            this.splitContainer38.Panel2.SuspendLayout();
            this.splitContainer38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer39)).BeginInit();
            this.splitContainer39.Panel1.SuspendLayout();
            this.splitContainer39.Panel2.SuspendLayout();
            this.splitContainer39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer40)).BeginInit();
            this.splitContainer40.Panel1.SuspendLayout();
            this.splitContainer40.Panel2.SuspendLayout();
            this.splitContainer40.SuspendLayout();
            this.tabStyleDaily123.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).BeginInit();
            this.splitContainer21.Panel1.SuspendLayout();
            this.splitContainer21.Panel2.SuspendLayout();
            this.splitContainer21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).BeginInit();
            this.splitContainer22.Panel1.SuspendLayout();
            this.splitContainer22.Panel2.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).BeginInit();
            this.splitContainer23.Panel1.SuspendLayout();
            this.splitContainer23.Panel2.SuspendLayout();
            this.splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).BeginInit();
            this.splitContainer24.Panel1.SuspendLayout();
            this.splitContainer24.Panel2.SuspendLayout();
            this.splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).BeginInit();
            this.splitContainer25.Panel1.SuspendLayout();
            this.splitContainer25.Panel2.SuspendLayout();
            this.splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).BeginInit();
            this.splitContainer26.Panel1.SuspendLayout();
            this.splitContainer26.Panel2.SuspendLayout();
            this.splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer28)).BeginInit();
            this.splitContainer28.Panel1.SuspendLayout();
            this.splitContainer28.Panel2.SuspendLayout();
            this.splitContainer28.SuspendLayout();
            this.tabDPR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer42)).BeginInit();
            this.splitContainer42.Panel1.SuspendLayout();
            this.splitContainer42.Panel2.SuspendLayout();
            this.splitContainer42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer45)).BeginInit();
            this.splitContainer45.Panel1.SuspendLayout();
            this.splitContainer45.Panel2.SuspendLayout();
            this.splitContainer45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer46)).BeginInit();
            this.splitContainer46.Panel1.SuspendLayout();
            this.splitContainer46.Panel2.SuspendLayout();
            this.splitContainer46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer48)).BeginInit();
            this.splitContainer48.Panel2.SuspendLayout();
            this.splitContainer48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer49)).BeginInit();
            this.splitContainer49.Panel2.SuspendLayout();
            this.splitContainer49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer50)).BeginInit();
            this.splitContainer50.Panel1.SuspendLayout();
            this.splitContainer50.Panel2.SuspendLayout();
            this.splitContainer50.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer51)).BeginInit();
            this.splitContainer51.Panel1.SuspendLayout();
            this.splitContainer51.Panel2.SuspendLayout();
            this.splitContainer51.SuspendLayout();
            this.tabStyleReadWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer47)).BeginInit();
            this.splitContainer47.Panel1.SuspendLayout();
            this.splitContainer47.Panel2.SuspendLayout();
            this.splitContainer47.SuspendLayout();
            this.tabShiftData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSplitData3)).BeginInit();
            this.SCSplitData3.Panel1.SuspendLayout();
            this.SCSplitData3.Panel2.SuspendLayout();
            this.SCSplitData3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSplitData1)).BeginInit();
            this.SCSplitData1.Panel1.SuspendLayout();
            this.SCSplitData1.Panel2.SuspendLayout();
            this.SCSplitData1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSplitData2)).BeginInit();
            this.SCSplitData2.Panel1.SuspendLayout();
            this.SCSplitData2.Panel2.SuspendLayout();
            this.SCSplitData2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSplitData4)).BeginInit();
            this.SCSplitData4.Panel1.SuspendLayout();
            this.SCSplitData4.Panel2.SuspendLayout();
            this.SCSplitData4.SuspendLayout();
            this.SuspendLayout();
            // 
            // TVFormForms
            // 
            this.TVFormForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVFormForms.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVFormForms.HideSelection = false;
            this.TVFormForms.Location = new System.Drawing.Point(0, 32);
            this.TVFormForms.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVFormForms.Name = "TVFormForms";
            this.TVFormForms.Size = new System.Drawing.Size(348, 706);
            this.TVFormForms.TabIndex = 0;
            this.TVFormForms.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVFormForms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVFormForms_AfterSelect);
            // 
            // btnFormSave
            // 
            this.btnFormSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormSave.Location = new System.Drawing.Point(27, 335);
            this.btnFormSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormSave.Name = "btnFormSave";
            this.btnFormSave.Size = new System.Drawing.Size(136, 29);
            this.btnFormSave.TabIndex = 196;
            this.btnFormSave.Text = "Save";
            this.btnFormSave.UseVisualStyleBackColor = true;
            this.btnFormSave.Click += new System.EventHandler(this.btnFormAdd_Click);
            // 
            // btnFormExit
            // 
            this.btnFormExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFormExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormExit.Location = new System.Drawing.Point(178, 458);
            this.btnFormExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormExit.Name = "btnFormExit";
            this.btnFormExit.Size = new System.Drawing.Size(136, 29);
            this.btnFormExit.TabIndex = 201;
            this.btnFormExit.Text = "Exit";
            this.btnFormExit.UseVisualStyleBackColor = true;
            this.btnFormExit.Click += new System.EventHandler(this.btnFormExit_Click);
            // 
            // btnFormDelete
            // 
            this.btnFormDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormDelete.Location = new System.Drawing.Point(27, 458);
            this.btnFormDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormDelete.Name = "btnFormDelete";
            this.btnFormDelete.Size = new System.Drawing.Size(136, 29);
            this.btnFormDelete.TabIndex = 200;
            this.btnFormDelete.Text = "Delete";
            this.btnFormDelete.UseVisualStyleBackColor = true;
            this.btnFormDelete.Click += new System.EventHandler(this.btnFormDelete_Click);
            // 
            // btnFormUpdate
            // 
            this.btnFormUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormUpdate.Location = new System.Drawing.Point(178, 335);
            this.btnFormUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormUpdate.Name = "btnFormUpdate";
            this.btnFormUpdate.Size = new System.Drawing.Size(136, 29);
            this.btnFormUpdate.TabIndex = 197;
            this.btnFormUpdate.Text = "Update";
            this.btnFormUpdate.UseVisualStyleBackColor = true;
            this.btnFormUpdate.Click += new System.EventHandler(this.btnFormUpdate_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitle.Location = new System.Drawing.Point(30, 7);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(153, 16);
            this.lblTitle.TabIndex = 255;
            this.lblTitle.Text = "Title (Max 30 Characters)";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtName.Location = new System.Drawing.Point(27, 29);
            this.txtName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(288, 22);
            this.txtName.TabIndex = 256;
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabDefineForms);
            this.TC.Controls.Add(this.tabStyleGen456);
            this.TC.Controls.Add(this.tabStyleDaily456);
            this.TC.Controls.Add(this.tabStyleGeneral123);
            this.TC.Controls.Add(this.tabStyleDaily123);
            this.TC.Controls.Add(this.tabDPR);
            this.TC.Controls.Add(this.tabStyleReadWrite);
            this.TC.Controls.Add(this.tabShiftData);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.ItemSize = new System.Drawing.Size(150, 18);
            this.TC.Location = new System.Drawing.Point(4, 3);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1362, 743);
            this.TC.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TC.TabIndex = 259;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabDefineForms
            // 
            this.tabDefineForms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDefineForms.Controls.Add(this.SCDefRTForms1);
            this.tabDefineForms.Location = new System.Drawing.Point(4, 22);
            this.tabDefineForms.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDefineForms.Name = "tabDefineForms";
            this.tabDefineForms.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDefineForms.Size = new System.Drawing.Size(1354, 717);
            this.tabDefineForms.TabIndex = 0;
            this.tabDefineForms.Text = "Forms";
            this.tabDefineForms.UseVisualStyleBackColor = true;
            // 
            // SCDefRTForms1
            // 
            this.SCDefRTForms1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCDefRTForms1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCDefRTForms1.IsSplitterFixed = true;
            this.SCDefRTForms1.Location = new System.Drawing.Point(4, 3);
            this.SCDefRTForms1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCDefRTForms1.Name = "SCDefRTForms1";
            this.SCDefRTForms1.Panel1.Controls.Add(this.TVFormForms);
            this.SCDefRTForms1.Panel1.Controls.Add(this.label5);
            this.SCDefRTForms1.Panel2.Controls.Add(this.SCDefRTForms2);
            this.SCDefRTForms1.Size = new System.Drawing.Size(1420, 740);
            this.SCDefRTForms1.SplitterDistance = 350;
            this.SCDefRTForms1.SplitterWidth = 5;
            this.SCDefRTForms1.TabIndex = 262;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(6);
            this.label5.Size = new System.Drawing.Size(348, 32);
            this.label5.TabIndex = 256;
            this.label5.Text = "Form Definitions";
            // 
            // SCDefRTForms2
            // 
            this.SCDefRTForms2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCDefRTForms2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCDefRTForms2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCDefRTForms2.IsSplitterFixed = true;
            this.SCDefRTForms2.Location = new System.Drawing.Point(0, 0);
            this.SCDefRTForms2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCDefRTForms2.Name = "SCDefRTForms2";
            this.SCDefRTForms2.Panel1.Controls.Add(this.splitContainer1);
            this.SCDefRTForms2.Panel2.Controls.Add(this.splitContainer2);
            this.SCDefRTForms2.Size = new System.Drawing.Size(1065, 740);
            this.SCDefRTForms2.SplitterDistance = 350;
            this.SCDefRTForms2.SplitterWidth = 5;
            this.SCDefRTForms2.TabIndex = 262;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.btnFormMoveDown);
            this.splitContainer1.Panel1.Controls.Add(this.btnFormMoveUp);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.txtQty);
            this.splitContainer1.Panel1.Controls.Add(this.btnFormRead);
            this.splitContainer1.Panel1.Controls.Add(this.btnFormWrite);
            this.splitContainer1.Panel1.Controls.Add(this.chkTransporter);
            this.splitContainer1.Panel1.Controls.Add(this.chkAutoCon);
            this.splitContainer1.Panel1.Controls.Add(this.txtProc3);
            this.splitContainer1.Panel1.Controls.Add(this.txtProc2);
            this.splitContainer1.Panel1.Controls.Add(this.lblProc2);
            this.splitContainer1.Panel1.Controls.Add(this.txtProc1);
            this.splitContainer1.Panel1.Controls.Add(this.lblProc1);
            this.splitContainer1.Panel1.Controls.Add(this.txtName);
            this.splitContainer1.Panel1.Controls.Add(this.btnFormUpdate);
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            this.splitContainer1.Panel1.Controls.Add(this.btnFormSave);
            this.splitContainer1.Panel1.Controls.Add(this.btnFormDelete);
            this.splitContainer1.Panel1.Controls.Add(this.btnFormExit);
            this.splitContainer1.Panel2.Controls.Add(this.txtRemark);
            this.splitContainer1.Size = new System.Drawing.Size(350, 740);
            this.splitContainer1.SplitterDistance = 519;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 261;
            // 
            // btnFormMoveDown
            // 
            this.btnFormMoveDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormMoveDown.Location = new System.Drawing.Point(178, 406);
            this.btnFormMoveDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormMoveDown.Name = "btnFormMoveDown";
            this.btnFormMoveDown.Size = new System.Drawing.Size(136, 29);
            this.btnFormMoveDown.TabIndex = 408;
            this.btnFormMoveDown.Text = "MoveDown";
            this.btnFormMoveDown.UseVisualStyleBackColor = true;
            this.btnFormMoveDown.Click += new System.EventHandler(this.btnFormMoveDown_Click);
            // 
            // btnFormMoveUp
            // 
            this.btnFormMoveUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormMoveUp.Location = new System.Drawing.Point(27, 406);
            this.btnFormMoveUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormMoveUp.Name = "btnFormMoveUp";
            this.btnFormMoveUp.Size = new System.Drawing.Size(136, 29);
            this.btnFormMoveUp.TabIndex = 407;
            this.btnFormMoveUp.Text = "Move Up";
            this.btnFormMoveUp.UseVisualStyleBackColor = true;
            this.btnFormMoveUp.Click += new System.EventHandler(this.btnFormMoveUp_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.Location = new System.Drawing.Point(30, 180);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 16);
            this.label12.TabIndex = 406;
            this.label12.Text = "Quantity";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtQty.Location = new System.Drawing.Point(27, 201);
            this.txtQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(288, 22);
            this.txtQty.TabIndex = 405;
            // 
            // btnFormRead
            // 
            this.btnFormRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormRead.Location = new System.Drawing.Point(178, 370);
            this.btnFormRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormRead.Name = "btnFormRead";
            this.btnFormRead.Size = new System.Drawing.Size(136, 29);
            this.btnFormRead.TabIndex = 404;
            this.btnFormRead.Text = "Read";
            this.btnFormRead.UseVisualStyleBackColor = true;
            this.btnFormRead.Click += new System.EventHandler(this.btnFormRead_Click);
            // 
            // btnFormWrite
            // 
            this.btnFormWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormWrite.Location = new System.Drawing.Point(27, 370);
            this.btnFormWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormWrite.Name = "btnFormWrite";
            this.btnFormWrite.Size = new System.Drawing.Size(136, 29);
            this.btnFormWrite.TabIndex = 403;
            this.btnFormWrite.Text = "Write";
            this.btnFormWrite.UseVisualStyleBackColor = true;
            this.btnFormWrite.Click += new System.EventHandler(this.btnFormWrite_Click);
            // 
            // chkTransporter
            // 
            this.chkTransporter.AutoSize = true;
            this.chkTransporter.Location = new System.Drawing.Point(30, 234);
            this.chkTransporter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkTransporter.Name = "chkTransporter";
            this.chkTransporter.Size = new System.Drawing.Size(85, 19);
            this.chkTransporter.TabIndex = 402;
            this.chkTransporter.Text = "Transporter";
            this.chkTransporter.UseVisualStyleBackColor = true;
            this.chkTransporter.CheckedChanged += new System.EventHandler(this.chkTransporter_CheckedChanged);
            // 
            // chkAutoCon
            // 
            this.chkAutoCon.AutoSize = true;
            this.chkAutoCon.Location = new System.Drawing.Point(27, 308);
            this.chkAutoCon.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAutoCon.Name = "chkAutoCon";
            this.chkAutoCon.Size = new System.Drawing.Size(128, 19);
            this.chkAutoCon.TabIndex = 401;
            this.chkAutoCon.Text = "Auto Consumption";
            this.chkAutoCon.UseVisualStyleBackColor = true;
            // 
            // txtProc3
            // 
            this.txtProc3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtProc3.Location = new System.Drawing.Point(27, 257);
            this.txtProc3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtProc3.Name = "txtProc3";
            this.txtProc3.Size = new System.Drawing.Size(288, 22);
            this.txtProc3.TabIndex = 400;
            // 
            // txtProc2
            // 
            this.txtProc2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtProc2.Location = new System.Drawing.Point(27, 141);
            this.txtProc2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtProc2.Name = "txtProc2";
            this.txtProc2.Size = new System.Drawing.Size(288, 22);
            this.txtProc2.TabIndex = 398;
            // 
            // lblProc2
            // 
            this.lblProc2.AutoSize = true;
            this.lblProc2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblProc2.Location = new System.Drawing.Point(30, 119);
            this.lblProc2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProc2.Name = "lblProc2";
            this.lblProc2.Size = new System.Drawing.Size(45, 16);
            this.lblProc2.TabIndex = 397;
            this.lblProc2.Text = "Proc 2";
            this.lblProc2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProc1
            // 
            this.txtProc1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtProc1.Location = new System.Drawing.Point(27, 85);
            this.txtProc1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtProc1.Name = "txtProc1";
            this.txtProc1.Size = new System.Drawing.Size(288, 22);
            this.txtProc1.TabIndex = 396;
            // 
            // lblProc1
            // 
            this.lblProc1.AutoSize = true;
            this.lblProc1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblProc1.Location = new System.Drawing.Point(30, 63);
            this.lblProc1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProc1.Name = "lblProc1";
            this.lblProc1.Size = new System.Drawing.Size(41, 16);
            this.lblProc1.TabIndex = 395;
            this.lblProc1.Text = "Proc1";
            this.lblProc1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemark.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtRemark.Location = new System.Drawing.Point(0, 0);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(348, 214);
            this.txtRemark.TabIndex = 261;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.btnFormSelAll);
            this.splitContainer2.Panel1.Controls.Add(this.btnFormUnSelAll);
            this.splitContainer2.Panel1.Controls.Add(this.btnFormReSetSeqNo);
            this.splitContainer2.Panel2.Controls.Add(this.DGV);
            this.splitContainer2.Size = new System.Drawing.Size(710, 740);
            this.splitContainer2.SplitterDistance = 58;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 1;
            // 
            // btnFormSelAll
            // 
            this.btnFormSelAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormSelAll.Location = new System.Drawing.Point(14, 13);
            this.btnFormSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormSelAll.Name = "btnFormSelAll";
            this.btnFormSelAll.Size = new System.Drawing.Size(136, 29);
            this.btnFormSelAll.TabIndex = 199;
            this.btnFormSelAll.Text = "Select All";
            this.btnFormSelAll.UseVisualStyleBackColor = true;
            this.btnFormSelAll.Click += new System.EventHandler(this.btnFormSelAll_Click);
            // 
            // btnFormUnSelAll
            // 
            this.btnFormUnSelAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormUnSelAll.Location = new System.Drawing.Point(158, 13);
            this.btnFormUnSelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFormUnSelAll.Name = "btnFormUnSelAll";
            this.btnFormUnSelAll.Size = new System.Drawing.Size(136, 29);
            this.btnFormUnSelAll.TabIndex = 198;
            this.btnFormUnSelAll.Text = "UnSelect All";
            this.btnFormUnSelAll.UseVisualStyleBackColor = true;
            this.btnFormUnSelAll.Click += new System.EventHandler(this.btnFormUnSelAll_Click);
            // 
            // btnFormReSetSeqNo
            // 
            this.btnFormReSetSeqNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFormReSetSeqNo.Location = new System.Drawing.Point(299, 13);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
