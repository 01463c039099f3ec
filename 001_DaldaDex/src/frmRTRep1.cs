/*
 * Shows a Windows form with real-time report tabs, each pairing a spreadsheet control with
 * generate and detail buttons, a date range checkbox and quantity type combo boxes. The
 * constructor that takes a report definition name turns it into an ID held in mID3. On load the
 * form opens a connection from the shared connection string and downloads report definitions
 * through RTRepDef1s. It then uses the ID to keep one group of related tabs, select one of them,
 * fill the quantity type combos, attach status bars to the spreadsheets and maximize the window.
 * SelectTabs decides which report tabs are present, rebuilding that set from scratch on each call.
 */
namespace DaldaDex;


using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;

using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;


public partial class frmRTRep1 : Form
{
    /// <summary>
    /// Report ID set by the string constructor; frmRTRep1_Load compares it with fixed codes such as
    /// "201" or "502" to choose a tab group and the tab to open. It stays null when the
    /// parameterless constructor is used.
    /// </summary>
    private string mID3;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Tab control whose report pages SelectTabs removes and adds back; the tab order follows the
    /// order of the Add calls there.
    /// </summary>
    private TabControl TC;
    private TabPage tabDef;
    private TreeView TVDef;
    private Label label3;
    private Panel panel1;
    private Label lblDefProc1;
    private Label lblDefProc;
    private TextBox txtDefName;
    private Button btnDefAdd;
    private Button btnDefDelete;
    private Label lblDefName1;
    private Label lblDefResCon;
    private Label lblDefResCon1;
    private Label lblDefResProd;
    private Label lblDefResProd1;
    private SplitContainer splitContainer3;
    /// <summary>
    /// Each report tab has its own set of fields like the ones below: a split container, generate
    /// and detail buttons, a date range checkbox with its date label, and a spreadsheet control for
    /// the result.
    /// </summary>
    private TabPage tabStockStore;
    private SplitContainer splitContainer4;
    private Button btnStockStoreDetailsByDay;
    private Button btnStockStoreGenerate;
    private Button btnStockStoreDetailsRec;
    private Button btnStockStoreDetailsIssue;
    private CheckBox chkStockStoreDateRange;
    private Label lblStockStoreDate;
    /// <summary>
    /// Every spreadsheet control is given a status bar manager hosted on its own tab page in
    /// LoadBarManager.
    /// </summary>
    private SpreadsheetControl SpShStockStore;
    private TabPage tabConsProd;
    private SplitContainer splitContainer6;
    private Button btnConVsProdCalcConEstQty;
    private Button btnConVsProdGen;
    private Button btnConVsProdDetailsProd;
    private Button btnConVsProdDetailsCon;
    private CheckBox chkConVsProdDateRange;
    private Label lblConVsProdDate;
    private SpreadsheetControl SpShConVsProd;
    private SplitContainer splitContainer2;
    private CheckBox chkConVsProdCalcConEstQty;
    private TabPage tabProdRes;
    private SplitContainer splitContainer1;
    private Button btnProdResGenerate;
    private SpreadsheetControl SpShProdRes;
    private TabPage tabConsRes;
    private SplitContainer splitContainer9;
    private Button btnConResGenerate;
    private SpreadsheetControl SpShConRes;
    private Label lblProdResDate;
    private Button btnProdResDetails;
    private CheckBox chkConResDateRange;
    private Label lblConResDate;
    private Button btnConResDetails;
    private Button btnConResDetailsMonthly;
    private Button btnProdResDetailsMonthly;
    private TabPage tabSupVendor;
    private TabPage tabTranVeh;
    private SplitContainer splitContainer11;
    private Button btnSupVMonthlyDetails;
    private Button btnSupVProcDetails;
    private CheckBox chkSupVDateRange;
    private Label lblSupVDate;
    private Button btnSupVGenerate;
    private SpreadsheetControl SpShSupV;
    private SplitContainer splitContainer13;
    private Button btnTranVehDetails;
    private CheckBox chkTranVehDateRange;
    private Label lblTranVehDate;
    private Button btnTranVehGenerate;
    private SpreadsheetControl SpShTranVeh;
    private TabPage tabSupRes;
    private SplitContainer splitContainer15;
    private Button btnSupResDetailProc;
    private CheckBox chkSupResDateRange;
    private Label lblSupResDate;
    private Button btnSupResGenerate;
    private SpreadsheetControl SpShSupRes;
    private TabPage tabProdPlantMC;
    private SplitContainer splitContainer17;
    private Button btnProdMCMonthlyDetails;
    private Button btnProdMCDetails;
    private CheckBox chkProdMCDateRange;
    private Label lblProdMCDate;
    private Button btnProdMCGenerate;
    private SpreadsheetControl SpShProdMC;
    private TabPage tabConPlantMC;
    private TabPage tabTranRes;
    private Label lblDefItem;
    private Label lblDefItem1;
    private SplitContainer splitContainer19;
    private Button btnTranResDetails;
    private CheckBox chkTranResDateRange;
    private Label lblTranResDate;
    private Button btnTranResGenerate;
    private SpreadsheetControl SpShTranRes;
    private TabPage tabSupStore;
    private TabPage tabStockRes;
    private TabPage tabIssueItem;
    private SplitContainer splitContainer23;
    private Button btnSupStoreMonthlyDetails;
    private Button btnSupStoreDetails;
    private CheckBox chkSupStoreDateRange;
    private Label lblSupStoreDate;
    private Button btnSupStoreGenerate;
    private SpreadsheetControl SpShSupStore;
    private SplitContainer splitContainer25;
    private Button btnConMCDetails;
    private CheckBox chkConMCDateRange;
    private Label lblConMCDate;
    private Button btnPlantMCGenerate;
    private SpreadsheetControl SpShConMC;
    private SplitContainer splitContainer27;
    private Button btnIssueItemDetails;
    private CheckBox chkIssueItemDateRange;
    private Label lblIssueItemDate;
    private Button btnIssueItemGenerate;
    private SpreadsheetControl SpShIssueItem;
    private SplitContainer splitContainer29;
    private Button btnStockResDetailsDay;
    private Button btnStockResGenerate;
    private Button btnStockResDetailsReceived;
    private Button btnStockResDetailsIssued;
    private CheckBox chkStockResDateRange;
    private Label lblStockResDate;
    private SpreadsheetControl SpShStockRes;
    private SplitContainer splitContainer31;
    private TabPage tabIssueRes;
    private SplitContainer splitContainer21;
    private Button btnIssueResDetails;
    private CheckBox chkIssueResDateRange;
    private Label lblIssueResDate;
    private Button btnIssueResGenerate;
    private SpreadsheetControl SpShIssueRes;
    private TabPage tabProcAudit;
    private SplitContainer splitContainer32;
    private Button bnProcAuditGenerate;
    private Button btnProcAuditDetails;
    private CheckBox ChkProcAuditDateRange;
    private Label lblProcAuditDate;
    private SpreadsheetControl SpShProcAudit;
    private Button btnTranVehDetailsAll;
    private ComboBox cmbSupV;
    private ComboBox cmbSupR;
    private ComboBox cmbSupS;
    private ComboBox cmbProdM;
    private ComboBox cmbProdR;
    private ComboBox cmbConM;
    private ComboBox cmbConR;
    private ComboBox cmbIssI;
    private ComboBox cmbIssR;
    private ComboBox cmbTraV;
    private ComboBox cmbTranR;
    private ComboBox cmbStockS;
    private ComboBox cmbStockR;
    private ComboBox cmbConProd;
    private ComboBox cmbProcAudit;
    private TabPage tabTransferInStore;
    private TabPage tabTransferRes;
    private SplitContainer splitContainer5;
    private ComboBox cmbTransferInStore;
    private Button btnTransferInStoreMonthly;
    private Button btnTransferInStoreDetails;
    private CheckBox chkTransferInStoreDate;
    private Label lblTransferInStoreDate;
    private Button btnTransferInStoreSummary;
    private SpreadsheetControl SpShTransferInStore;
    private SplitContainer splitContainer7;
    private ComboBox cmbTransferRes;
    private Button btnTransferResMonthly;
    private Button btnTransferResDetails;
    private CheckBox chkTransferResDate;
    private Label lblTransferResDate;
    private Button btnTransferResSummary;
    private SpreadsheetControl SpShTransferRes;
    private TabPage tabTransferOutStore;
    private SplitContainer splitContainer8;
    private ComboBox cmbTransferOutStore;
    private Button btnTransferOutStoreMonthly;
    private Button btnTransferOutStoreDetails;
    private CheckBox chkTransferOutDate;
    private Label lblTransferOutDate;
    private Button btnTransferOutStoreSummary;
    private SpreadsheetControl SpShTransferOutStore;
    private Button btnMoveDown6;
    private Button btnMoveUp6;
    /// <summary>
    /// The fields ending in QtyType are filled from RTQtySources in LoadQtyType; the two transport
    /// ones are filled with the flag true, the rest with false.
    /// </summary>
    private ComboBox cmbProdMCQtyType;
    private ComboBox cmbProdResQtyType;
    private CheckBox chkProdResDateRange;
    private ComboBox cmbSupVenQtyType;
    private ComboBox cmbSupResQtyType;
    private ComboBox cmbSupStoQtyType;
    private ComboBox cmbConMCQtyType;
    private ComboBox cmbConResQtyType;
    private ComboBox cmbIssItemQtyType;
    private ComboBox cmbIssResQtyType;
    private ComboBox cmbTrfInStoreQtyType;
    private ComboBox cmbTrfResQtyType;
    private ComboBox cmbTrfOutStoreQtyType;
    private ComboBox cmbStockStoreQtyType;
    private ComboBox cmbStockResQtyType;
    private ComboBox comboBox13;
    private ComboBox cmbTranVehQtyType;
    private ComboBox cmbTranResQtyType;
    private ComboBox cmbConVsProdProdQtyType;
    private ComboBox cmbConVsProdConQtyType;
    private Label label2;
    private Label label1;
    // ptm [
    private string mQtyFlag = "101";
    // ptm ]

