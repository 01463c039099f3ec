using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using System.Runtime.InteropServices.ComTypes;
using System.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

using DevExpress.XtraEditors;
using CQ_PTM_DLL;
using Microsoft.Data.SqlClient;
using DevExpress.XtraGantt;

using System.Security.Cryptography;


namespace DaldaDex
{
    public partial class frmPTMRFI_NonLin : Form
    {
        #region ToolTip
        /// <summary>
        /// Owns the ToolTip and Timer, which are constructed with it, so disposing this container
        /// disposes them too. The file dialogs are not added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip MyToolTip;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog mSaveFile;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private TabControl TC;
        private TabPage tabDPR;
        private SplitContainer splitContainer20;
        private Button btnDEDayEntries;
        private ComboBox cmbAln;
        private Button btnDPRValidate;
        private Button btnDPRDelSel;
        private Button btnDPRDelete;
        private Button btnDPRWriteAll;
        private Button btnDPRReadAll;
        private Button btnDPRUpdate;
        private TextBox txtDPRDate;
        private Button btnDPRSave;
        private Button btnDPRDateNext;
        private Button btnDPRDatePre;
        /// <summary>
        /// Hidden until needed. It is added to the panel before the spreadsheet, so it sits in
        /// front of the spreadsheet in z-order when shown.
        /// </summary>
        private MonthCalendar xDPRCalender;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;
        private TabPage tabFilterRep;
        private SplitContainer splitContainer16;
        /// <summary>
        /// Every tree on this form uses owner-drawn text and shares one DrawNode handler,
        /// TV_DrawNode. A change to that handler affects all of them.
        /// </summary>
        private TreeView TVFilter;
        private MonthCalendar monthCalendar1;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCRep;
        private TabPage tabWorkComplete;
        private SplitContainer splitContainer7;
        private Button btnWCSet;
        private Button btnWCDelSelMonthWF;
        private Button btnWCSelComplete;
        private Button btnWCDelSelMonth;
        private Button btnWCReadFile;
        private Button btnWCSelInComplete;
        private Button btnWCWriteFile;
        private SplitContainer splitContainer8;
        /// <summary>
        /// The tree is docked Fill and is added before its Top-docked header label. That order lets
        /// the label take the top strip first and the tree fill the rest. Reversing the Add calls
        /// makes the tree cover the label. The other tree-and-label pairs follow the same order.
        /// </summary>
        private TreeView TVWCMonth;
        private Label label13;
        private SplitContainer splitContainer9;
        private TreeView TVWCWF;
        private Label lblWcItems;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCWC;
        private TabPage tabReCon;
        private SplitContainer splitContainer1;
        private Button btnReConStripChartSISWF;
        private Button btnReConnSI;
        private SplitContainer splitContainer2;
        private TreeView TVReConnMonth;
        private Label label33;
        private SplitContainer splitContainer3;
        private TreeView TVReConnItem;
        private Label label34;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShReConn;
        private TabPage tabInValData;
        private SplitContainer splitContainer6;
        private Button btnInValidWFItem;
        private Button btnInValDel;
        private Button btnShowInValid;
        private Label lblInValidMonth;
        private Label label18;
        private Label lblInValidDPR;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCInValid;
        private TabPage tabStrWFItems;
        private SplitContainer splitContainer21;
        private TreeView TVStrWFItem;
        private Label label17;
        private DevExpress.XtraTreeList.TreeList TLStrWFItem;
        private TabPage tabUserData;
        private SplitContainer splitContainer14;
        private SplitContainer splitContainer23;
        private Button btnUserDataDatePre;
        private TextBox txtUserDataDate;
        private Button btnUserDateNext;
        private SplitContainer splitContainer24;
        /// <summary>
        /// These three radio buttons share one panel, so they act as a single group. Day is checked
        /// at start.
        /// </summary>
        private RadioButton rbtnUserDataDay;
        private RadioButton rbtnUserDataAll;
        private RadioButton rbtnUserDataMonth;
        private Button btnUserDataShow;
        private SplitContainer splitContainer22;
        private MonthCalendar xUserDataCalender;
        private TreeView TVUserData;
        private Label label4;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShUserData;
        private TabPage tabImages;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private Button btnImagesDatePre;
        private TextBox txtImagesDate;
        private Button btnImagesDateNext;
        private SplitContainer splitContainer12;
        /// <summary>
        /// This Day/Month/All group is separate from the User Data group because it lives in a
        /// different panel. Day is checked at start here as well.
        /// </summary>
        private RadioButton rbtnImagesAll;
        private RadioButton rbtnImagesDay;
        private RadioButton rbtnImagesMonth;
        private Button btnImagesOpen;
        private CheckBox chkImagesSaveToLocal;
        private Button btnImagesShow;
        private SplitContainer splitContainer25;
        private MonthCalendar xCalImages;
        private TreeView TVImagesSelection;
        private Label label1;
        private SplitContainer splitContainer26;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShImages;
        /// <summary>
        /// AutoSize makes the picture box take the image's own size instead of the panel's. Paint
        /// and the mouse handlers therefore work in image pixels.
        /// </summary>
        private PictureBox PB;
        private TabPage tabApp12;
        private SplitContainer splitContainer18;
        private Label label8;
        private TextBox txtApp12Remark;
        private Button btnAppExit;
        private Button btnApp12OnHold2;
        private Button btnApp12Rejected2;
        private Button btnApp12Approval2;
        private Button btnApp12OnHold1;
        private Button btnApp12Rejected1;
        private Button btnApp12Approval1;
        private TextBox txtApp12Date;
        private Button btnApp12DateNext;
        private Button btnApp12DatePre;
        private MonthCalendar xCalApprovalDate;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShApp12;
        private TabPage tabApp3;
        private SplitContainer splitContainer13;
        private Button btnApp3Refresh;
        private Button button5;
        private TextBox txtApp3Date1;
        private Button btnApp3Date1Next;
        private Button btnApp3Date1Pre;
        private SplitContainer splitContainer15;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShApp31;
        private SplitContainer splitContainer17;
        private Button btnApp3Delete;
        private TextBox txtApp3No;
        private Label label23;
        private TextBox txtApp3D;
        private Label label21;
        private TextBox txtApp3B;
        private Label label20;
        private TextBox txtApp3L;
        private Label label19;
        private TextBox txtApp3Qty;
        private Label label12;
        private ComboBox cmbApp3NewPhase;
        private Label label10;
        private TextBox txtApp3Date2;
        private Button btnApp3Date2Next;
        private Button btnApp3Date2Pre;
        private Button btnAppApproval3;
        private TextBox txtApp3Remark;
        private Label label7;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShApp32;
        /// <summary>
        /// Hidden at start and placed in Panel2 of splitContainer13, alongside splitContainer15.
        /// </summary>
        private MonthCalendar xCalApp3Date;
        #endregion

