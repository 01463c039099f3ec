/*
 * Builds a work-done review in an embedded spreadsheet for one chosen day, comparing each item's
 * design quantity or length with the work recorded before that month, in the month up to the day,
 * and on the day itself. The form keeps the chosen day in mDate. The arrow buttons, the calendar
 * and the date box move it, and any change of date or filter deletes the generated sheets, so a
 * sheet for other settings does not stay on screen. Each button first resolves the three phase
 * combos through GetPh. PopWDReview then routes to one of three sheet builders: all work fronts
 * combined, one block per work front, or length along chainage. Each builder writes a header row,
 * walks the item hierarchy and calls a row helper that sorts tasks into date buckets.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTMPlan_ReviewWD : Form
    {
        /// <summary>
        /// The day under review. It starts at the current time, and every date control reads and
        /// writes this field rather than parsing the text box.
        /// </summary>
        DateTime mDate = DateTime.Now;
        /// <summary>
        /// Passed unchanged into the combined-quantity builder and its row helper.
        /// </summary>
        String mFlagPorQ = "P";
        /// <summary>
        /// Month key read by the save handler when it builds the file name; PopWDReview declares
        /// its own local of the same name, so its month value is not stored here.
        /// </summary>
        String mMonthPlan = ""; 
         
        public frmPTMPlan_ReviewWD()
        {
            // Must run first so the controls exist before Load fills them.
            InitializeComponent();
        }
        private void frmPTMPlan_ReviewWD_Load(object sender, EventArgs e)
        {
            // Startup order: show the date, fill and preselect the phase combos, run the rate
            // step, then attach the status bar. Any exception is swallowed, and the finally block
            // restores the cursor even if a step fails.
            Cursor = Cursors.WaitCursor;
            try
            {
                txtReviewWDDate.Text = mDate.ToString("dd.MM.yyyy");
                xSetPhase();
                ItemRates.xCalcItemCompGenRates();
                LoadBarManager();
            }
            catch { }
            finally { Cursor = Cursors.Default; }
        }
        private void LoadBarManager()
        {
            // Attaches a status bar with every item to the spreadsheet control; a failure here
            // leaves the form usable without it.
            try { SpShReviewWD.CreateStatusBarManager(SpreadsheetStatusBarItems.AllItems).Form = SpShReviewWD; }
            catch { }
            finally { Cursor = Cursors.Default; }
        }
        private void btnReviewWDDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves back one day. Assigning the text fires txtReviewWDDate_TextChanged, which
                // deletes the generated sheets, so the user must press a report button again.
                mDate = mDate.AddDays(-1);
                txtReviewWDDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
        }
        private void btnReviewWDDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves forward one day; as with the back button, the text change clears the
                // sheets.
                mDate = mDate.AddDays(1);
                txtReviewWDDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
        }
        private void txtReviewWDDate_DoubleClick(object sender, EventArgs e)
        {
            // Opens the hidden calendar with the current day preselected, so it starts from mDate
            // and not from today.
            try { xCalReviewWD.SelectionStart = mDate; xCalReviewWD.Visible= true; } catch { }
        }
        private void xCalReviewWD_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                // The calendar is hidden again before the date is taken, so one pick closes it.
                xCalReviewWD.Visible = false;
                // Only the start of the selection is used, so a dragged range still picks a single
                // day.
                mDate = xCalReviewWD.SelectionStart;
                txtReviewWDDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
        }
        /// <summary>
        /// Fills one named sheet. xLinOrNonLin names both the sheet and the layout, xDate is a
        /// yyyyMMdd day string, and xMonthPlan is its yyyyMM month. Any name not in the list falls
        /// through to activating "Sheet1".
        /// </summary>
        private void PopWDReview(String xPhPID, String xPhAID, String xDate, 
            String xLinOrNonLin, String xMonthPlan, Boolean xShowMinor, Boolean xShowFTD)
        {
            try
            {
                //From Plan
                Cursor = Cursors.WaitCursor;

                // Makes sure the workbook has the bold style before any content is written.
                DevExp.CheckWBStyle(SpShReviewWD.Document, "BOLD");

                // Batches the sheet changes; the matching EndUpdate sits in finally so the control
                // redraws even when a builder throws.
                SpShReviewWD.Document.BeginUpdate();
                // Creates the target sheet if needed; the First() lookups below would throw on a
                // missing name without it.
                DevExp.CheckWSExists(SpShReviewWD.Document, xLinOrNonLin);
                Worksheet xWS;
                if (xLinOrNonLin=="LinQty")
                {
                    xWS = SpShReviewWD.Document.Worksheets.Where(p => p.Name == xLinOrNonLin).First();
                    // "1" selects the linear major items; the non-linear branch passes "2". The
                    // builder arranges them as a tree of 3-, 6- and 9-character IDs.
                    List<Resource> xLstMajorItems = ItemMajorMinors.xGetAllMajor369("102", "1");
                    xPopWBWDReview(xWS, xPhPID, xPhAID, xDate, SpShReviewWD.Document.Styles, xLstMajorItems, xMonthPlan, mFlagPorQ, xShowMinor, xShowFTD);
                }
                else if (xLinOrNonLin == "NonLinQty")
                {
                    xWS = SpShReviewWD.Document.Worksheets.Where(p => p.Name == xLinOrNonLin).First();
                    SpShReviewWD.Document.Worksheets.ActiveWorksheet = xWS; 
                    List<Resource> xLstMajorItems = ItemMajorMinors.xGetAllMajor369("102", "2");
                    xPopWBWDReview(xWS, xPhPID, xPhAID, xDate, SpShReviewWD.Document.Styles, xLstMajorItems, xMonthPlan, mFlagPorQ, xShowMinor, xShowFTD);
                }
                else if (xLinOrNonLin == "LinKM")
                {
                    xWS = SpShReviewWD.Document.Worksheets.Where(p => p.Name == xLinOrNonLin).First();
                    // The length report takes plain item IDs, not Resource objects, and looks up
                    // each one itself.
                    List<String> xLstMajorItems = ItemMajorMinors.xGetAllMajorID("102", "1");
                    // The by-length builder takes no plan phase and no rate; it measures covered
                    // length per work front.
                    xPopWBWDByKMReview(xWS, xPhAID, xDate, SpShReviewWD.Document.Styles, xLstMajorItems, xMonthPlan, mFlagPorQ, xShowMinor, xShowFTD);
                }
                else if (xLinOrNonLin == "LinQtyByWF")
                {
                    xWS = SpShReviewWD.Document.Worksheets.Where(p => p.Name == xLinOrNonLin).First();
                    List<Resource> xLstMajorItems = ItemMajorMinors.xGetAllMajor369("102", "1");
                    // The trailing "1" and "2" arguments are the item-type key passed to the
                    // per-work-front builder.
                    xPopWBWDReviewByWF(xWS, xPhPID, xPhAID, xDate, xLstMajorItems, "1", xMonthPlan, xShowMinor, xShowFTD);
                }
                else if (xLinOrNonLin == "NonLinQtyByWF")
                {
                    xWS = SpShReviewWD.Document.Worksheets.Where(p => p.Name == xLinOrNonLin).First();
                    List<Resource> xLstMajorItems = ItemMajorMinors.xGetAllMajor369("102", "2");
                    xPopWBWDReviewByWF(xWS, xPhPID, xPhAID, xDate, xLstMajorItems, "2", xMonthPlan, xShowMinor, xShowFTD);
                }
                else
                {
                    xWS = SpShReviewWD.Document.Worksheets.Where(p => p.Name == "Sheet1").First();
                }
                // Switches the view to the sheet just filled so the user sees the result at once.
                SpShReviewWD.Document.Worksheets.ActiveWorksheet = xWS;
            }
            catch { }
            finally
            {
                SpShReviewWD.Document.EndUpdate();
                Cursor = Cursors.Default;
            }
        } 
        /// <summary>
        /// Entry point for the report buttons. xFlag picks the layout, and each flag pairs with the
        /// linear or the non-linear achieved phase; an unknown flag only runs the downloads.
        /// </summary>
        private void PopWDReview(String xFlag)
        {
            // Opened only for the two month downloads below and closed in finally, whatever path
            // is taken.
            SqlConnection conn = new SqlConnection(GVar.ConnString.WelvaTor);
            try
            {
                //From Plan
                Cursor = Cursors.WaitCursor;
                // Month key of the chosen day in yyyyMM form; the builders use it to find the
                // previous month and the start of the month.
                String mMonthPlan = mDate.ToString("yyyyMM");
                //Sel FromPh & ToPh
                String xPhPID = "-", xPhIDLin = "-", xPhIDNonLin = "-";
                // All three phase combos must name a known phase, or nothing is downloaded or
                // drawn.
                if (!GetPh(out xPhPID, out xPhIDLin, out xPhIDNonLin))
                { return; }

                // Runs for both achieved phases on every call, so the month data is in place
                // whichever sheet is built next.
                MultiTasks.DL_Month_Phase(conn, xPhIDLin, mMonthPlan);
                MultiTasks.DL_Month_Phase(conn, xPhIDNonLin, mMonthPlan);
                if (xFlag=="LinQty")
                {
                    // The day goes down as yyyyMMdd, so the builders can compare dates as numbers
                    // and take the month as the first six characters.
                    PopWDReview(xPhPID, xPhIDLin, mDate.ToString("yyyyMMdd"), "LinQty", mMonthPlan, ChkWDReviewShowMinor.Checked, ChkWDReviewShowFTD.Checked);
                }
                else if (xFlag == "LinKM")
                {
                    // The length layout is linear only, so it uses the linear achieved phase.
                    PopWDReview(xPhPID, xPhIDLin, mDate.ToString("yyyyMMdd"), "LinKM", mMonthPlan, ChkWDReviewShowMinor.Checked, ChkWDReviewShowFTD.Checked);
                }
                else if (xFlag == "NonLinQty")
                {
                    // Non-linear layouts take the second achieved phase combo.
                    PopWDReview(xPhPID, xPhIDNonLin, mDate.ToString("yyyyMMdd"), "NonLinQty", mMonthPlan, ChkWDReviewShowMinor.Checked, ChkWDReviewShowFTD.Checked);
                }
                else if (xFlag == "LinQtyByWF")
                {
                    PopWDReview(xPhPID, xPhIDLin, mDate.ToString("yyyyMMdd"), "LinQtyByWF", mMonthPlan, ChkWDReviewShowMinor.Checked, ChkWDReviewShowFTD.Checked);
                }
                else if (xFlag == "NonLinQtyByWF")
                {
                    PopWDReview(xPhPID, xPhIDNonLin, mDate.ToString("yyyyMMdd"), "NonLinQtyByWF", mMonthPlan, ChkWDReviewShowMinor.Checked, ChkWDReviewShowFTD.Checked);
                }
            }
            catch { }
            finally { conn.Close();Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Turns the three combo texts into phase IDs in a fixed order: reference plan, linear
        /// achieved, non-linear achieved. It stops at the first name that does not resolve, shows a
        /// message and returns false. An exception also returns false, but without a message.
        /// </summary>
        Boolean GetPh(out String xPhPID, out String xPhIDLin, out String xPhIDNonLin)
        {
            // Out parameters must be set before any return; empty strings are the starting values.
            xPhPID = ""; xPhIDLin = ""; xPhIDNonLin = "";
            try
            {
                if (!Phases.xGetIDFromName(cmbReviewWDRefPhPlan.Text.Trim(), out xPhPID))
                {
                    MessageBox.Show("InValid Phase"); return false;
                }
                if (!Phases.xGetIDFromName(cmbReviewWDPhAID1.Text.Trim(), out xPhIDLin))
                {
                    MessageBox.Show("InValid Phase"); return false;
                }
                if (!Phases.xGetIDFromName(cmbReviewWDPhAID2.Text.Trim(), out xPhIDNonLin))
                {
                    MessageBox.Show("InValid Phase"); return false;
                }
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// Adds a "Save File" entry to the spreadsheet's right-click menu on each showing, wired to
        /// the save handler below.
        /// </summary>
        private void SpShReviewWD_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xMenuItem = new SpreadsheetMenuItem("Save File", SpShReviewWD_ClickHandler);
                e.Menu.Items.Add(xMenuItem);
            }
            catch { }
        }
        void SpShReviewWD_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // The timestamp runs to hundredths of a second, so repeated saves of the same
                // month get different file names.
                String xFileName = GVar.Path.DataFile + "ReviewWorkDone-" + mMonthPlan + "-" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpShReviewWD.Document.SaveDocument(xFileName);
                // UseShellExecute opens the saved workbook with whatever program the system links
                // to the extension.
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch { }
        }
        private void ChkWDReviewShowMinor_CheckedChanged(object sender, EventArgs e)
        {
            // Showing minors changes which rows appear, so the existing sheets are dropped until a
            // button rebuilds them.
            try { WDReviewClearSheets(); } catch { }
        }
        private void ChkWDReviewShowFTD_CheckedChanged(object sender, EventArgs e)
        {
            // The day-only filter changes which rows appear, so the sheets are cleared here too.
            try { WDReviewClearSheets(); } catch { }
        }
        private void cmbReviewWDRefPhPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                String mPhSel = "";
                // Items are KeyValuePair<String, String> as filled by Phases.PopCmb; the key is
                // the phase ID. An empty selection leaves the ID empty.
                if (cmbReviewWDRefPhPlan.SelectedItem != null) { mPhSel = ((KeyValuePair<String, String>)cmbReviewWDRefPhPlan.SelectedItem).Key; }
                gCur.PhSelID = mPhSel;
                // Stores the value under a per-user registry key for the next session; xSetPhase
                // reads the saved values back on load.
                Application.UserAppDataRegistry.SetValue("gCurPhID", gCur.PhID);
            }
            catch { }
        }
        private void cmbReviewWDPhAID1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                String mPhSel = "";
                // Same key-extraction pattern as the reference-plan combo.
                if (cmbReviewWDPhAID1.SelectedItem != null) { mPhSel = ((KeyValuePair<String, String>)cmbReviewWDPhAID1.SelectedItem).Key; }
                gCur.PhSelID = mPhSel;
                // Saved under gCurPhAID1, which xSetPhase reads back on the next load.
                Application.UserAppDataRegistry.SetValue("gCurPhAID1", gCur.PhID1);
            }
            catch { }
        }
        private void cmbReviewWDPhAID2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                String mPhSel = "";
                // Same key-extraction pattern for the non-linear achieved phase.
                if (cmbReviewWDPhAID2.SelectedItem != null) { mPhSel = ((KeyValuePair<String, String>)cmbReviewWDPhAID2.SelectedItem).Key; }
                gCur.PhSelID = mPhSel;
                // Saved under gCurPhAID2, which xSetPhase reads back on the next load.
                Application.UserAppDataRegistry.SetValue("gCurPhAID2", gCur.PhID2);
            }
            catch { }
        }
        /// <summary>
        /// Fills the three phase combos and tries to reselect the phases stored earlier. A phase
        /// that cannot be found by ID leaves its combo without a selection.
        /// </summary>
        private void xSetPhase()
        {
            try
            {
                // The first argument pair filters which phases appear: "101"/"0" for the reference
                // plan, "102" with "1" or "2" for the linear and non-linear achieved phases.
                Phases.PopCmb(cmbReviewWDRefPhPlan, "101", "0");
                Phases.PopCmb(cmbReviewWDPhAID1, "102", "1");
                Phases.PopCmb(cmbReviewWDPhAID2, "102", "2");
                // An empty or missing registry value is skipped, so nothing is overwritten when
                // nothing was saved.
                String mPrevSel = Application.UserAppDataRegistry.GetValue("gCurPhAID1", "").ToString();
                if (mPrevSel != "") { gCur.PhSelID = mPrevSel; }
                mPrevSel = Application.UserAppDataRegistry.GetValue("gCurPhAID2", "").ToString();
                if (mPrevSel != "") { gCur.PhSelID = mPrevSel; }
                mPrevSel = Application.UserAppDataRegistry.GetValue("gCurPhPID", "").ToString();
                if (mPrevSel != "") { gCur.PhSelID = mPrevSel; }
                Phase xPhase = new Phase();
                Phase xPhase1 = new Phase();
                Phase xPhase2 = new Phase();
                // Selection works by value, because a new KeyValuePair with the same key and name
                // compares equal to the item already in the combo.
                if (Phases.xGetByID(gCur.PhID1, out xPhase)==true)
                { cmbReviewWDPhAID1.SelectedItem = new KeyValuePair<string, string>(xPhase.xID, xPhase.xName); }
                if (Phases.xGetByID(gCur.PhID2, out xPhase1) == true)
                { cmbReviewWDPhAID2.SelectedItem = new KeyValuePair<string, string>(xPhase1.xID, xPhase1.xName); }
                if (Phases.xGetByID(gCur.PhID, out xPhase2)==true)
                { cmbReviewWDRefPhPlan.SelectedItem = new KeyValuePair<string, string>(xPhase2.xID, xPhase2.xName); }
            }
            catch { }
        }
        private void btnRevWDLinKm_Click(object sender, EventArgs e)
        {
            // Unchecking Club WFs fires its CheckedChanged handler only if the box was checked,
            // which clears the sheets before the length sheet is built.
            try { chkRevWDClubWF.Checked = false; PopWDReview("LinKM"); } catch { }
        }
        private void btnRevWDLinQty_Click(object sender, EventArgs e)
        {
            // Per work front is the default; Club WFs switches to one combined sheet for all work
            // fronts.
            try { String xFlag = "LinQtyByWF"; if (chkRevWDClubWF.Checked) { xFlag = "LinQty"; } PopWDReview(xFlag); } catch { }
        }
        private void btnRevWDNonLinQty_Click(object sender, EventArgs e)
        {
            // Same choice as the linear button, for the non-linear items.
            try { String xFlag = "NonLinQtyByWF"; if (chkRevWDClubWF.Checked) { xFlag = "NonLinQty"; } PopWDReview(xFlag); } catch { }
        }
        private void txtReviewWDDate_TextChanged(object sender, EventArgs e)
        {
            // Fires on every date change, including the arrow buttons and the calendar, which all
            // write this text.
            try { WDReviewClearSheets(); } catch { }
        }
        /// <summary>
        /// Deletes every generated sheet by name, so a stale report for another date or filter
        /// cannot stay on screen. The same five names are used by PopWDReview.
        /// </summary>
        void WDReviewClearSheets()
        {
            try
            {
                DevExp.WSDelete(SpShReviewWD.Document, "LinQty"); 
                DevExp.WSDelete(SpShReviewWD.Document, "LinQtyByWF"); 
                DevExp.WSDelete(SpShReviewWD.Document, "NonLinQty"); 
                DevExp.WSDelete(SpShReviewWD.Document, "NonLinQtyByWF"); 
                DevExp.WSDelete(SpShReviewWD.Document, "LinKM"); 
            }
            catch { }
        }
        private void chkRevWDClubWF_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between combined and per-work-front layouts invalidates the sheets already
            // shown.
            try { WDReviewClearSheets(); } catch { }
        }

        /// <summary>
        /// Builds the combined sheet: one bold heading row per 6-character group, then one row per
        /// 9-character item under it, with optional minor rows after each item and a blank row
        /// after each group. The tree comes from ID prefixes: a 6-character ID belongs to the
        /// 3-character ID that matches its first three characters, and a 9-character ID to the
        /// 6-character ID that matches its first six.
        /// </summary>
        private static void xPopWBWDReview(Worksheet xWS, String xPhPID, String xPhAID, String xDate,
            StyleCollection xStyles, List<Resource> xLstMajorItems, String xMonthPlan, String xFlagPorQ, Boolean xShowMinor, Boolean xShowFTD)
        {
            try
            {
                // The previous month is used only for the column-6 header. Characters 4–5 of the
                // yyyyMM key give the month and characters 2–3 the two-digit year, so the label
                // reads month name, a dash and the short year.
                String xM = ""; CalenderDays.xGetPrevMonth(xMonthPlan, out xM);
                xM = CalenderDays.xGetMonthFromID(xM.Substring(4, 2)) + "-" + xM.Substring(2, 2);

                //Delete All
                xWS.Clear(xWS.GetUsedRange());

                //SetCol
                Row row = xWS.Rows[0];
                // Thirteen columns in this layout; the per-work-front and length layouts use
                // twelve.
                row[0].Value = "Sr No";
                row[1].Value = "Code"; row[2].Value = "Description";
                row[3].Value = "Unit"; row[4].Value = "Rate";
                row[5].Value = "Des Qty"; 
                row[6].Value = "WD Qty (" + xM + ")";
                row[7].Value = "Plan FTM";
                row[8].Value = "WD FTD";
                row[9].Value = "WD FTM"; 
                row[10].Value = "WD Total"; row[11].Value = "WD %";
                row[12].Value = "Bal Qty";
                row.Font.Bold = true;
                xWS.DefaultColumnWidth= 200;
                xWS.Columns[2].Width = 500;
                xWS.Columns[6].Width = 500;
                xWS.FreezeColumns(0);

                //Major items
                int xRNo = 0;
                // Top-level groups in sequence order; they only drive the loop and get no rows of
                // their own.
                List<Resource> xLst3 = xLstMajorItems.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<Resource> xLst6 = xLstMajorItems.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        List<Resource> xLst= xLstMajorItems.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        // Row 0 is the header, so the counter is raised before each write and the
                        // first group lands on row 1.
                        xRNo++;
                        Row row1 = xWS.Rows[xRNo];
                        row1[0].Value = xLst6[j].xID;
                        row1[1].Value = xLst6[j].xCode; 
                        row1[2].Value = xLst6[j].xDescription;
                        row1.Font.Bold = true; row1.Font.Color = System.Drawing.Color.DarkBlue;
                        for (int m = 0; m < xLst.Count; m++)
                        {
                            Resource xItem = xLst[m];
                            // Passed by ref so the helper can add a row and move the counter. When
                            // the helper skips an item, such as under the day-only filter, no
                            // empty row is left.
                            xPopWBWDReview1(xWS, xPhPID, xPhAID, xDate, ref xRNo, xItem, xStyles, xMonthPlan, xFlagPorQ, false, xShowFTD);
                            if (xShowMinor)
                            {
                                // "102" is the same major-item key used to load the majors; minors
                                // are listed by the major's ID, then matched against all resources
                                // to get full records.
                                List<String> xLstMinors = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xItem.xID);

                                List<Resource> xLstT = Resources.xGetListAll().FindAll(p => xLstMinors.Contains(p.xID)).ToList();
                                for (int n = 0; n < xLstT.Count; n++)
                                {
                                    xPopWBWDReview1(xWS, xPhPID, xPhAID, xDate, ref xRNo, xLstT[n], xStyles, xMonthPlan, xFlagPorQ, true, xShowFTD);
                                }
                            }
                        }
                        // Adds one blank row after each group to separate the blocks.
                        xRNo++;
                    }
                }
                // ID and code columns are filled but hidden; they stay in the sheet for lookups
                // and saved files.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.FreezePanes(0, 3);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Builds one block per work front. Items are grouped by the same 3/6/9-character ID tree,
        /// but a group gets a heading only when the work front carries at least one of its
        /// 9-character items. The heading row shows the work front's name, not the group's
        /// description.
        /// </summary>
        private static void xPopWBWDReviewByWF(Worksheet xWS, String xPhPID, String xPhAID, String xDate,
            List<Resource> xLstMajorItems, String xLinOrNonLin, String xMonthPlan, Boolean xShowMinor, Boolean xShowFTD)
        {
            try
            {
                String xM = ""; CalenderDays.xGetPrevMonth(xMonthPlan, out xM);
                xM = CalenderDays.xGetMonthFromID(xM.Substring(4, 2)) + "-" + xM.Substring(2, 2);

                //Delete All
                xWS.Clear(xWS.GetUsedRange());

                //SetCol
                Row row = xWS.Rows[0];
                row[0].Value = "Sr No";
                row[1].Value = "Code"; row[2].Value = "Description";
                row[3].Value = "Unit"; row[4].Value = "Rate";
                row[5].Value = "Des Qty"; 
                row[6].Value = "WD Qty(" + xM + ")";
                row[7].Value = "WD FTD";
                row[8].Value = "WD FTM"; 
                row[9].Value = "WD Total"; row[10].Value = "WD %";
                row[11].Value = "Bal Qty";
                row.Font.Bold = true;
                xWS.DefaultColumnWidth = 300;
                xWS.Columns[2].Width = 600;
                xWS.Columns[6].Width = 500;
                xWS.FreezeColumns(0);

                //Major items
                int xRNo = 0;
                // Top level of the loop: every work front returned by xGetList6, each scanned
                // against the whole item tree.
                List<WorkFront> xLstWFs = WorkFronts.xGetList6();
                for (int i = 0; i < xLstWFs.Count; i++)
                {
                    {
                        var xLst3 = xLstMajorItems.FindAll(p => p.xID.Length == 3).ToList().OrderBy(p => p.xSeqNo).ToList();
                        // IDs of the items this work front carries; used to drop tree items that
                        // do not belong to it.
                        var xLstWFItems = WFItems.GetListByWFID6(xLstWFs[i].xID).Select(p => p.ItemId).ToList();
                        for (int h = 0; h < xLst3.Count; h++)
                        {
                            var xLst6 = xLstMajorItems.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[h].xID).OrderBy(p => p.xSeqNo).ToList();
                            for (int j = 0; j < xLst6.Count; j++)
                            {
                                List<Resource> xLst = xLstMajorItems.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                                xLst = xLst.FindAll(p => xLstWFItems.Contains(p.xID)).ToList();
                                // A group with no items on this work front gets no heading row.
                                if (xLst.Count==0) { continue; }
                                xRNo++;
                                Row row1 = xWS.Rows[xRNo];
                                row1[2].Value = xLstWFs[i].xName;
                                row1.Font.Bold = true; row1.Font.Color = System.Drawing.Color.DarkBlue;
                                for (int m = 0; m < xLst.Count; m++)
                                {
                                    Resource xItem = xLst[m];
                                    xPopWBWDByReviewByWF1(xWS, xPhPID, xPhAID, xDate, ref xRNo, xItem, xLstWFs[i].xID, xShowFTD, false);
                                    if (xShowMinor)
                                    {
                                        List<String> xLstMinors = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xItem.xID);
                                        List<Resource> xLstT = Resources.xGetListAll().FindAll(p => xLstMinors.Contains(p.xID)).ToList();
                                        for (int n = 0; n < xLstT.Count; n++)
                                        {
                                            // A minor row is written only if its record can be
                                            // loaded and the work front carries the item named by
                                            // the first nine characters of the minor's ID.
                                            if (Resources.xGetByID(xLstT[n].xID, out xItem))
                                            {
                                                if (WFItems.xExists(xLstWFs[i].xID, xLstT[n].xID.Substring(0, 9)))
                                                {
                                                    xPopWBWDByReviewByWF1(xWS, xPhPID, xPhAID, xDate, ref xRNo, xItem, xLstWFs[i].xID, xShowFTD, true);
                                                }
                                            }
                                        }
                                    }
                                    
                                }
                            }
                        }
                    }
                    xWS.Columns[0].Visible = false;
                    xWS.Columns[1].Visible = false;
                    xWS.FreezePanes(0, 3);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Builds the length report: for each work front and each linear major ID, one row from the
        /// row helper, plus optional minor rows. There are no group headings, and each row names
        /// its work front in column 2.
        /// </summary>
        private static void xPopWBWDByKMReview(Worksheet xWS, String xPhAID, String xDate,
            StyleCollection xStyles, List<String> xLstMajorItems, String xMonthPlan, String xFlagPorQ, Boolean xShowMinor, Boolean xShowFTD)
        {
            try
            {
                String xM = ""; CalenderDays.xGetPrevMonth(xMonthPlan, out xM);
                xM = CalenderDays.xGetMonthFromID(xM.Substring(4, 2)) + "-" + xM.Substring(2, 2);

                //Delete All
                xWS.Clear(xWS.GetUsedRange());

                //SetCol
                Row row = xWS.Rows[0];
                row[0].Value = "Sr No";
                row[1].Value = "Code"; row[2].Value = "WorkFront";
                row[3].Value = "Description"; row[4].Value = "Unit";
                row[5].Value = "Des L"; 
                row[6].Value = "WD L (" + xM + ")";
                row[7].Value = "WD FTD";
                row[8].Value = "WD FTM";
                row[9].Value = "WD Total"; row[10].Value = "WD %";
                row[11].Value = "Bal L";
                row.Font.Bold = true;
                xWS.DefaultColumnWidth= 300;
                xWS.Columns[2].Width = 600;
                xWS.Columns[3].Width = 600;
                xWS.Columns[6].Width = 500;
                xWS.FreezeColumns(0);

                //Major items
                int xRNo = 0;
                List<WorkFront> xLstWFs = WorkFronts.xGetList6();
                for (int i = 0; i < xLstWFs.Count; i++)
                {
                    for (int j = 0; j < xLstMajorItems.Count; j++)
                    {
                        Resource xItem = new Resource();
                        // Major IDs that do not resolve to a resource are skipped, along with
                        // their minors.
                        if (Resources.xGetByID(xLstMajorItems[j], out xItem))
                        {
                            Resource xItemAct = new Resource();
                            // When xGetActivity1 returns an activity record for the item, the row
                            // is built from that record; otherwise the item itself is used.
                            if (Resources.xGetActivity1(xLstMajorItems[j], out xItemAct))
                            { xPopWBWDByKMReview1(xWS, xPhAID, xDate, ref xRNo, xItemAct, xLstWFs[i].xID, xShowFTD, false); }
                            else { xPopWBWDByKMReview1(xWS, xPhAID, xDate, ref xRNo, xItem, xLstWFs[i].xID, xShowFTD, false); }
                            if (xShowMinor)
                            {
                                // xItem here is the major found above; it is reused as the out
                                // target for each minor lookup below.
                                List<String> xLstMinors = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xItem.xID);
                                List<Resource> xLstT = Resources.xGetListAll().FindAll(p => xLstMinors.Contains(p.xID)).ToList();
                                for (int k = 0; k < xLstT.Count; k++)
                                {
                                    if (Resources.xGetByID(xLstT[k].xID, out xItem))
                                    {
                                        xItemAct = new Resource();
                                        if (Resources.xGetActivity1(xLstT[k].xID, out xItemAct))
                                        { xPopWBWDByKMReview1(xWS, xPhAID, xDate, ref xRNo, xItemAct, xLstWFs[i].xID, xShowFTD, true); }
                                        else { xPopWBWDByKMReview1(xWS, xPhAID, xDate, ref xRNo, xItem, xLstWFs[i].xID, xShowFTD, true); }
                                    }
                                }
                            }
                        }
                    }
                }
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.FreezePanes(0, 3);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Writes one length row for an item on one work front. Tasks are measured as length
        /// covered within each chainage range of every sub-front that carries the item, not summed
        /// as quantities. xItem9or12 is a 9- or 12-character ID; its first nine characters name the
        /// item used for work-front and length lookups.
        /// </summary>
        private static void xPopWBWDByKMReview1(Worksheet xWS, String xPhAID, String xDate, 
            ref int n, Resource xItem9or12, String xWFID3, Boolean xShowFTD, Boolean xIsMinor)
        {
            try
            {
                // The row is skipped if the work front does not carry the item, or if the work
                // front record cannot be loaded.
                if (WFItems.xExists(xWFID3, xItem9or12.xID.Substring(0, 9)) == false) { return; }
                WorkFront xWF = new WorkFront();
                if (!WorkFronts.xGetByID(xWFID3, out xWF)) { return; }

                //Calc des Qty
                double xQty = WFCHs.xGetLengthWFID6AndItem(xWF.xID, xItem9or12.xID.Substring(0, 9));
                // Tasks are downloaded by the 9-character prefix across all sub-fronts of this
                // work front, then kept only where the task's item ID matches exactly, so minors
                // with longer IDs are counted apart from their major.
                List<Task> xLstAllTasks = MultiTasks.DL_SI_MWF(null, xPhAID, xItem9or12.xID.Substring(0, 9), WorkFronts.xGetList9By6(xWF.xID).Select(p => p.xID).ToList()).FindAll(p => p.xItemID == xItem9or12.xID);
                
                // Four task buckets are set against the chosen day. Bucket 0 holds tasks on the
                // day, bucket 1 tasks in the same month up to and including the day, bucket 2
                // tasks in any earlier month, and bucket 3 tasks up to and including the day.
                Double mQtyTotAch = 0; Double mQtyFTD = 0, mQtyFTM = 0, mQtyBal = 0;
                //Tasks
                List<Task> mLCPlan0 = xLstAllTasks.FindAll(p => p.xDateFrom == xDate);
                // Dates are fixed-width yyyyMMdd strings, so comparing them as numbers matches
                // calendar order; the first six characters give the month.
                List<Task> mLCPlan1 = xLstAllTasks.FindAll(p => p.xDateFrom.Substring(0, 6) == xDate.Substring(0, 6) && Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));
                List<Task> mLCPlan2 = xLstAllTasks.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) < Convert.ToDouble(xDate.Substring(0, 6)));
                List<Task> mLCPlan3 = xLstAllTasks.FindAll(p => Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));
                {
                    // Each sub-front that carries the item adds the lengths from each of its
                    // chainage ranges, so the totals grow across ranges and sub-fronts.
                    List<WorkFront> xLst6 = WorkFronts.xGetList9By6(xWF.xID);

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        if (WFItems.xExists(xLst6[j].xID, xItem9or12.xID.Substring(0,9)) == true)
                        {
                            List<WFCH> xLstWFCHs = WFCHs.xGetListByWFId9(xLst6[j].xID);
                            for (int i = 0; i < xLstWFCHs.Count; i++)
                            {
                                Double mQtyAch = 0;
                                RepGens.xGetNOLLenInCHRange(mLCPlan0, xLstWFCHs[i].RDFrom, xLstWFCHs[i].RDTo, out mQtyAch);
                                mQtyFTD += mQtyAch;
                                RepGens.xGetNOLLenInCHRange(mLCPlan1, xLstWFCHs[i].RDFrom, xLstWFCHs[i].RDTo, out mQtyAch);
                                mQtyFTM += mQtyAch;
                                RepGens.xGetNOLLenInCHRange(mLCPlan2, xLstWFCHs[i].RDFrom, xLstWFCHs[i].RDTo, out mQtyAch);
                                mQtyBal += mQtyAch;
                                RepGens.xGetNOLLenInCHRange(mLCPlan3, xLstWFCHs[i].RDFrom, xLstWFCHs[i].RDTo, out mQtyAch);
                                mQtyTotAch += mQtyAch;
                            }
                        }
                    }
                }
                // With the day-only filter on, a row with no length on the day is dropped before
                // the counter moves.
                if (xShowFTD == true)
                {
                    if (mQtyFTD == 0) { return; }
                }
                n++;
                Row r = xWS.Rows[n];
                r[0].Value = xItem9or12.xID;
                r[1].Value = xItem9or12.xCode; r[2].Value = xWF.xName; r[3].Value = xItem9or12.xName;
                // The unit is always written as metres in this layout.
                r[4].Value = "Mtr";
                r[5].Value = Math.Round(xQty, 2); 
                // Column 6 takes bucket 2, the length done in months before the chosen one.
                r[6].Value = Math.Round(mQtyBal, 2);
                r[7].Value = Math.Round(mQtyFTD, 2); 
                r[8].Value = Math.Round(mQtyFTM, 2);
                r[9].Value = Math.Round(mQtyTotAch, 2); 
                // Example: design length 200 and total done 50 gives 25. A design length of 0
                // makes this double division produce infinity or NaN rather than throw.
                r[10].Value = Math.Round(100 * mQtyTotAch / xQty, 2); 
                // Rounded to a whole number, unlike the two-decimal columns.
                r[11].Value = Math.Round(xQty - mQtyTotAch);
                // Colour rule shared by all three row helpers: green when work was done on the
                // day, blue for minor rows with none, default colour otherwise.
                if (mQtyFTD == 0)
                {
                    if (xIsMinor) { r.Font.Color = System.Drawing.Color.Blue; }
                }
                else { r.Font.Color = System.Drawing.Color.Green; }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Writes one quantity row for an item on one work front. It uses the same four date
        /// buckets as the length helper, but sums task quantities directly instead of measuring
        /// chainage.
        /// </summary>
        private static void xPopWBWDByReviewByWF1(Worksheet xWS, String xPhPID, String xPhAID, String xDate,
            ref int n, Resource xItem9or12, String xWFID3, Boolean xShowFTD, Boolean xIsMinor)
        {
            try
            {
                //Calc des Qty
                Double xQty = ItemQuantitys.xGetQtyWF3(xWFID3, xItem9or12); 
                // Unlike the length helper, tasks are not narrowed to the exact item ID, so every
                // task under the 9-character prefix counts toward this row.
                List<Task> xLstAllTasks = MultiTasks.DL_SI_MWF(null, xPhAID, xItem9or12.xID.Substring(0, 9), WorkFronts.xGetList9By6(xWFID3).Select(p => p.xID).ToList());

                Double mQtyTotAch = 0; Double mQtyFTD = 0, mQtyFTM = 0, mQtyBal = 0;
                //Tasks
                List<Task> mLCPlan0 = xLstAllTasks.FindAll(p => p.xDateFrom == xDate);
                List<Task> mLCPlan1 = xLstAllTasks.FindAll(p => p.xDateFrom.Substring(0, 6) == xDate.Substring(0, 6) && Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));
                List<Task> mLCPlan2 = xLstAllTasks.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) < Convert.ToDouble(xDate.Substring(0, 6)));
                List<Task> mLCPlan3 = xLstAllTasks.FindAll(p => Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));
                {
                    // The sums are assigned, not added, so they stay zero unless at least one
                    // sub-front carries the item; more matches give the same totals again.
                    List<WorkFront> xLst6 = WorkFronts.xGetList9By6(xWFID3);

                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        if (WFItems.xExists(xLst6[j].xID, xItem9or12.xID.Substring(0, 9)) == true)
                        {
                            List<WFCH> xLstWFCHs = WFCHs.xGetListByWFId9(xLst6[j].xID);
                            mQtyFTD = mLCPlan0.Sum(p => p.xQuantity);
                            mQtyFTM = mLCPlan1.Sum(p => p.xQuantity);
                            mQtyBal = mLCPlan2.Sum(p => p.xQuantity);
                            mQtyTotAch = mLCPlan3.Sum(p => p.xQuantity);
                        }
                    }
                }
                if (xShowFTD == true)
                {
                    // Under the day-only filter, a row with nothing on the day is skipped and the
                    // counter is not moved.
                    if (mQtyFTD == 0) { return; }
                }
                n++;
                Row r = xWS.Rows[n];
                r[0].Value = xItem9or12.xID;
                r[1].Value = xItem9or12.xCode; r[2].Value = xItem9or12.xName;
                // The unit name comes from the item's unit ID and the rate from the item's default
                // rate, rounded to two decimals.
                r[3].Value = Units.xGetByID(xItem9or12.xUnitID).xName;
                r[4].Value = Math.Round(ItemRates.xGetDefaultRate(xItem9or12.xID), 2); 
                r[5].Value = Math.Round(xQty, 2); r[6].Value = Math.Round(mQtyBal, 2); 
                r[7].Value = Math.Round(mQtyFTD, 2);
                r[8].Value = Math.Round(mQtyFTM, 2);
                // Example: design quantity 80 and total done 20 gives 25; a design quantity of 0
                // gives infinity or NaN.
                r[9].Value = Math.Round(mQtyTotAch, 2); r[10].Value = Math.Round(100 * mQtyTotAch / xQty, 2);
                r[11].Value = Math.Round(xQty - mQtyTotAch);
                if (mQtyFTD == 0)
                {
                    if (xIsMinor) { r.Font.Color = System.Drawing.Color.Blue; }
                }
                else { r.Font.Color = System.Drawing.Color.Green; }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Writes one combined quantity row for an item across all work fronts. Tasks after the
        /// chosen day are dropped first, and the rest are split into this month, the day itself,
        /// and before this month.
        /// </summary>
        private static void xPopWBWDReview1(Worksheet xWS, String xPhPID, String xPhAID, String xDate, 
            ref int n, Resource xItem, StyleCollection xStyles, 
            String xMonthPlan, String xFlagPorQ, Boolean xIsMinor, Boolean xShowFTD)
        {
            try
            {
                // The 9-character prefix pulls all tasks for the item, and the numeric date test
                // keeps only those on or before the day.
                List<Task> xLstAllTasks = MultiTasks.DL_SI_AllWF(null,xPhAID, xItem.xID.Substring(0, 9)).FindAll(p => Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));
                List<Task> xLst1 = xLstAllTasks.FindAll(p => p.xDateFrom.Substring(0, 6) == xDate.Substring(0, 6));
                // Day quantity is taken from the month list, because a task on the day is always
                // in the same month.
                Double mQtyFTD = xLst1.FindAll(p => p.xDateFrom == xDate).Sum(p => p.xQuantity);
                // Checked before the other sums, so filtered-out items cost no further lookups.
                if (xShowFTD == true)
                {
                    if (mQtyFTD == 0) { return; }
                }

                Double mQtyFTM = xLst1.Sum(p => p.xQuantity);
                // Appending "00" to the yyyyMM key gives a number just below the first day of the
                // month, so "<" keeps only tasks from earlier months.
                Double mQtyTotAch = xLstAllTasks.FindAll(p => Convert.ToDouble(p.xDateFrom) < Convert.ToDouble(xMonthPlan + "00")).Sum(p => p.xQuantity);
                Double xQty = ItemQuantitys.xGetQtyAllAln(xItem);
                // The earlier-months total is capped at the design quantity. Example: design 100
                // and earlier work 120 give 100 here.
                Double mQtyBal = mQtyTotAch;
                if (mQtyBal > xQty)
                {
                    mQtyBal = xQty;
                }
                // Running total to date. Continuing the example, 100 plus 10 this month gives 110.
                Double mQtyMonthBal = mQtyBal + mQtyFTM;

                n++;
                Row r = xWS.Rows[n];
                r[0].Value = xItem.xID;
                r[1].Value = xItem.xCode; r[2].Value = xItem.xName;
                r[3].Value = Units.xGetNameFromID(xItem.xUnitID); r[4].Value = Math.Round(ItemRates.xGetDefaultRate(xItem.xID), 2); r[5].Value = Math.Round(xQty, 2);
                // Balance left; in the example 100 − 110 gives −10, so it can go negative.
                Double rate = xQty-mQtyMonthBal;
                // Column 7 (Plan FTM) is not written by this helper.
                r[6].Value = Math.Round(mQtyBal, 2);
                r[8].Value = Math.Round(mQtyFTD, 2);
                r[9].Value = Math.Round(mQtyFTM, 2);
                r[10].Value = Math.Round(mQtyMonthBal, 2);
                // Percent done to date; in the example 110 / 100 × 100 gives 110.
                r[11].Value = Math.Round(mQtyMonthBal / xQty * 100, 2);
                r[12].Value = Math.Round(rate, 2);
                if (mQtyFTD == 0)
                {
                    if (xIsMinor) { r.Font.Color = System.Drawing.Color.Blue; }
                }
                else { r.Font.Color = System.Drawing.Color.Green; }
                
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

    }
}