    CQBClasses.RTRepDef1 mDef6 = new();

    /// <summary>
    /// Leaves mID3 null, so frmRTRep1_Load falls through every ID test to the final branch and
    /// opens the Misc. tab group on tabConsProd.
    /// </summary>
    public frmRTRep1()
    {
        // Creates every control field; it must run before any code touches TC, the tab pages or
        // the spreadsheets.
        this.InitializeComponent();
    }

    /// <ucname>
    ///     frmRTRep1
    /// </ucname>
    /// <summary>
    ///     The constructor for reports <see cref="frmRTRep1" />
    /// </summary>
    /// <param name="xRepDefName"> Report Type Name </param>
    public frmRTRep1(string xRepDefName)
    {
        // InitializeComponent runs first here as well, building the controls that frmRTRep1_Load
        // later rearranges.
        this.InitializeComponent();
        // Translates the report definition name into its ID through the out parameter. The return
        // value is discarded, so the form keeps whatever value the method writes into mID3, and
        // frmRTRep1_Load decides on that value alone. Example: an ID of "702" later opens the
        // Issue group on tabIssueRes.
        _ = RTRepDef1s.xGetID3ByName(xRepDefName, out this.mID3);
    }

    /// <ucname>
    ///     frmRTRep1_Load(object, EventArgs)
    /// </ucname>
    /// <summary>
    ///     Handles the frame load of the control <see cref="frmRTRep1" />
    /// </summary>
    private void frmRTRep1_Load(object sender, EventArgs e)
    {
        // The connection uses the CQPrj string from the shared GVar settings and lives only for
        // this handler; the finally block closes it whether the download succeeds or fails.
        SqlConnection cnTmp = new(CQBClasses.GVar.ConnString.CQPrj);
        try
        {
            // Opening inside the try means a connection failure is shown in the error box, and all
            // of the tab setup below is then skipped.
            cnTmp.Open();
            // Definitions are downloaded before the tabs are chosen. Any exception here skips tab
            // selection, quantity type loading and maximizing, because the catch covers the
            // whole block.
            RTRepDef1s.DownLoad(cnTmp);
            // Each branch first calls SelectTabs so the page it is about to select is already in
            // TC, then makes that page current. Trace for "502": SelectTabs("Production") removes
            // all report pages, adds tabProdPlantMC and then tabProdRes, and the next line selects
            // tabProdRes, the second of the two tabs.
            if (this.mID3 == "201")
            {
                this.SelectTabs("Supply");
                // IDs "201", "202" and "203" share the Supply group and differ only in which page
                // opens first; every other group follows the same pattern.
                this.TC.SelectedTab = this.tabSupVendor;
            }
            else if (this.mID3 == "202")
            {
                this.SelectTabs("Supply");
                this.TC.SelectedTab = this.tabSupRes;
            }
            else if (this.mID3 == "203")
            {
                this.SelectTabs("Supply");
                this.TC.SelectedTab = this.tabSupStore;
            }
            else if (this.mID3 == "501")
            {
                this.SelectTabs("Production");
                this.TC.SelectedTab = this.tabProdPlantMC;
            }
            else if (this.mID3 == "502")
            {
                this.SelectTabs("Production");
                this.TC.SelectedTab = this.tabProdRes;
            }
            else if (this.mID3 == "601")
            {
                this.SelectTabs("Consumption");
                this.TC.SelectedTab = this.tabConPlantMC;
            }
            else if (this.mID3 == "602")
            {
                this.SelectTabs("Consumption");
                this.TC.SelectedTab = this.tabConsRes;
            }
            else if (this.mID3 == "701")
            {
                this.SelectTabs("Issue");
                this.TC.SelectedTab = this.tabIssueItem;
            }
            else if (this.mID3 == "702")
            {
                this.SelectTabs("Issue");
                this.TC.SelectedTab = this.tabIssueRes;
            }
            else if (this.mID3 == "801")
            {
                this.SelectTabs("Transfer");
                this.TC.SelectedTab = this.tabTransferInStore;
            }
            else if (this.mID3 == "802")
            {
                this.SelectTabs("Transfer");
                this.TC.SelectedTab = this.tabTransferRes;
            }
            else if (this.mID3 == "803")
            {
                this.SelectTabs("Transfer");
                this.TC.SelectedTab = this.tabTransferOutStore;
            }
            else if (this.mID3 == "101")
            {
                this.SelectTabs("Transport");
                this.TC.SelectedTab = this.tabTranVeh;
            }
            else if (this.mID3 == "102")
            {
                this.SelectTabs("Transport");
                this.TC.SelectedTab = this.tabTranRes;
            }
            else if (this.mID3 == "401")
            {
                this.SelectTabs("Stock");
                this.TC.SelectedTab = this.tabStockStore;
            }
            else if (this.mID3 == "402")
            {
                this.SelectTabs("Stock");
                this.TC.SelectedTab = this.tabStockRes;
            }
            else if (this.mID3 == "301")
            {
                this.SelectTabs("Misc.");
                this.TC.SelectedTab = this.tabConsProd;
            }
            else if (this.mID3 == "302")
            {
                this.SelectTabs("Misc.");
                this.TC.SelectedTab = this.tabProcAudit;
            }
            else
            {
                // Any ID not matched above, including null, gives the same result as "301".
                this.SelectTabs("Misc.");
                this.TC.SelectedTab = this.tabConsProd;
            }

            // Runs after the tab choice. The combo boxes on tabs that SelectTabs removed are still
            // filled, because the removed pages and their controls remain alive as form fields.
            this.LoadQtyType();
            this.LoadBarManager();
            // Reached only if opening and downloading succeed, since SelectTabs, LoadQtyType and
            // LoadBarManager catch their own exceptions; otherwise the window stays at its
            // designed size.
            this.WindowState = FormWindowState.Maximized;
        }
        catch (Exception ex)
        {
            // Shows the exception text with the form title as caption and the form as owner; the
            // form stays open with its tabs as designed.
            _ = MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            // Close runs on every path; if Open failed, closing the unopened connection does not
            // throw.
            cnTmp.Close();
        }
    }

