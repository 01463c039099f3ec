using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Resources;
using System.Security.Policy;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTM_DPR_Bld : Form
    {
        /// <summary>
        /// Builds the tab layout for the daily entry, report, completion, reconciliation, invalid
        /// data, per-user, image and three-stage approval views; the calendars start hidden, and
        /// several tabs share one TV_DrawNode handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTM_DPR_Bld));
            this.MyToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.mSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabDPR = new System.Windows.Forms.TabPage();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.cmbBld = new System.Windows.Forms.ComboBox();
            this.btnDPRValidate = new System.Windows.Forms.Button();
            this.btnDPRDelSel = new System.Windows.Forms.Button();
            this.btnDPRDelete = new System.Windows.Forms.Button();
            this.btnDPRWriteAll = new System.Windows.Forms.Button();
            this.btnDPRReadAll = new System.Windows.Forms.Button();
            this.btnDPRUpdate = new System.Windows.Forms.Button();
            this.txtDPRDate = new System.Windows.Forms.TextBox();
            this.btnDPRSave = new System.Windows.Forms.Button();
            this.btnDPRDateNext = new System.Windows.Forms.Button();
            this.btnDPRDatePre = new System.Windows.Forms.Button();
            this.xDPRCalender = new System.Windows.Forms.MonthCalendar();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabFilterRep = new System.Windows.Forms.TabPage();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.TVFilter = new System.Windows.Forms.TreeView();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SPSCRep = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabWorkComplete = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.btnWCSet = new System.Windows.Forms.Button();
            this.btnWCDelSelMonthWF = new System.Windows.Forms.Button();
            this.btnWCSelComplete = new System.Windows.Forms.Button();
            this.btnWCDelSelMonth = new System.Windows.Forms.Button();
            this.btnWCReadFile = new System.Windows.Forms.Button();
            this.btnWCSelInComplete = new System.Windows.Forms.Button();
            this.btnWCWriteFile = new System.Windows.Forms.Button();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.TVWCMonth = new System.Windows.Forms.TreeView();
            this.label13 = new System.Windows.Forms.Label();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.TVWCWF = new System.Windows.Forms.TreeView();
            this.lblWcItems = new System.Windows.Forms.Label();
            this.SPSCWC = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabReCon = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnReConStripChartSISWF = new System.Windows.Forms.Button();
            this.btnReConnSI = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TVReConnMonth = new System.Windows.Forms.TreeView();
            this.label33 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TVReConnItem = new System.Windows.Forms.TreeView();
            this.label34 = new System.Windows.Forms.Label();
            this.SpShReConn = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabInValData = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.btnInValidWFItem = new System.Windows.Forms.Button();
            this.btnInValDel = new System.Windows.Forms.Button();
            this.btnShowInValid = new System.Windows.Forms.Button();
            this.lblInValidMonth = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblInValidDPR = new System.Windows.Forms.Label();
            this.SPSCInValid = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabStrWFItems = new System.Windows.Forms.TabPage();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.TVStrWFItem = new System.Windows.Forms.TreeView();
            this.label17 = new System.Windows.Forms.Label();
            this.TLStrWFItem = new DevExpress.XtraTreeList.TreeList();
            this.tabUserData = new System.Windows.Forms.TabPage();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.btnUserDataDatePre = new System.Windows.Forms.Button();
            this.txtUserDataDate = new System.Windows.Forms.TextBox();
            this.btnUserDateNext = new System.Windows.Forms.Button();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.rbtnUserDataDay = new System.Windows.Forms.RadioButton();
            this.rbtnUserDataAll = new System.Windows.Forms.RadioButton();
            this.rbtnUserDataMonth = new System.Windows.Forms.RadioButton();
            this.btnUserDataShow = new System.Windows.Forms.Button();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.xUserDataCalender = new System.Windows.Forms.MonthCalendar();
            this.TVUserData = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.SpShUserData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabImages = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.btnImagesDatePre = new System.Windows.Forms.Button();
            this.txtImagesDate = new System.Windows.Forms.TextBox();
            this.btnImagesDateNext = new System.Windows.Forms.Button();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.rbtnImagesAll = new System.Windows.Forms.RadioButton();
            this.rbtnImagesDay = new System.Windows.Forms.RadioButton();
            this.rbtnImagesMonth = new System.Windows.Forms.RadioButton();
            this.btnImagesOpen = new System.Windows.Forms.Button();
            this.chkImagesSaveToLocal = new System.Windows.Forms.CheckBox();
            this.btnImagesShow = new System.Windows.Forms.Button();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.xCalImages = new System.Windows.Forms.MonthCalendar();
            this.TVImagesSelection = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.SpShImages = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.PB = new System.Windows.Forms.PictureBox();
            this.tabApp12 = new System.Windows.Forms.TabPage();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.label8 = new System.Windows.Forms.Label();
            this.txtApp12Remark = new System.Windows.Forms.TextBox();
            this.btnAppExit = new System.Windows.Forms.Button();
            this.btnApp12OnHold2 = new System.Windows.Forms.Button();
            this.btnApp12Rejected2 = new System.Windows.Forms.Button();
            this.btnApp12Approval2 = new System.Windows.Forms.Button();
            this.btnApp12OnHold1 = new System.Windows.Forms.Button();
            this.btnApp12Rejected1 = new System.Windows.Forms.Button();
            this.btnApp12Approval1 = new System.Windows.Forms.Button();
            this.txtApp12Date = new System.Windows.Forms.TextBox();
            this.btnApp12DateNext = new System.Windows.Forms.Button();
            this.btnApp12DatePre = new System.Windows.Forms.Button();
            this.xCalApprovalDate = new System.Windows.Forms.MonthCalendar();
            this.SpShApp12 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabApp3 = new System.Windows.Forms.TabPage();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.btnApp3Refresh = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.txtApp3Date1 = new System.Windows.Forms.TextBox();
            this.btnApp3Date1Next = new System.Windows.Forms.Button();
            this.btnApp3Date1Pre = new System.Windows.Forms.Button();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.SpShApp31 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.btnApp3Delete = new System.Windows.Forms.Button();
            this.txtApp3No = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtApp3D = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtApp3B = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtApp3L = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtApp3Qty = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbApp3NewPhase = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtApp3Date2 = new System.Windows.Forms.TextBox();
            this.btnApp3Date2Next = new System.Windows.Forms.Button();
            this.btnApp3Date2Pre = new System.Windows.Forms.Button();
            this.btnAppApproval3 = new System.Windows.Forms.Button();
            this.txtApp3Remark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SpShApp32 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.xCalApp3Date = new System.Windows.Forms.MonthCalendar();
            this.TC.SuspendLayout();
            this.tabDPR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            this.tabFilterRep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).BeginInit();
            this.splitContainer16.Panel1.SuspendLayout();
            this.splitContainer16.Panel2.SuspendLayout();
            this.splitContainer16.SuspendLayout();
            this.tabWorkComplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.tabReCon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabInValData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabStrWFItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).BeginInit();
            this.splitContainer21.Panel1.SuspendLayout();
            this.splitContainer21.Panel2.SuspendLayout();
            this.splitContainer21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLStrWFItem)).BeginInit();
            this.tabUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).BeginInit();
            this.splitContainer14.Panel1.SuspendLayout();
            this.splitContainer14.Panel2.SuspendLayout();
            this.splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).BeginInit();
            this.splitContainer23.Panel1.SuspendLayout();
            this.splitContainer23.Panel2.SuspendLayout();
            this.splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).BeginInit();
            this.splitContainer24.Panel1.SuspendLayout();
            this.splitContainer24.Panel2.SuspendLayout();
            this.splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).BeginInit();
            this.splitContainer22.Panel1.SuspendLayout();
            this.splitContainer22.Panel2.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            this.tabImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).BeginInit();
            this.splitContainer25.Panel1.SuspendLayout();
            this.splitContainer25.Panel2.SuspendLayout();
            this.splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).BeginInit();
            this.splitContainer26.Panel1.SuspendLayout();
            this.splitContainer26.Panel2.SuspendLayout();
            this.splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB)).BeginInit();
            this.tabApp12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).BeginInit();
            this.splitContainer18.Panel1.SuspendLayout();
            this.splitContainer18.Panel2.SuspendLayout();
            this.splitContainer18.SuspendLayout();
            this.tabApp3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).BeginInit();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).BeginInit();
            this.splitContainer17.Panel1.SuspendLayout();
            this.splitContainer17.Panel2.SuspendLayout();
            this.splitContainer17.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabDPR);
            this.TC.Controls.Add(this.tabFilterRep);
            this.TC.Controls.Add(this.tabWorkComplete);
            this.TC.Controls.Add(this.tabReCon);
            this.TC.Controls.Add(this.tabInValData);
            this.TC.Controls.Add(this.tabStrWFItems);
            this.TC.Controls.Add(this.tabUserData);
            this.TC.Controls.Add(this.tabImages);
            this.TC.Controls.Add(this.tabApp12);
            this.TC.Controls.Add(this.tabApp3);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1370, 749);
            this.TC.TabIndex = 202;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabDPR
            // 
            this.tabDPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDPR.Controls.Add(this.splitContainer20);
            this.tabDPR.Location = new System.Drawing.Point(4, 24);
            this.tabDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDPR.Name = "tabDPR";
            this.tabDPR.Padding = new System.Windows.Forms.Padding(6);
            this.tabDPR.Size = new System.Drawing.Size(1362, 721);
            this.tabDPR.TabIndex = 17;
            this.tabDPR.Text = "DPR";
            this.tabDPR.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer20.IsSplitterFixed = true;
            this.splitContainer20.Location = new System.Drawing.Point(6, 6);
            this.splitContainer20.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer20.Name = "splitContainer20";
            this.splitContainer20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            this.splitContainer20.Panel1.Controls.Add(this.cmbBld);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRValidate);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRDelSel);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRDelete);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRWriteAll);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRReadAll);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRUpdate);
            this.splitContainer20.Panel1.Controls.Add(this.txtDPRDate);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRSave);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRDateNext);
            this.splitContainer20.Panel1.Controls.Add(this.btnDPRDatePre);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.xDPRCalender);
            this.splitContainer20.Panel2.Controls.Add(this.SpShDPR);
            this.splitContainer20.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer20.SplitterDistance = 69;
            this.splitContainer20.SplitterWidth = 5;
            this.splitContainer20.TabIndex = 1;
            // 
            // cmbBld
            // 
            this.cmbBld.FormattingEnabled = true;
            this.cmbBld.Location = new System.Drawing.Point(232, 30);
            this.cmbBld.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbBld.Name = "cmbBld";
            this.cmbBld.Size = new System.Drawing.Size(216, 23);
            this.cmbBld.TabIndex = 233;
            this.cmbBld.SelectedIndexChanged += new System.EventHandler(this.cmbAln_SelectedIndexChanged);
            // 
            // btnDPRValidate
            // 
            this.btnDPRValidate.Location = new System.Drawing.Point(1354, 23);
            this.btnDPRValidate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRValidate.Name = "btnDPRValidate";
            this.btnDPRValidate.Size = new System.Drawing.Size(117, 29);
            this.btnDPRValidate.TabIndex = 232;
            this.btnDPRValidate.Text = "Validate";
            this.btnDPRValidate.UseVisualStyleBackColor = true;
            this.btnDPRValidate.Click += new System.EventHandler(this.btnDPRValidate_Click);
            // 
            // btnDPRDelSel
            // 
            this.btnDPRDelSel.Location = new System.Drawing.Point(913, 23);
            this.btnDPRDelSel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDelSel.Name = "btnDPRDelSel";
            this.btnDPRDelSel.Size = new System.Drawing.Size(117, 29);
            this.btnDPRDelSel.TabIndex = 231;
            this.btnDPRDelSel.Text = "Del Sel";
            this.btnDPRDelSel.UseVisualStyleBackColor = true;
            this.btnDPRDelSel.Click += new System.EventHandler(this.btnDPRDelSel_Click);
            // 
            // btnDPRDelete
            // 
            this.btnDPRDelete.Location = new System.Drawing.Point(790, 23);
            this.btnDPRDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDelete.Name = "btnDPRDelete";
            this.btnDPRDelete.Size = new System.Drawing.Size(117, 29);
            this.btnDPRDelete.TabIndex = 220;
            this.btnDPRDelete.Text = "Delete";
            this.btnDPRDelete.UseVisualStyleBackColor = true;
            this.btnDPRDelete.Click += new System.EventHandler(this.btnDPRDelete_Click);
            // 
            // btnDPRWriteAll
            // 
            this.btnDPRWriteAll.Location = new System.Drawing.Point(1161, 23);
            this.btnDPRWriteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRWriteAll.Name = "btnDPRWriteAll";
            this.btnDPRWriteAll.Size = new System.Drawing.Size(117, 29);
            this.btnDPRWriteAll.TabIndex = 219;
            this.btnDPRWriteAll.Text = "Write All";
            this.btnDPRWriteAll.UseVisualStyleBackColor = true;
            this.btnDPRWriteAll.Click += new System.EventHandler(this.btnDPRWriteAll_Click);
            // 
            // btnDPRReadAll
            // 
            this.btnDPRReadAll.Location = new System.Drawing.Point(1037, 24);
            this.btnDPRReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRReadAll.Name = "btnDPRReadAll";
            this.btnDPRReadAll.Size = new System.Drawing.Size(117, 29);
            this.btnDPRReadAll.TabIndex = 218;
            this.btnDPRReadAll.Text = "Read All";
            this.btnDPRReadAll.UseVisualStyleBackColor = true;
            this.btnDPRReadAll.Click += new System.EventHandler(this.btnDPRReadAll_Click);
            // 
            // btnDPRUpdate
            // 
            this.btnDPRUpdate.Location = new System.Drawing.Point(666, 24);
            this.btnDPRUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRUpdate.Name = "btnDPRUpdate";
            this.btnDPRUpdate.Size = new System.Drawing.Size(117, 29);
            this.btnDPRUpdate.TabIndex = 217;
            this.btnDPRUpdate.Text = "Update Cur Row";
            this.btnDPRUpdate.UseVisualStyleBackColor = true;
            this.btnDPRUpdate.Click += new System.EventHandler(this.btnDPRUpdate_Click);
            // 
            // txtDPRDate
            // 
            this.txtDPRDate.Location = new System.Drawing.Point(68, 29);
            this.txtDPRDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDPRDate.Name = "txtDPRDate";
            this.txtDPRDate.Size = new System.Drawing.Size(107, 23);
            this.txtDPRDate.TabIndex = 215;
            this.txtDPRDate.TextChanged += new System.EventHandler(this.txtDPRDate_TextChanged);
            this.txtDPRDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtDPRDate_MouseDoubleClick);
            // 
            // btnDPRSave
            // 
            this.btnDPRSave.Location = new System.Drawing.Point(542, 23);
            this.btnDPRSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRSave.Name = "btnDPRSave";
            this.btnDPRSave.Size = new System.Drawing.Size(117, 29);
            this.btnDPRSave.TabIndex = 214;
            this.btnDPRSave.Text = "Save";
            this.btnDPRSave.UseVisualStyleBackColor = true;
            this.btnDPRSave.Click += new System.EventHandler(this.btnDPRSave_Click);
            // 
            // btnDPRDateNext
            // 
            this.btnDPRDateNext.Location = new System.Drawing.Point(182, 27);
            this.btnDPRDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDateNext.Name = "btnDPRDateNext";
            this.btnDPRDateNext.Size = new System.Drawing.Size(43, 28);
            this.btnDPRDateNext.TabIndex = 211;
            this.btnDPRDateNext.Text = ">";
            this.btnDPRDateNext.UseVisualStyleBackColor = true;
            this.btnDPRDateNext.Click += new System.EventHandler(this.btnDPRDateNext_Click);
            // 
            // btnDPRDatePre
            // 
            this.btnDPRDatePre.Location = new System.Drawing.Point(18, 27);
            this.btnDPRDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDatePre.Name = "btnDPRDatePre";
            this.btnDPRDatePre.Size = new System.Drawing.Size(43, 28);
            this.btnDPRDatePre.TabIndex = 209;
            this.btnDPRDatePre.Text = "<";
            this.btnDPRDatePre.UseVisualStyleBackColor = true;
            this.btnDPRDatePre.Click += new System.EventHandler(this.btnDPRDatePre_Click);
            // 
            // xDPRCalender
            // 
            this.xDPRCalender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xDPRCalender.Location = new System.Drawing.Point(37, 0);
            this.xDPRCalender.Margin = new System.Windows.Forms.Padding(10);
            this.xDPRCalender.Name = "xDPRCalender";
            this.xDPRCalender.TabIndex = 213;
            this.xDPRCalender.Visible = false;
            this.xDPRCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xDPRCalender_DateSelected);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDPR.Location = new System.Drawing.Point(0, 0);
            this.SpShDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(1346, 631);
            this.SpShDPR.TabIndex = 205;
            this.SpShDPR.Text = "spreadsheetControl1";
            this.SpShDPR.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPR_PopupMenuShowing);
            this.SpShDPR.Click += new System.EventHandler(this.SpShDPR_Click);
            this.SpShDPR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPR_MouseClick);
            // 
            // tabFilterRep
            // 
            this.tabFilterRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabFilterRep.Controls.Add(this.splitContainer16);
            this.tabFilterRep.Location = new System.Drawing.Point(4, 24);
            this.tabFilterRep.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabFilterRep.Name = "tabFilterRep";
            this.tabFilterRep.Padding = new System.Windows.Forms.Padding(6);
            this.tabFilterRep.Size = new System.Drawing.Size(1362, 721);
            this.tabFilterRep.TabIndex = 25;
            this.tabFilterRep.Text = "Filter Report";
            this.tabFilterRep.UseVisualStyleBackColor = true;
            // 
            // splitContainer16
            // 
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer16.IsSplitterFixed = true;
            this.splitContainer16.Location = new System.Drawing.Point(6, 6);
            this.splitContainer16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer16.Name = "splitContainer16";
            // 
            // splitContainer16.Panel1
            // 
            this.splitContainer16.Panel1.Controls.Add(this.TVFilter);
            // 
            // splitContainer16.Panel2
            // 
            this.splitContainer16.Panel2.Controls.Add(this.monthCalendar1);
            this.splitContainer16.Panel2.Controls.Add(this.SPSCRep);
            this.splitContainer16.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer16.SplitterDistance = 233;
            this.splitContainer16.SplitterWidth = 5;
            this.splitContainer16.TabIndex = 279;
            // 
            // TVFilter
            // 
            this.TVFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVFilter.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVFilter.HideSelection = false;
            this.TVFilter.Location = new System.Drawing.Point(0, 0);
            this.TVFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVFilter.Name = "TVFilter";
            this.TVFilter.Size = new System.Drawing.Size(233, 707);
            this.TVFilter.TabIndex = 267;
            this.TVFilter.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVFilter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVFilter_AfterSelect);
            this.TVFilter.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVFilter_NodeMouseDoubleClick);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.monthCalendar1.Location = new System.Drawing.Point(926, 152);
            this.monthCalendar1.Margin = new System.Windows.Forms.Padding(10);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 208;
            this.monthCalendar1.Visible = false;
            // 
            // SPSCRep
            // 
            this.SPSCRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCRep.Location = new System.Drawing.Point(0, 0);
            this.SPSCRep.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCRep.Name = "SPSCRep";
            this.SPSCRep.Size = new System.Drawing.Size(1110, 707);
            this.SPSCRep.TabIndex = 276;
            this.SPSCRep.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCRep_PopupMenuShowing);
            // 
            // tabWorkComplete
            // 
            this.tabWorkComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWorkComplete.Controls.Add(this.splitContainer7);
            this.tabWorkComplete.Location = new System.Drawing.Point(4, 24);
            this.tabWorkComplete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWorkComplete.Name = "tabWorkComplete";
            this.tabWorkComplete.Padding = new System.Windows.Forms.Padding(6);
            this.tabWorkComplete.Size = new System.Drawing.Size(1362, 721);
            this.tabWorkComplete.TabIndex = 7;
            this.tabWorkComplete.Text = "Work Complete";
            this.tabWorkComplete.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(6, 6);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.btnWCSet);
            this.splitContainer7.Panel1.Controls.Add(this.btnWCDelSelMonthWF);
            this.splitContainer7.Panel1.Controls.Add(this.btnWCSelComplete);
            this.splitContainer7.Panel1.Controls.Add(this.btnWCDelSelMonth);
            this.splitContainer7.Panel1.Controls.Add(this.btnWCReadFile);
            this.splitContainer7.Panel1.Controls.Add(this.btnWCSelInComplete);
            this.splitContainer7.Panel1.Controls.Add(this.btnWCWriteFile);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer8);
            this.splitContainer7.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer7.SplitterDistance = 78;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 270;
            // 
            // btnWCSet
            // 
            this.btnWCSet.Location = new System.Drawing.Point(18, 27);
            this.btnWCSet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCSet.Name = "btnWCSet";
            this.btnWCSet.Size = new System.Drawing.Size(152, 29);
            this.btnWCSet.TabIndex = 229;
            this.btnWCSet.Text = "Save";
            this.btnWCSet.UseVisualStyleBackColor = true;
            this.btnWCSet.Click += new System.EventHandler(this.btnWCSet_Click);
            // 
            // btnWCDelSelMonthWF
            // 
            this.btnWCDelSelMonthWF.Location = new System.Drawing.Point(176, 27);
            this.btnWCDelSelMonthWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCDelSelMonthWF.Name = "btnWCDelSelMonthWF";
            this.btnWCDelSelMonthWF.Size = new System.Drawing.Size(152, 29);
            this.btnWCDelSelMonthWF.TabIndex = 269;
            this.btnWCDelSelMonthWF.Text = "Delete";
            this.btnWCDelSelMonthWF.UseVisualStyleBackColor = true;
            this.btnWCDelSelMonthWF.Click += new System.EventHandler(this.btnWCDelSelMonthWF_Click);
            // 
            // btnWCSelComplete
            // 
            this.btnWCSelComplete.Location = new System.Drawing.Point(652, 27);
            this.btnWCSelComplete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCSelComplete.Name = "btnWCSelComplete";
            this.btnWCSelComplete.Size = new System.Drawing.Size(152, 29);
            this.btnWCSelComplete.TabIndex = 231;
            this.btnWCSelComplete.Text = "Selected - Complete";
            this.btnWCSelComplete.UseVisualStyleBackColor = true;
            this.btnWCSelComplete.Click += new System.EventHandler(this.btnWCSelComplete_Click);
            // 
            // btnWCDelSelMonth
            // 
            this.btnWCDelSelMonth.Location = new System.Drawing.Point(969, 27);
            this.btnWCDelSelMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCDelSelMonth.Name = "btnWCDelSelMonth";
            this.btnWCDelSelMonth.Size = new System.Drawing.Size(152, 29);
            this.btnWCDelSelMonth.TabIndex = 268;
            this.btnWCDelSelMonth.Text = "Delete By Month";
            this.btnWCDelSelMonth.UseVisualStyleBackColor = true;
            this.btnWCDelSelMonth.Click += new System.EventHandler(this.btnWCDelSelMonth_Click);
            // 
            // btnWCReadFile
            // 
            this.btnWCReadFile.Location = new System.Drawing.Point(493, 27);
            this.btnWCReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCReadFile.Name = "btnWCReadFile";
            this.btnWCReadFile.Size = new System.Drawing.Size(152, 29);
            this.btnWCReadFile.TabIndex = 233;
            this.btnWCReadFile.Text = "Read File";
            this.btnWCReadFile.UseVisualStyleBackColor = true;
            this.btnWCReadFile.Click += new System.EventHandler(this.btnWCReadFile_Click);
            // 
            // btnWCSelInComplete
            // 
            this.btnWCSelInComplete.Location = new System.Drawing.Point(811, 27);
            this.btnWCSelInComplete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCSelInComplete.Name = "btnWCSelInComplete";
            this.btnWCSelInComplete.Size = new System.Drawing.Size(152, 29);
            this.btnWCSelInComplete.TabIndex = 230;
            this.btnWCSelInComplete.Text = "Selected - InComplete";
            this.btnWCSelInComplete.UseVisualStyleBackColor = true;
            this.btnWCSelInComplete.Click += new System.EventHandler(this.btnWCSelInComplete_Click);
            // 
            // btnWCWriteFile
            // 
            this.btnWCWriteFile.Location = new System.Drawing.Point(335, 27);
            this.btnWCWriteFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCWriteFile.Name = "btnWCWriteFile";
            this.btnWCWriteFile.Size = new System.Drawing.Size(152, 29);
            this.btnWCWriteFile.TabIndex = 232;
            this.btnWCWriteFile.Text = "Write File";
            this.btnWCWriteFile.UseVisualStyleBackColor = true;
            this.btnWCWriteFile.Click += new System.EventHandler(this.btnWCWriteFile_Click);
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
            this.splitContainer8.Panel1.Controls.Add(this.TVWCMonth);
            this.splitContainer8.Panel1.Controls.Add(this.label13);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer8.Size = new System.Drawing.Size(1348, 624);
            this.splitContainer8.SplitterDistance = 233;
            this.splitContainer8.SplitterWidth = 5;
            this.splitContainer8.TabIndex = 0;
            // 
            // TVWCMonth
            // 
            this.TVWCMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWCMonth.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWCMonth.HideSelection = false;
            this.TVWCMonth.Location = new System.Drawing.Point(0, 32);
            this.TVWCMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWCMonth.Name = "TVWCMonth";
            this.TVWCMonth.Size = new System.Drawing.Size(231, 590);
            this.TVWCMonth.TabIndex = 266;
            this.TVWCMonth.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWCMonth.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWCMonth_AfterSelect);
            this.TVWCMonth.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVWCMonth_NodeMouseDoubleClick);
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Padding = new System.Windows.Forms.Padding(6);
            this.label13.Size = new System.Drawing.Size(231, 32);
            this.label13.TabIndex = 278;
            this.label13.Text = "Months (Till End)";
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.TVWCWF);
            this.splitContainer9.Panel1.Controls.Add(this.lblWcItems);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.SPSCWC);
            this.splitContainer9.Size = new System.Drawing.Size(1110, 624);
            this.splitContainer9.SplitterDistance = 350;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 0;
            // 
            // TVWCWF
            // 
            this.TVWCWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWCWF.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWCWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVWCWF.FullRowSelect = true;
            this.TVWCWF.HideSelection = false;
            this.TVWCWF.Location = new System.Drawing.Point(0, 32);
            this.TVWCWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWCWF.Name = "TVWCWF";
            this.TVWCWF.Size = new System.Drawing.Size(348, 590);
            this.TVWCWF.TabIndex = 110;
            this.TVWCWF.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWCWF.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWCWF_AfterSelect);
            // 
            // lblWcItems
            // 
            this.lblWcItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWcItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWcItems.Location = new System.Drawing.Point(0, 0);
            this.lblWcItems.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWcItems.Name = "lblWcItems";
            this.lblWcItems.Padding = new System.Windows.Forms.Padding(6);
            this.lblWcItems.Size = new System.Drawing.Size(348, 32);
            this.lblWcItems.TabIndex = 278;
            this.lblWcItems.Text = "WorkFront-Items";
            // 
            // SPSCWC
            // 
            this.SPSCWC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCWC.Location = new System.Drawing.Point(0, 0);
            this.SPSCWC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCWC.Name = "SPSCWC";
            this.SPSCWC.Size = new System.Drawing.Size(753, 622);
            this.SPSCWC.TabIndex = 1;
            this.SPSCWC.Text = "spreadsheetControl1";
            this.SPSCWC.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCWC_PopupMenuShowing_1);
            // 
            // tabReCon
            // 
            this.tabReCon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabReCon.Controls.Add(this.splitContainer1);
            this.tabReCon.Location = new System.Drawing.Point(4, 24);
            this.tabReCon.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabReCon.Name = "tabReCon";
            this.tabReCon.Padding = new System.Windows.Forms.Padding(6);
            this.tabReCon.Size = new System.Drawing.Size(1362, 721);
            this.tabReCon.TabIndex = 18;
            this.tabReCon.Text = "Reconcile";
            this.tabReCon.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(6, 6);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnReConStripChartSISWF);
            this.splitContainer1.Panel1.Controls.Add(this.btnReConnSI);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer1.SplitterDistance = 73;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 280;
            // 
            // btnReConStripChartSISWF
            // 
            this.btnReConStripChartSISWF.Location = new System.Drawing.Point(625, 27);
            this.btnReConStripChartSISWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReConStripChartSISWF.Name = "btnReConStripChartSISWF";
            this.btnReConStripChartSISWF.Size = new System.Drawing.Size(173, 29);
            this.btnReConStripChartSISWF.TabIndex = 275;
            this.btnReConStripChartSISWF.Text = "StripChart WF";
            this.btnReConStripChartSISWF.UseVisualStyleBackColor = true;
            this.btnReConStripChartSISWF.Click += new System.EventHandler(this.btnReConStripChartSISWF_Click);
            // 
            // btnReConnSI
            // 
            this.btnReConnSI.Location = new System.Drawing.Point(475, 27);
            this.btnReConnSI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReConnSI.Name = "btnReConnSI";
            this.btnReConnSI.Size = new System.Drawing.Size(144, 29);
            this.btnReConnSI.TabIndex = 206;
            this.btnReConnSI.Text = "ReConcile WF";
            this.btnReConnSI.UseVisualStyleBackColor = true;
            this.btnReConnSI.Click += new System.EventHandler(this.btnReConnSI_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TVReConnMonth);
            this.splitContainer2.Panel1.Controls.Add(this.label33);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1346, 627);
            this.splitContainer2.SplitterDistance = 233;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // TVReConnMonth
            // 
            this.TVReConnMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVReConnMonth.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReConnMonth.HideSelection = false;
            this.TVReConnMonth.Location = new System.Drawing.Point(0, 32);
            this.TVReConnMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVReConnMonth.Name = "TVReConnMonth";
            this.TVReConnMonth.Size = new System.Drawing.Size(233, 595);
            this.TVReConnMonth.TabIndex = 267;
            this.TVReConnMonth.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVReConnMonth.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVReConnMonth_AfterSelect);
            // 
            // label33
            // 
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label33.Dock = System.Windows.Forms.DockStyle.Top;
            this.label33.Location = new System.Drawing.Point(0, 0);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Padding = new System.Windows.Forms.Padding(6);
            this.label33.Size = new System.Drawing.Size(233, 32);
            this.label33.TabIndex = 278;
            this.label33.Text = "Months (Work-Complete)";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.TVReConnItem);
            this.splitContainer3.Panel1.Controls.Add(this.label34);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.SpShReConn);
            this.splitContainer3.Size = new System.Drawing.Size(1108, 627);
            this.splitContainer3.SplitterDistance = 350;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // TVReConnItem
            // 
            this.TVReConnItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVReConnItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReConnItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVReConnItem.FullRowSelect = true;
            this.TVReConnItem.HideSelection = false;
            this.TVReConnItem.Location = new System.Drawing.Point(0, 32);
            this.TVReConnItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVReConnItem.Name = "TVReConnItem";
            this.TVReConnItem.Size = new System.Drawing.Size(350, 595);
            this.TVReConnItem.TabIndex = 101;
            this.TVReConnItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVReConnItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVReConnItem_AfterSelect);
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label34.Dock = System.Windows.Forms.DockStyle.Top;
            this.label34.Location = new System.Drawing.Point(0, 0);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Padding = new System.Windows.Forms.Padding(6);
            this.label34.Size = new System.Drawing.Size(350, 32);
            this.label34.TabIndex = 279;
            this.label34.Text = "WF-Items (DPR)";
            // 
            // SpShReConn
            // 
            this.SpShReConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShReConn.Location = new System.Drawing.Point(0, 0);
            this.SpShReConn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShReConn.Name = "SpShReConn";
            this.SpShReConn.Size = new System.Drawing.Size(753, 627);
            this.SpShReConn.TabIndex = 278;
            this.SpShReConn.Text = "spreadsheetControl1";
            this.SpShReConn.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShReConn_PopupMenuShowing);
            // 
            // tabInValData
            // 
            this.tabInValData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabInValData.Controls.Add(this.splitContainer6);
            this.tabInValData.Location = new System.Drawing.Point(4, 24);
            this.tabInValData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabInValData.Name = "tabInValData";
            this.tabInValData.Padding = new System.Windows.Forms.Padding(6);
            this.tabInValData.Size = new System.Drawing.Size(1362, 721);
            this.tabInValData.TabIndex = 11;
            this.tabInValData.Text = "Invalid  Data";
            this.tabInValData.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(6, 6);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.btnInValidWFItem);
            this.splitContainer6.Panel1.Controls.Add(this.btnInValDel);
            this.splitContainer6.Panel1.Controls.Add(this.btnShowInValid);
            this.splitContainer6.Panel1.Controls.Add(this.lblInValidMonth);
            this.splitContainer6.Panel1.Controls.Add(this.label18);
            this.splitContainer6.Panel1.Controls.Add(this.lblInValidDPR);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.SPSCInValid);
            this.splitContainer6.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer6.SplitterDistance = 69;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 277;
            // 
            // btnInValidWFItem
            // 
            this.btnInValidWFItem.Location = new System.Drawing.Point(1174, 24);
            this.btnInValidWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnInValidWFItem.Name = "btnInValidWFItem";
            this.btnInValidWFItem.Size = new System.Drawing.Size(107, 29);
            this.btnInValidWFItem.TabIndex = 285;
            this.btnInValidWFItem.Text = "InValid WF-Item";
            this.btnInValidWFItem.UseVisualStyleBackColor = true;
            this.btnInValidWFItem.Click += new System.EventHandler(this.btnInValidItem_Click);
            // 
            // btnInValDel
            // 
            this.btnInValDel.Location = new System.Drawing.Point(1059, 24);
            this.btnInValDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnInValDel.Name = "btnInValDel";
            this.btnInValDel.Size = new System.Drawing.Size(107, 29);
            this.btnInValDel.TabIndex = 277;
            this.btnInValDel.Text = "Delete InValid";
            this.btnInValDel.UseVisualStyleBackColor = true;
            this.btnInValDel.Click += new System.EventHandler(this.btnInValDel_Click);
            // 
            // btnShowInValid
            // 
            this.btnShowInValid.Location = new System.Drawing.Point(945, 24);
            this.btnShowInValid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnShowInValid.Name = "btnShowInValid";
            this.btnShowInValid.Size = new System.Drawing.Size(107, 29);
            this.btnShowInValid.TabIndex = 230;
            this.btnShowInValid.Text = "Validate";
            this.btnShowInValid.UseVisualStyleBackColor = true;
            this.btnShowInValid.Click += new System.EventHandler(this.btnShowInValidDesQty_Click);
            // 
            // lblInValidMonth
            // 
            this.lblInValidMonth.AutoSize = true;
            this.lblInValidMonth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInValidMonth.Location = new System.Drawing.Point(9, 20);
            this.lblInValidMonth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInValidMonth.Name = "lblInValidMonth";
            this.lblInValidMonth.Size = new System.Drawing.Size(43, 16);
            this.lblInValidMonth.TabIndex = 272;
            this.lblInValidMonth.Text = "Month";
            this.lblInValidMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.Location = new System.Drawing.Point(454, 2);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 16);
            this.label18.TabIndex = 276;
            this.label18.Text = "Achived Phase";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInValidDPR
            // 
            this.lblInValidDPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInValidDPR.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInValidDPR.Location = new System.Drawing.Point(450, 23);
            this.lblInValidDPR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInValidDPR.Name = "lblInValidDPR";
            this.lblInValidDPR.Size = new System.Drawing.Size(240, 29);
            this.lblInValidDPR.TabIndex = 275;
            this.lblInValidDPR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInValidDPR.Click += new System.EventHandler(this.lblInValidDesQtyAchPh_Click);
            // 
            // SPSCInValid
            // 
            this.SPSCInValid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCInValid.Location = new System.Drawing.Point(0, 0);
            this.SPSCInValid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCInValid.Name = "SPSCInValid";
            this.SPSCInValid.Size = new System.Drawing.Size(1346, 631);
            this.SPSCInValid.TabIndex = 279;
            this.SPSCInValid.Text = "spreadsheetControl1";
            this.SPSCInValid.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCInValidZeroDesQty_PopupMenuShowing);
            // 
            // tabStrWFItems
            // 
            this.tabStrWFItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStrWFItems.Controls.Add(this.splitContainer21);
            this.tabStrWFItems.Location = new System.Drawing.Point(4, 24);
            this.tabStrWFItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStrWFItems.Name = "tabStrWFItems";
            this.tabStrWFItems.Padding = new System.Windows.Forms.Padding(6);
            this.tabStrWFItems.Size = new System.Drawing.Size(1362, 721);
            this.tabStrWFItems.TabIndex = 16;
            this.tabStrWFItems.Text = "Str-WF-Items";
            this.tabStrWFItems.UseVisualStyleBackColor = true;
            // 
            // splitContainer21
            // 
            this.splitContainer21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer21.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer21.IsSplitterFixed = true;
            this.splitContainer21.Location = new System.Drawing.Point(6, 6);
            this.splitContainer21.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer21.Name = "splitContainer21";
            // 
            // splitContainer21.Panel1
            // 
            this.splitContainer21.Panel1.Controls.Add(this.TVStrWFItem);
            this.splitContainer21.Panel1.Controls.Add(this.label17);
            // 
            // splitContainer21.Panel2
            // 
            this.splitContainer21.Panel2.Controls.Add(this.TLStrWFItem);
            this.splitContainer21.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer21.SplitterDistance = 454;
            this.splitContainer21.SplitterWidth = 5;
            this.splitContainer21.TabIndex = 0;
            // 
            // TVStrWFItem
            // 
            this.TVStrWFItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVStrWFItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVStrWFItem.HideSelection = false;
            this.TVStrWFItem.Location = new System.Drawing.Point(0, 32);
            this.TVStrWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVStrWFItem.Name = "TVStrWFItem";
            this.TVStrWFItem.Size = new System.Drawing.Size(452, 673);
            this.TVStrWFItem.TabIndex = 280;
            this.TVStrWFItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVStrWFItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVStrWFItem_AfterSelect);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(6);
            this.label17.Size = new System.Drawing.Size(452, 32);
            this.label17.TabIndex = 281;
            this.label17.Text = "ST Types";
            // 
            // TLStrWFItem
            // 
            this.TLStrWFItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLStrWFItem.Location = new System.Drawing.Point(0, 0);
            this.TLStrWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TLStrWFItem.MinWidth = 23;
            this.TLStrWFItem.Name = "TLStrWFItem";
            this.TLStrWFItem.Size = new System.Drawing.Size(887, 705);
            this.TLStrWFItem.TabIndex = 0;
            this.TLStrWFItem.TreeLevelWidth = 21;
            // 
            // tabUserData
            // 
            this.tabUserData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabUserData.Controls.Add(this.splitContainer14);
            this.tabUserData.Location = new System.Drawing.Point(4, 24);
            this.tabUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabUserData.Name = "tabUserData";
            this.tabUserData.Padding = new System.Windows.Forms.Padding(6);
            this.tabUserData.Size = new System.Drawing.Size(1362, 721);
            this.tabUserData.TabIndex = 20;
            this.tabUserData.Text = "User Data";
            this.tabUserData.UseVisualStyleBackColor = true;
            // 
            // splitContainer14
            // 
            this.splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer14.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer14.IsSplitterFixed = true;
            this.splitContainer14.Location = new System.Drawing.Point(6, 6);
            this.splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer14.Name = "splitContainer14";
            this.splitContainer14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer14.Panel1
            // 
            this.splitContainer14.Panel1.Controls.Add(this.splitContainer23);
            // 
            // splitContainer14.Panel2
            // 
            this.splitContainer14.Panel2.Controls.Add(this.splitContainer22);
            this.splitContainer14.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer14.SplitterDistance = 68;
            this.splitContainer14.SplitterWidth = 5;
            this.splitContainer14.TabIndex = 3;
            // 
            // splitContainer23
            // 
            this.splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer23.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer23.IsSplitterFixed = true;
            this.splitContainer23.Location = new System.Drawing.Point(0, 0);
            this.splitContainer23.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer23.Name = "splitContainer23";
            // 
            // splitContainer23.Panel1
            // 
            this.splitContainer23.Panel1.Controls.Add(this.btnUserDataDatePre);
            this.splitContainer23.Panel1.Controls.Add(this.txtUserDataDate);
            this.splitContainer23.Panel1.Controls.Add(this.btnUserDateNext);
            // 
            // splitContainer23.Panel2
            // 
            this.splitContainer23.Panel2.Controls.Add(this.splitContainer24);
            this.splitContainer23.Size = new System.Drawing.Size(1348, 68);
            this.splitContainer23.SplitterDistance = 350;
            this.splitContainer23.SplitterWidth = 5;
            this.splitContainer23.TabIndex = 232;
            // 
            // btnUserDataDatePre
            // 
            this.btnUserDataDatePre.Location = new System.Drawing.Point(40, 17);
            this.btnUserDataDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserDataDatePre.Name = "btnUserDataDatePre";
            this.btnUserDataDatePre.Size = new System.Drawing.Size(43, 28);
            this.btnUserDataDatePre.TabIndex = 209;
            this.btnUserDataDatePre.Text = "<";
            this.btnUserDataDatePre.UseVisualStyleBackColor = true;
            this.btnUserDataDatePre.Click += new System.EventHandler(this.btnUserDataDatePre_Click);
            // 
            // txtUserDataDate
            // 
            this.txtUserDataDate.Location = new System.Drawing.Point(90, 21);
            this.txtUserDataDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserDataDate.Name = "txtUserDataDate";
            this.txtUserDataDate.Size = new System.Drawing.Size(107, 23);
            this.txtUserDataDate.TabIndex = 215;
            this.txtUserDataDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUserDataDate.DoubleClick += new System.EventHandler(this.txtUserDataDate_DoubleClick);
            // 
            // btnUserDateNext
            // 
            this.btnUserDateNext.Location = new System.Drawing.Point(204, 18);
            this.btnUserDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserDateNext.Name = "btnUserDateNext";
            this.btnUserDateNext.Size = new System.Drawing.Size(43, 28);
            this.btnUserDateNext.TabIndex = 211;
            this.btnUserDateNext.Text = ">";
            this.btnUserDateNext.UseVisualStyleBackColor = true;
            this.btnUserDateNext.Click += new System.EventHandler(this.btnUserDateNext_Click);
            // 
            // splitContainer24
            // 
            this.splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer24.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer24.IsSplitterFixed = true;
            this.splitContainer24.Location = new System.Drawing.Point(0, 0);
            this.splitContainer24.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer24.Name = "splitContainer24";
            // 
            // splitContainer24.Panel1
            // 
            this.splitContainer24.Panel1.Controls.Add(this.rbtnUserDataDay);
            this.splitContainer24.Panel1.Controls.Add(this.rbtnUserDataAll);
            this.splitContainer24.Panel1.Controls.Add(this.rbtnUserDataMonth);
            // 
            // splitContainer24.Panel2
            // 
            this.splitContainer24.Panel2.Controls.Add(this.btnUserDataShow);
            this.splitContainer24.Size = new System.Drawing.Size(993, 68);
            this.splitContainer24.SplitterDistance = 373;
            this.splitContainer24.SplitterWidth = 5;
            this.splitContainer24.TabIndex = 232;
            // 
            // rbtnUserDataDay
            // 
            this.rbtnUserDataDay.AutoSize = true;
            this.rbtnUserDataDay.Checked = true;
            this.rbtnUserDataDay.Location = new System.Drawing.Point(24, 23);
            this.rbtnUserDataDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnUserDataDay.Name = "rbtnUserDataDay";
            this.rbtnUserDataDay.Size = new System.Drawing.Size(45, 19);
            this.rbtnUserDataDay.TabIndex = 229;
            this.rbtnUserDataDay.TabStop = true;
            this.rbtnUserDataDay.Text = "Day";
            this.rbtnUserDataDay.UseVisualStyleBackColor = true;
            this.rbtnUserDataDay.Click += new System.EventHandler(this.rbtnUserDataDay_Click);
            // 
            // rbtnUserDataAll
            // 
            this.rbtnUserDataAll.AutoSize = true;
            this.rbtnUserDataAll.Location = new System.Drawing.Point(183, 23);
            this.rbtnUserDataAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnUserDataAll.Name = "rbtnUserDataAll";
            this.rbtnUserDataAll.Size = new System.Drawing.Size(39, 19);
            this.rbtnUserDataAll.TabIndex = 231;
            this.rbtnUserDataAll.Text = "All";
            this.rbtnUserDataAll.UseVisualStyleBackColor = true;
            this.rbtnUserDataAll.Click += new System.EventHandler(this.rbtnUserDataAll_Click);
            // 
            // rbtnUserDataMonth
            // 
            this.rbtnUserDataMonth.AutoSize = true;
            this.rbtnUserDataMonth.Location = new System.Drawing.Point(98, 23);
            this.rbtnUserDataMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnUserDataMonth.Name = "rbtnUserDataMonth";
            this.rbtnUserDataMonth.Size = new System.Drawing.Size(61, 19);
            this.rbtnUserDataMonth.TabIndex = 230;
            this.rbtnUserDataMonth.Text = "Month";
            this.rbtnUserDataMonth.UseVisualStyleBackColor = true;
            this.rbtnUserDataMonth.Click += new System.EventHandler(this.rbtnUserDataMonth_Click);
            // 
            // btnUserDataShow
            // 
            this.btnUserDataShow.Location = new System.Drawing.Point(43, 18);
            this.btnUserDataShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserDataShow.Name = "btnUserDataShow";
            this.btnUserDataShow.Size = new System.Drawing.Size(117, 29);
            this.btnUserDataShow.TabIndex = 214;
            this.btnUserDataShow.Text = "Show";
            this.btnUserDataShow.UseVisualStyleBackColor = true;
            this.btnUserDataShow.Click += new System.EventHandler(this.btnUserDataShow_Click);
            // 
            // splitContainer22
            // 
            this.splitContainer22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer22.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer22.IsSplitterFixed = true;
            this.splitContainer22.Location = new System.Drawing.Point(0, 0);
            this.splitContainer22.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            this.splitContainer22.Panel1.Controls.Add(this.xUserDataCalender);
            this.splitContainer22.Panel1.Controls.Add(this.TVUserData);
            this.splitContainer22.Panel1.Controls.Add(this.label4);
            // 
            // splitContainer22.Panel2
            // 
            this.splitContainer22.Panel2.Controls.Add(this.SpShUserData);
            this.splitContainer22.Size = new System.Drawing.Size(1348, 634);
            this.splitContainer22.SplitterDistance = 350;
            this.splitContainer22.SplitterWidth = 5;
            this.splitContainer22.TabIndex = 214;
            // 
            // xUserDataCalender
            // 
            this.xUserDataCalender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xUserDataCalender.Location = new System.Drawing.Point(24, 43);
            this.xUserDataCalender.Margin = new System.Windows.Forms.Padding(10);
            this.xUserDataCalender.Name = "xUserDataCalender";
            this.xUserDataCalender.TabIndex = 213;
            this.xUserDataCalender.Visible = false;
            this.xUserDataCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xUserDataCalender_DateSelected);
            // 
            // TVUserData
            // 
            this.TVUserData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVUserData.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVUserData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVUserData.FullRowSelect = true;
            this.TVUserData.HideSelection = false;
            this.TVUserData.Location = new System.Drawing.Point(0, 32);
            this.TVUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVUserData.Name = "TVUserData";
            this.TVUserData.Size = new System.Drawing.Size(348, 600);
            this.TVUserData.TabIndex = 278;
            this.TVUserData.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUserData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVUserData_AfterSelect);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(6);
            this.label4.Size = new System.Drawing.Size(348, 32);
            this.label4.TabIndex = 279;
            this.label4.Text = "User Names";
            // 
            // SpShUserData
            // 
            this.SpShUserData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShUserData.Location = new System.Drawing.Point(0, 0);
            this.SpShUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShUserData.Name = "SpShUserData";
            this.SpShUserData.Size = new System.Drawing.Size(991, 632);
            this.SpShUserData.TabIndex = 206;
            this.SpShUserData.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShUserData_PopupMenuShowing);
            // 
            // tabImages
            // 
            this.tabImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabImages.Controls.Add(this.splitContainer4);
            this.tabImages.Location = new System.Drawing.Point(4, 24);
            this.tabImages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabImages.Name = "tabImages";
            this.tabImages.Padding = new System.Windows.Forms.Padding(6);
            this.tabImages.Size = new System.Drawing.Size(1362, 721);
            this.tabImages.TabIndex = 21;
            this.tabImages.Text = "Images";
            this.tabImages.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(6, 6);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer25);
            this.splitContainer4.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer4.SplitterDistance = 67;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 3;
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
            this.splitContainer5.Panel1.Controls.Add(this.btnImagesDatePre);
            this.splitContainer5.Panel1.Controls.Add(this.txtImagesDate);
            this.splitContainer5.Panel1.Controls.Add(this.btnImagesDateNext);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer5.Size = new System.Drawing.Size(1348, 67);
            this.splitContainer5.SplitterDistance = 350;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 232;
            // 
            // btnImagesDatePre
            // 
            this.btnImagesDatePre.Location = new System.Drawing.Point(40, 17);
            this.btnImagesDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImagesDatePre.Name = "btnImagesDatePre";
            this.btnImagesDatePre.Size = new System.Drawing.Size(43, 28);
            this.btnImagesDatePre.TabIndex = 209;
            this.btnImagesDatePre.Text = "<";
            this.btnImagesDatePre.UseVisualStyleBackColor = true;
            this.btnImagesDatePre.Click += new System.EventHandler(this.btnImagesDatePre_Click);
            // 
            // txtImagesDate
            // 
            this.txtImagesDate.Location = new System.Drawing.Point(90, 21);
            this.txtImagesDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtImagesDate.Name = "txtImagesDate";
            this.txtImagesDate.Size = new System.Drawing.Size(107, 23);
            this.txtImagesDate.TabIndex = 215;
            this.txtImagesDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtImagesDate.DoubleClick += new System.EventHandler(this.txtImagesDate_DoubleClick);
            // 
            // btnImagesDateNext
            // 
            this.btnImagesDateNext.Location = new System.Drawing.Point(204, 18);
            this.btnImagesDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImagesDateNext.Name = "btnImagesDateNext";
            this.btnImagesDateNext.Size = new System.Drawing.Size(43, 28);
            this.btnImagesDateNext.TabIndex = 211;
            this.btnImagesDateNext.Text = ">";
            this.btnImagesDateNext.UseVisualStyleBackColor = true;
            this.btnImagesDateNext.Click += new System.EventHandler(this.btnImagesDateNext_Click);
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.IsSplitterFixed = true;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.rbtnImagesAll);
            this.splitContainer12.Panel1.Controls.Add(this.rbtnImagesDay);
            this.splitContainer12.Panel1.Controls.Add(this.rbtnImagesMonth);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.btnImagesOpen);
            this.splitContainer12.Panel2.Controls.Add(this.chkImagesSaveToLocal);
            this.splitContainer12.Panel2.Controls.Add(this.btnImagesShow);
            this.splitContainer12.Size = new System.Drawing.Size(993, 67);
            this.splitContainer12.SplitterDistance = 373;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 232;
            // 
            // rbtnImagesAll
            // 
            this.rbtnImagesAll.AutoSize = true;
            this.rbtnImagesAll.Location = new System.Drawing.Point(183, 23);
            this.rbtnImagesAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnImagesAll.Name = "rbtnImagesAll";
            this.rbtnImagesAll.Size = new System.Drawing.Size(39, 19);
            this.rbtnImagesAll.TabIndex = 231;
            this.rbtnImagesAll.Text = "All";
            this.rbtnImagesAll.UseVisualStyleBackColor = true;
            // 
            // rbtnImagesDay
            // 
            this.rbtnImagesDay.AutoSize = true;
            this.rbtnImagesDay.Checked = true;
            this.rbtnImagesDay.Location = new System.Drawing.Point(24, 23);
            this.rbtnImagesDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnImagesDay.Name = "rbtnImagesDay";
            this.rbtnImagesDay.Size = new System.Drawing.Size(45, 19);
            this.rbtnImagesDay.TabIndex = 229;
            this.rbtnImagesDay.TabStop = true;
            this.rbtnImagesDay.Text = "Day";
            this.rbtnImagesDay.UseVisualStyleBackColor = true;
            // 
            // rbtnImagesMonth
            // 
            this.rbtnImagesMonth.AutoSize = true;
            this.rbtnImagesMonth.Location = new System.Drawing.Point(98, 23);
            this.rbtnImagesMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnImagesMonth.Name = "rbtnImagesMonth";
            this.rbtnImagesMonth.Size = new System.Drawing.Size(61, 19);
            this.rbtnImagesMonth.TabIndex = 230;
            this.rbtnImagesMonth.Text = "Month";
            this.rbtnImagesMonth.UseVisualStyleBackColor = true;
            // 
            // btnImagesOpen
            // 
            this.btnImagesOpen.Location = new System.Drawing.Point(488, 18);
            this.btnImagesOpen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImagesOpen.Name = "btnImagesOpen";
            this.btnImagesOpen.Size = new System.Drawing.Size(117, 29);
            this.btnImagesOpen.TabIndex = 256;
            this.btnImagesOpen.Text = "Open";
            this.btnImagesOpen.UseVisualStyleBackColor = true;
            this.btnImagesOpen.Click += new System.EventHandler(this.btnImagesOpen_Click);
            // 
            // chkImagesSaveToLocal
            // 
            this.chkImagesSaveToLocal.AutoSize = true;
            this.chkImagesSaveToLocal.Location = new System.Drawing.Point(175, 22);
            this.chkImagesSaveToLocal.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkImagesSaveToLocal.Name = "chkImagesSaveToLocal";
            this.chkImagesSaveToLocal.Size = new System.Drawing.Size(132, 19);
            this.chkImagesSaveToLocal.TabIndex = 216;
            this.chkImagesSaveToLocal.Text = "Save To Local Folder";
            this.chkImagesSaveToLocal.UseVisualStyleBackColor = true;
            this.chkImagesSaveToLocal.CheckedChanged += new System.EventHandler(this.chkImagesSaveToLocal_CheckedChanged);
            // 
            // btnImagesShow
            // 
            this.btnImagesShow.Location = new System.Drawing.Point(44, 18);
            this.btnImagesShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImagesShow.Name = "btnImagesShow";
            this.btnImagesShow.Size = new System.Drawing.Size(117, 29);
            this.btnImagesShow.TabIndex = 214;
            this.btnImagesShow.Text = "Show";
            this.btnImagesShow.UseVisualStyleBackColor = true;
            this.btnImagesShow.Click += new System.EventHandler(this.btnImagesShow_Click);
            // 
            // splitContainer25
            // 
            this.splitContainer25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer25.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer25.IsSplitterFixed = true;
            this.splitContainer25.Location = new System.Drawing.Point(0, 0);
            this.splitContainer25.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer25.Name = "splitContainer25";
            // 
            // splitContainer25.Panel1
            // 
            this.splitContainer25.Panel1.Controls.Add(this.xCalImages);
            this.splitContainer25.Panel1.Controls.Add(this.TVImagesSelection);
            this.splitContainer25.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer25.Panel2
            // 
            this.splitContainer25.Panel2.Controls.Add(this.splitContainer26);
            this.splitContainer25.Size = new System.Drawing.Size(1348, 635);
            this.splitContainer25.SplitterDistance = 350;
            this.splitContainer25.SplitterWidth = 5;
            this.splitContainer25.TabIndex = 214;
            // 
            // xCalImages
            // 
            this.xCalImages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xCalImages.Location = new System.Drawing.Point(40, 72);
            this.xCalImages.Margin = new System.Windows.Forms.Padding(10);
            this.xCalImages.Name = "xCalImages";
            this.xCalImages.TabIndex = 213;
            this.xCalImages.Visible = false;
            this.xCalImages.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalImages_DateSelected);
            // 
            // TVImagesSelection
            // 
            this.TVImagesSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVImagesSelection.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVImagesSelection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVImagesSelection.FullRowSelect = true;
            this.TVImagesSelection.HideSelection = false;
            this.TVImagesSelection.Location = new System.Drawing.Point(0, 32);
            this.TVImagesSelection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVImagesSelection.Name = "TVImagesSelection";
            this.TVImagesSelection.Size = new System.Drawing.Size(348, 601);
            this.TVImagesSelection.TabIndex = 278;
            this.TVImagesSelection.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVImagesSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVImagesSelection_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6);
            this.label1.Size = new System.Drawing.Size(348, 32);
            this.label1.TabIndex = 279;
            this.label1.Text = "User Names";
            // 
            // splitContainer26
            // 
            this.splitContainer26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer26.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer26.IsSplitterFixed = true;
            this.splitContainer26.Location = new System.Drawing.Point(0, 0);
            this.splitContainer26.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer26.Name = "splitContainer26";
            this.splitContainer26.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer26.Panel1
            // 
            this.splitContainer26.Panel1.Controls.Add(this.SpShImages);
            // 
            // splitContainer26.Panel2
            // 
            this.splitContainer26.Panel2.Controls.Add(this.PB);
            this.splitContainer26.Size = new System.Drawing.Size(993, 635);
            this.splitContainer26.SplitterDistance = 173;
            this.splitContainer26.SplitterWidth = 5;
            this.splitContainer26.TabIndex = 233;
            // 
            // SpShImages
            // 
            this.SpShImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShImages.Location = new System.Drawing.Point(0, 0);
            this.SpShImages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShImages.Name = "SpShImages";
            this.SpShImages.Size = new System.Drawing.Size(991, 171);
            this.SpShImages.TabIndex = 206;
            // 
            // PB
            // 
            this.PB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PB.Location = new System.Drawing.Point(0, 0);
            this.PB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(991, 455);
            this.PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB.TabIndex = 0;
            this.PB.TabStop = false;
            this.PB.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB_MouseDown);
            this.PB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PB_MouseMove);
            this.PB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB_MouseUp);
            // 
            // tabApp12
            // 
            this.tabApp12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabApp12.Controls.Add(this.splitContainer18);
            this.tabApp12.Location = new System.Drawing.Point(4, 24);
            this.tabApp12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabApp12.Name = "tabApp12";
            this.tabApp12.Padding = new System.Windows.Forms.Padding(6);
            this.tabApp12.Size = new System.Drawing.Size(1362, 721);
            this.tabApp12.TabIndex = 24;
            this.tabApp12.Text = "Approval 1-2";
            this.tabApp12.UseVisualStyleBackColor = true;
            // 
            // splitContainer18
            // 
            this.splitContainer18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer18.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer18.IsSplitterFixed = true;
            this.splitContainer18.Location = new System.Drawing.Point(6, 6);
            this.splitContainer18.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer18.Name = "splitContainer18";
            this.splitContainer18.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer18.Panel1
            // 
            this.splitContainer18.Panel1.Controls.Add(this.label8);
            this.splitContainer18.Panel1.Controls.Add(this.txtApp12Remark);
            this.splitContainer18.Panel1.Controls.Add(this.btnAppExit);
            this.splitContainer18.Panel1.Controls.Add(this.btnApp12OnHold2);
            this.splitContainer18.Panel1.Controls.Add(this.btnApp12Rejected2);
            this.splitContainer18.Panel1.Controls.Add(this.btnApp12Approval2);
            this.splitContainer18.Panel1.Controls.Add(this.btnApp12OnHold1);
            this.splitContainer18.Panel1.Controls.Add(this.btnApp12Rejected1);
            this.splitContainer18.Panel1.Controls.Add(this.btnApp12Approval1);
            this.splitContainer18.Panel1.Controls.Add(this.txtApp12Date);
            this.splitContainer18.Panel1.Controls.Add(this.btnApp12DateNext);
            this.splitContainer18.Panel1.Controls.Add(this.btnApp12DatePre);
            // 
            // splitContainer18.Panel2
            // 
            this.splitContainer18.Panel2.Controls.Add(this.xCalApprovalDate);
            this.splitContainer18.Panel2.Controls.Add(this.SpShApp12);
            this.splitContainer18.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer18.SplitterDistance = 66;
            this.splitContainer18.SplitterWidth = 5;
            this.splitContainer18.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(894, 9);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 16);
            this.label8.TabIndex = 228;
            this.label8.Text = "Remark";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp12Remark
            // 
            this.txtApp12Remark.Location = new System.Drawing.Point(890, 30);
            this.txtApp12Remark.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp12Remark.Name = "txtApp12Remark";
            this.txtApp12Remark.Size = new System.Drawing.Size(234, 23);
            this.txtApp12Remark.TabIndex = 227;
            this.txtApp12Remark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnAppExit
            // 
            this.btnAppExit.Location = new System.Drawing.Point(1354, 27);
            this.btnAppExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppExit.Name = "btnAppExit";
            this.btnAppExit.Size = new System.Drawing.Size(103, 29);
            this.btnAppExit.TabIndex = 226;
            this.btnAppExit.Text = "Exit 123";
            this.btnAppExit.UseVisualStyleBackColor = true;
            this.btnAppExit.Click += new System.EventHandler(this.btnAppExit_Click);
            // 
            // btnApp12OnHold2
            // 
            this.btnApp12OnHold2.Location = new System.Drawing.Point(780, 27);
            this.btnApp12OnHold2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12OnHold2.Name = "btnApp12OnHold2";
            this.btnApp12OnHold2.Size = new System.Drawing.Size(103, 29);
            this.btnApp12OnHold2.TabIndex = 222;
            this.btnApp12OnHold2.Text = "On Hold 2";
            this.btnApp12OnHold2.UseVisualStyleBackColor = true;
            this.btnApp12OnHold2.Click += new System.EventHandler(this.btnApp12OnHold2_Click);
            // 
            // btnApp12Rejected2
            // 
            this.btnApp12Rejected2.Location = new System.Drawing.Point(671, 27);
            this.btnApp12Rejected2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12Rejected2.Name = "btnApp12Rejected2";
            this.btnApp12Rejected2.Size = new System.Drawing.Size(103, 29);
            this.btnApp12Rejected2.TabIndex = 221;
            this.btnApp12Rejected2.Text = "Rejected 2";
            this.btnApp12Rejected2.UseVisualStyleBackColor = true;
            this.btnApp12Rejected2.Click += new System.EventHandler(this.btnApp12Rejected2_Click);
            // 
            // btnApp12Approval2
            // 
            this.btnApp12Approval2.Location = new System.Drawing.Point(561, 27);
            this.btnApp12Approval2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12Approval2.Name = "btnApp12Approval2";
            this.btnApp12Approval2.Size = new System.Drawing.Size(103, 29);
            this.btnApp12Approval2.TabIndex = 220;
            this.btnApp12Approval2.Text = "Approval 2";
            this.btnApp12Approval2.UseVisualStyleBackColor = true;
            this.btnApp12Approval2.Click += new System.EventHandler(this.btnApp12Approval2_Click);
            // 
            // btnApp12OnHold1
            // 
            this.btnApp12OnHold1.Location = new System.Drawing.Point(451, 27);
            this.btnApp12OnHold1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12OnHold1.Name = "btnApp12OnHold1";
            this.btnApp12OnHold1.Size = new System.Drawing.Size(103, 29);
            this.btnApp12OnHold1.TabIndex = 219;
            this.btnApp12OnHold1.Text = "OnHold 1";
            this.btnApp12OnHold1.UseVisualStyleBackColor = true;
            this.btnApp12OnHold1.Click += new System.EventHandler(this.btnApp12OnHold1_Click);
            // 
            // btnApp12Rejected1
            // 
            this.btnApp12Rejected1.Location = new System.Drawing.Point(342, 27);
            this.btnApp12Rejected1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12Rejected1.Name = "btnApp12Rejected1";
            this.btnApp12Rejected1.Size = new System.Drawing.Size(103, 29);
            this.btnApp12Rejected1.TabIndex = 218;
            this.btnApp12Rejected1.Text = "Rejected 1";
            this.btnApp12Rejected1.UseVisualStyleBackColor = true;
            this.btnApp12Rejected1.Click += new System.EventHandler(this.btnApp12Rejected1_Click);
            // 
            // btnApp12Approval1
            // 
            this.btnApp12Approval1.Location = new System.Drawing.Point(232, 27);
            this.btnApp12Approval1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12Approval1.Name = "btnApp12Approval1";
            this.btnApp12Approval1.Size = new System.Drawing.Size(103, 29);
            this.btnApp12Approval1.TabIndex = 217;
            this.btnApp12Approval1.Text = "Approval 1";
            this.btnApp12Approval1.UseVisualStyleBackColor = true;
            this.btnApp12Approval1.Click += new System.EventHandler(this.btnApp12_Click);
            // 
            // txtApp12Date
            // 
            this.txtApp12Date.Location = new System.Drawing.Point(68, 29);
            this.txtApp12Date.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp12Date.Name = "txtApp12Date";
            this.txtApp12Date.Size = new System.Drawing.Size(107, 23);
            this.txtApp12Date.TabIndex = 215;
            this.txtApp12Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtApp12Date.TextChanged += new System.EventHandler(this.txtApp12Date_TextChanged);
            this.txtApp12Date.DoubleClick += new System.EventHandler(this.txtApp12Date_DoubleClick);
            // 
            // btnApp12DateNext
            // 
            this.btnApp12DateNext.Location = new System.Drawing.Point(182, 27);
            this.btnApp12DateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12DateNext.Name = "btnApp12DateNext";
            this.btnApp12DateNext.Size = new System.Drawing.Size(43, 28);
            this.btnApp12DateNext.TabIndex = 211;
            this.btnApp12DateNext.Text = ">";
            this.btnApp12DateNext.UseVisualStyleBackColor = true;
            this.btnApp12DateNext.Click += new System.EventHandler(this.btnApp12DateNext_Click);
            // 
            // btnApp12DatePre
            // 
            this.btnApp12DatePre.Location = new System.Drawing.Point(18, 27);
            this.btnApp12DatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12DatePre.Name = "btnApp12DatePre";
            this.btnApp12DatePre.Size = new System.Drawing.Size(43, 28);
            this.btnApp12DatePre.TabIndex = 209;
            this.btnApp12DatePre.Text = "<";
            this.btnApp12DatePre.UseVisualStyleBackColor = true;
            this.btnApp12DatePre.Click += new System.EventHandler(this.btnApp12DatePre_Click);
            // 
            // xCalApprovalDate
            // 
            this.xCalApprovalDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xCalApprovalDate.Location = new System.Drawing.Point(37, 0);
            this.xCalApprovalDate.Margin = new System.Windows.Forms.Padding(10);
            this.xCalApprovalDate.Name = "xCalApprovalDate";
            this.xCalApprovalDate.TabIndex = 213;
            this.xCalApprovalDate.Visible = false;
            this.xCalApprovalDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalApp12Date_DateSelected);
            // 
            // SpShApp12
            // 
            this.SpShApp12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShApp12.Location = new System.Drawing.Point(0, 0);
            this.SpShApp12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShApp12.Name = "SpShApp12";
            this.SpShApp12.Size = new System.Drawing.Size(1346, 634);
            this.SpShApp12.TabIndex = 205;
            this.SpShApp12.Text = "spreadsheetControl1";
            // 
            // tabApp3
            // 
            this.tabApp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabApp3.Controls.Add(this.splitContainer13);
            this.tabApp3.Location = new System.Drawing.Point(4, 24);
            this.tabApp3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabApp3.Name = "tabApp3";
            this.tabApp3.Padding = new System.Windows.Forms.Padding(6);
            this.tabApp3.Size = new System.Drawing.Size(1362, 721);
            this.tabApp3.TabIndex = 26;
            this.tabApp3.Text = "Approval 3";
            this.tabApp3.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer13.IsSplitterFixed = true;
            this.splitContainer13.Location = new System.Drawing.Point(6, 6);
            this.splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer13.Name = "splitContainer13";
            this.splitContainer13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer13.Panel1
            // 
            this.splitContainer13.Panel1.Controls.Add(this.btnApp3Refresh);
            this.splitContainer13.Panel1.Controls.Add(this.button5);
            this.splitContainer13.Panel1.Controls.Add(this.txtApp3Date1);
            this.splitContainer13.Panel1.Controls.Add(this.btnApp3Date1Next);
            this.splitContainer13.Panel1.Controls.Add(this.btnApp3Date1Pre);
            // 
            // splitContainer13.Panel2
            // 
            this.splitContainer13.Panel2.Controls.Add(this.splitContainer15);
            this.splitContainer13.Panel2.Controls.Add(this.xCalApp3Date);
            this.splitContainer13.Size = new System.Drawing.Size(1348, 707);
            this.splitContainer13.SplitterDistance = 65;
            this.splitContainer13.SplitterWidth = 5;
            this.splitContainer13.TabIndex = 4;
            // 
            // btnApp3Refresh
            // 
            this.btnApp3Refresh.Location = new System.Drawing.Point(230, 29);
            this.btnApp3Refresh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Refresh.Name = "btnApp3Refresh";
            this.btnApp3Refresh.Size = new System.Drawing.Size(91, 28);
            this.btnApp3Refresh.TabIndex = 227;
            this.btnApp3Refresh.Text = "Refresh";
            this.btnApp3Refresh.UseVisualStyleBackColor = true;
            this.btnApp3Refresh.Click += new System.EventHandler(this.btnApp3Refresh_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(1351, 25);
            this.button5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(103, 29);
            this.button5.TabIndex = 226;
            this.button5.Text = "Exit";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // txtApp3Date1
            // 
            this.txtApp3Date1.Location = new System.Drawing.Point(65, 31);
            this.txtApp3Date1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3Date1.Name = "txtApp3Date1";
            this.txtApp3Date1.Size = new System.Drawing.Size(107, 23);
            this.txtApp3Date1.TabIndex = 215;
            this.txtApp3Date1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtApp3Date1.TextChanged += new System.EventHandler(this.txtApp3Date1_TextChanged);
            // 
            // btnApp3Date1Next
            // 
            this.btnApp3Date1Next.Location = new System.Drawing.Point(180, 29);
            this.btnApp3Date1Next.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Date1Next.Name = "btnApp3Date1Next";
            this.btnApp3Date1Next.Size = new System.Drawing.Size(43, 28);
            this.btnApp3Date1Next.TabIndex = 211;
            this.btnApp3Date1Next.Text = ">";
            this.btnApp3Date1Next.UseVisualStyleBackColor = true;
            this.btnApp3Date1Next.Click += new System.EventHandler(this.btnApp3Date1Next_Click);
            // 
            // btnApp3Date1Pre
            // 
            this.btnApp3Date1Pre.Location = new System.Drawing.Point(15, 29);
            this.btnApp3Date1Pre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Date1Pre.Name = "btnApp3Date1Pre";
            this.btnApp3Date1Pre.Size = new System.Drawing.Size(43, 28);
            this.btnApp3Date1Pre.TabIndex = 209;
            this.btnApp3Date1Pre.Text = "<";
            this.btnApp3Date1Pre.UseVisualStyleBackColor = true;
            this.btnApp3Date1Pre.Click += new System.EventHandler(this.btnApp3Date1Pre_Click);
            // 
            // splitContainer15
            // 
            this.splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer15.IsSplitterFixed = true;
            this.splitContainer15.Location = new System.Drawing.Point(0, 0);
            this.splitContainer15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer15.Name = "splitContainer15";
            this.splitContainer15.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer15.Panel1
            // 
            this.splitContainer15.Panel1.Controls.Add(this.SpShApp31);
            // 
            // splitContainer15.Panel2
            // 
            this.splitContainer15.Panel2.Controls.Add(this.splitContainer17);
            this.splitContainer15.Size = new System.Drawing.Size(1346, 635);
            this.splitContainer15.SplitterDistance = 288;
            this.splitContainer15.SplitterWidth = 5;
            this.splitContainer15.TabIndex = 214;
            // 
            // SpShApp31
            // 
            this.SpShApp31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShApp31.Location = new System.Drawing.Point(0, 0);
            this.SpShApp31.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShApp31.Name = "SpShApp31";
            this.SpShApp31.Size = new System.Drawing.Size(1346, 288);
            this.SpShApp31.TabIndex = 205;
            this.SpShApp31.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShApp31_MouseClick);
            // 
            // splitContainer17
            // 
            this.splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer17.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer17.IsSplitterFixed = true;
            this.splitContainer17.Location = new System.Drawing.Point(0, 0);
            this.splitContainer17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer17.Name = "splitContainer17";
            this.splitContainer17.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer17.Panel1
            // 
            this.splitContainer17.Panel1.Controls.Add(this.btnApp3Delete);
            this.splitContainer17.Panel1.Controls.Add(this.txtApp3No);
            this.splitContainer17.Panel1.Controls.Add(this.label23);
            this.splitContainer17.Panel1.Controls.Add(this.txtApp3D);
            this.splitContainer17.Panel1.Controls.Add(this.label21);
            this.splitContainer17.Panel1.Controls.Add(this.txtApp3B);
            this.splitContainer17.Panel1.Controls.Add(this.label20);
            this.splitContainer17.Panel1.Controls.Add(this.txtApp3L);
            this.splitContainer17.Panel1.Controls.Add(this.label19);
            this.splitContainer17.Panel1.Controls.Add(this.txtApp3Qty);
            this.splitContainer17.Panel1.Controls.Add(this.label12);
            this.splitContainer17.Panel1.Controls.Add(this.cmbApp3NewPhase);
            this.splitContainer17.Panel1.Controls.Add(this.label10);
            this.splitContainer17.Panel1.Controls.Add(this.txtApp3Date2);
            this.splitContainer17.Panel1.Controls.Add(this.btnApp3Date2Next);
            this.splitContainer17.Panel1.Controls.Add(this.btnApp3Date2Pre);
            this.splitContainer17.Panel1.Controls.Add(this.btnAppApproval3);
            this.splitContainer17.Panel1.Controls.Add(this.txtApp3Remark);
            this.splitContainer17.Panel1.Controls.Add(this.label7);
            // 
            // splitContainer17.Panel2
            // 
            this.splitContainer17.Panel2.Controls.Add(this.SpShApp32);
            this.splitContainer17.Size = new System.Drawing.Size(1346, 342);
            this.splitContainer17.SplitterDistance = 69;
            this.splitContainer17.SplitterWidth = 5;
            this.splitContainer17.TabIndex = 207;
            // 
            // btnApp3Delete
            // 
            this.btnApp3Delete.Location = new System.Drawing.Point(1364, 17);
            this.btnApp3Delete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Delete.Name = "btnApp3Delete";
            this.btnApp3Delete.Size = new System.Drawing.Size(103, 29);
            this.btnApp3Delete.TabIndex = 294;
            this.btnApp3Delete.Text = "Delete";
            this.btnApp3Delete.UseVisualStyleBackColor = true;
            this.btnApp3Delete.Click += new System.EventHandler(this.btnApp3Delete_Click);
            // 
            // txtApp3No
            // 
            this.txtApp3No.Location = new System.Drawing.Point(953, 23);
            this.txtApp3No.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3No.Name = "txtApp3No";
            this.txtApp3No.Size = new System.Drawing.Size(52, 23);
            this.txtApp3No.TabIndex = 292;
            this.txtApp3No.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label23.Location = new System.Drawing.Point(957, 2);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(23, 16);
            this.label23.TabIndex = 293;
            this.label23.Text = "No";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3D
            // 
            this.txtApp3D.Location = new System.Drawing.Point(894, 23);
            this.txtApp3D.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3D.Name = "txtApp3D";
            this.txtApp3D.Size = new System.Drawing.Size(52, 23);
            this.txtApp3D.TabIndex = 290;
            this.txtApp3D.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label21.Location = new System.Drawing.Point(897, 2);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(16, 16);
            this.label21.TabIndex = 291;
            this.label21.Text = "D";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3B
            // 
            this.txtApp3B.Location = new System.Drawing.Point(834, 23);
            this.txtApp3B.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3B.Name = "txtApp3B";
            this.txtApp3B.Size = new System.Drawing.Size(52, 23);
            this.txtApp3B.TabIndex = 288;
            this.txtApp3B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label20.Location = new System.Drawing.Point(838, 2);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 16);
            this.label20.TabIndex = 289;
            this.label20.Text = "B";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3L
            // 
            this.txtApp3L.Location = new System.Drawing.Point(775, 23);
            this.txtApp3L.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3L.Name = "txtApp3L";
            this.txtApp3L.Size = new System.Drawing.Size(52, 23);
            this.txtApp3L.TabIndex = 286;
            this.txtApp3L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label19.Location = new System.Drawing.Point(778, 2);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 16);
            this.label19.TabIndex = 287;
            this.label19.Text = "L";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3Qty
            // 
            this.txtApp3Qty.Location = new System.Drawing.Point(715, 24);
            this.txtApp3Qty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3Qty.Name = "txtApp3Qty";
            this.txtApp3Qty.Size = new System.Drawing.Size(52, 23);
            this.txtApp3Qty.TabIndex = 284;
            this.txtApp3Qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.Location = new System.Drawing.Point(719, 3);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 16);
            this.label12.TabIndex = 285;
            this.label12.Text = "Qty";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbApp3NewPhase
            // 
            this.cmbApp3NewPhase.FormattingEnabled = true;
            this.cmbApp3NewPhase.Location = new System.Drawing.Point(230, 27);
            this.cmbApp3NewPhase.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbApp3NewPhase.Name = "cmbApp3NewPhase";
            this.cmbApp3NewPhase.Size = new System.Drawing.Size(290, 23);
            this.cmbApp3NewPhase.TabIndex = 279;
            this.cmbApp3NewPhase.SelectedIndexChanged += new System.EventHandler(this.cmbApp3NewPhase_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label10.Location = new System.Drawing.Point(233, 6);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 16);
            this.label10.TabIndex = 278;
            this.label10.Text = "New Phase";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3Date2
            // 
            this.txtApp3Date2.Location = new System.Drawing.Point(65, 25);
            this.txtApp3Date2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3Date2.Name = "txtApp3Date2";
            this.txtApp3Date2.Size = new System.Drawing.Size(107, 23);
            this.txtApp3Date2.TabIndex = 218;
            this.txtApp3Date2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtApp3Date2.TextChanged += new System.EventHandler(this.txtApp3Date2_TextChanged);
            // 
            // btnApp3Date2Next
            // 
            this.btnApp3Date2Next.Location = new System.Drawing.Point(180, 23);
            this.btnApp3Date2Next.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Date2Next.Name = "btnApp3Date2Next";
            this.btnApp3Date2Next.Size = new System.Drawing.Size(43, 28);
            this.btnApp3Date2Next.TabIndex = 217;
            this.btnApp3Date2Next.Text = ">";
            this.btnApp3Date2Next.UseVisualStyleBackColor = true;
            this.btnApp3Date2Next.Click += new System.EventHandler(this.btnApp3Date2Next_Click);
            // 
            // btnApp3Date2Pre
            // 
            this.btnApp3Date2Pre.Location = new System.Drawing.Point(15, 23);
            this.btnApp3Date2Pre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Date2Pre.Name = "btnApp3Date2Pre";
            this.btnApp3Date2Pre.Size = new System.Drawing.Size(43, 28);
            this.btnApp3Date2Pre.TabIndex = 216;
            this.btnApp3Date2Pre.Text = "<";
            this.btnApp3Date2Pre.UseVisualStyleBackColor = true;
            this.btnApp3Date2Pre.Click += new System.EventHandler(this.btnApp3Date2Pre_Click);
            // 
            // btnAppApproval3
            // 
            this.btnAppApproval3.Location = new System.Drawing.Point(1237, 17);
            this.btnAppApproval3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppApproval3.Name = "btnAppApproval3";
            this.btnAppApproval3.Size = new System.Drawing.Size(103, 29);
            this.btnAppApproval3.TabIndex = 229;
            this.btnAppApproval3.Text = "Approval 3";
            this.btnAppApproval3.UseVisualStyleBackColor = true;
            this.btnAppApproval3.Click += new System.EventHandler(this.btnAppApproval3_Click);
            // 
            // txtApp3Remark
            // 
            this.txtApp3Remark.Location = new System.Drawing.Point(1013, 23);
            this.txtApp3Remark.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3Remark.Name = "txtApp3Remark";
            this.txtApp3Remark.Size = new System.Drawing.Size(205, 23);
            this.txtApp3Remark.TabIndex = 227;
            this.txtApp3Remark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(1016, 2);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 16);
            this.label7.TabIndex = 228;
            this.label7.Text = "Remark";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShApp32
            // 
            this.SpShApp32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShApp32.Location = new System.Drawing.Point(0, 0);
            this.SpShApp32.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShApp32.Name = "SpShApp32";
            this.SpShApp32.Size = new System.Drawing.Size(1344, 266);
            this.SpShApp32.TabIndex = 206;
            // 
            // xCalApp3Date
            // 
            this.xCalApp3Date.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.xCalApp3Date.Location = new System.Drawing.Point(37, 0);
            this.xCalApp3Date.Margin = new System.Windows.Forms.Padding(10);
            this.xCalApp3Date.Name = "xCalApp3Date";
            this.xCalApp3Date.TabIndex = 213;
            this.xCalApp3Date.Visible = false;
            // 
            // frmPTM_DPR_Bld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmPTM_DPR_Bld";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DPR Building";
            this.Load += new System.EventHandler(this.frmTaskAchNonLin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTaskAchNonLin_KeyDown);
            this.TC.ResumeLayout(false);
            this.tabDPR.ResumeLayout(false);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel1.PerformLayout();
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.tabFilterRep.ResumeLayout(false);
            this.splitContainer16.Panel1.ResumeLayout(false);
            this.splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).EndInit();
            this.splitContainer16.ResumeLayout(false);
            this.tabWorkComplete.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.tabReCon.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabInValData.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tabStrWFItems.ResumeLayout(false);
            this.splitContainer21.Panel1.ResumeLayout(false);
            this.splitContainer21.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).EndInit();
            this.splitContainer21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TLStrWFItem)).EndInit();
            this.tabUserData.ResumeLayout(false);
            this.splitContainer14.Panel1.ResumeLayout(false);
            this.splitContainer14.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).EndInit();
            this.splitContainer14.ResumeLayout(false);
            this.splitContainer23.Panel1.ResumeLayout(false);
            this.splitContainer23.Panel1.PerformLayout();
            this.splitContainer23.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).EndInit();
            this.splitContainer23.ResumeLayout(false);
            this.splitContainer24.Panel1.ResumeLayout(false);
            this.splitContainer24.Panel1.PerformLayout();
            this.splitContainer24.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).EndInit();
            this.splitContainer24.ResumeLayout(false);
            this.splitContainer22.Panel1.ResumeLayout(false);
            this.splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).EndInit();
            this.splitContainer22.ResumeLayout(false);
            this.tabImages.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel1.PerformLayout();
            this.splitContainer12.Panel2.ResumeLayout(false);
            this.splitContainer12.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.splitContainer25.Panel1.ResumeLayout(false);
            this.splitContainer25.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).EndInit();
            this.splitContainer25.ResumeLayout(false);
            this.splitContainer26.Panel1.ResumeLayout(false);
            this.splitContainer26.Panel2.ResumeLayout(false);
            this.splitContainer26.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).EndInit();
            this.splitContainer26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB)).EndInit();
            this.tabApp12.ResumeLayout(false);
            this.splitContainer18.Panel1.ResumeLayout(false);
            this.splitContainer18.Panel1.PerformLayout();
            this.splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).EndInit();
            this.splitContainer18.ResumeLayout(false);
            this.tabApp3.ResumeLayout(false);
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel1.PerformLayout();
            this.splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).EndInit();
            this.splitContainer13.ResumeLayout(false);
            this.splitContainer15.Panel1.ResumeLayout(false);
            this.splitContainer15.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).EndInit();
            this.splitContainer15.ResumeLayout(false);
            this.splitContainer17.Panel1.ResumeLayout(false);
            this.splitContainer17.Panel1.PerformLayout();
            this.splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).EndInit();
            this.splitContainer17.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