        /// <summary>
        /// Designer-maintained layout. Each SuspendLayout and BeginInit near the top is paired with
        /// a ResumeLayout and EndInit near the bottom, in matching order. Adding a container
        /// without its pair leaves its layout suspended. KeyPreview is set so the form's KeyDown
        /// handler sees keys before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMRFI_NonLin));
            MyToolTip = new System.Windows.Forms.ToolTip(components);
            timer1 = new System.Windows.Forms.Timer(components);
            mSaveFile = new System.Windows.Forms.SaveFileDialog();
            mOpenFile = new System.Windows.Forms.OpenFileDialog();
            TC = new System.Windows.Forms.TabControl();
            tabDPR = new System.Windows.Forms.TabPage();
            splitContainer20 = new System.Windows.Forms.SplitContainer();
            btnDEDayEntries = new System.Windows.Forms.Button();
            cmbAln = new System.Windows.Forms.ComboBox();
            btnDPRValidate = new System.Windows.Forms.Button();
            btnDPRDelSel = new System.Windows.Forms.Button();
            btnDPRDelete = new System.Windows.Forms.Button();
            btnDPRWriteAll = new System.Windows.Forms.Button();
            btnDPRReadAll = new System.Windows.Forms.Button();
            btnDPRUpdate = new System.Windows.Forms.Button();
            txtDPRDate = new System.Windows.Forms.TextBox();
            btnDPRSave = new System.Windows.Forms.Button();
            btnDPRDateNext = new System.Windows.Forms.Button();
            btnDPRDatePre = new System.Windows.Forms.Button();
            xDPRCalender = new System.Windows.Forms.MonthCalendar();
            SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabFilterRep = new System.Windows.Forms.TabPage();
            splitContainer16 = new System.Windows.Forms.SplitContainer();
            TVFilter = new System.Windows.Forms.TreeView();
            monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            SPSCRep = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabWorkComplete = new System.Windows.Forms.TabPage();
            splitContainer7 = new System.Windows.Forms.SplitContainer();
            btnWCSet = new System.Windows.Forms.Button();
            btnWCDelSelMonthWF = new System.Windows.Forms.Button();
            btnWCSelComplete = new System.Windows.Forms.Button();
            btnWCDelSelMonth = new System.Windows.Forms.Button();
            btnWCReadFile = new System.Windows.Forms.Button();
            btnWCSelInComplete = new System.Windows.Forms.Button();
            btnWCWriteFile = new System.Windows.Forms.Button();
            splitContainer8 = new System.Windows.Forms.SplitContainer();
            TVWCMonth = new System.Windows.Forms.TreeView();
            label13 = new System.Windows.Forms.Label();
            splitContainer9 = new System.Windows.Forms.SplitContainer();
            TVWCWF = new System.Windows.Forms.TreeView();
            lblWcItems = new System.Windows.Forms.Label();
            SPSCWC = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabReCon = new System.Windows.Forms.TabPage();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            btnReConStripChartSISWF = new System.Windows.Forms.Button();
            btnReConnSI = new System.Windows.Forms.Button();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            TVReConnMonth = new System.Windows.Forms.TreeView();
            label33 = new System.Windows.Forms.Label();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            TVReConnItem = new System.Windows.Forms.TreeView();
            label34 = new System.Windows.Forms.Label();
            SpShReConn = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabInValData = new System.Windows.Forms.TabPage();
            splitContainer6 = new System.Windows.Forms.SplitContainer();
            btnInValidWFItem = new System.Windows.Forms.Button();
            btnInValDel = new System.Windows.Forms.Button();
            btnShowInValid = new System.Windows.Forms.Button();
            lblInValidMonth = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            lblInValidDPR = new System.Windows.Forms.Label();
            SPSCInValid = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabStrWFItems = new System.Windows.Forms.TabPage();
            splitContainer21 = new System.Windows.Forms.SplitContainer();
            TVStrWFItem = new System.Windows.Forms.TreeView();
            label17 = new System.Windows.Forms.Label();
            TLStrWFItem = new DevExpress.XtraTreeList.TreeList();
            tabUserData = new System.Windows.Forms.TabPage();
            splitContainer14 = new System.Windows.Forms.SplitContainer();
            splitContainer23 = new System.Windows.Forms.SplitContainer();
            btnUserDataDatePre = new System.Windows.Forms.Button();
            txtUserDataDate = new System.Windows.Forms.TextBox();
            btnUserDateNext = new System.Windows.Forms.Button();
            splitContainer24 = new System.Windows.Forms.SplitContainer();
            rbtnUserDataDay = new System.Windows.Forms.RadioButton();
            rbtnUserDataAll = new System.Windows.Forms.RadioButton();
            rbtnUserDataMonth = new System.Windows.Forms.RadioButton();
            btnUserDataShow = new System.Windows.Forms.Button();
            splitContainer22 = new System.Windows.Forms.SplitContainer();
            xUserDataCalender = new System.Windows.Forms.MonthCalendar();
            TVUserData = new System.Windows.Forms.TreeView();
            label4 = new System.Windows.Forms.Label();
            SpShUserData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabImages = new System.Windows.Forms.TabPage();
            splitContainer4 = new System.Windows.Forms.SplitContainer();
            splitContainer5 = new System.Windows.Forms.SplitContainer();
            btnImagesDatePre = new System.Windows.Forms.Button();
            txtImagesDate = new System.Windows.Forms.TextBox();
            btnImagesDateNext = new System.Windows.Forms.Button();
            splitContainer12 = new System.Windows.Forms.SplitContainer();
            rbtnImagesAll = new System.Windows.Forms.RadioButton();
            rbtnImagesDay = new System.Windows.Forms.RadioButton();
            rbtnImagesMonth = new System.Windows.Forms.RadioButton();
            btnImagesOpen = new System.Windows.Forms.Button();
            chkImagesSaveToLocal = new System.Windows.Forms.CheckBox();
            btnImagesShow = new System.Windows.Forms.Button();
            splitContainer25 = new System.Windows.Forms.SplitContainer();
            xCalImages = new System.Windows.Forms.MonthCalendar();
            TVImagesSelection = new System.Windows.Forms.TreeView();
            label1 = new System.Windows.Forms.Label();
            splitContainer26 = new System.Windows.Forms.SplitContainer();
            SpShImages = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            PB = new System.Windows.Forms.PictureBox();
            tabApp12 = new System.Windows.Forms.TabPage();
            splitContainer18 = new System.Windows.Forms.SplitContainer();
            label8 = new System.Windows.Forms.Label();
            txtApp12Remark = new System.Windows.Forms.TextBox();
            btnAppExit = new System.Windows.Forms.Button();
            btnApp12OnHold2 = new System.Windows.Forms.Button();
            btnApp12Rejected2 = new System.Windows.Forms.Button();
            btnApp12Approval2 = new System.Windows.Forms.Button();
            btnApp12OnHold1 = new System.Windows.Forms.Button();
            btnApp12Rejected1 = new System.Windows.Forms.Button();
            btnApp12Approval1 = new System.Windows.Forms.Button();
            txtApp12Date = new System.Windows.Forms.TextBox();
            btnApp12DateNext = new System.Windows.Forms.Button();
            btnApp12DatePre = new System.Windows.Forms.Button();
            xCalApprovalDate = new System.Windows.Forms.MonthCalendar();
            SpShApp12 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabApp3 = new System.Windows.Forms.TabPage();
            splitContainer13 = new System.Windows.Forms.SplitContainer();
            btnApp3Refresh = new System.Windows.Forms.Button();
            button5 = new System.Windows.Forms.Button();
            txtApp3Date1 = new System.Windows.Forms.TextBox();
            btnApp3Date1Next = new System.Windows.Forms.Button();
            btnApp3Date1Pre = new System.Windows.Forms.Button();
            splitContainer15 = new System.Windows.Forms.SplitContainer();
            SpShApp31 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainer17 = new System.Windows.Forms.SplitContainer();
            btnApp3Delete = new System.Windows.Forms.Button();
            txtApp3No = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            txtApp3D = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            txtApp3B = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            txtApp3L = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            txtApp3Qty = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            cmbApp3NewPhase = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            txtApp3Date2 = new System.Windows.Forms.TextBox();
            btnApp3Date2Next = new System.Windows.Forms.Button();
            btnApp3Date2Pre = new System.Windows.Forms.Button();
            btnAppApproval3 = new System.Windows.Forms.Button();
            txtApp3Remark = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            SpShApp32 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            xCalApp3Date = new System.Windows.Forms.MonthCalendar();
            TC.SuspendLayout();
            tabDPR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer20).BeginInit();
            splitContainer20.Panel1.SuspendLayout();
            splitContainer20.Panel2.SuspendLayout();
            splitContainer20.SuspendLayout();
            tabFilterRep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer16).BeginInit();
            splitContainer16.Panel1.SuspendLayout();
            splitContainer16.Panel2.SuspendLayout();
            splitContainer16.SuspendLayout();
            tabWorkComplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer7).BeginInit();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer8).BeginInit();
            splitContainer8.Panel1.SuspendLayout();
            splitContainer8.Panel2.SuspendLayout();
            splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer9).BeginInit();
            splitContainer9.Panel1.SuspendLayout();
            splitContainer9.Panel2.SuspendLayout();
            splitContainer9.SuspendLayout();
            tabReCon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            tabInValData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer6).BeginInit();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            tabStrWFItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer21).BeginInit();
            splitContainer21.Panel1.SuspendLayout();
            splitContainer21.Panel2.SuspendLayout();
            splitContainer21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TLStrWFItem).BeginInit();
            tabUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer14).BeginInit();
            splitContainer14.Panel1.SuspendLayout();
            splitContainer14.Panel2.SuspendLayout();
            splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer23).BeginInit();
            splitContainer23.Panel1.SuspendLayout();
            splitContainer23.Panel2.SuspendLayout();
            splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer24).BeginInit();
            splitContainer24.Panel1.SuspendLayout();
            splitContainer24.Panel2.SuspendLayout();
            splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer22).BeginInit();
            splitContainer22.Panel1.SuspendLayout();
            splitContainer22.Panel2.SuspendLayout();
            splitContainer22.SuspendLayout();
            tabImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer12).BeginInit();
            splitContainer12.Panel1.SuspendLayout();
            splitContainer12.Panel2.SuspendLayout();
            splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer25).BeginInit();
            splitContainer25.Panel1.SuspendLayout();
            splitContainer25.Panel2.SuspendLayout();
            splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer26).BeginInit();
            splitContainer26.Panel1.SuspendLayout();
            splitContainer26.Panel2.SuspendLayout();
            splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PB).BeginInit();
            tabApp12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer18).BeginInit();
            splitContainer18.Panel1.SuspendLayout();
            splitContainer18.Panel2.SuspendLayout();
            splitContainer18.SuspendLayout();
            tabApp3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer13).BeginInit();
            splitContainer13.Panel1.SuspendLayout();
            splitContainer13.Panel2.SuspendLayout();
            splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer15).BeginInit();
            splitContainer15.Panel1.SuspendLayout();
            splitContainer15.Panel2.SuspendLayout();
            splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer17).BeginInit();
            splitContainer17.Panel1.SuspendLayout();
            splitContainer17.Panel2.SuspendLayout();
            splitContainer17.SuspendLayout();
            SuspendLayout();
            // 
            // mOpenFile
            // 
            mOpenFile.FileName = "openFileDialog1";
            // 
            // TC
            // 
            TC.Controls.Add(tabDPR);
            TC.Controls.Add(tabFilterRep);
            TC.Controls.Add(tabWorkComplete);
            TC.Controls.Add(tabReCon);
            TC.Controls.Add(tabInValData);
            TC.Controls.Add(tabStrWFItems);
            TC.Controls.Add(tabUserData);
            TC.Controls.Add(tabImages);
            TC.Controls.Add(tabApp12);
            TC.Controls.Add(tabApp3);
            TC.Dock = DockStyle.Fill;
            TC.Location = new System.Drawing.Point(0, 0);
            TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new System.Drawing.Size(1370, 749);
            TC.TabIndex = 202;
            TC.SelectedIndexChanged += TC_SelectedIndexChanged;
            // 
            // tabDPR
            // 
            tabDPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabDPR.Controls.Add(splitContainer20);
            tabDPR.Location = new System.Drawing.Point(4, 24);
            tabDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabDPR.Name = "tabDPR";
            tabDPR.Padding = new System.Windows.Forms.Padding(6);
            tabDPR.Size = new System.Drawing.Size(1362, 721);
            tabDPR.TabIndex = 17;
            tabDPR.Text = "DPR";
            tabDPR.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer20.Dock = DockStyle.Fill;
            splitContainer20.FixedPanel = FixedPanel.Panel1;
            splitContainer20.IsSplitterFixed = true;
            splitContainer20.Location = new System.Drawing.Point(6, 6);
            splitContainer20.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer20.Name = "splitContainer20";
            splitContainer20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            splitContainer20.Panel1.Controls.Add(btnDEDayEntries);
            splitContainer20.Panel1.Controls.Add(cmbAln);
            splitContainer20.Panel1.Controls.Add(btnDPRValidate);
            splitContainer20.Panel1.Controls.Add(btnDPRDelSel);
            splitContainer20.Panel1.Controls.Add(btnDPRDelete);
            splitContainer20.Panel1.Controls.Add(btnDPRWriteAll);
            splitContainer20.Panel1.Controls.Add(btnDPRReadAll);
            splitContainer20.Panel1.Controls.Add(btnDPRUpdate);
            splitContainer20.Panel1.Controls.Add(txtDPRDate);
            splitContainer20.Panel1.Controls.Add(btnDPRSave);
            splitContainer20.Panel1.Controls.Add(btnDPRDateNext);
            splitContainer20.Panel1.Controls.Add(btnDPRDatePre);
            splitContainer20.Panel1.Paint += splitContainer20_Panel1_Paint;
            // 
            // splitContainer20.Panel2
            // 
            splitContainer20.Panel2.Controls.Add(xDPRCalender);
            splitContainer20.Panel2.Controls.Add(SpShDPR);
            splitContainer20.Size = new System.Drawing.Size(1348, 707);
            splitContainer20.SplitterDistance = 69;
            splitContainer20.SplitterWidth = 5;
            splitContainer20.TabIndex = 1;
            // 
            // btnDEDayEntries
            // 
            btnDEDayEntries.Location = new System.Drawing.Point(1408, 23);
            btnDEDayEntries.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEDayEntries.Name = "btnDEDayEntries";
            btnDEDayEntries.Size = new System.Drawing.Size(117, 29);
            btnDEDayEntries.TabIndex = 235;
            btnDEDayEntries.Text = "Day Entries";
            btnDEDayEntries.UseVisualStyleBackColor = true;
            btnDEDayEntries.Click += btnDEDayEntries_Click;
            // 
            // cmbAln
            // 
            cmbAln.FormattingEnabled = true;
            cmbAln.Location = new System.Drawing.Point(232, 30);
            cmbAln.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cmbAln.Name = "cmbAln";
            cmbAln.Size = new System.Drawing.Size(216, 23);
            cmbAln.TabIndex = 233;
            cmbAln.SelectedIndexChanged += cmbAln_SelectedIndexChanged;
            // 
            // btnDPRValidate
            // 
            btnDPRValidate.Location = new System.Drawing.Point(1204, 24);
            btnDPRValidate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRValidate.Name = "btnDPRValidate";
            btnDPRValidate.Size = new System.Drawing.Size(117, 29);
            btnDPRValidate.TabIndex = 232;
            btnDPRValidate.Text = "Validate";
            btnDPRValidate.UseVisualStyleBackColor = true;
            btnDPRValidate.Click += btnDPRValidate_Click;
            // 
            // btnDPRDelSel
            // 
            btnDPRDelSel.Location = new System.Drawing.Point(833, 24);
            btnDPRDelSel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRDelSel.Name = "btnDPRDelSel";
            btnDPRDelSel.Size = new System.Drawing.Size(117, 29);
            btnDPRDelSel.TabIndex = 231;
            btnDPRDelSel.Text = "Del Sel";
            btnDPRDelSel.UseVisualStyleBackColor = true;
            btnDPRDelSel.Click += btnDPRDelSel_Click;
            // 
            // btnDPRDelete
            // 
            btnDPRDelete.Location = new System.Drawing.Point(710, 24);
            btnDPRDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRDelete.Name = "btnDPRDelete";
            btnDPRDelete.Size = new System.Drawing.Size(117, 29);
            btnDPRDelete.TabIndex = 220;
            btnDPRDelete.Text = "Delete";
            btnDPRDelete.UseVisualStyleBackColor = true;
            btnDPRDelete.Click += btnDPRDelete_Click;
            // 
            // btnDPRWriteAll
            // 
            btnDPRWriteAll.Location = new System.Drawing.Point(1081, 24);
            btnDPRWriteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRWriteAll.Name = "btnDPRWriteAll";
            btnDPRWriteAll.Size = new System.Drawing.Size(117, 29);
            btnDPRWriteAll.TabIndex = 219;
            btnDPRWriteAll.Text = "Write All";
            btnDPRWriteAll.UseVisualStyleBackColor = true;
            btnDPRWriteAll.Click += btnDPRWriteAll_Click;
            // 
            // btnDPRReadAll
            // 
            btnDPRReadAll.Location = new System.Drawing.Point(957, 25);
            btnDPRReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRReadAll.Name = "btnDPRReadAll";
            btnDPRReadAll.Size = new System.Drawing.Size(117, 29);
            btnDPRReadAll.TabIndex = 218;
            btnDPRReadAll.Text = "Read All";
            btnDPRReadAll.UseVisualStyleBackColor = true;
            btnDPRReadAll.Click += btnDPRReadAll_Click;
            // 
            // btnDPRUpdate
            // 
            btnDPRUpdate.Location = new System.Drawing.Point(586, 25);
            btnDPRUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRUpdate.Name = "btnDPRUpdate";
            btnDPRUpdate.Size = new System.Drawing.Size(117, 29);
            btnDPRUpdate.TabIndex = 217;
            btnDPRUpdate.Text = "Update Cur Row";
            btnDPRUpdate.UseVisualStyleBackColor = true;
            btnDPRUpdate.Click += btnDPRUpdate_Click;
            // 
            // txtDPRDate
            // 
            txtDPRDate.Location = new System.Drawing.Point(68, 29);
            txtDPRDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDPRDate.Name = "txtDPRDate";
            txtDPRDate.Size = new System.Drawing.Size(107, 23);
            txtDPRDate.TabIndex = 215;
            txtDPRDate.TextChanged += txtDPRDate_TextChanged;
            txtDPRDate.MouseDoubleClick += txtDPRDate_MouseDoubleClick;
            // 
            // btnDPRSave
            // 
            btnDPRSave.Location = new System.Drawing.Point(462, 24);
            btnDPRSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRSave.Name = "btnDPRSave";
            btnDPRSave.Size = new System.Drawing.Size(117, 29);
            btnDPRSave.TabIndex = 214;
            btnDPRSave.Text = "Save";
            btnDPRSave.UseVisualStyleBackColor = true;
            btnDPRSave.Click += btnDPRSave_Click;
            // 
            // btnDPRDateNext
            // 
            btnDPRDateNext.Location = new System.Drawing.Point(182, 27);
            btnDPRDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRDateNext.Name = "btnDPRDateNext";
            btnDPRDateNext.Size = new System.Drawing.Size(43, 28);
            btnDPRDateNext.TabIndex = 211;
            btnDPRDateNext.Text = ">";
            btnDPRDateNext.UseVisualStyleBackColor = true;
            btnDPRDateNext.Click += btnDPRDateNext_Click;
            // 
            // btnDPRDatePre
            // 
            btnDPRDatePre.Location = new System.Drawing.Point(18, 27);
            btnDPRDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDPRDatePre.Name = "btnDPRDatePre";
            btnDPRDatePre.Size = new System.Drawing.Size(43, 28);
            btnDPRDatePre.TabIndex = 209;
            btnDPRDatePre.Text = "<";
            btnDPRDatePre.UseVisualStyleBackColor = true;
            btnDPRDatePre.Click += btnDPRDatePre_Click;
            // 
            // xDPRCalender
            // 
            xDPRCalender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xDPRCalender.Location = new System.Drawing.Point(37, 0);
            xDPRCalender.Margin = new System.Windows.Forms.Padding(10);
            xDPRCalender.Name = "xDPRCalender";
            xDPRCalender.TabIndex = 213;
            xDPRCalender.Visible = false;
            xDPRCalender.DateSelected += xDPRCalender_DateSelected;
            // 
            // SpShDPR
            // 
            SpShDPR.Dock = DockStyle.Fill;
            SpShDPR.Location = new System.Drawing.Point(0, 0);
            SpShDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShDPR.Name = "SpShDPR";
            SpShDPR.Size = new System.Drawing.Size(1346, 631);
            SpShDPR.TabIndex = 205;
            SpShDPR.Text = "spreadsheetControl1";
            SpShDPR.PopupMenuShowing += SpShDPR_PopupMenuShowing;
            SpShDPR.MouseClick += SpShDPR_MouseClick;
            SpShDPR.MouseDoubleClick += SpShDPR_MouseDoubleClick;
            // 
            // tabFilterRep
            // 
            tabFilterRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabFilterRep.Controls.Add(splitContainer16);
            tabFilterRep.Location = new System.Drawing.Point(4, 24);
            tabFilterRep.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabFilterRep.Name = "tabFilterRep";
            tabFilterRep.Padding = new System.Windows.Forms.Padding(6);
            tabFilterRep.Size = new System.Drawing.Size(1362, 721);
            tabFilterRep.TabIndex = 25;
            tabFilterRep.Text = "Filter Report";
            tabFilterRep.UseVisualStyleBackColor = true;
            // 
            // splitContainer16
            // 
            splitContainer16.Dock = DockStyle.Fill;
            splitContainer16.FixedPanel = FixedPanel.Panel1;
            splitContainer16.IsSplitterFixed = true;
            splitContainer16.Location = new System.Drawing.Point(6, 6);
            splitContainer16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer16.Name = "splitContainer16";
            // 
            // splitContainer16.Panel1
            // 
            splitContainer16.Panel1.Controls.Add(TVFilter);
            // 
            // splitContainer16.Panel2
            // 
            splitContainer16.Panel2.Controls.Add(monthCalendar1);
            splitContainer16.Panel2.Controls.Add(SPSCRep);
            splitContainer16.Size = new System.Drawing.Size(1348, 707);
            splitContainer16.SplitterDistance = 233;
            splitContainer16.SplitterWidth = 5;
            splitContainer16.TabIndex = 279;
            // 
            // TVFilter
            // 
            TVFilter.Dock = DockStyle.Fill;
            TVFilter.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVFilter.HideSelection = false;
            TVFilter.Location = new System.Drawing.Point(0, 0);
            TVFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVFilter.Name = "TVFilter";
            TVFilter.Size = new System.Drawing.Size(233, 707);
            TVFilter.TabIndex = 267;
            TVFilter.DrawNode += TV_DrawNode;
            TVFilter.AfterSelect += TVFilter_AfterSelect;
            TVFilter.NodeMouseDoubleClick += TVFilter_NodeMouseDoubleClick;
            // 
            // monthCalendar1
            // 
            monthCalendar1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            monthCalendar1.Location = new System.Drawing.Point(926, 152);
            monthCalendar1.Margin = new System.Windows.Forms.Padding(10);
            monthCalendar1.Name = "monthCalendar1";
            monthCalendar1.TabIndex = 208;
            monthCalendar1.Visible = false;
            // 
            // SPSCRep
            // 
            SPSCRep.Dock = DockStyle.Fill;
            SPSCRep.Location = new System.Drawing.Point(0, 0);
            SPSCRep.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SPSCRep.Name = "SPSCRep";
            SPSCRep.Size = new System.Drawing.Size(1110, 707);
            SPSCRep.TabIndex = 276;
            SPSCRep.PopupMenuShowing += SPSCRep_PopupMenuShowing;
            // 
            // tabWorkComplete
            // 
            tabWorkComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabWorkComplete.Controls.Add(splitContainer7);
            tabWorkComplete.Location = new System.Drawing.Point(4, 24);
            tabWorkComplete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabWorkComplete.Name = "tabWorkComplete";
            tabWorkComplete.Padding = new System.Windows.Forms.Padding(6);
            tabWorkComplete.Size = new System.Drawing.Size(1362, 721);
            tabWorkComplete.TabIndex = 7;
            tabWorkComplete.Text = "Work Complete";
            tabWorkComplete.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer7.Dock = DockStyle.Fill;
            splitContainer7.FixedPanel = FixedPanel.Panel1;
            splitContainer7.IsSplitterFixed = true;
            splitContainer7.Location = new System.Drawing.Point(6, 6);
            splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            splitContainer7.Panel1.Controls.Add(btnWCSet);
            splitContainer7.Panel1.Controls.Add(btnWCDelSelMonthWF);
            splitContainer7.Panel1.Controls.Add(btnWCSelComplete);
            splitContainer7.Panel1.Controls.Add(btnWCDelSelMonth);
            splitContainer7.Panel1.Controls.Add(btnWCReadFile);
            splitContainer7.Panel1.Controls.Add(btnWCSelInComplete);
            splitContainer7.Panel1.Controls.Add(btnWCWriteFile);
            // 
            // splitContainer7.Panel2
            // 
            splitContainer7.Panel2.Controls.Add(splitContainer8);
            splitContainer7.Size = new System.Drawing.Size(1348, 707);
            splitContainer7.SplitterDistance = 78;
            splitContainer7.SplitterWidth = 5;
            splitContainer7.TabIndex = 270;
            // 
            // btnWCSet
            // 
            btnWCSet.Location = new System.Drawing.Point(18, 27);
            btnWCSet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnWCSet.Name = "btnWCSet";
            btnWCSet.Size = new System.Drawing.Size(152, 29);
            btnWCSet.TabIndex = 229;
            btnWCSet.Text = "Save";
            btnWCSet.UseVisualStyleBackColor = true;
            btnWCSet.Click += btnWCSet_Click;
            // 
            // btnWCDelSelMonthWF
            // 
            btnWCDelSelMonthWF.Location = new System.Drawing.Point(176, 27);
            btnWCDelSelMonthWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnWCDelSelMonthWF.Name = "btnWCDelSelMonthWF";
            btnWCDelSelMonthWF.Size = new System.Drawing.Size(152, 29);
            btnWCDelSelMonthWF.TabIndex = 269;
            btnWCDelSelMonthWF.Text = "Delete";
            btnWCDelSelMonthWF.UseVisualStyleBackColor = true;
            btnWCDelSelMonthWF.Click += btnWCDelSelMonthWF_Click;
            // 
            // btnWCSelComplete
            // 
            btnWCSelComplete.Location = new System.Drawing.Point(652, 27);
            btnWCSelComplete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnWCSelComplete.Name = "btnWCSelComplete";
            btnWCSelComplete.Size = new System.Drawing.Size(152, 29);
            btnWCSelComplete.TabIndex = 231;
            btnWCSelComplete.Text = "Selected - Complete";
            btnWCSelComplete.UseVisualStyleBackColor = true;
            btnWCSelComplete.Click += btnWCSelComplete_Click;
            // 
            // btnWCDelSelMonth
            // 
            btnWCDelSelMonth.Location = new System.Drawing.Point(969, 27);
            btnWCDelSelMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnWCDelSelMonth.Name = "btnWCDelSelMonth";
            btnWCDelSelMonth.Size = new System.Drawing.Size(152, 29);
            btnWCDelSelMonth.TabIndex = 268;
            btnWCDelSelMonth.Text = "Delete By Month";
            btnWCDelSelMonth.UseVisualStyleBackColor = true;
            btnWCDelSelMonth.Click += btnWCDelSelMonth_Click;
            // 
            // btnWCReadFile
            // 
            btnWCReadFile.Location = new System.Drawing.Point(493, 27);
            btnWCReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnWCReadFile.Name = "btnWCReadFile";
            btnWCReadFile.Size = new System.Drawing.Size(152, 29);
            btnWCReadFile.TabIndex = 233;
            btnWCReadFile.Text = "Read File";
            btnWCReadFile.UseVisualStyleBackColor = true;
            btnWCReadFile.Click += btnWCReadFile_Click;
            // 
            // btnWCSelInComplete
            // 
            btnWCSelInComplete.Location = new System.Drawing.Point(811, 27);
            btnWCSelInComplete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnWCSelInComplete.Name = "btnWCSelInComplete";
            btnWCSelInComplete.Size = new System.Drawing.Size(152, 29);
            btnWCSelInComplete.TabIndex = 230;
            btnWCSelInComplete.Text = "Selected - InComplete";
            btnWCSelInComplete.UseVisualStyleBackColor = true;
            btnWCSelInComplete.Click += btnWCSelInComplete_Click;
            // 
            // btnWCWriteFile
            // 
            btnWCWriteFile.Location = new System.Drawing.Point(335, 27);
            btnWCWriteFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnWCWriteFile.Name = "btnWCWriteFile";
            btnWCWriteFile.Size = new System.Drawing.Size(152, 29);
            btnWCWriteFile.TabIndex = 232;
            btnWCWriteFile.Text = "Write File";
            btnWCWriteFile.UseVisualStyleBackColor = true;
            btnWCWriteFile.Click += btnWCWriteFile_Click;
            // 
            // splitContainer8
            // 
            splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer8.Dock = DockStyle.Fill;
            splitContainer8.FixedPanel = FixedPanel.Panel1;
            splitContainer8.IsSplitterFixed = true;
            splitContainer8.Location = new System.Drawing.Point(0, 0);
            splitContainer8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            splitContainer8.Panel1.Controls.Add(TVWCMonth);
            splitContainer8.Panel1.Controls.Add(label13);
            // 
            // splitContainer8.Panel2
            // 
            splitContainer8.Panel2.Controls.Add(splitContainer9);
            splitContainer8.Size = new System.Drawing.Size(1348, 624);
            splitContainer8.SplitterDistance = 233;
            splitContainer8.SplitterWidth = 5;
            splitContainer8.TabIndex = 0;
            // 
            // TVWCMonth
            // 
            TVWCMonth.Dock = DockStyle.Fill;
            TVWCMonth.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVWCMonth.HideSelection = false;
            TVWCMonth.Location = new System.Drawing.Point(0, 32);
            TVWCMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVWCMonth.Name = "TVWCMonth";
            TVWCMonth.Size = new System.Drawing.Size(231, 590);
            TVWCMonth.TabIndex = 266;
            TVWCMonth.DrawNode += TV_DrawNode;
            TVWCMonth.AfterSelect += TVWCMonth_AfterSelect;
            TVWCMonth.NodeMouseDoubleClick += TVWCMonth_NodeMouseDoubleClick;
            // 
            // label13
            // 
            label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label13.Dock = DockStyle.Top;
            label13.Location = new System.Drawing.Point(0, 0);
            label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label13.Name = "label13";
            label13.Padding = new System.Windows.Forms.Padding(6);
            label13.Size = new System.Drawing.Size(231, 32);
            label13.TabIndex = 278;
            label13.Text = "Months (Till End)";
            // 
            // splitContainer9
            // 
            splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer9.Dock = DockStyle.Fill;
            splitContainer9.FixedPanel = FixedPanel.Panel1;
            splitContainer9.IsSplitterFixed = true;
            splitContainer9.Location = new System.Drawing.Point(0, 0);
            splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer9.Name = "splitContainer9";
            // 
            // splitContainer9.Panel1
            // 
            splitContainer9.Panel1.Controls.Add(TVWCWF);
            splitContainer9.Panel1.Controls.Add(lblWcItems);
            // 
            // splitContainer9.Panel2
            // 
            splitContainer9.Panel2.Controls.Add(SPSCWC);
            splitContainer9.Size = new System.Drawing.Size(1110, 624);
            splitContainer9.SplitterDistance = 350;
            splitContainer9.SplitterWidth = 5;
            splitContainer9.TabIndex = 0;
            // 
            // TVWCWF
            // 
            TVWCWF.Dock = DockStyle.Fill;
            TVWCWF.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVWCWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVWCWF.FullRowSelect = true;
            TVWCWF.HideSelection = false;
            TVWCWF.Location = new System.Drawing.Point(0, 32);
            TVWCWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVWCWF.Name = "TVWCWF";
            TVWCWF.Size = new System.Drawing.Size(348, 590);
            TVWCWF.TabIndex = 110;
            TVWCWF.DrawNode += TV_DrawNode;
            TVWCWF.AfterSelect += TVWCWF_AfterSelect;
            // 
            // lblWcItems
            // 
            lblWcItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblWcItems.Dock = DockStyle.Top;
            lblWcItems.Location = new System.Drawing.Point(0, 0);
            lblWcItems.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblWcItems.Name = "lblWcItems";
            lblWcItems.Padding = new System.Windows.Forms.Padding(6);
            lblWcItems.Size = new System.Drawing.Size(348, 32);
            lblWcItems.TabIndex = 278;
            lblWcItems.Text = "WorkFront-Items";
            // 
            // SPSCWC
            // 
            SPSCWC.Dock = DockStyle.Fill;
            SPSCWC.Location = new System.Drawing.Point(0, 0);
            SPSCWC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SPSCWC.Name = "SPSCWC";
            SPSCWC.Size = new System.Drawing.Size(753, 622);
            SPSCWC.TabIndex = 1;
            SPSCWC.Text = "spreadsheetControl1";
            SPSCWC.PopupMenuShowing += SPSCWC_PopupMenuShowing_1;
            // 
            // tabReCon
            // 
            tabReCon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabReCon.Controls.Add(splitContainer1);
            tabReCon.Location = new System.Drawing.Point(4, 24);
            tabReCon.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabReCon.Name = "tabReCon";
            tabReCon.Padding = new System.Windows.Forms.Padding(6);
            tabReCon.Size = new System.Drawing.Size(1362, 721);
            tabReCon.TabIndex = 18;
            tabReCon.Text = "Reconcile";
            tabReCon.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(6, 6);
            splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(btnReConStripChartSISWF);
            splitContainer1.Panel1.Controls.Add(btnReConnSI);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new System.Drawing.Size(1348, 707);
            splitContainer1.SplitterDistance = 73;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 280;
            // 
            // btnReConStripChartSISWF
            // 
            btnReConStripChartSISWF.Location = new System.Drawing.Point(625, 27);
            btnReConStripChartSISWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReConStripChartSISWF.Name = "btnReConStripChartSISWF";
            btnReConStripChartSISWF.Size = new System.Drawing.Size(173, 29);
            btnReConStripChartSISWF.TabIndex = 275;
            btnReConStripChartSISWF.Text = "StripChart WF";
            btnReConStripChartSISWF.UseVisualStyleBackColor = true;
            btnReConStripChartSISWF.Click += btnReConStripChartSISWF_Click;
            // 
            // btnReConnSI
            // 
            btnReConnSI.Location = new System.Drawing.Point(475, 27);
            btnReConnSI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReConnSI.Name = "btnReConnSI";
            btnReConnSI.Size = new System.Drawing.Size(144, 29);
            btnReConnSI.TabIndex = 206;
            btnReConnSI.Text = "ReConcile WF";
            btnReConnSI.UseVisualStyleBackColor = true;
            btnReConnSI.Click += btnReConnSI_Click;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(TVReConnMonth);
            splitContainer2.Panel1.Controls.Add(label33);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer3);
            splitContainer2.Size = new System.Drawing.Size(1346, 627);
            splitContainer2.SplitterDistance = 233;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 0;
            // 
            // TVReConnMonth
            // 
            TVReConnMonth.Dock = DockStyle.Fill;
            TVReConnMonth.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVReConnMonth.HideSelection = false;
            TVReConnMonth.Location = new System.Drawing.Point(0, 32);
            TVReConnMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVReConnMonth.Name = "TVReConnMonth";
            TVReConnMonth.Size = new System.Drawing.Size(233, 595);
            TVReConnMonth.TabIndex = 267;
            TVReConnMonth.DrawNode += TV_DrawNode;
            TVReConnMonth.AfterSelect += TVReConnMonth_AfterSelect;
            // 
            // label33
            // 
            label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label33.Dock = DockStyle.Top;
            label33.Location = new System.Drawing.Point(0, 0);
            label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label33.Name = "label33";
            label33.Padding = new System.Windows.Forms.Padding(6);
            label33.Size = new System.Drawing.Size(233, 32);
            label33.TabIndex = 278;
            label33.Text = "Months (Work-Complete)";
            // 
            // splitContainer3
            // 
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new System.Drawing.Point(0, 0);
            splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(TVReConnItem);
            splitContainer3.Panel1.Controls.Add(label34);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(SpShReConn);
            splitContainer3.Size = new System.Drawing.Size(1108, 627);
            splitContainer3.SplitterDistance = 350;
            splitContainer3.SplitterWidth = 5;
            splitContainer3.TabIndex = 0;
            // 
            // TVReConnItem
            // 
            TVReConnItem.Dock = DockStyle.Fill;
            TVReConnItem.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVReConnItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVReConnItem.FullRowSelect = true;
            TVReConnItem.HideSelection = false;
            TVReConnItem.Location = new System.Drawing.Point(0, 32);
            TVReConnItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVReConnItem.Name = "TVReConnItem";
            TVReConnItem.Size = new System.Drawing.Size(350, 595);
            TVReConnItem.TabIndex = 101;
            TVReConnItem.DrawNode += TV_DrawNode;
            TVReConnItem.AfterSelect += TVReConnItem_AfterSelect;
            // 
            // label34
            // 
            label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label34.Dock = DockStyle.Top;
            label34.Location = new System.Drawing.Point(0, 0);
            label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label34.Name = "label34";
            label34.Padding = new System.Windows.Forms.Padding(6);
            label34.Size = new System.Drawing.Size(350, 32);
            label34.TabIndex = 279;
            label34.Text = "WF-Items (DPR)";
            // 
            // SpShReConn
            // 
            SpShReConn.Dock = DockStyle.Fill;
            SpShReConn.Location = new System.Drawing.Point(0, 0);
            SpShReConn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShReConn.Name = "SpShReConn";
            SpShReConn.Size = new System.Drawing.Size(753, 627);
            SpShReConn.TabIndex = 278;
            SpShReConn.Text = "spreadsheetControl1";
            SpShReConn.PopupMenuShowing += SpShReConn_PopupMenuShowing;
            // 
            // tabInValData
            // 
            tabInValData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabInValData.Controls.Add(splitContainer6);
            tabInValData.Location = new System.Drawing.Point(4, 24);
            tabInValData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabInValData.Name = "tabInValData";
            tabInValData.Padding = new System.Windows.Forms.Padding(6);
            tabInValData.Size = new System.Drawing.Size(1362, 721);
            tabInValData.TabIndex = 11;
            tabInValData.Text = "Invalid  Data";
            tabInValData.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer6.Dock = DockStyle.Fill;
            splitContainer6.Location = new System.Drawing.Point(6, 6);
            splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(btnInValidWFItem);
            splitContainer6.Panel1.Controls.Add(btnInValDel);
            splitContainer6.Panel1.Controls.Add(btnShowInValid);
            splitContainer6.Panel1.Controls.Add(lblInValidMonth);
            splitContainer6.Panel1.Controls.Add(label18);
            splitContainer6.Panel1.Controls.Add(lblInValidDPR);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(SPSCInValid);
            splitContainer6.Size = new System.Drawing.Size(1348, 707);
            splitContainer6.SplitterDistance = 69;
            splitContainer6.SplitterWidth = 5;
            splitContainer6.TabIndex = 277;
            // 
            // btnInValidWFItem
            // 
            btnInValidWFItem.Location = new System.Drawing.Point(1174, 24);
            btnInValidWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnInValidWFItem.Name = "btnInValidWFItem";
            btnInValidWFItem.Size = new System.Drawing.Size(107, 29);
            btnInValidWFItem.TabIndex = 285;
            btnInValidWFItem.Text = "InValid WF-Item";
            btnInValidWFItem.UseVisualStyleBackColor = true;
            btnInValidWFItem.Click += btnInValidItem_Click;
            // 
            // btnInValDel
            // 
            btnInValDel.Location = new System.Drawing.Point(1059, 24);
            btnInValDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnInValDel.Name = "btnInValDel";
            btnInValDel.Size = new System.Drawing.Size(107, 29);
            btnInValDel.TabIndex = 277;
            btnInValDel.Text = "Delete InValid";
            btnInValDel.UseVisualStyleBackColor = true;
            btnInValDel.Click += btnInValDel_Click;
            // 
            // btnShowInValid
            // 
            btnShowInValid.Location = new System.Drawing.Point(945, 24);
            btnShowInValid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnShowInValid.Name = "btnShowInValid";
            btnShowInValid.Size = new System.Drawing.Size(107, 29);
            btnShowInValid.TabIndex = 230;
            btnShowInValid.Text = "Validate";
            btnShowInValid.UseVisualStyleBackColor = true;
            btnShowInValid.Click += btnShowInValidDesQty_Click;
            // 
            // lblInValidMonth
            // 
            lblInValidMonth.AutoSize = true;
            lblInValidMonth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblInValidMonth.Location = new System.Drawing.Point(9, 20);
            lblInValidMonth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInValidMonth.Name = "lblInValidMonth";
            lblInValidMonth.Size = new System.Drawing.Size(43, 16);
            lblInValidMonth.TabIndex = 272;
            lblInValidMonth.Text = "Month";
            lblInValidMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label18.Location = new System.Drawing.Point(454, 2);
            label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(93, 16);
            label18.TabIndex = 276;
            label18.Text = "Achived Phase";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInValidDPR
            // 
            lblInValidDPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblInValidDPR.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblInValidDPR.Location = new System.Drawing.Point(450, 23);
            lblInValidDPR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInValidDPR.Name = "lblInValidDPR";
            lblInValidDPR.Size = new System.Drawing.Size(240, 29);
            lblInValidDPR.TabIndex = 275;
            lblInValidDPR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblInValidDPR.Click += lblInValidDesQtyAchPh_Click;
            // 
            // SPSCInValid
            // 
            SPSCInValid.Dock = DockStyle.Fill;
            SPSCInValid.Location = new System.Drawing.Point(0, 0);
            SPSCInValid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SPSCInValid.Name = "SPSCInValid";
            SPSCInValid.Size = new System.Drawing.Size(1346, 631);
            SPSCInValid.TabIndex = 279;
            SPSCInValid.Text = "spreadsheetControl1";
            SPSCInValid.PopupMenuShowing += SPSCInValidZeroDesQty_PopupMenuShowing;
            // 
            // tabStrWFItems
            // 
            tabStrWFItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabStrWFItems.Controls.Add(splitContainer21);
            tabStrWFItems.Location = new System.Drawing.Point(4, 24);
            tabStrWFItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabStrWFItems.Name = "tabStrWFItems";
            tabStrWFItems.Padding = new System.Windows.Forms.Padding(6);
            tabStrWFItems.Size = new System.Drawing.Size(1362, 721);
            tabStrWFItems.TabIndex = 16;
            tabStrWFItems.Text = "Str-WF-Items";
            tabStrWFItems.UseVisualStyleBackColor = true;
            // 
            // splitContainer21
            // 
            splitContainer21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer21.Dock = DockStyle.Fill;
            splitContainer21.FixedPanel = FixedPanel.Panel1;
            splitContainer21.IsSplitterFixed = true;
            splitContainer21.Location = new System.Drawing.Point(6, 6);
            splitContainer21.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer21.Name = "splitContainer21";
            // 
            // splitContainer21.Panel1
            // 
            splitContainer21.Panel1.Controls.Add(TVStrWFItem);
            splitContainer21.Panel1.Controls.Add(label17);
            // 
            // splitContainer21.Panel2
            // 
            splitContainer21.Panel2.Controls.Add(TLStrWFItem);
            splitContainer21.Size = new System.Drawing.Size(1348, 707);
            splitContainer21.SplitterDistance = 454;
            splitContainer21.SplitterWidth = 5;
            splitContainer21.TabIndex = 0;
            // 
            // TVStrWFItem
            // 
            TVStrWFItem.Dock = DockStyle.Fill;
            TVStrWFItem.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVStrWFItem.HideSelection = false;
            TVStrWFItem.Location = new System.Drawing.Point(0, 32);
            TVStrWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVStrWFItem.Name = "TVStrWFItem";
            TVStrWFItem.Size = new System.Drawing.Size(452, 673);
            TVStrWFItem.TabIndex = 280;
            TVStrWFItem.DrawNode += TV_DrawNode;
            TVStrWFItem.AfterSelect += TVStrWFItem_AfterSelect;
            // 
            // label17
            // 
            label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label17.Dock = DockStyle.Top;
            label17.Location = new System.Drawing.Point(0, 0);
            label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label17.Name = "label17";
            label17.Padding = new System.Windows.Forms.Padding(6);
            label17.Size = new System.Drawing.Size(452, 32);
            label17.TabIndex = 281;
            label17.Text = "ST Types";
            // 
            // TLStrWFItem
            // 
            TLStrWFItem.Dock = DockStyle.Fill;
            TLStrWFItem.Location = new System.Drawing.Point(0, 0);
            TLStrWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TLStrWFItem.MinWidth = 23;
            TLStrWFItem.Name = "TLStrWFItem";
            TLStrWFItem.Size = new System.Drawing.Size(887, 705);
            TLStrWFItem.TabIndex = 0;
            TLStrWFItem.TreeLevelWidth = 21;
            // 
            // tabUserData
            // 
            tabUserData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabUserData.Controls.Add(splitContainer14);
            tabUserData.Location = new System.Drawing.Point(4, 24);
            tabUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabUserData.Name = "tabUserData";
            tabUserData.Padding = new System.Windows.Forms.Padding(6);
            tabUserData.Size = new System.Drawing.Size(1362, 721);
            tabUserData.TabIndex = 20;
            tabUserData.Text = "User Data";
            tabUserData.UseVisualStyleBackColor = true;
            // 
            // splitContainer14
            // 
            splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer14.Dock = DockStyle.Fill;
            splitContainer14.FixedPanel = FixedPanel.Panel1;
            splitContainer14.IsSplitterFixed = true;
            splitContainer14.Location = new System.Drawing.Point(6, 6);
            splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer14.Name = "splitContainer14";
            splitContainer14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer14.Panel1
            // 
            splitContainer14.Panel1.Controls.Add(splitContainer23);
            // 
            // splitContainer14.Panel2
            // 
            splitContainer14.Panel2.Controls.Add(splitContainer22);
            splitContainer14.Size = new System.Drawing.Size(1348, 707);
            splitContainer14.SplitterDistance = 68;
            splitContainer14.SplitterWidth = 5;
            splitContainer14.TabIndex = 3;
            // 
            // splitContainer23
            // 
            splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer23.Dock = DockStyle.Fill;
            splitContainer23.FixedPanel = FixedPanel.Panel1;
            splitContainer23.IsSplitterFixed = true;
            splitContainer23.Location = new System.Drawing.Point(0, 0);
            splitContainer23.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer23.Name = "splitContainer23";
            // 
            // splitContainer23.Panel1
            // 
            splitContainer23.Panel1.Controls.Add(btnUserDataDatePre);
            splitContainer23.Panel1.Controls.Add(txtUserDataDate);
            splitContainer23.Panel1.Controls.Add(btnUserDateNext);
            // 
            // splitContainer23.Panel2
            // 
            splitContainer23.Panel2.Controls.Add(splitContainer24);
            splitContainer23.Size = new System.Drawing.Size(1348, 68);
            splitContainer23.SplitterDistance = 350;
            splitContainer23.SplitterWidth = 5;
            splitContainer23.TabIndex = 232;
            // 
            // btnUserDataDatePre
            // 
            btnUserDataDatePre.Location = new System.Drawing.Point(40, 17);
            btnUserDataDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnUserDataDatePre.Name = "btnUserDataDatePre";
            btnUserDataDatePre.Size = new System.Drawing.Size(43, 28);
            btnUserDataDatePre.TabIndex = 209;
            btnUserDataDatePre.Text = "<";
            btnUserDataDatePre.UseVisualStyleBackColor = true;
            btnUserDataDatePre.Click += btnUserDataDatePre_Click;
            // 
            // txtUserDataDate
            // 
            txtUserDataDate.Location = new System.Drawing.Point(90, 21);
            txtUserDataDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtUserDataDate.Name = "txtUserDataDate";
            txtUserDataDate.Size = new System.Drawing.Size(107, 23);
            txtUserDataDate.TabIndex = 215;
            txtUserDataDate.TextAlign = HorizontalAlignment.Center;
            txtUserDataDate.DoubleClick += txtUserDataDate_DoubleClick;
            // 
            // btnUserDateNext
            // 
            btnUserDateNext.Location = new System.Drawing.Point(204, 18);
            btnUserDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnUserDateNext.Name = "btnUserDateNext";
            btnUserDateNext.Size = new System.Drawing.Size(43, 28);
            btnUserDateNext.TabIndex = 211;
            btnUserDateNext.Text = ">";
            btnUserDateNext.UseVisualStyleBackColor = true;
            btnUserDateNext.Click += btnUserDateNext_Click;
            // 
            // splitContainer24
            // 
            splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer24.Dock = DockStyle.Fill;
            splitContainer24.FixedPanel = FixedPanel.Panel1;
            splitContainer24.IsSplitterFixed = true;
            splitContainer24.Location = new System.Drawing.Point(0, 0);
            splitContainer24.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer24.Name = "splitContainer24";
            // 
            // splitContainer24.Panel1
            // 
            splitContainer24.Panel1.Controls.Add(rbtnUserDataDay);
            splitContainer24.Panel1.Controls.Add(rbtnUserDataAll);
            splitContainer24.Panel1.Controls.Add(rbtnUserDataMonth);
            // 
            // splitContainer24.Panel2
            // 
            splitContainer24.Panel2.Controls.Add(btnUserDataShow);
            splitContainer24.Size = new System.Drawing.Size(993, 68);
            splitContainer24.SplitterDistance = 373;
            splitContainer24.SplitterWidth = 5;
            splitContainer24.TabIndex = 232;
            // 
            // rbtnUserDataDay
            // 
            rbtnUserDataDay.AutoSize = true;
            rbtnUserDataDay.Checked = true;
            rbtnUserDataDay.Location = new System.Drawing.Point(24, 23);
            rbtnUserDataDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            rbtnUserDataDay.Name = "rbtnUserDataDay";
            rbtnUserDataDay.Size = new System.Drawing.Size(45, 19);
            rbtnUserDataDay.TabIndex = 229;
            rbtnUserDataDay.TabStop = true;
            rbtnUserDataDay.Text = "Day";
            rbtnUserDataDay.UseVisualStyleBackColor = true;
            rbtnUserDataDay.Click += rbtnUserDataDay_Click;
            // 
            // rbtnUserDataAll
            // 
            rbtnUserDataAll.AutoSize = true;
            rbtnUserDataAll.Location = new System.Drawing.Point(183, 23);
            rbtnUserDataAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            rbtnUserDataAll.Name = "rbtnUserDataAll";
            rbtnUserDataAll.Size = new System.Drawing.Size(39, 19);
            rbtnUserDataAll.TabIndex = 231;
            rbtnUserDataAll.Text = "All";
            rbtnUserDataAll.UseVisualStyleBackColor = true;
            rbtnUserDataAll.Click += rbtnUserDataAll_Click;
            // 
            // rbtnUserDataMonth
            // 
            rbtnUserDataMonth.AutoSize = true;
            rbtnUserDataMonth.Location = new System.Drawing.Point(98, 23);
            rbtnUserDataMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            rbtnUserDataMonth.Name = "rbtnUserDataMonth";
            rbtnUserDataMonth.Size = new System.Drawing.Size(61, 19);
            rbtnUserDataMonth.TabIndex = 230;
            rbtnUserDataMonth.Text = "Month";
            rbtnUserDataMonth.UseVisualStyleBackColor = true;
            rbtnUserDataMonth.Click += rbtnUserDataMonth_Click;
            // 
            // btnUserDataShow
            // 
            btnUserDataShow.Location = new System.Drawing.Point(43, 18);
            btnUserDataShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnUserDataShow.Name = "btnUserDataShow";
            btnUserDataShow.Size = new System.Drawing.Size(117, 29);
            btnUserDataShow.TabIndex = 214;
            btnUserDataShow.Text = "Show";
            btnUserDataShow.UseVisualStyleBackColor = true;
            btnUserDataShow.Click += btnUserDataShow_Click;
            // 
            // splitContainer22
            // 
            splitContainer22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer22.Dock = DockStyle.Fill;
            splitContainer22.FixedPanel = FixedPanel.Panel1;
            splitContainer22.IsSplitterFixed = true;
            splitContainer22.Location = new System.Drawing.Point(0, 0);
            splitContainer22.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            splitContainer22.Panel1.Controls.Add(xUserDataCalender);
            splitContainer22.Panel1.Controls.Add(TVUserData);
            splitContainer22.Panel1.Controls.Add(label4);
            // 
            // splitContainer22.Panel2
            // 
            splitContainer22.Panel2.Controls.Add(SpShUserData);
            splitContainer22.Size = new System.Drawing.Size(1348, 634);
            splitContainer22.SplitterDistance = 350;
            splitContainer22.SplitterWidth = 5;
            splitContainer22.TabIndex = 214;
            // 
            // xUserDataCalender
            // 
            xUserDataCalender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xUserDataCalender.Location = new System.Drawing.Point(24, 43);
            xUserDataCalender.Margin = new System.Windows.Forms.Padding(10);
            xUserDataCalender.Name = "xUserDataCalender";
            xUserDataCalender.TabIndex = 213;
            xUserDataCalender.Visible = false;
            xUserDataCalender.DateSelected += xUserDataCalender_DateSelected;
            // 
            // TVUserData
            // 
            TVUserData.Dock = DockStyle.Fill;
            TVUserData.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVUserData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVUserData.FullRowSelect = true;
            TVUserData.HideSelection = false;
            TVUserData.Location = new System.Drawing.Point(0, 32);
            TVUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVUserData.Name = "TVUserData";
            TVUserData.Size = new System.Drawing.Size(348, 600);
            TVUserData.TabIndex = 278;
            TVUserData.DrawNode += TV_DrawNode;
            TVUserData.AfterSelect += TVUserData_AfterSelect;
            // 
            // label4
            // 
            label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label4.Dock = DockStyle.Top;
            label4.Location = new System.Drawing.Point(0, 0);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Padding = new System.Windows.Forms.Padding(6);
            label4.Size = new System.Drawing.Size(348, 32);
            label4.TabIndex = 279;
            label4.Text = "User Names";
            // 
            // SpShUserData
            // 
            SpShUserData.Dock = DockStyle.Fill;
            SpShUserData.Location = new System.Drawing.Point(0, 0);
            SpShUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShUserData.Name = "SpShUserData";
            SpShUserData.Size = new System.Drawing.Size(991, 632);
            SpShUserData.TabIndex = 206;
            SpShUserData.PopupMenuShowing += SpShUserData_PopupMenuShowing;
            // 
            // tabImages
            // 
            tabImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabImages.Controls.Add(splitContainer4);
            tabImages.Location = new System.Drawing.Point(4, 24);
            tabImages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabImages.Name = "tabImages";
            tabImages.Padding = new System.Windows.Forms.Padding(6);
            tabImages.Size = new System.Drawing.Size(1362, 721);
            tabImages.TabIndex = 21;
            tabImages.Text = "Images";
            tabImages.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer4.FixedPanel = FixedPanel.Panel1;
            splitContainer4.IsSplitterFixed = true;
            splitContainer4.Location = new System.Drawing.Point(6, 6);
            splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(splitContainer5);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(splitContainer25);
            splitContainer4.Size = new System.Drawing.Size(1348, 707);
            splitContainer4.SplitterDistance = 67;
            splitContainer4.SplitterWidth = 5;
            splitContainer4.TabIndex = 3;
            // 
            // splitContainer5
            // 
            splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer5.Dock = DockStyle.Fill;
            splitContainer5.FixedPanel = FixedPanel.Panel1;
            splitContainer5.IsSplitterFixed = true;
            splitContainer5.Location = new System.Drawing.Point(0, 0);
            splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.Controls.Add(btnImagesDatePre);
            splitContainer5.Panel1.Controls.Add(txtImagesDate);
            splitContainer5.Panel1.Controls.Add(btnImagesDateNext);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.Controls.Add(splitContainer12);
            splitContainer5.Size = new System.Drawing.Size(1348, 67);
            splitContainer5.SplitterDistance = 350;
            splitContainer5.SplitterWidth = 5;
            splitContainer5.TabIndex = 232;
            // 
            // btnImagesDatePre
            // 
            btnImagesDatePre.Location = new System.Drawing.Point(40, 17);
            btnImagesDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnImagesDatePre.Name = "btnImagesDatePre";
            btnImagesDatePre.Size = new System.Drawing.Size(43, 28);
            btnImagesDatePre.TabIndex = 209;
            btnImagesDatePre.Text = "<";
            btnImagesDatePre.UseVisualStyleBackColor = true;
            btnImagesDatePre.Click += btnImagesDatePre_Click;
            // 
            // txtImagesDate
            // 
            txtImagesDate.Location = new System.Drawing.Point(90, 21);
            txtImagesDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtImagesDate.Name = "txtImagesDate";
            txtImagesDate.Size = new System.Drawing.Size(107, 23);
            txtImagesDate.TabIndex = 215;
            txtImagesDate.TextAlign = HorizontalAlignment.Center;
            txtImagesDate.DoubleClick += txtImagesDate_DoubleClick;
            // 
            // btnImagesDateNext
            // 
            btnImagesDateNext.Location = new System.Drawing.Point(204, 18);
            btnImagesDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnImagesDateNext.Name = "btnImagesDateNext";
            btnImagesDateNext.Size = new System.Drawing.Size(43, 28);
            btnImagesDateNext.TabIndex = 211;
            btnImagesDateNext.Text = ">";
            btnImagesDateNext.UseVisualStyleBackColor = true;
            btnImagesDateNext.Click += btnImagesDateNext_Click;
            // 
            // splitContainer12
            // 
            splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer12.Dock = DockStyle.Fill;
            splitContainer12.FixedPanel = FixedPanel.Panel1;
            splitContainer12.IsSplitterFixed = true;
            splitContainer12.Location = new System.Drawing.Point(0, 0);
            splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer12.Name = "splitContainer12";
            // 
            // splitContainer12.Panel1
            // 
            splitContainer12.Panel1.Controls.Add(rbtnImagesAll);
            splitContainer12.Panel1.Controls.Add(rbtnImagesDay);
            splitContainer12.Panel1.Controls.Add(rbtnImagesMonth);
            // 
            // splitContainer12.Panel2
            // 
            splitContainer12.Panel2.Controls.Add(btnImagesOpen);
            splitContainer12.Panel2.Controls.Add(chkImagesSaveToLocal);
            splitContainer12.Panel2.Controls.Add(btnImagesShow);
            splitContainer12.Size = new System.Drawing.Size(993, 67);
            splitContainer12.SplitterDistance = 373;
            splitContainer12.SplitterWidth = 5;
            splitContainer12.TabIndex = 232;
            // 
            // rbtnImagesAll
            // 
            rbtnImagesAll.AutoSize = true;
            rbtnImagesAll.Location = new System.Drawing.Point(183, 23);
            rbtnImagesAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            rbtnImagesAll.Name = "rbtnImagesAll";
            rbtnImagesAll.Size = new System.Drawing.Size(39, 19);
            rbtnImagesAll.TabIndex = 231;
            rbtnImagesAll.Text = "All";
            rbtnImagesAll.UseVisualStyleBackColor = true;
            // 
            // rbtnImagesDay
            // 
            rbtnImagesDay.AutoSize = true;
            rbtnImagesDay.Checked = true;
            rbtnImagesDay.Location = new System.Drawing.Point(24, 23);
            rbtnImagesDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            rbtnImagesDay.Name = "rbtnImagesDay";
            rbtnImagesDay.Size = new System.Drawing.Size(45, 19);
            rbtnImagesDay.TabIndex = 229;
            rbtnImagesDay.TabStop = true;
            rbtnImagesDay.Text = "Day";
            rbtnImagesDay.UseVisualStyleBackColor = true;
            // 
            // rbtnImagesMonth
            // 
            rbtnImagesMonth.AutoSize = true;
            rbtnImagesMonth.Location = new System.Drawing.Point(98, 23);
            rbtnImagesMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            rbtnImagesMonth.Name = "rbtnImagesMonth";
            rbtnImagesMonth.Size = new System.Drawing.Size(61, 19);
            rbtnImagesMonth.TabIndex = 230;
            rbtnImagesMonth.Text = "Month";
            rbtnImagesMonth.UseVisualStyleBackColor = true;
            // 
            // btnImagesOpen
            // 
            btnImagesOpen.Location = new System.Drawing.Point(488, 18);
            btnImagesOpen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnImagesOpen.Name = "btnImagesOpen";
            btnImagesOpen.Size = new System.Drawing.Size(117, 29);
            btnImagesOpen.TabIndex = 256;
            btnImagesOpen.Text = "Open";
            btnImagesOpen.UseVisualStyleBackColor = true;
            btnImagesOpen.Click += btnImagesOpen_Click;
            // 
            // chkImagesSaveToLocal
            // 
            chkImagesSaveToLocal.AutoSize = true;
            chkImagesSaveToLocal.Location = new System.Drawing.Point(175, 22);
            chkImagesSaveToLocal.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chkImagesSaveToLocal.Name = "chkImagesSaveToLocal";
            chkImagesSaveToLocal.Size = new System.Drawing.Size(132, 19);
            chkImagesSaveToLocal.TabIndex = 216;
            chkImagesSaveToLocal.Text = "Save To Local Folder";
            chkImagesSaveToLocal.UseVisualStyleBackColor = true;
            chkImagesSaveToLocal.CheckedChanged += chkImagesSaveToLocal_CheckedChanged;
            // 
            // btnImagesShow
            // 
            btnImagesShow.Location = new System.Drawing.Point(44, 18);
            btnImagesShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnImagesShow.Name = "btnImagesShow";
            btnImagesShow.Size = new System.Drawing.Size(117, 29);
            btnImagesShow.TabIndex = 214;
            btnImagesShow.Text = "Show";
            btnImagesShow.UseVisualStyleBackColor = true;
            btnImagesShow.Click += btnImagesShow_Click;
            // 
            // splitContainer25
            // 
            splitContainer25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer25.Dock = DockStyle.Fill;
            splitContainer25.FixedPanel = FixedPanel.Panel1;
            splitContainer25.IsSplitterFixed = true;
            splitContainer25.Location = new System.Drawing.Point(0, 0);
            splitContainer25.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer25.Name = "splitContainer25";
            // 
            // splitContainer25.Panel1
            // 
            splitContainer25.Panel1.Controls.Add(xCalImages);
            splitContainer25.Panel1.Controls.Add(TVImagesSelection);
            splitContainer25.Panel1.Controls.Add(label1);
            // 
            // splitContainer25.Panel2
            // 
            splitContainer25.Panel2.Controls.Add(splitContainer26);
            splitContainer25.Size = new System.Drawing.Size(1348, 635);
            splitContainer25.SplitterDistance = 350;
            splitContainer25.SplitterWidth = 5;
            splitContainer25.TabIndex = 214;
            // 
            // xCalImages
            // 
            xCalImages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xCalImages.Location = new System.Drawing.Point(40, 72);
            xCalImages.Margin = new System.Windows.Forms.Padding(10);
            xCalImages.Name = "xCalImages";
            xCalImages.TabIndex = 213;
            xCalImages.Visible = false;
            xCalImages.DateSelected += xCalImages_DateSelected;
            // 
            // TVImagesSelection
            // 
            TVImagesSelection.Dock = DockStyle.Fill;
            TVImagesSelection.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVImagesSelection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TVImagesSelection.FullRowSelect = true;
            TVImagesSelection.HideSelection = false;
            TVImagesSelection.Location = new System.Drawing.Point(0, 32);
            TVImagesSelection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVImagesSelection.Name = "TVImagesSelection";
            TVImagesSelection.Size = new System.Drawing.Size(348, 601);
            TVImagesSelection.TabIndex = 278;
            TVImagesSelection.DrawNode += TV_DrawNode;
            TVImagesSelection.AfterSelect += TVImagesSelection_AfterSelect;
            // 
            // label1
            // 
            label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label1.Dock = DockStyle.Top;
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Padding = new System.Windows.Forms.Padding(6);
            label1.Size = new System.Drawing.Size(348, 32);
            label1.TabIndex = 279;
            label1.Text = "User Names";
            // 
            // splitContainer26
            // 
            splitContainer26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer26.Dock = DockStyle.Fill;
            splitContainer26.FixedPanel = FixedPanel.Panel1;
            splitContainer26.IsSplitterFixed = true;
            splitContainer26.Location = new System.Drawing.Point(0, 0);
            splitContainer26.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer26.Name = "splitContainer26";
            splitContainer26.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer26.Panel1
            // 
            splitContainer26.Panel1.Controls.Add(SpShImages);
            // 
            // splitContainer26.Panel2
            // 
            splitContainer26.Panel2.Controls.Add(PB);
            splitContainer26.Size = new System.Drawing.Size(993, 635);
            splitContainer26.SplitterDistance = 173;
            splitContainer26.SplitterWidth = 5;
            splitContainer26.TabIndex = 233;
            // 
            // SpShImages
            // 
            SpShImages.Dock = DockStyle.Fill;
            SpShImages.Location = new System.Drawing.Point(0, 0);
            SpShImages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShImages.Name = "SpShImages";
            SpShImages.Size = new System.Drawing.Size(991, 171);
            SpShImages.TabIndex = 206;
            // 
            // PB
            // 
            PB.Dock = DockStyle.Fill;
            PB.Location = new System.Drawing.Point(0, 0);
            PB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            PB.Name = "PB";
            PB.Size = new System.Drawing.Size(991, 455);
            PB.SizeMode = PictureBoxSizeMode.AutoSize;
            PB.TabIndex = 0;
            PB.TabStop = false;
            PB.Paint += PB_Paint;
            PB.MouseDown += PB_MouseDown;
            PB.MouseMove += PB_MouseMove;
            PB.MouseUp += PB_MouseUp;
            // 
            // tabApp12
            // 
            tabApp12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabApp12.Controls.Add(splitContainer18);
            tabApp12.Location = new System.Drawing.Point(4, 24);
            tabApp12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabApp12.Name = "tabApp12";
            tabApp12.Padding = new System.Windows.Forms.Padding(6);
            tabApp12.Size = new System.Drawing.Size(1362, 721);
            tabApp12.TabIndex = 24;
            tabApp12.Text = "Approval 1-2";
            tabApp12.UseVisualStyleBackColor = true;
            // 
            // splitContainer18
            // 
            splitContainer18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer18.Dock = DockStyle.Fill;
            splitContainer18.FixedPanel = FixedPanel.Panel1;
            splitContainer18.IsSplitterFixed = true;
            splitContainer18.Location = new System.Drawing.Point(6, 6);
            splitContainer18.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer18.Name = "splitContainer18";
            splitContainer18.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer18.Panel1
            // 
            splitContainer18.Panel1.Controls.Add(label8);
            splitContainer18.Panel1.Controls.Add(txtApp12Remark);
            splitContainer18.Panel1.Controls.Add(btnAppExit);
            splitContainer18.Panel1.Controls.Add(btnApp12OnHold2);
            splitContainer18.Panel1.Controls.Add(btnApp12Rejected2);
            splitContainer18.Panel1.Controls.Add(btnApp12Approval2);
            splitContainer18.Panel1.Controls.Add(btnApp12OnHold1);
            splitContainer18.Panel1.Controls.Add(btnApp12Rejected1);
            splitContainer18.Panel1.Controls.Add(btnApp12Approval1);
            splitContainer18.Panel1.Controls.Add(txtApp12Date);
            splitContainer18.Panel1.Controls.Add(btnApp12DateNext);
            splitContainer18.Panel1.Controls.Add(btnApp12DatePre);
            // 
            // splitContainer18.Panel2
            // 
            splitContainer18.Panel2.Controls.Add(xCalApprovalDate);
            splitContainer18.Panel2.Controls.Add(SpShApp12);
            splitContainer18.Size = new System.Drawing.Size(1348, 707);
            splitContainer18.SplitterDistance = 66;
            splitContainer18.SplitterWidth = 5;
            splitContainer18.TabIndex = 3;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(894, 9);
            label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(52, 16);
            label8.TabIndex = 228;
            label8.Text = "Remark";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp12Remark
            // 
            txtApp12Remark.Location = new System.Drawing.Point(890, 30);
            txtApp12Remark.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp12Remark.Name = "txtApp12Remark";
            txtApp12Remark.Size = new System.Drawing.Size(234, 23);
            txtApp12Remark.TabIndex = 227;
            txtApp12Remark.TextAlign = HorizontalAlignment.Center;
            // 
            // btnAppExit
            // 
            btnAppExit.Location = new System.Drawing.Point(1354, 27);
            btnAppExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnAppExit.Name = "btnAppExit";
            btnAppExit.Size = new System.Drawing.Size(103, 29);
            btnAppExit.TabIndex = 226;
            btnAppExit.Text = "Exit 123";
            btnAppExit.UseVisualStyleBackColor = true;
            btnAppExit.Click += btnAppExit_Click;
            // 
            // btnApp12OnHold2
            // 
            btnApp12OnHold2.Location = new System.Drawing.Point(780, 27);
            btnApp12OnHold2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp12OnHold2.Name = "btnApp12OnHold2";
            btnApp12OnHold2.Size = new System.Drawing.Size(103, 29);
            btnApp12OnHold2.TabIndex = 222;
            btnApp12OnHold2.Text = "On Hold 2";
            btnApp12OnHold2.UseVisualStyleBackColor = true;
            btnApp12OnHold2.Click += btnApp12OnHold2_Click;
            // 
            // btnApp12Rejected2
            // 
            btnApp12Rejected2.Location = new System.Drawing.Point(671, 27);
            btnApp12Rejected2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp12Rejected2.Name = "btnApp12Rejected2";
            btnApp12Rejected2.Size = new System.Drawing.Size(103, 29);
            btnApp12Rejected2.TabIndex = 221;
            btnApp12Rejected2.Text = "Rejected 2";
            btnApp12Rejected2.UseVisualStyleBackColor = true;
            btnApp12Rejected2.Click += btnApp12Rejected2_Click;
            // 
            // btnApp12Approval2
            // 
            btnApp12Approval2.Location = new System.Drawing.Point(561, 27);
            btnApp12Approval2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp12Approval2.Name = "btnApp12Approval2";
            btnApp12Approval2.Size = new System.Drawing.Size(103, 29);
            btnApp12Approval2.TabIndex = 220;
            btnApp12Approval2.Text = "Approval 2";
            btnApp12Approval2.UseVisualStyleBackColor = true;
            btnApp12Approval2.Click += btnApp12Approval2_Click;
            // 
            // btnApp12OnHold1
            // 
            btnApp12OnHold1.Location = new System.Drawing.Point(451, 27);
            btnApp12OnHold1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp12OnHold1.Name = "btnApp12OnHold1";
            btnApp12OnHold1.Size = new System.Drawing.Size(103, 29);
            btnApp12OnHold1.TabIndex = 219;
            btnApp12OnHold1.Text = "OnHold 1";
            btnApp12OnHold1.UseVisualStyleBackColor = true;
            btnApp12OnHold1.Click += btnApp12OnHold1_Click;
            // 
            // btnApp12Rejected1
            // 
            btnApp12Rejected1.Location = new System.Drawing.Point(342, 27);
            btnApp12Rejected1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp12Rejected1.Name = "btnApp12Rejected1";
            btnApp12Rejected1.Size = new System.Drawing.Size(103, 29);
            btnApp12Rejected1.TabIndex = 218;
            btnApp12Rejected1.Text = "Rejected 1";
            btnApp12Rejected1.UseVisualStyleBackColor = true;
            btnApp12Rejected1.Click += btnApp12Rejected1_Click;
            // 
            // btnApp12Approval1
            // 
            btnApp12Approval1.Location = new System.Drawing.Point(232, 27);
            btnApp12Approval1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp12Approval1.Name = "btnApp12Approval1";
            btnApp12Approval1.Size = new System.Drawing.Size(103, 29);
            btnApp12Approval1.TabIndex = 217;
            btnApp12Approval1.Text = "Approval 1";
            btnApp12Approval1.UseVisualStyleBackColor = true;
            btnApp12Approval1.Click += btnApp12_Click;
            // 
            // txtApp12Date
            // 
            txtApp12Date.Location = new System.Drawing.Point(68, 29);
            txtApp12Date.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp12Date.Name = "txtApp12Date";
            txtApp12Date.Size = new System.Drawing.Size(107, 23);
            txtApp12Date.TabIndex = 215;
            txtApp12Date.TextAlign = HorizontalAlignment.Center;
            txtApp12Date.TextChanged += txtApp12Date_TextChanged;
            txtApp12Date.DoubleClick += txtApp12Date_DoubleClick;
            // 
            // btnApp12DateNext
            // 
            btnApp12DateNext.Location = new System.Drawing.Point(182, 27);
            btnApp12DateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp12DateNext.Name = "btnApp12DateNext";
            btnApp12DateNext.Size = new System.Drawing.Size(43, 28);
            btnApp12DateNext.TabIndex = 211;
            btnApp12DateNext.Text = ">";
            btnApp12DateNext.UseVisualStyleBackColor = true;
            btnApp12DateNext.Click += btnApp12DateNext_Click;
            // 
            // btnApp12DatePre
            // 
            btnApp12DatePre.Location = new System.Drawing.Point(18, 27);
            btnApp12DatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp12DatePre.Name = "btnApp12DatePre";
            btnApp12DatePre.Size = new System.Drawing.Size(43, 28);
            btnApp12DatePre.TabIndex = 209;
            btnApp12DatePre.Text = "<";
            btnApp12DatePre.UseVisualStyleBackColor = true;
            btnApp12DatePre.Click += btnApp12DatePre_Click;
            // 
            // xCalApprovalDate
            // 
            xCalApprovalDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xCalApprovalDate.Location = new System.Drawing.Point(37, 0);
            xCalApprovalDate.Margin = new System.Windows.Forms.Padding(10);
            xCalApprovalDate.Name = "xCalApprovalDate";
            xCalApprovalDate.TabIndex = 213;
            xCalApprovalDate.Visible = false;
            xCalApprovalDate.DateSelected += xCalApp12Date_DateSelected;
            // 
            // SpShApp12
            // 
            SpShApp12.Dock = DockStyle.Fill;
            SpShApp12.Location = new System.Drawing.Point(0, 0);
            SpShApp12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShApp12.Name = "SpShApp12";
            SpShApp12.Size = new System.Drawing.Size(1346, 634);
            SpShApp12.TabIndex = 205;
            SpShApp12.Text = "spreadsheetControl1";
            // 
            // tabApp3
            // 
            tabApp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabApp3.Controls.Add(splitContainer13);
            tabApp3.Location = new System.Drawing.Point(4, 24);
            tabApp3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabApp3.Name = "tabApp3";
            tabApp3.Padding = new System.Windows.Forms.Padding(6);
            tabApp3.Size = new System.Drawing.Size(1362, 721);
            tabApp3.TabIndex = 26;
            tabApp3.Text = "Approval 3";
            tabApp3.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer13.Dock = DockStyle.Fill;
            splitContainer13.FixedPanel = FixedPanel.Panel1;
            splitContainer13.IsSplitterFixed = true;
            splitContainer13.Location = new System.Drawing.Point(6, 6);
            splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer13.Name = "splitContainer13";
            splitContainer13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer13.Panel1
            // 
            splitContainer13.Panel1.Controls.Add(btnApp3Refresh);
            splitContainer13.Panel1.Controls.Add(button5);
            splitContainer13.Panel1.Controls.Add(txtApp3Date1);
            splitContainer13.Panel1.Controls.Add(btnApp3Date1Next);
            splitContainer13.Panel1.Controls.Add(btnApp3Date1Pre);
            // 
            // splitContainer13.Panel2
            // 
            splitContainer13.Panel2.Controls.Add(splitContainer15);
            splitContainer13.Panel2.Controls.Add(xCalApp3Date);
            splitContainer13.Size = new System.Drawing.Size(1348, 707);
            splitContainer13.SplitterDistance = 65;
            splitContainer13.SplitterWidth = 5;
            splitContainer13.TabIndex = 4;
            // 
            // btnApp3Refresh
            // 
            btnApp3Refresh.Location = new System.Drawing.Point(230, 29);
            btnApp3Refresh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp3Refresh.Name = "btnApp3Refresh";
            btnApp3Refresh.Size = new System.Drawing.Size(91, 28);
            btnApp3Refresh.TabIndex = 227;
            btnApp3Refresh.Text = "Refresh";
            btnApp3Refresh.UseVisualStyleBackColor = true;
            btnApp3Refresh.Click += btnApp3Refresh_Click;
            // 
            // button5
            // 
            button5.Location = new System.Drawing.Point(1351, 25);
            button5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(103, 29);
            button5.TabIndex = 226;
            button5.Text = "Exit";
            button5.UseVisualStyleBackColor = true;
            // 
            // txtApp3Date1
            // 
            txtApp3Date1.Location = new System.Drawing.Point(65, 31);
            txtApp3Date1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp3Date1.Name = "txtApp3Date1";
            txtApp3Date1.Size = new System.Drawing.Size(107, 23);
            txtApp3Date1.TabIndex = 215;
            txtApp3Date1.TextAlign = HorizontalAlignment.Center;
            txtApp3Date1.TextChanged += txtApp3Date1_TextChanged;
            // 
            // btnApp3Date1Next
            // 
            btnApp3Date1Next.Location = new System.Drawing.Point(180, 29);
            btnApp3Date1Next.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp3Date1Next.Name = "btnApp3Date1Next";
            btnApp3Date1Next.Size = new System.Drawing.Size(43, 28);
            btnApp3Date1Next.TabIndex = 211;
            btnApp3Date1Next.Text = ">";
            btnApp3Date1Next.UseVisualStyleBackColor = true;
            btnApp3Date1Next.Click += btnApp3Date1Next_Click;
            // 
            // btnApp3Date1Pre
            // 
            btnApp3Date1Pre.Location = new System.Drawing.Point(15, 29);
            btnApp3Date1Pre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp3Date1Pre.Name = "btnApp3Date1Pre";
            btnApp3Date1Pre.Size = new System.Drawing.Size(43, 28);
            btnApp3Date1Pre.TabIndex = 209;
            btnApp3Date1Pre.Text = "<";
            btnApp3Date1Pre.UseVisualStyleBackColor = true;
            btnApp3Date1Pre.Click += btnApp3Date1Pre_Click;
            // 
            // splitContainer15
            // 
            splitContainer15.Dock = DockStyle.Fill;
            splitContainer15.FixedPanel = FixedPanel.Panel1;
            splitContainer15.IsSplitterFixed = true;
            splitContainer15.Location = new System.Drawing.Point(0, 0);
            splitContainer15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer15.Name = "splitContainer15";
            splitContainer15.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer15.Panel1
            // 
            splitContainer15.Panel1.Controls.Add(SpShApp31);
            // 
            // splitContainer15.Panel2
            // 
            splitContainer15.Panel2.Controls.Add(splitContainer17);
            splitContainer15.Size = new System.Drawing.Size(1346, 635);
            splitContainer15.SplitterDistance = 288;
            splitContainer15.SplitterWidth = 5;
            splitContainer15.TabIndex = 214;
            // 
            // SpShApp31
            // 
            SpShApp31.Dock = DockStyle.Fill;
            SpShApp31.Location = new System.Drawing.Point(0, 0);
            SpShApp31.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShApp31.Name = "SpShApp31";
            SpShApp31.Size = new System.Drawing.Size(1346, 288);
            SpShApp31.TabIndex = 205;
            SpShApp31.MouseClick += SpShApp31_MouseClick;
            // 
            // splitContainer17
            // 
            splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer17.Dock = DockStyle.Fill;
            splitContainer17.FixedPanel = FixedPanel.Panel1;
            splitContainer17.IsSplitterFixed = true;
            splitContainer17.Location = new System.Drawing.Point(0, 0);
            splitContainer17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer17.Name = "splitContainer17";
            splitContainer17.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer17.Panel1
            // 
            splitContainer17.Panel1.Controls.Add(btnApp3Delete);
            splitContainer17.Panel1.Controls.Add(txtApp3No);
            splitContainer17.Panel1.Controls.Add(label23);
            splitContainer17.Panel1.Controls.Add(txtApp3D);
            splitContainer17.Panel1.Controls.Add(label21);
            splitContainer17.Panel1.Controls.Add(txtApp3B);
            splitContainer17.Panel1.Controls.Add(label20);
            splitContainer17.Panel1.Controls.Add(txtApp3L);
            splitContainer17.Panel1.Controls.Add(label19);
            splitContainer17.Panel1.Controls.Add(txtApp3Qty);
            splitContainer17.Panel1.Controls.Add(label12);
            splitContainer17.Panel1.Controls.Add(cmbApp3NewPhase);
            splitContainer17.Panel1.Controls.Add(label10);
            splitContainer17.Panel1.Controls.Add(txtApp3Date2);
            splitContainer17.Panel1.Controls.Add(btnApp3Date2Next);
            splitContainer17.Panel1.Controls.Add(btnApp3Date2Pre);
            splitContainer17.Panel1.Controls.Add(btnAppApproval3);
            splitContainer17.Panel1.Controls.Add(txtApp3Remark);
            splitContainer17.Panel1.Controls.Add(label7);
            // 
            // splitContainer17.Panel2
            // 
            splitContainer17.Panel2.Controls.Add(SpShApp32);
            splitContainer17.Size = new System.Drawing.Size(1346, 342);
            splitContainer17.SplitterDistance = 69;
            splitContainer17.SplitterWidth = 5;
            splitContainer17.TabIndex = 207;
            // 
            // btnApp3Delete
            // 
            btnApp3Delete.Location = new System.Drawing.Point(1364, 17);
            btnApp3Delete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp3Delete.Name = "btnApp3Delete";
            btnApp3Delete.Size = new System.Drawing.Size(103, 29);
            btnApp3Delete.TabIndex = 294;
            btnApp3Delete.Text = "Delete";
            btnApp3Delete.UseVisualStyleBackColor = true;
            btnApp3Delete.Click += btnApp3Delete_Click;
            // 
            // txtApp3No
            // 
            txtApp3No.Location = new System.Drawing.Point(941, 23);
            txtApp3No.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp3No.Name = "txtApp3No";
            txtApp3No.Size = new System.Drawing.Size(52, 23);
            txtApp3No.TabIndex = 292;
            txtApp3No.TextAlign = HorizontalAlignment.Center;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label23.Location = new System.Drawing.Point(945, 2);
            label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(23, 16);
            label23.TabIndex = 293;
            label23.Text = "No";
            label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3D
            // 
            txtApp3D.Location = new System.Drawing.Point(882, 23);
            txtApp3D.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp3D.Name = "txtApp3D";
            txtApp3D.Size = new System.Drawing.Size(52, 23);
            txtApp3D.TabIndex = 290;
            txtApp3D.TextAlign = HorizontalAlignment.Center;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label21.Location = new System.Drawing.Point(885, 2);
            label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(16, 16);
            label21.TabIndex = 291;
            label21.Text = "D";
            label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3B
            // 
            txtApp3B.Location = new System.Drawing.Point(822, 23);
            txtApp3B.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp3B.Name = "txtApp3B";
            txtApp3B.Size = new System.Drawing.Size(52, 23);
            txtApp3B.TabIndex = 288;
            txtApp3B.TextAlign = HorizontalAlignment.Center;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label20.Location = new System.Drawing.Point(826, 2);
            label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(16, 16);
            label20.TabIndex = 289;
            label20.Text = "B";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3L
            // 
            txtApp3L.Location = new System.Drawing.Point(763, 23);
            txtApp3L.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp3L.Name = "txtApp3L";
            txtApp3L.Size = new System.Drawing.Size(52, 23);
            txtApp3L.TabIndex = 286;
            txtApp3L.TextAlign = HorizontalAlignment.Center;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label19.Location = new System.Drawing.Point(766, 2);
            label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(14, 16);
            label19.TabIndex = 287;
            label19.Text = "L";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3Qty
            // 
            txtApp3Qty.Location = new System.Drawing.Point(703, 24);
            txtApp3Qty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp3Qty.Name = "txtApp3Qty";
            txtApp3Qty.Size = new System.Drawing.Size(52, 23);
            txtApp3Qty.TabIndex = 284;
            txtApp3Qty.TextAlign = HorizontalAlignment.Center;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label12.Location = new System.Drawing.Point(707, 3);
            label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(28, 16);
            label12.TabIndex = 285;
            label12.Text = "Qty";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbApp3NewPhase
            // 
            cmbApp3NewPhase.FormattingEnabled = true;
            cmbApp3NewPhase.Location = new System.Drawing.Point(230, 27);
            cmbApp3NewPhase.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cmbApp3NewPhase.Name = "cmbApp3NewPhase";
            cmbApp3NewPhase.Size = new System.Drawing.Size(290, 23);
            cmbApp3NewPhase.TabIndex = 279;
            cmbApp3NewPhase.SelectedIndexChanged += cmbApp3NewPhase_SelectedIndexChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label10.Location = new System.Drawing.Point(233, 6);
            label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(73, 16);
            label10.TabIndex = 278;
            label10.Text = "New Phase";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3Date2
            // 
            txtApp3Date2.Location = new System.Drawing.Point(65, 25);
            txtApp3Date2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp3Date2.Name = "txtApp3Date2";
            txtApp3Date2.Size = new System.Drawing.Size(107, 23);
            txtApp3Date2.TabIndex = 218;
            txtApp3Date2.TextAlign = HorizontalAlignment.Center;
            txtApp3Date2.TextChanged += txtApp3Date2_TextChanged;
            // 
            // btnApp3Date2Next
            // 
            btnApp3Date2Next.Location = new System.Drawing.Point(180, 23);
            btnApp3Date2Next.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp3Date2Next.Name = "btnApp3Date2Next";
            btnApp3Date2Next.Size = new System.Drawing.Size(43, 28);
            btnApp3Date2Next.TabIndex = 217;
            btnApp3Date2Next.Text = ">";
            btnApp3Date2Next.UseVisualStyleBackColor = true;
            btnApp3Date2Next.Click += btnApp3Date2Next_Click;
            // 
            // btnApp3Date2Pre
            // 
            btnApp3Date2Pre.Location = new System.Drawing.Point(15, 23);
            btnApp3Date2Pre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnApp3Date2Pre.Name = "btnApp3Date2Pre";
            btnApp3Date2Pre.Size = new System.Drawing.Size(43, 28);
            btnApp3Date2Pre.TabIndex = 216;
            btnApp3Date2Pre.Text = "<";
            btnApp3Date2Pre.UseVisualStyleBackColor = true;
            btnApp3Date2Pre.Click += btnApp3Date2Pre_Click;
            // 
            // btnAppApproval3
            // 
            btnAppApproval3.Location = new System.Drawing.Point(1224, 17);
            btnAppApproval3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnAppApproval3.Name = "btnAppApproval3";
            btnAppApproval3.Size = new System.Drawing.Size(103, 29);
            btnAppApproval3.TabIndex = 229;
            btnAppApproval3.Text = "Approval 3";
            btnAppApproval3.UseVisualStyleBackColor = true;
            btnAppApproval3.Click += btnAppApproval3_Click;
            // 
            // txtApp3Remark
            // 
            txtApp3Remark.Location = new System.Drawing.Point(1001, 23);
            txtApp3Remark.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtApp3Remark.Name = "txtApp3Remark";
            txtApp3Remark.Size = new System.Drawing.Size(205, 23);
            txtApp3Remark.TabIndex = 227;
            txtApp3Remark.TextAlign = HorizontalAlignment.Center;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(1004, 2);
            label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(52, 16);
            label7.TabIndex = 228;
            label7.Text = "Remark";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShApp32
            // 
            SpShApp32.Dock = DockStyle.Fill;
            SpShApp32.Location = new System.Drawing.Point(0, 0);
            SpShApp32.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShApp32.Name = "SpShApp32";
            SpShApp32.Size = new System.Drawing.Size(1344, 266);
            SpShApp32.TabIndex = 206;
            // 
            // xCalApp3Date
            // 
            xCalApp3Date.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            xCalApp3Date.Location = new System.Drawing.Point(37, 0);
            xCalApp3Date.Margin = new System.Windows.Forms.Padding(10);
            xCalApp3Date.Name = "xCalApp3Date";
            xCalApp3Date.TabIndex = 213;
            xCalApp3Date.Visible = false;
            // 
            // frmPTMRFI_NonLin
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1370, 749);
            Controls.Add(TC);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "frmPTMRFI_NonLin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DPR NonLinear";
            Load += frmTaskAchNonLin_Load;
            KeyDown += frmTaskAchNonLin_KeyDown;
            TC.ResumeLayout(false);
            tabDPR.ResumeLayout(false);
            splitContainer20.Panel1.ResumeLayout(false);
            splitContainer20.Panel1.PerformLayout();
            splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer20).EndInit();
            splitContainer20.ResumeLayout(false);
            tabFilterRep.ResumeLayout(false);
            splitContainer16.Panel1.ResumeLayout(false);
            splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer16).EndInit();
            splitContainer16.ResumeLayout(false);
            tabWorkComplete.ResumeLayout(false);
            splitContainer7.Panel1.ResumeLayout(false);
            splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer7).EndInit();
            splitContainer7.ResumeLayout(false);
            splitContainer8.Panel1.ResumeLayout(false);
            splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer8).EndInit();
            splitContainer8.ResumeLayout(false);
            splitContainer9.Panel1.ResumeLayout(false);
            splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer9).EndInit();
            splitContainer9.ResumeLayout(false);
            tabReCon.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            tabInValData.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel1.PerformLayout();
            splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer6).EndInit();
            splitContainer6.ResumeLayout(false);
            tabStrWFItems.ResumeLayout(false);
            splitContainer21.Panel1.ResumeLayout(false);
            splitContainer21.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer21).EndInit();
            splitContainer21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)TLStrWFItem).EndInit();
            tabUserData.ResumeLayout(false);
            splitContainer14.Panel1.ResumeLayout(false);
            splitContainer14.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer14).EndInit();
            splitContainer14.ResumeLayout(false);
            splitContainer23.Panel1.ResumeLayout(false);
            splitContainer23.Panel1.PerformLayout();
            splitContainer23.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer23).EndInit();
            splitContainer23.ResumeLayout(false);
            splitContainer24.Panel1.ResumeLayout(false);
            splitContainer24.Panel1.PerformLayout();
            splitContainer24.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer24).EndInit();
            splitContainer24.ResumeLayout(false);
            splitContainer22.Panel1.ResumeLayout(false);
            splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer22).EndInit();
            splitContainer22.ResumeLayout(false);
            tabImages.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel1.PerformLayout();
            splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer5).EndInit();
            splitContainer5.ResumeLayout(false);
            splitContainer12.Panel1.ResumeLayout(false);
            splitContainer12.Panel1.PerformLayout();
            splitContainer12.Panel2.ResumeLayout(false);
            splitContainer12.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer12).EndInit();
            splitContainer12.ResumeLayout(false);
            splitContainer25.Panel1.ResumeLayout(false);
            splitContainer25.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer25).EndInit();
            splitContainer25.ResumeLayout(false);
            splitContainer26.Panel1.ResumeLayout(false);
            splitContainer26.Panel2.ResumeLayout(false);
            splitContainer26.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer26).EndInit();
            splitContainer26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PB).EndInit();
            tabApp12.ResumeLayout(false);
            splitContainer18.Panel1.ResumeLayout(false);
            splitContainer18.Panel1.PerformLayout();
            splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer18).EndInit();
            splitContainer18.ResumeLayout(false);
            tabApp3.ResumeLayout(false);
            splitContainer13.Panel1.ResumeLayout(false);
            splitContainer13.Panel1.PerformLayout();
            splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer13).EndInit();
            splitContainer13.ResumeLayout(false);
            splitContainer15.Panel1.ResumeLayout(false);
            splitContainer15.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer15).EndInit();
            splitContainer15.ResumeLayout(false);
            splitContainer17.Panel1.ResumeLayout(false);
            splitContainer17.Panel1.PerformLayout();
            splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer17).EndInit();
            splitContainer17.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