    /// <summary>
    /// Gives each spreadsheet a status bar showing all SpreadsheetStatusBarItems and places that
    /// bar on the spreadsheet's own tab page by setting Form. Bars are created for every report
    /// tab, whether or not SelectTabs left it in TC.
    /// </summary>
    private void LoadBarManager()
    {
        // The empty catch means the first failing call stops the remaining ones without any
        // message, and the form still loads.
        try
        {
            // Form receives the tab page rather than the window, so the bar appears inside the tab
            // that holds its spreadsheet.
            this.SpShTranVeh.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabTranVeh;
            this.SpShTranRes.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabTranRes;
            this.SpShSupV.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabSupVendor;
            this.SpShSupRes.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabSupRes;
            this.SpShSupStore.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabSupStore;
            this.SpShConVsProd.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabConsProd;
            this.SpShProdMC.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabProdPlantMC;
            this.SpShProdRes.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabProdRes;
            this.SpShConMC.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabConPlantMC;
            this.SpShConRes.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabConsRes;
            this.SpShIssueRes.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabIssueRes;
            this.SpShStockStore.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabStockStore;
            this.SpShStockRes.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabStockRes;
            this.SpShIssueItem.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabIssueItem;
            this.SpShProcAudit.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabProcAudit;
            this.SpShTransferInStore.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabTransferInStore;
            this.SpShTransferRes.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabTransferRes;
            this.SpShTransferOutStore.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabTransferOutStore;
            this.SpShProdMC.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabProdPlantMC;
        }
        catch
        {
        }
    }


