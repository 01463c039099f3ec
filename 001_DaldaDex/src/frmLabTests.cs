/*
 * A Windows Forms window that gathers many laboratory test screens into one tab control, built
 * from designer-created spreadsheet controls, date text boxes, month calendars and rows of record
 * buttons. A caller string given to the second constructor is kept in mCaller and, when the form
 * loads, decides which tab is shown first. Loading then opens one SQL Server connection, asks
 * LTCubes to download and fill the cube test spreadsheet's document, and has LTClientDetails fill
 * three client text boxes. Exceptions during loading are caught and ignored, so the form still
 * opens without data, and the connection is closed once those steps end or fail.
 */
using CQBClasses;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using Color = System.Drawing.Color;
using DataTable = System.Data.DataTable;
using Point = System.Drawing.Point;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        #region Inti

        /// <summary>
        /// Each of the four dates is stamped with the clock time at which this form instance is
        /// constructed, not when it is shown, and keeps that value until something assigns it.
        /// </summary>
        private DateTime mDateTesting = DateTime.Now;
        private DateTime mDateCasting = DateTime.Now;
        private DateTime mDateSampling = DateTime.Now;
        private DateTime mDateDelivery = DateTime.Now;

        /// <summary>
        /// Starts empty, so a form built with the parameterless constructor matches none of the
        /// names tested in xSetTab and keeps whichever tab the designer left selected.
        /// </summary>
        private string mCaller = "";
        private int mCallender;

        /// <summary>
        /// The designer uses this container for components that are disposed with the form; the
        /// control fields below are created and laid out by InitializeComponent, so they are null
        /// until that call has run.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Most test tabs repeat one set of controls: a header spreadsheet, a details spreadsheet,
        /// a testing-date text box with a label, a month calendar, and buttons named Save, Next,
        /// Pre, Delete, Update, SaveDetails, DeleteDetails, Print and Exit, each prefixed with the
        /// tab's short name.
        /// </summary>
        private TabPage tabLTComStrCC;
        private SplitContainer splitContainer4;
        private MonthCalendar ComStrCCCalender;
        private TextBox txtComStrCCTestingDate;
        private Button btnComStrCCExit;
        private Button btnComStrCCPrint;
        private Label label62;
        private Button btnComStrCCDeleteDetails;
        private Button btnComStrCCUpdate;
        private Button btnComStrCC1SaveDetails;
        private Button btnComStrCCPre;
        private Button btnComStrCCDelete;
        private Button btnComStrCCNext;
        private Button btnComStrCCSave;
        private SpreadsheetControl SPSHComStrCC;
        private SpreadsheetControl SPSHComStrCCDetails;
        private TabPage tabLTFDT;
        private SplitContainer splitContainer3;
        private TextBox txtFDTTestingDate;
        private Button btnFDT1Exit;
        private Button btnFDT1Print;
        private Label label63;
        private Button btnFDTDeleteDetails;
        private Button btnFDTUpdate;
        private Button btnFDTSaveDetails;
        private Button btnFDTPre;
        private Button btnFDTDelete;
        private Button btnFDTNext;
        private Button btnFDTSave;
        private SpreadsheetControl SPSHFDT;
        private MonthCalendar FDT1Calender;
        private SpreadsheetControl SPSHFDTDetails;
        private TabPage tabLTFlexBeam;
        private SplitContainer splitContainer2;
        private SpreadsheetControl SPSHFlexBeam;
        private Button btnFlexBeamExit;
        private Label label61;
        private Button btnFlexBeamPrint;
        private Button btnFlexBeamSave;
        private Button btnFlexBeam1Next;
        private Button btnFlexBeamDeleteDetails;
        private Button btnFlexBeamDelete;
        private Button btnFlexBeamUpdate;
        private TextBox txtFlexBeamDate;
        private Button btnFlexBeamSaveDetails;
        private Button btnFlexBeam1Pre;
        private MonthCalendar FlexBeamCalender;
        private SpreadsheetControl SPSHFlexBeamDetails;
        private SplitContainer splitContainer1;
        private Button btnCubtestExit;
        private Button btnCubtestPrint;
        private Label label60;
        private Button btnCubtestDeleteDetail;
        private Button btnCubtestUpDate;
        private Button btnCubtestSaveDetails;
        private Button btnCubeTestPre;
        private SpreadsheetControl SPSHCubeTest;
        private Button btnCubtestSave;
        private Button btnCubtestDelete;
        private TextBox txtCubeTestDate;
        private Button btnCubeTestNext;
        private MonthCalendar CubeTestCalender;
        private SpreadsheetControl SPSHCubeTestDetails;
        private TabPage tabLTCube;
        private TabControl TC;
        private TabPage tabLTSieveAnalysis;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private SpreadsheetControl SPSHSieveAnalysis;
        private SpreadsheetControl SPSHSieveAnalysisDetails;
        /// <summary>
        /// The sieve analysis tab is the only one with radio buttons, one for each aggregate size
        /// in their names.
        /// </summary>
        private RadioButton rdbAgg10mm;
        private RadioButton rdbAgg20mm;
        private TextBox txtSieveAnalysisDateofTesting;
        private Label label64;
        private Button btnSieveAnalysisExit;
        private Button btnSieveAnalysisPrint;
        private Button btnSieveAnalysisDeleteDetails;
        private Button btnSieveAnalysisUpdate;
        private Button btnSieveAnalysisSaveDetails;
        private Button btnSieveAnalysisPre;
        private Button btnSieveAnalysisDelete;
        private Button btnSieveAnalysisNext;
        private Button btnSieveAnalysisSave;
        private TabPage tabLTFIEI;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private TextBox txtCombinedFIEITestingDate;
        private Label label65;
        private Button btnCombinedFIEIExit;
        private Button btnCombinedFIEIPrint;
        private Button btnCombinedFIEIDeleteDetails;
        private Button btnCombinedFIEIUpdate;
        private Button btnCombinedFIEISaveDetails;
        private Button btnCombinedFIEIPre;
        private Button btnCombinedFIEIDelete;
        private Button btnCombinedFIEINext;
        private Button btnCombinedFIEISave;
        private SpreadsheetControl SPSHCombinedFIEI;
        private SpreadsheetControl SPSHCombinedFIEIDetails;
        private TabPage tabLTAIV;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private TextBox txtAVITestingDate;
        private Label label66;
        private Button btnAVIExit;
        private Button btnAVIPrint;
        private Button btnAVIDeleteDetails;
        private Button btnAVIUpdate;
        private Button btnAVISaveDetails;
        private Button btnAVIPre;
        private Button btnAVIDelete;
        private Button btnAVINext;
        private Button btnAVISave;
        private SpreadsheetControl SPSHAVI;
        private SpreadsheetControl SPSHAVIDetails;
        private TabPage tabLTAggBasketMethod;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private SpreadsheetControl SPSHAggBasketMethod;
        private SpreadsheetControl SPSHAggBasketMethodDetails;
        private TabPage tabLTAggByPyconometer;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
        private SpreadsheetControl SPSHAggByPicometer;
        private SpreadsheetControl SPSHAggByPicometerDetails;
        private TabPage tabLTFSI;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl6;
        private SpreadsheetControl SPSHFSIFinalTest;
        private SpreadsheetControl SPSHFSIFinalTestDetails;
        private TabPage tabLTGSAFinal;
        private TabPage tabLTLLCFinal;
        private TabPage tabLTMDDFinal;
        private TabPage tabLTSandGradation;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl8;
        private TextBox txtGSAFinalTestingDate;
        private Label label70;
        private Button btnGSAFinalExit;
        private Button btnGSAFinalPrint;
        private Button btnGSAFinalDeleteDetails;
        private Button btnGSAFinalUpdate;
        private Button btnGSAFinalSaveDetails;
        private Button btnGSAFinalPre;
        private Button btnGSAFinalDelete;
        private Button btnGSAFinalNext;
        private Button btnGSAFinalSave;
        private SpreadsheetControl SPSHGSAFinal;
        private SpreadsheetControl SPSHGSAFinalDetails;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl7;
        private TextBox txtLLCFinalTestingDate;
        private Label label71;
        private Button btnLLCFinalExit;
        private Button btnLLCFinalPrint;
        private Button btnLLCFinalDeleteDetails;
        private Button btnLLCFinalUpdate;
        private Button btnLLCFinalSaveDetails;
        private Button btnLLCFinalPre;
        private Button btnLLCFinalDelete;
        private Button btnLLCFinalNext;
        private Button btnLLCFinalSave;
        private SpreadsheetControl SPSHLLCFinal;
        private SpreadsheetControl SPSHLLCFinalDetails;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl9;
        private TextBox txtMDDFinalTestingDate;
        private Label label72;
        private Button btnMDDFinalExit;
        private Button btnMDDFinalPrint;
        private Button btnMDDFinalDeleteDetails;
        private Button btnMDDFinalUpdate;
        private Button btnMDDFinalSaveDetails;
        private Button btnMDDFinalPre;
        private Button btnMDDFinalDelete;
        private Button btnMDDFinalNext;
        private Button btnMDDFinalSave;
        private SpreadsheetControl SPSHMDDFinal;
        private SpreadsheetControl SPSHMDDFinalDetails;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl10;
        private TextBox txtSandGradationTestingDate;
        private Label label73;
        private Button btnSandGradationExit;
        private Button btnSandGradationPrint;
        private Button btnSandGradationDeleteDetails;
        private Button btnSandGradationUpdate;
        private Button btnSandGradationSaveDetails;
        private Button btnSandGradationPre;
        private Button btnSandGradationDelete;
        private Button btnSandGradationNext;
        private Button btnSandGradationSave;
        private SpreadsheetControl SPSHSandGradation;
        private SpreadsheetControl SPSHSandGradationDetails;
        private TabPage tabLTConDelivery;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl11;
        private TextBox txtConPourCardTestingDate;
        private Label label74;
        private Button btnConPourCardExit;
        private Button btnConPourCardPrint;
        private Button btnConPourCardDeleteDetails;
        private Button btnConPourCardUpdate;
        private Button btnConPourCardSaveDetails;
        private Button btnConPourCardPre;
        private Button btnConPourCardDelete;
        private Button btnConPourCardNext;
        private Button btnConPourCardSave;
        private SpreadsheetControl SPSHConPourCard;
        private SpreadsheetControl SPSHConPourCardDetails;
        private TabPage tabLTSoundnessofcement;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl12;
        private TextBox txtsoundnessTestingDate;
        private Label label75;
        private Button btnSoundnessExit;
        private Button btnSoundnessPrint;
        private Button btnSoundnessDeleteDetails;
        private Button btnSoundnessUpdate;
        private Button btnSoundnessSaveDetails;
        private Button btnSoundnessPre;
        private Button btnSoundnessDelete;
        private Button btnSoundnessNext;
        private Button btnSoundnessSave;
        private SpreadsheetControl SPSHSoundnessofCement;
        private SpreadsheetControl SPSHSoundnessofCementDetails;
        /// <summary>
        /// Calendars for the later tabs are declared as a group here rather than beside each tab's
        /// buttons and sheets; match them to their tabs by name, e.g. ComEIFICalender with the
        /// combined FIEI controls.
        /// </summary>
        private MonthCalendar ComEIFICalender;
        private MonthCalendar AggBasketCalender;
        private MonthCalendar AggbyPicoCalender;
        private MonthCalendar FSICalender;
        private MonthCalendar GSACalender;
        private MonthCalendar LLCCalender;
        private MonthCalendar SandGradationCalender;
        private MonthCalendar ConcretepourCalender;
        private MonthCalendar SoundnessCalender;
        private SplitContainer splitContainer5;
        private Panel panel2;
        private SplitContainer splitContainer6;
        private Panel panel3;
        private SplitContainer splitContainer7;
        private Panel panel4;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer9;
        private SplitContainer splitContainer10;
        private Panel panel5;
        private Button btnFSIFinalTestSaveDetails;
        private TextBox txtFSITestingDate;
        private Button btnFSIFinalTestSave;
        private Label label69;
        private Button btnFSIFinalTestNext;
        private Button btnFSIFinalTestExit;
        private Button btnFSIFinalTestDelete;
        private Button btnFSIFinalTestPrint;
        private Button btnFSIFinalTestPre;
        private Button btnFSIFinalTestDeleteDetails;
        private Button btnFSIFinalTestUpdate;
        private SplitContainer splitContainer11;
        private Panel panel7;
        private SplitContainer splitContainer12;
        private Panel panel8;
        private SplitContainer splitContainer13;
        private Panel panel9;
        private SplitContainer splitContainer14;
        private Panel panel10;
        private Panel panel11;
        private SplitContainer splitContainer15;
        private SplitContainer splitContainer16;
        private Panel panel12;
        private Panel panel13;
        private Panel panel14;
        private Panel panel15;
        private Panel panel16;
        private MonthCalendar CalSieveAnalysis;
        private Panel panel17;
        private Button btnAggBasketMethoadDelete;
        private TextBox txtAggBasketMethoadTestingDate;
        private Button btnAggBasketMethoadSave;
        private Label label1;
        private Button btnAggBasketMethoadNext;
        private Button btnAggBasketMethoadExit;
        private Button btnAggBasketMethoadPre;
        private Button btnAggBasketMethoadPrint;
        private Button btnAggBasketMethoadSaveDetails;
        private Button btnAggBasketMethoadDeleteDetails;
        private Button btnAggBasketMethoadUpdate;
        private Panel panel6;
        private Button btnAggByPicometerPrint;
        private Button btnAggByPicometerSaveDetails;
        private Button btnAggByPicometerDeleteDetails;
        private Button btnAggByPicometerSave;
        private Button btnAggByPicometerUpdate;
        private Button btnAggByPicometerDelete;
        private Button btnAggByPicometerExit;
        private MonthCalendar MDDCalender;
        private TextBox txtAggByPicoTestingDate;
        private Label label2;
        private Button btnAggByPicometerNext;
        private Button btnAggByPicometerPre;
        private MonthCalendar AVICalender;
        /// <summary>
        /// txtLabClientName, txtLabAuthorityEngg and txtEPCContractor, declared below, are the
        /// three boxes Load passes to LTClientDetails.xPop; xSetTab has no caller string that
        /// selects TabLTClientDetails.
        /// </summary>
        private TabPage TabLTClientDetails;
        private Label label21;
        private Label label23;
        private TextBox txtLabAuthorityEngg;
        private TextBox txtLabClientName;
        private Button btnLabClientDetailSave;
        private Label label3;
        private TextBox txtEPCContractor;

        /// <summary>
        /// One LTCubeDetail object is created with each form instance and kept for its lifetime;
        /// neither constructor nor Load sets it up further.
        /// </summary>
        CQBClasses.LTCubeDetail xDetails = new LTCubeDetail();

        /// <summary>
        /// Used when no particular tab is requested: mCaller keeps its empty default, so on load
        /// xSetTab leaves the designer's selected tab in place.
        /// </summary>
        public frmLabTests()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs first so every control exists; the stored xCaller only takes
        /// effect later, when the Load handler calls xSetTab, since the constructor does not switch
        /// tabs itself. Example: new frmLabTests("FDT") opens on tabLTFDT.
        /// </summary>
        public frmLabTests(string xCaller)
        {
            InitializeComponent();

            mCaller = xCaller;
        }

        #endregion Inti

        #region Events

        /// <summary>
        /// Runs when the form is first loaded. The tab choice comes before any database work, and
        /// one connection is opened and shared by the cube download and the client details fill.
        /// </summary>
        private void frmLabTests_Load(object sender, EventArgs e)
        {
            // The connection is built from GVar.ConnString.CQPrj outside the try block, so only
            // the steps that follow are covered by the empty catch.
            SqlConnection CN = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                // Choosing the tab before Open means the caller's tab is still shown when the
                // database cannot be reached and Open throws.
                xSetTab();

                CN.Open();

                // DownLoadAll gets the open connection and runs before xPopWS, which takes no
                // connection; if DownLoadAll throws, the catch skips both the worksheet fill and
                // the client details fill.
                LTCubes.DownLoadAll(CN);

                // Only the cube test sheet's Document is passed here; Load fills no other tab's
                // spreadsheet, whichever tab xSetTab picked.
                LTCubes.xPopWS(SPSHCubeTest.Document);

                // The text boxes are passed in the order client name, authority engineer, EPC
                // contractor; as the last step it is skipped whenever any earlier step throws.
                LTClientDetails.xPop(CN, txtLabClientName, txtLabAuthorityEngg, txtEPCContractor);
            }
            catch
            {
            }

            // Close sits after the catch, so it is reached whether the steps succeeded or threw;
            // calling Close on a SqlConnection that never opened does not throw.
            CN.Close();
        }

        /// <summary>
        /// Maps the caller string to a tab by exact, case-sensitive string equality, tested in
        /// order; the first match wins, and an empty or unknown string changes nothing. Sixteen
        /// names are recognised, and several differ from their tab names: "Atterberg Limits"
        /// selects tabLTLLCFinal and "Modified Proctor's Compaction Test" selects tabLTMDDFinal, so
        /// callers must pass the text exactly, apostrophe included.
        /// </summary>
        private void xSetTab()
        {
            // "Cement Cube" selects tabLTCube; a differently cased string such as "cement cube"
            // matches no branch and leaves the current tab.
            if (mCaller == "Cement Cube")
            {
                TC.SelectedTab = tabLTCube;
            }
            else if (mCaller == "Flexural Strength of Concrete")
            {
                TC.SelectedTab = tabLTFlexBeam;
            }
            else if (mCaller == "FDT")
            {
                TC.SelectedTab = tabLTFDT;
            }
            else if (mCaller == "Compressive Strength of Concrete")
            {
                TC.SelectedTab = tabLTComStrCC;
            }
            else if (mCaller == "Sieve Analysis")
            {
                TC.SelectedTab = tabLTSieveAnalysis;
            }
            else if (mCaller == "Combined Flankiness and Elongation")
            {
                TC.SelectedTab = tabLTFIEI;
            }
            else if (mCaller == "Aggregate Impact Value")
            {
                TC.SelectedTab = tabLTAIV;
            }
            else if (mCaller == "By Basket Method")
            {
                TC.SelectedTab = tabLTAggBasketMethod;
            }
            else if (mCaller == "By Pyconometer Method")
            {
                TC.SelectedTab = tabLTAggByPyconometer;
            }
            else if (mCaller == "Free Swell Index of Soil")
            {
                TC.SelectedTab = tabLTFSI;
            }
            else if (mCaller == "Grain Size Analysis")
            {
                TC.SelectedTab = tabLTGSAFinal;
            }
            else if (mCaller == "Atterberg Limits")
            {
                TC.SelectedTab = tabLTLLCFinal;
            }
            else if (mCaller == "Modified Proctor's Compaction Test")
            {
                TC.SelectedTab = tabLTMDDFinal;
            }
            else if (mCaller == "Sand Gradation")
            {
                TC.SelectedTab = tabLTSandGradation;
            }
            else if (mCaller == "Concrete Delivery & Pour Card")
            {
                // The ampersand and the spaces around it are part of the compared text, so
                // "Concrete Delivery and Pour Card" would not select tabLTConDelivery.
                TC.SelectedTab = tabLTConDelivery;
            }
            else if (mCaller == "Soundness of Cement")
            {
                TC.SelectedTab = tabLTSoundnessofcement;
            }
        }

        #endregion Events

        #region Tab Sieve Analysis

        #region GUI Events

        #endregion Details Events

        #endregion Tab Sieve Analysis

        #region Combined FIEI

        #endregion Combined FIEI

        #region AIV

        #endregion AIV

        #region By Basket Method

        #endregion By Basket Method

        #region By Pyconometer Method

        #endregion By Pyconometer Method

        #region FSI Tab

        #endregion FSI Tab

        #region GSA Tab

        #endregion GSA Tab

        #region LLC Tab

        #endregion LLC Tab

        #region MDD Tab

        #endregion MDD Tab

        #region Sand Gradation

        #endregion Sand Gradation

        #region Concrete Delivery & Pour Card

        #endregion Concrete Delivery & Pour Card

        #region Soundness of Cement

        #endregion Soundness of Cement
    }
}
