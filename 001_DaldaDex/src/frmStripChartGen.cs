/*
 * Fills a ribbon form's spreadsheet control with a strip chart and lets the user save and open it.
 * A constructor stores the chart definition, and optionally a month and item ID. On load, the
 * workbook styles are checked, the named setting is looked up, and the first three characters of
 * the definition's ID pick one generator, which writes into the document. Each right-click adds a
 * menu item that saves the document under a name built from the definition and opens it through
 * the shell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using CQBClasses;
using DaldaDex;

namespace DaldaDex
{
    public partial class frmStripChartGen : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        StripChartSetting mSCSetting = new StripChartSetting();
        StripChartDef mDef = new StripChartDef();
        List<Phase> mLst_Phase = new List<Phase>();
        List<WorkFront> mLst_WF = new List<WorkFront>();
        List<Resource> mLst_Item = new List<Resource>();
        /// <summary>
        /// Kept unless the three-argument constructor supplies an item ID; it reaches a generator
        /// only for "401" definitions.
        /// </summary>
        string mItemID = "999999999";
        string mWFSS6Name = "";
        string mSchGID6 = "";
        string mPlanPhID = "";
        string mAchPhID = "";
        string mReConPhID = "";
        string mMonth = "";
        List<STWF> mLstStrWF = new List<STWF>();
        List<CQBClasses.Task> mLstWIP = new List<CQBClasses.Task>();
        List<CQBClasses.Task> mLstUnTouched = new List<CQBClasses.Task>();
        ReConData mReConData = new ReConData();

        public frmStripChartGen(StripChartDef xDef)
        {
            InitializeComponent();
            InitSkinGallery();
            mDef = xDef;
        }
        /// <summary>
        /// Used when a month and item ID must reach the generator; other prefixes ignore both
        /// values.
        /// </summary>
        public frmStripChartGen(StripChartDef xRepDef, string xMonth, string xItemID)
        {
            InitializeComponent();
            InitSkinGallery();
            mDef = xRepDef;
            mMonth = xMonth;
            mItemID = xItemID;
        }

        /// <summary>
        /// Any failure while filling the skin gallery is swallowed, so the form still opens without
        /// it.
        /// </summary>
        void InitSkinGallery()
        {
            try
            {
                SkinHelper.InitSkinGallery(rgbiSkins, true);
            }
            catch { }
        }

        private void frmStripChartGen_Load(object sender, EventArgs e)
        {
            try
            {
                // These style names are passed with the document to CheckWBStyle before any
                // generator runs.
                List<string> xls = new List<string>() { "Chainage", "STChainage", "xTitle", "WFCH", "WC", "DPR",
                    "DPRReCon", "DesQty", "InValid", "CHTitle", "Blank", "Structure", "RED", "DARKRED", "BLUE", "GREEN" };
                DevExp.CheckWBStyle(SpSh.Document, xls);

                mSCSetting = StripChartSettings.xGetByName(mDef.xSetting);

                // Substring(0, 3) throws on an ID shorter than three characters; the catch below
                // shows that as a message. For example, "203…" selects GenerateWorkDone. A prefix
                // matching no branch leaves the sheet untouched but still maximizes the form.
                if (mDef.xID.Substring(0, 3) == "201")
                {

                    GenStripChart.Generate201(SpSh.Document, mDef);
                }
                else if (mDef.xID.Substring(0, 3) == "202")
                {
                    GenStripChart.GenerateSPMI(SpSh.Document, mDef);
                }
                else if (mDef.xID.Substring(0, 3) == "203")
                {
                    GenStripChart.GenerateWorkDone(SpSh.Document, mDef);
                }
                else if (mDef.xID.Substring(0, 3) == "204")
                {
                    GenStripChart.GenerateMIWC(SpSh.Document, mDef);
                }
                else if (mDef.xID.Substring(0, 3) == "301")
                {
                    GenStripChart.GenerateTL(SpSh.Document, mDef);
                }
                else if (mDef.xID.Substring(0, 3) == "401")
                {
                    GenStripChart.GenerateSIWC(SpSh.Document, mDef, mMonth, mItemID);
                }
                else if (mDef.xID.Substring(0, 3) == "501")
                {
                    GenStripChart.xGen_SC_Hor_NonLin(SpSh.Document, mDef);
                }
                else if (mDef.xID.Substring(0, 3) == "502")
                {
                    GenStripChart.xGen_SC_Ver_NonLin(SpSh.Document, mDef);
                }
                // Reached only if generation did not throw; otherwise the form keeps its default
                // size and the error is shown.
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void SpSh_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // A new item is built on every popup and added only to that menu instance.
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem aAnalysSs
                             = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpSh_ClickHandler);
                e.Menu.Items.Add(aAnalysSs);
            }
            catch { }
        }

        public void SpSh_ClickHandler(Object sender, EventArgs e)
        {
            try
            {
                // The path is relative, so it resolves against the current directory. For example,
                // xName "Line1" gives "Line1_StripChart.xls". BackUpFiles runs on that name before
                // SaveDocument writes to it.
                string xFile = mDef.xName + "_StripChart.xls";
                BCFunctions.BackUpFiles(xFile);

                SpSh.Document.SaveDocument(xFile);
                // UseShellExecute lets the shell open the saved file with whatever program is
                // associated with .xls.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            // No program opens the saved file: the save itself went through.
            catch (System.ComponentModel.Win32Exception) { }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