    /// <summary>
    /// Fills each quantity type combo through RTQtySources.popCmb. The two transport combos pass
    /// true; all others pass false.
    /// </summary>
    private void LoadQtyType()
    {
        // As with the status bars, an exception stops the remaining combos from being filled and
        // is not reported.
        try
        {
            RTQtySources.popCmb(this.cmbSupVenQtyType, false);
            RTQtySources.popCmb(this.cmbSupResQtyType, false);
            RTQtySources.popCmb(this.cmbSupStoQtyType, false);
            RTQtySources.popCmb(this.cmbProdMCQtyType, false);
            RTQtySources.popCmb(this.cmbProdResQtyType, false);
            RTQtySources.popCmb(this.cmbConMCQtyType, false);
            RTQtySources.popCmb(this.cmbConResQtyType, false);
            RTQtySources.popCmb(this.cmbIssItemQtyType, false);
            RTQtySources.popCmb(this.cmbIssResQtyType, false);
            RTQtySources.popCmb(this.cmbTrfInStoreQtyType, false);
            RTQtySources.popCmb(this.cmbTrfResQtyType, false);
            RTQtySources.popCmb(this.cmbTrfOutStoreQtyType, false);
            RTQtySources.popCmb(this.cmbTranVehQtyType, true);
            RTQtySources.popCmb(this.cmbTranResQtyType, true);
            RTQtySources.popCmb(this.cmbStockStoreQtyType, false);
            RTQtySources.popCmb(this.cmbStockResQtyType, false);

            // Both combos on tabConsProd are filled with the same false flag.
            RTQtySources.popCmb(this.cmbConVsProdProdQtyType, false);
            RTQtySources.popCmb(this.cmbConVsProdConQtyType, false);
        }
        catch
        {
        }
    }



    /// <summary>
    /// Shows one group of report tabs by removing every report page from TC and then adding back
    /// the pages of the group named by xFlag. The groups are Supply and Transfer with three pages
    /// each, and Production, Consumption, Issue, Transport, Stock and Misc. with two each. tabDef
    /// is never touched here, so it keeps whatever place it has.
    /// </summary>
    private void SelectTabs(string xFlag)
    {
        try
        {
            // Each Contains check lets the method run any number of times, since only pages
            // currently present are removed; the page objects stay as form fields and can be added
            // back later.
            if (this.TC.TabPages.Contains(this.tabSupVendor))
            {
                this.TC.TabPages.Remove(this.tabSupVendor);
            }
            if (this.TC.TabPages.Contains(this.tabSupRes))
            {
                this.TC.TabPages.Remove(this.tabSupRes);
            }
            if (this.TC.TabPages.Contains(this.tabSupStore))
            {
                this.TC.TabPages.Remove(this.tabSupStore);
            }
            if (this.TC.TabPages.Contains(this.tabProdPlantMC))
            {
                this.TC.TabPages.Remove(this.tabProdPlantMC);
            }
            if (this.TC.TabPages.Contains(this.tabProdRes))
            {
                this.TC.TabPages.Remove(this.tabProdRes);
            }
            if (this.TC.TabPages.Contains(this.tabConPlantMC))
            {
                this.TC.TabPages.Remove(this.tabConPlantMC);
            }
            if (this.TC.TabPages.Contains(this.tabConsRes))
            {
                this.TC.TabPages.Remove(this.tabConsRes);
            }
            if (this.TC.TabPages.Contains(this.tabIssueItem))
            {
                this.TC.TabPages.Remove(this.tabIssueItem);
            }
            if (this.TC.TabPages.Contains(this.tabIssueRes))
            {
                this.TC.TabPages.Remove(this.tabIssueRes);
            }
            if (this.TC.TabPages.Contains(this.tabTransferInStore))
            {
                this.TC.TabPages.Remove(this.tabTransferInStore);
            }
            if (this.TC.TabPages.Contains(this.tabTransferRes))
            {
                this.TC.TabPages.Remove(this.tabTransferRes);
            }
            if (this.TC.TabPages.Contains(this.tabTransferOutStore))
            {
                this.TC.TabPages.Remove(this.tabTransferOutStore);
            }
            if (this.TC.TabPages.Contains(this.tabTranVeh))
            {
                this.TC.TabPages.Remove(this.tabTranVeh);
            }
            if (this.TC.TabPages.Contains(this.tabTranRes))
            {
                this.TC.TabPages.Remove(this.tabTranRes);
            }
            if (this.TC.TabPages.Contains(this.tabStockStore))
            {
                this.TC.TabPages.Remove(this.tabStockStore);
            }
            if (this.TC.TabPages.Contains(this.tabStockRes))
            {
                this.TC.TabPages.Remove(this.tabStockRes);
            }
            if (this.TC.TabPages.Contains(this.tabConsProd))
            {
                this.TC.TabPages.Remove(this.tabConsProd);
            }
            if (this.TC.TabPages.Contains(this.tabProcAudit))
            {
                this.TC.TabPages.Remove(this.tabProcAudit);
            }

            // xFlag is compared case-sensitively and must match exactly, including the dot in
            // "Misc."; an unknown flag leaves TC with no report pages. After the removals above,
            // every Contains test below is false, so the pages are appended in the order written,
            // which becomes their tab order.
            if (xFlag == "Supply")
            {
                if (!this.TC.TabPages.Contains(this.tabSupVendor))
                {
                    this.TC.TabPages.Add(this.tabSupVendor);
                }
                if (!this.TC.TabPages.Contains(this.tabSupRes))
                {
                    this.TC.TabPages.Add(this.tabSupRes);
                }
                if (!this.TC.TabPages.Contains(this.tabSupStore))
                {
                    this.TC.TabPages.Add(this.tabSupStore);
                }
            }
            else if (xFlag == "Production")
            {
                if (!this.TC.TabPages.Contains(this.tabProdPlantMC))
                {
                    this.TC.TabPages.Add(this.tabProdPlantMC);
                }
                if (!this.TC.TabPages.Contains(this.tabProdRes))
                {
                    this.TC.TabPages.Add(this.tabProdRes);
                }
            }
            else if (xFlag == "Consumption")
            {
                if (!this.TC.TabPages.Contains(this.tabConPlantMC))
                {
                    this.TC.TabPages.Add(this.tabConPlantMC);
                }
                if (!this.TC.TabPages.Contains(this.tabConsRes))
                {
                    this.TC.TabPages.Add(this.tabConsRes);
                }
            }
            else if (xFlag == "Transfer")
            {
                if (!this.TC.TabPages.Contains(this.tabTransferInStore))
                {
                    this.TC.TabPages.Add(this.tabTransferInStore);
                }
                if (!this.TC.TabPages.Contains(this.tabTransferRes))
                {
                    this.TC.TabPages.Add(this.tabTransferRes);
                }
                if (!this.TC.TabPages.Contains(this.tabTransferOutStore))
                {
                    this.TC.TabPages.Add(this.tabTransferOutStore);
                }
            }
            else if (xFlag == "Issue")
            {
                if (!this.TC.TabPages.Contains(this.tabIssueItem))
                {
                    this.TC.TabPages.Add(this.tabIssueItem);
                }
                if (!this.TC.TabPages.Contains(this.tabIssueRes))
                {
                    this.TC.TabPages.Add(this.tabIssueRes);
                }
            }
            else if (xFlag == "Transport")
            {
                if (!this.TC.TabPages.Contains(this.tabTranVeh))
                {
                    this.TC.TabPages.Add(this.tabTranVeh);
                }
                if (!this.TC.TabPages.Contains(this.tabTranRes))
                {
                    this.TC.TabPages.Add(this.tabTranRes);
                }
            }
            else if (xFlag == "Stock")
            {
                if (!this.TC.TabPages.Contains(this.tabStockStore))
                {
                    this.TC.TabPages.Add(this.tabStockStore);
                }
                if (!this.TC.TabPages.Contains(this.tabStockRes))
                {
                    this.TC.TabPages.Add(this.tabStockRes);
                }
            }
            else if (xFlag == "Misc.")
            {
                if (!this.TC.TabPages.Contains(this.tabConsProd))
                {
                    this.TC.TabPages.Add(this.tabConsProd);
                }
                if (!this.TC.TabPages.Contains(this.tabProcAudit))
                {
                    this.TC.TabPages.Add(this.tabProcAudit);
                }
            }
        }
        catch
        {
        }
    }


    /// <ucname>
    ///     TV_DrawNode(object, DrawTreeNodeEventArgs)
    /// </ucname>
    /// <summary>
    ///     Handles the tree node color handling in <see cref="frmRTRep1" />
    /// </summary>
    private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        // Hands the drawing of each tree node to the shared BCFunctions.TVDrawNode helper; any
        // exception it throws is dropped and nothing is reported.
        try
        {
            CQBClasses.BCFunctions.TVDrawNode(sender, e);
        }
        catch
        {
        }
    }

}
