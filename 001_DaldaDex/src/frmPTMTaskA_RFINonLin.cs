/*
 * Lets a user enter, check, edit, delete, export and import the RFI task rows of the current phase
 * (gCur.PhID) for one working day (mDate), and view them on a report tab. On the entry tab,
 * xPopRFI fills SpShRFI with one header row and one row per saved task. Columns 0–11 are fixed,
 * and each phase detail in mLstPhDtl adds a column from 12 on, in xColName order. Clicking a cell
 * attaches a drop-down built on a helper sheet "SSLst", chained so each choice narrows the next
 * column's list. Save, Update and Read All turn rows or CSV lines into Task objects through
 * xGetRow or xReadLine, upload them and then call xPopRFI again. mDate, mLstPhDtl and the
 * mLstV1…mLstV9 processor lists are shared by both tabs and all handlers, so Load fills mLstPhDtl
 * before any sheet is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;  
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.IO;
using System.Resources;
using System.Text;
using System.Data;
using CQBClasses;
using System.Threading;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class frmPTMTaskA_RFINonLin : Form
    {
        /// <summary>
        /// Set to 1 when the RFI date box opens its calendar; nothing else in this class reads it.
        /// </summary>
        int mCalCaller = 0;
        string mShowByType = "All";             //All,Item,ItemAndWF,WF
        string mShowByTime = "All";             //All,Day,Month
        /// <summary>
        /// The working day for both tabs. It is formatted "yyyyMMdd" for every database call and
        /// task date, and "dd.MM.yyyy" for the two date text boxes.
        /// </summary>
        DateTime mDate = DateTime.Now;
        DateTime mDateTemp = DateTime.Now;
        List<Task> mReadByFormarRetTasks = new List<Task>();
        List<string> mLstItemsForFormat = new List<string>();
        string mFileName = "";
        List<double> mLstHighliteRows = new List<double>();
        /// <summary>
        /// Processor lists for phase-detail columns V1…V9 of type "RPro SS". xLoadLstV1V2Etc fills
        /// them and xPopComboForProc uses them as drop-down choices. A list stays empty when no
        /// detail of that type maps to its column.
        /// </summary>
        List<Processor> mLstV1 = new List<Processor>();
        List<Processor> mLstV2 = new List<Processor>();
        List<Processor> mLstV3 = new List<Processor>();
        List<Processor> mLstV4 = new List<Processor>();
        List<Processor> mLstV5 = new List<Processor>();
        List<Processor> mLstV6 = new List<Processor>();
        List<Processor> mLstV7 = new List<Processor>();
        List<Processor> mLstV8 = new List<Processor>();
        List<Processor> mLstV9 = new List<Processor>();
        TextBox mTextBox;
        DataGridViewCell mCell;
        StyleCollection mWBDPRStyle;
        /// <summary>
        /// True only when the phase has a detail whose xColName is "DateTo", as decided in
        /// xPopDefaultValForLoad.
        /// </summary>
        bool mShowDateTo = false;
        int mShowByStatus = 0;
        /// <summary>
        /// Phase details that define the extra sheet and CSV columns. Several methods re-sort this
        /// list by xColName, and after that index i always means sheet column 12 + i and CSV field
        /// 12 + i.
        /// </summary>
        List<PhaseDetail> mLstPhDtl = new List<PhaseDetail>();

        public frmPTMTaskA_RFINonLin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the form: picks a default structure item, loads phase details, builds the RFI
        /// sheet for mDate and loads the processor lists. Any exception is swallowed, so a failed
        /// step leaves the form partly filled. The finally block still closes the connection and
        /// restores the cursor.
        /// </summary>
        private void frmTaskAchRFINonLin_Load(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The empty check runs first, so Substring(0, 1) is never called on an empty
                // string, which would throw. Any item whose ID does not start with "2" is replaced
                // by the default item for "2".
                if (gCur.ItemID9 == "" || gCur.ItemID9.Substring(0, 1) != "2")
                {
                    gCur.ItemID9 = Resources.xGetDefItem("2");
                }
                // Must run before xPopRFI and xLoadLstV1V2Etc, because both read mLstPhDtl to
                // build columns and processor lists.
                mLstPhDtl = PhaseDetails.xGetList(gCur.PhID);

                // xPopDGVRFISTR writes a status layout into SpShRFI. The xPopRFI call below clears
                // that used range and replaces it with the RFI layout.
                xPopDefaultValForLoad();
                xPopDGVRFISTR(0);

                this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
                txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");

                // xPopRFI uses this open connection only for the status lookup. Its task download
                // is passed null.
                Conn.Open();
                xPopRFI(Conn, new List<Task>());
                xLoadLstV1V2Etc();
                Tasks.Refresh_Day_Phase(null, gCur.PhID, mDate.ToString("yyyyMMdd"));
                btnRFIUpdate.Visible = false;
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs SetStatus with 1, then rebuilds the sheet filtered to status 1 through
        /// mnuShowApproved_Click and marks the program state dirty. The rejected and on-hold
        /// handlers below do the same with 2 and 3.
        /// </summary>
        private void btnRFIApprove_Click(object sender, EventArgs e)
        {
            try
            {
                SetStatus(1);
                mnuShowApproved_Click(sender, e);
                GVar.Misc.IsDirty = true;
            }
            catch { }
        }
        private void btnRFIRejected_Click(object sender, EventArgs e)
        {
            try
            {
                SetStatus(2);
                mnuShowRejected_Click(sender, e);
            }
            catch { }
        }
        private void btnRFIOnHold_Click(object sender, EventArgs e)
        {
            try
            {
                SetStatus(3);
                mnuShowOnHold_Click(sender, e);
            }
            catch { }
        }
        private void btnRFIPartApp_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Moves the shared mDate back one day and fetches that day's tasks for the selected item
        /// and work front. Because the catch swallows every exception, the cursor reset after it
        /// always runs even without a finally.
        /// </summary>
        private void btnShowPreDate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                mDate = mDate.AddDays(-1);
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
                MultiTasks.DL_Day_SI_SWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.ItemID9, gCur.WFID9);
            }
            catch { }
            Cursor = Cursors.Default;
        }
        private void btnShowSelDate_Click(object sender, EventArgs e)
        {
            try
            {
                xCalShow.SetDate(mDate);
                xCalShow.Visible = true;
            }
            catch { }
        }
        private void btnShowNextDate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                mDate = mDate.AddDays(1);
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
                MultiTasks.DL_Day_SI_SWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.ItemID9, gCur.WFID9);
            }
            catch { }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Hides the report calendar, adopts its first selected day as mDate, then loads that day
        /// for the current item and work front.
        /// </summary>
        private void xCalShow_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalShow.Visible = false;
                mDate = xCalShow.SelectionStart;
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
                // DoEvents handles pending window messages first, so the hidden calendar and the
                // new date text are repainted before the blocking download starts.
                Application.DoEvents();
                Thread.Sleep(1);
                Cursor = Cursors.WaitCursor;
                MultiTasks.DL_Day_SI_SWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.ItemID9, gCur.WFID9);
            }
            catch { }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Each "show" handler stores its filter code under "PhDetShow3" in the per-user registry
        /// and then rebuilds SpShRFI. 0 shows every task with status colouring, 1–3 keep only tasks
        /// with a record of that status, and 4 uses the split layout.
        /// </summary>
        private void mnuShowSubmitted_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "0");
                xPopDGVRFISTR(0);
            }
            catch { }
        }
        private void mnuShowPartApp_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "4");
                xPopDGVSplitRFI();
            }
            catch { }
        }
        private void mnuShowApproved_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "1");
                xPopDGVRFISTR(1);
            }
            catch { }
        }
        private void mnuShowRejected_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "2");
                xPopDGVRFISTR(2);
            }
            catch { }
        }
        private void mnuShowOnHold_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "3");
                xPopDGVRFISTR(3);
            }
            catch { }
        }
        /// <summary>
        /// Lets the user pick a new current item through the list dialog, which changes
        /// gCur.ItemID9 and GVar.Misc.Cancel. xItem keeps the previous ID so a bad choice can be
        /// undone.
        /// </summary>
        private void lblShowByMonthItem_Click(object sender, EventArgs e)
        {
            try
            {
                string xItem = gCur.ItemID9;
                frmListTVTab xfrmListTVTab = new frmListTVTab("Item", "2");
                xfrmListTVTab.ShowDialog();
                xfrmListTVTab.Dispose();
                if (GVar.Misc.Cancel)
                {
                    return;
                }
                // Only items whose ID starts with "2" are accepted. Any other choice is rolled
                // back to the saved ID and the structure tree is left as it was.
                if (gCur.ItemID9.Substring(0, 1) != "2")
                {
                    gCur.ItemID9 = xItem;
                    MessageBox.Show("Please Select a Structure Item.");
                    return;
                }
                popLblItem();
                GVar.Misc.IsDirty = true;

                // When the ID has no resource record the labels are already updated but the tree
                // is not refilled.
                if (Resources.xGetByID(gCur.ItemID9) == null)
                {
                    return;
                }
                Structures.xPopTVstr(gCur.ItemID9, gCur.WFID9, TVShowStrLoc);
            }
            catch { }
        }
        /// <summary>
        /// After a work front is picked, the report filter type becomes "WF". This replaces an
        /// earlier "Item" choice rather than combining with it.
        /// </summary>
        private void lblShowByWF_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                frmListTVTab xfrmListTVTab = new frmListTVTab("WF", "2");
                xfrmListTVTab.ShowDialog();
                xfrmListTVTab.Dispose();
                if (GVar.Misc.Cancel)
                {
                    return;
                }
                popLblWF();
                GVar.Misc.IsDirty = true;

                mShowByType = "WF";
            }
            catch { }
            Cursor = Cursors.Default;
        }
        private void lblShowByItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                frmListTVTab xfrmListTVTab = new frmListTVTab("Item", "2");
                xfrmListTVTab.ShowDialog();
                xfrmListTVTab.Dispose();
                if (GVar.Misc.Cancel)
                {
                    return;
                }
                popLblItem();
                GVar.Misc.IsDirty = true;

                mShowByType = "Item";
            }
            catch { }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Shows the date picker for the phase, then switches the report to a single day taken from
        /// GVar.PTM.Sel.Item, which is expected in "yyyyMMdd" form.
        /// </summary>
        private void lblShowBySelDate_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelDate xfrmSelDate = new frmSelDate("DPR", gCur.PhID, "2");
                xfrmSelDate.ShowDialog();
                xfrmSelDate.Dispose();
                lblShowBySelDate.Text = "";
                lblShowBySelDate.Text = GVar.PTM.Sel.Item;

                Cursor = Cursors.WaitCursor;
                mShowByTime = "Day";
                // TryParseExact needs exactly eight digits in yyyyMMdd order. If parsing fails,
                // the out value mDate is set to DateTime.MinValue, and that value then appears in
                // txtShowDate.
                DateTime.TryParseExact(GVar.PTM.Sel.Item, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate);
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Fills the structure tree lazily. A top-level node (a structure type) gets its location
        /// children for gCur.WFID3. A second-level node (a location) gets its work-front children.
        /// </summary>
        private void TVShowStrLoc_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVShowStrLoc.SelectedNode == null)
                {
                    return;
                }
                if (TVShowStrLoc.SelectedNode.Level == 0)
                {
                    string xST = TVShowStrLoc.SelectedNode.Name;
                    Structures.xPopNodeLoc(TVShowStrLoc.SelectedNode, gCur.WFID3);
                    TVShowStrLoc.SelectedNode.Expand();
                }
                else if (TVShowStrLoc.SelectedNode.Level == 1)
                {
                    // Clears the children of every sibling location first, so only the selected
                    // location shows work-front nodes and the nodes are not added twice on
                    // reselection.
                    foreach (TreeNode xTN in TVShowStrLoc.SelectedNode.Parent.Nodes)
                    {
                        xTN.Nodes.Clear();
                    }
                    STWFs.xPopNodeWF(TVShowStrLoc.SelectedNode);
                    TVShowStrLoc.SelectedNode.Expand();
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds a "Save File" entry to the report sheet's context menu each time the menu opens.
        /// </summary>
        private void SPSCShowBy_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xMI = new SpreadsheetMenuItem("Save File", new EventHandler(SPSCShowBy_ClickHandler));
                e.Menu.Items.Add(xMI);
            }
            catch { }
        }
        /// <summary>
        /// Saves the report sheet to a fixed name per phase, so each save overwrites the previous
        /// file, and then opens it with the program registered for .xls files.
        /// </summary>
        public void SPSCShowBy_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFile = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID) + "ShowBy.xls";
                SPSCShowBy.Document.SaveDocument(xFile);
                Process.Start(xFile);
            }
            catch { }
        }

        /// <summary>
        /// Scans the phase details for type "RPro SS" and loads the processors for each one's
        /// column name V1…V9, using the ID list SSs.GetLst6PId returns for its xValue. If two
        /// details use the same column, the later one's list wins.
        /// </summary>
        private void xLoadLstV1V2Etc()
        {
            try
            {
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    if (mLstPhDtl[i].xType == "RPro SS")
                    {
                        if (mLstPhDtl[i].xColName == "V1")
                        {
                            mLstV1 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }
                        else if (mLstPhDtl[i].xColName == "V2")
                        {
                            mLstV2 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }
                        else if (mLstPhDtl[i].xColName == "V3")
                        {
                            mLstV3 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }
                        else if (mLstPhDtl[i].xColName == "V4")
                        {
                            mLstV4 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }
                        else if (mLstPhDtl[i].xColName == "V5")
                        {
                            mLstV5 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }
                        else if (mLstPhDtl[i].xColName == "V6")
                        {
                            mLstV6 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }
                        else if (mLstPhDtl[i].xColName == "V7")
                        {
                            mLstV7 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }
                        else if (mLstPhDtl[i].xColName == "V8")
                        {
                            mLstV8 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }
                        else if (mLstPhDtl[i].xColName == "V9")
                        {
                            mLstV9 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[i].xValue));
                        }

                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the RFI sheet for mDate. It writes the header, then one row per saved task
        /// coloured by its latest status, then the rows in xLstUnSaved with default colour. For
        /// example, 3 saved and 2 unsaved tasks fill rows 1–3 and 4–5, under header row 0.
        /// </summary>
        private void xPopRFI(SqlConnection DBConn, List<Task> xLstUnSaved)
        {
            try
            {
                // All status records for the day's task IDs are fetched in one call and matched to
                // each row in memory below.
                List<Task> xLstSaved = MultiTasks.DL_Day_Phase(null, gCur.PhID, mDate.ToString("yyyyMMdd"));
                List<string> xLstTaskIds = xLstSaved.Select(p => p.xID).ToList();
                List<RFIStatus> xLstRFIStatus = RFIStatuss.DL_Lst_TaskID(DBConn, xLstTaskIds);

                // BeginUpdate stops repainting while the sheet is rebuilt. EndUpdate sits in
                // finally, so the control is never left locked after an error.
                SpShRFI.BeginUpdate();
                SpShRFI.ActiveWorksheet.GetUsedRange().Clear();
                int xRowNo = 0;
                Worksheet xWS = SpShRFI.ActiveWorksheet;
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xPopRFICols(xWS);
                // Sorting here keeps header column 12 + i matched to the values xPopPhDtlsValues
                // writes for detail i.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    xRow[12 + i].Value = mLstPhDtl[i].xName;
                }

                for (int i = 0; i < xLstSaved.Count; i++)
                {
                    xRowNo = xRowNo + 1;
                    xRow = xWS.Rows[xRowNo];
                    xPopRFIRow(xRow, xLstSaved[i]);

                    // A task can have several status records. The newest by xDate sets the row
                    // font: 1 green, 2 red, 3 blue, any other value olive, and teal when there is
                    // no record.
                    List<RFIStatus> xLstSel = xLstRFIStatus.FindAll(p => p.xTaskID == xLstSaved[i].xID);
                    if (xLstSel.Count > 0)
                    {
                        xLstSel = xLstSel.OrderByDescending(p => p.xDate).ToList();
                        if (xLstSel[0].xStatus == 1)
                        {
                            xRow.Font.Color = System.Drawing.Color.FromArgb(0, 192, 0);
                        }
                        else if (xLstSel[0].xStatus == 2)
                        {
                            xRow.Font.Color = System.Drawing.Color.FromArgb(192, 0, 0);
                        }
                        else if (xLstSel[0].xStatus == 3)
                        {
                            xRow.Font.Color = System.Drawing.Color.FromArgb(0, 0, 192);
                        }
                        else
                        {
                            xRow.Font.Color = System.Drawing.Color.FromArgb(192, 192, 0);
                        }
                    }
                    else
                    {
                        xRow.Font.Color = System.Drawing.Color.FromArgb(0, 192, 192);
                    }
                }

                // Rows that failed validation on Save come back here, so the user's input stays on
                // screen after the saved rows are reloaded.
                for (int i = 0; i < xLstUnSaved.Count; i++)
                {
                    xRowNo = xRowNo + 1;
                    xRow = xWS.Rows[xRowNo];
                    xPopRFIRow(xRow, xLstUnSaved[i]);
                }
            }
            catch { }
            finally
            {
                SpShRFI.EndUpdate();
            }
        }
        /// <summary>
        /// Writes one task into the fixed columns and then its phase-detail values. Column 0 holds
        /// the task ID, and Save, Update and both delete buttons use it to tell saved rows from new
        /// ones.
        /// </summary>
        private void xPopRFIRow(DevExpress.Spreadsheet.Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                // The first three characters of the structure ID are its structure-type ID. If the
                // ID is shorter than that, Substring throws and the catch leaves the row only
                // partly written.
                xRow[1].Value = STTypes.xGetNameFromID(xT.xSTId.Substring(0, 3));
                xRow[2].Value = Structures.GetNameByID(xT.xSTId);
                xRow[3].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                // Column 4 shows the parent item named by the first nine characters of xItemID.
                // Column 5 shows the full item, which is the RFI description.
                xRow[4].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                xRow[6].Value = xT.xQuantity;
                xRow[7].Value = xT.xL;
                xRow[8].Value = xT.xW;
                xRow[9].Value = xT.xD;
                xRow[10].Value = xT.xNo;
                xRow[11].Value = xT.xRemark;

                xPopPhDtlsValues(xRow, xT);
            }
            catch { }
        }
        /// <summary>
        /// Writes the bold header row, hides the ID column and sets column widths, then appends one
        /// header per phase detail from column 12 on.
        /// </summary>
        private void xPopRFICols(Worksheet xWS)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                // Keeps row 0, the header, fixed while the sheet scrolls.
                xWS.FreezeRows(0);
                xRow[0].Value = "xID";
                xRow[1].Value = "ST Type";
                xRow[2].Value = "Locations";
                xRow[3].Value = "WorkFront";
                xRow[4].Value = "Item";
                xRow[5].Value = "RFI Description";
                xRow[6].Value = "Quantity";
                xRow[7].Value = "Length";
                xRow[8].Value = "Width";
                xRow[9].Value = "Depth";
                xRow[10].Value = "No";
                xRow[11].Value = "Remark";

                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 600;
                // The default width is set after the explicit widths and applies to columns given
                // no width here, such as 3, 9, 11 and the phase-detail columns.
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[6].Width = 200;
                xWS.Columns[7].Width = 200;
                xWS.Columns[8].Width = 200;
                xWS.Columns[10].Width = 200;

                string xPh = Phases.xGetNameFromID(gCur.PhID);
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    xRow[12 + i].Value = mLstPhDtl[i].xName;
                }
            }
            catch { }
        }
        /// <summary>
        /// For each detail, picks the Task field named by its xColName and writes the formatted
        /// value into column 12 + i. When formatting fails or xColName is not V1…V9, the cell is
        /// left empty; the "-" start value is never written.
        /// </summary>
        private void xPopPhDtlsValues(DevExpress.Spreadsheet.Row xRow, Task xT)
        {
            try
            {
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    string xTxt = "-";
                    if (mLstPhDtl[i].xColName == "V1")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V1, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V2")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V2, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V3")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V3, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V4")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V4, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V5")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V5, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V6")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V6, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V7")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V7, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V8")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V8, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V9")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V9, out xTxt))
                        {
                            xRow[12 + i].Value = xTxt;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Turns a stored detail value into display text. Text and Number pass through unchanged,
        /// "RPro SS" maps a processor ID to its name, and Date converts the database form with
        /// CalenderDays.DBToDashDate. Any other type returns false.
        /// </summary>
        private bool xGetPhDtlsValues(PhaseDetail xPhDtl, string xValue, out string xRetValue)
        {
            xRetValue = "-";
            try
            {
                if (xPhDtl.xType == "Text" || xPhDtl.xType == "Number")
                {
                    xRetValue = xValue;
                    return true;
                }
                else if (xPhDtl.xType == "RPro SS")
                {
                    // Returns false when the processor ID is unknown, so the cell stays blank
                    // instead of showing a raw ID.
                    Processor xT = new Processor();
                    if (Processors.xGetByID(xValue, out xT) == false)
                    {
                        return false;
                    }
                    xRetValue = xT.xName;
                    return true;
                }
                else if (xPhDtl.xType == "Date")
                {
                    xRetValue = CalenderDays.DBToDashDate(xValue);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Steps mDate back one day and reloads the sheet. It passes an empty unsaved list, so rows
        /// still waiting from a failed save are dropped when the day changes. The next-day and
        /// calendar handlers do the same.
        /// </summary>
        private void btnRFIDatePre_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mDate = mDate.AddDays(-1);
                txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");
                Conn.Open();
                List<Task> xT = new List<Task>();
                xPopRFI(Conn, xT);
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnRFIDateNext_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mDate = mDate.AddDays(1);
                txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");
                Conn.Open();
                List<Task> xT = new List<Task>();
                xPopRFI(Conn, xT);
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void xRFICalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                xRFICalender.Visible = false;
                mDate = xRFICalender.SelectionStart;
                txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");

                Conn.Open();
                List<Task> xT = new List<Task>();
                xPopRFI(Conn, xT);
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }

        #region SpRFI Runtime

        private void SpShRFI_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xMI = new SpreadsheetMenuItem("Save File", new EventHandler(SpShRFI_ClickHandler));
                e.Menu.Items.Add(xMI);
            }
            catch { }
        }
        /// <summary>
        /// Saves the RFI sheet under a name stamped to the second, so each save creates a new file,
        /// and then opens that file.
        /// </summary>
        public void SpShRFI_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFile = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SpShRFI.Document.SaveDocument(xFile);
                Process.Start(xFile);
            }
            catch { }
        }
        /// <summary>
        /// Attaches an in-place editor to the clicked cell, based on its column. The neighbouring
        /// cells in columns 1–4 of the same row decide which choices the drop-down offers.
        /// </summary>
        private void SpShRFI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell xC = SpShRFI.GetCellFromPoint(e.Location);
                if (xC == null)
                {
                    return;
                }
                int xColIndex = xC.ColumnIndex;
                int xRowIndex = xC.RowIndex;
                DevExpress.Spreadsheet.Row xRow = SpShRFI.ActiveWorksheet.Rows[xRowIndex];

                // The header text of row 0 is how a detail column is mapped back to its
                // PhaseDetail, through xName below.
                string xColName = SpShRFI.ActiveWorksheet.Rows[0][xColIndex].DisplayText;
                string xSTType = xRow[1].DisplayText;
                string xSTLoc = xRow[2].DisplayText;
                string xWorkFront = xRow[3].DisplayText;
                string xItem = xRow[4].DisplayText;

                // The editors form a chain. Type (1) limits locations (2), location limits work
                // fronts (3), location plus work front limit items (4), and item limits
                // descriptions (5), so columns are filled from left to right.
                if (xColIndex == 1)
                {
                    xPopComboForSTType(SpShRFI.Document, xRowIndex, xColIndex);
                }
                else if (xColIndex == 2)
                {
                    xPopComboForSTLocations(SpShRFI.Document, xRowIndex, xColIndex, xSTType);
                }

                if (xColIndex == 3)
                {
                    xPopComboForWF3(SpShRFI.Document, xRowIndex, xColIndex, xSTLoc); 
                }
                else if (xColIndex == 4)
                {
                    xPopComboForItems(SpShRFI.Document, xRowIndex, xColIndex, xSTLoc, xWorkFront);
                }
                else if (xColIndex == 5)
                {
                    xPopComboForItemRFI(SpShRFI.Document, xRowIndex, xColIndex, xItem);
                }
                else if (xColIndex > 11)
                {
                    // Find returns the first detail with this name, so detail names must be
                    // unique. "Text" and "Number" columns get no special editor.
                    PhaseDetail xPhDtl = mLstPhDtl.Find(p => p.xName == xColName);
                    if (xPhDtl == null) { return; }
                    if (xPhDtl.xType == "RPro SS")
                    {
                        xPopComboForProc(SpShRFI.Document, xRowIndex, xColIndex, xPhDtl);
                    }
                    else if (xPhDtl.xType == "Date")
                    {
                        CellRange xCR = xC;
                        SpShRFI.ActiveWorksheet.CustomCellInplaceEditors.Add(xCR, CustomCellInplaceEditorType.DateEdit);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Every combo builder shares the same steps. It makes sure the helper sheet "SSLst"
        /// exists, clears it, writes the choices down column A, and adds a combobox editor on the
        /// clicked cell that points at that range.
        /// </summary>
        public void xPopComboForSTType(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Worksheet xWSOri = xWB.Worksheets.ActiveWorksheet;
                // After adding the helper sheet, the original sheet is made active again, so later
                // reads of ActiveWorksheet still reach the data sheet.
                if (xWB.Worksheets.Contains("SSLst") == false)
                {
                    string xEDTSheetName = xWSOri.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xEDTSheetName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                // All builders reuse and clear this one sheet, so the list in it always matches
                // the most recent click only.
                xWS.GetUsedRange().Clear();

                CellRange xCRange = xWSOri.Rows[xRowIndex][xColIndex];

                List<STType> xLst = STTypes.xGetList();
                // The range runs from row 0 to row Count + 2, which is Count + 3 cells. For
                // example, 5 types give rows 0–7, the last 3 of them empty.
                CellRange xCR = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xCR[i].Value = xLst[i].xName;
                }
                xWSOri.CustomCellInplaceEditors.Add(xCRange, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xCR), true);
            }
            catch { }
        }
        /// <summary>
        /// Offers the locations of the type typed in column 1 for gCur.WFID3. If the type name is
        /// not found, it returns before adding any editor.
        /// </summary>
        public void xPopComboForSTLocations(IWorkbook xWB, int xRowIndex, int xColIndex, string xSTType)
        {
            try
            {
                Worksheet xWSOri = xWB.Worksheets.ActiveWorksheet;
                if (xWB.Worksheets.Contains("SSLst") == false)
                {
                    string xEDTSheetName = xWSOri.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xEDTSheetName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCRange = xWSOri.Rows[xRowIndex][xColIndex];
                string xSTID3 = "";
                if (STTypes.xGetIDFromName(xSTType, out xSTID3) == false)
                {
                    return ;
                }
                List<Structure> xLst = Structures.GetBySTTypeID3(xSTID3, gCur.WFID3);
                CellRange xCR = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xCR[i].Value = xLst[i].xName;
                }
                xWSOri.CustomCellInplaceEditors.Add(xCRange, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xCR), true);
            }
            catch { }
        }
        /// <summary>
        /// Offers the work fronts linked to the location in column 2. Each link's nine-character
        /// xWFID9 is cut to its first three characters and then looked up as a work front.
        /// </summary>
        public void xPopComboForWF3(IWorkbook xWB, int xRowIndex, int xColIndex, string xStrLoc)
        {
            try
            {
                Worksheet xWSOri = xWB.Worksheets.ActiveWorksheet;
                if (xWB.Worksheets.Contains("SSLst") == false)
                {
                    string xEDTSheetName = xWSOri.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xEDTSheetName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCRange = xWSOri.Rows[xRowIndex][xColIndex];
                string xStrID = "";
                if (Structures.xGetIDFromName(gCur.WFID3, xStrLoc, out xStrID) == false)
                {
                    return;
                }
                List<string> xLstWF3 = STWFs.xGetListByStID9(gCur.WFID3, xStrID).Select(p => p.xWFID9.Substring(0, 3)).ToList();
                List<WorkFront> xLstWorkFronts = WorkFronts.xGetLstFromIDLst(xLstWF3);
                CellRange xCR = xWS.Range.FromLTRB(0, 0, 0, xLstWorkFronts.Count + 2);
                for (int i = 0; i < xLstWorkFronts.Count; i++)
                {
                    xCR[i].Value = xLstWorkFronts[i].xName;
                }
                xWSOri.CustomCellInplaceEditors.Add(xCRange, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xCR), true);
            }
            catch { }
        }
        /// <summary>
        /// Offers the items of the one work-front link at this location whose first three
        /// characters equal the chosen work front's ID. If the location, the work front or a
        /// matching link is missing, no editor is added.
        /// </summary>
        public void xPopComboForItems(IWorkbook xWB, int xRowIndex, int xColIndex, string xStrLoc, string xWF3)
        {
            try
            {
                Worksheet xWSOri = xWB.Worksheets.ActiveWorksheet;
                if (xWB.Worksheets.Contains("SSLst") == false)
                {
                    string xEDTSheetName = xWSOri.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xEDTSheetName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCRange = xWSOri.Rows[xRowIndex][xColIndex];
                string xStrID = "";
                if (Structures.xGetIDFromName(gCur.WFID3, xStrLoc, out xStrID) == false)
                {
                    return;
                }
                List<string> xLstWF9 = STWFs.xGetListByStID9(gCur.WFID3, xStrID).Select(p => p.xWFID9).ToList();
                string xWFID3 = "";
                if (WorkFronts.xGetID6FromName(xWF3, out xWFID3) == false)
                {
                    return;
                }
                string xWFID9 = xLstWF9.Find(p => p.Substring(0, 3) == xWFID3);
                if (xWFID9 == null) { return; }

                // Distinct removes repeated item IDs, so an item linked more than once appears
                // once in the list.
                List<string> xLstItems = WFItems.GetListByWFID9(xWFID9).Select(p => p.ItemId).Distinct().ToList();
                CellRange xCR = xWS.Range.FromLTRB(0, 0, 0, xLstItems.Count + 2);
                for (int i = 0; i < xLstItems.Count; i++)
                {
                    xCR[i].Value = Resources.xGetNameFromID(xLstItems[i]);
                }
                xWSOri.CustomCellInplaceEditors.Add(xCRange, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xCR), true);
            }
            catch { }
        }
        /// <summary>
        /// Offers the child items of the chosen item as RFI descriptions.
        /// </summary>
        public void xPopComboForItemRFI(IWorkbook xWB, int xRowIndex, int xColIndex, string xItem)
        {
            try
            {
                Worksheet xWSOri = xWB.Worksheets.ActiveWorksheet;
                if (xWB.Worksheets.Contains("SSLst") == false)
                {
                    string xEDTSheetName = xWSOri.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xEDTSheetName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCRange = xWSOri.Rows[xRowIndex][xColIndex];
                string xItemID = "";
                if (Resources.xGetIDFromName(xItem, out xItemID) == false)
                {
                    return;
                }

                List<Resource>xLst = Resources.xGetList12(xItemID);
                // An item with no children becomes its own description. The name is written
                // straight into the cell and no drop-down is added.
                if (xLst.Count == 0)
                {
                    xWSOri.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(xItemID);
                    return;
                }
                CellRange xCR = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xCR[i].Value = xLst[i].xName;
                }
                xWSOri.CustomCellInplaceEditors.Add(xCRange, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xCR), true);
            }
            catch { }
        }
        /// <summary>
        /// Offers the processors loaded for the detail's column. If xColName is not V1…V9, the list
        /// is empty and the drop-down has only blank cells.
        /// </summary>
        public void xPopComboForProc(IWorkbook xWB, int xRowIndex, int xColIndex, PhaseDetail xT)
        {
            try
            {
                Worksheet xWSOri = xWB.Worksheets.ActiveWorksheet;
                if (xWB.Worksheets.Contains("SSLst") == false)
                {
                    string xEDTSheetName = xWSOri.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xEDTSheetName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCRange = xWSOri.Rows[xRowIndex][xColIndex];
                List<Processor> xLst = new List<Processor>();

                if (xT.xColName == "V1")
                {
                    xLst = mLstV1;
                }
                else if (xT.xColName == "V2")
                {
                    xLst = mLstV2;
                }
                else if (xT.xColName == "V3")
                {
                    xLst = mLstV3;
                }
                else if (xT.xColName == "V4")
                {
                    xLst = mLstV4;
                }
                else if (xT.xColName == "V5")
                {
                    xLst = mLstV5;
                }
                else if (xT.xColName == "V6")
                {
                    xLst = mLstV6;
                }
                else if (xT.xColName == "V7")
                {
                    xLst = mLstV7;
                }
                else if (xT.xColName == "V8")
                {
                    xLst = mLstV8;
                }
                else if (xT.xColName == "V9")
                {
                    xLst = mLstV9;
                }

                CellRange xCR = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xCR[i].Value = xLst[i].xName;
                }
                xWSOri.CustomCellInplaceEditors.Add(xCRange, CustomCellInplaceEditorType.Combobox, ValueObject.FromRange(xCR), true);
            }
            catch { }
        }

        /// <summary>
        /// Saves only new rows, meaning those with no ID in column 0 and a structure type in column
        /// 1. Valid rows are uploaded for mDate and valid or not, the sheet is then rebuilt with
        /// the invalid ones appended.
        /// </summary>
        private void btnRFISave_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int xMaxRowIndex = SpShRFI.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                List<Task> xLst = new List<Task>();
                List<Task> xLstUnSaved = new List<Task>();
                for (int i = 1; i <= xMaxRowIndex; i++)
                {
                    DevExpress.Spreadsheet.Row IRI = SpShRFI.ActiveWorksheet.Rows[i];
                    // A row with an ID is already saved and is skipped, and a row with no type is
                    // treated as blank. Changes to saved rows go through Update instead.
                    if (IRI[0].Value.ToString().Trim() == "" && IRI[1].Value.ToString().Trim() != "")
                    {
                        Task xT = new Task(gCur.PhID, GVar.ConnString.UserID);
                        xT.xDateFrom = mDate.ToString("yyyyMMdd");
                        xT.xDateTo = mDate.ToString("yyyyMMdd");
                        // A passing row turns green right away. The upload below happens only
                        // after every row has been checked.
                        if (xGetRow(IRI, xT))
                        {
                            xLst.Add(xT);
                            IRI.Font.Color = System.Drawing.Color.Green;
                        }
                        else
                        {
                            xLstUnSaved.Add(xT);
                        }
                    }
                }

                Conn.Open();
                MultiTasks.UL_Day_Phase(Conn, gCur.PhID, mDate.ToString("yyyyMMdd"), xLst, false);
                // The rebuild shows the uploaded rows as saved and adds back the invalid ones from
                // xLstUnSaved.
                xPopRFI(Conn, xLstUnSaved);
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Copies a sheet row into xT and checks it. Each failed check colours its cell red and
        /// clears xGoodFlag, but checking goes on, so one Save marks every bad cell in the row.
        /// </summary>
        private bool xGetRow(DevExpress.Spreadsheet.Row IRI, Task xT)
        {
            try
            {
                bool xGoodFlag = true;

                string xSTType3 = "";
                if (STTypes.xGetIDFromName(IRI[1].Value.ToString(), out xSTType3) == false)
                {
                    IRI[1].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }
                Structure xStrLoc = new Structure();
                // The location must exist under gCur.WFID3 and belong to the chosen type. The
                // first three characters of its nine-character ID must equal the type ID.
                if (Structures.GetByName(gCur.WFID3, IRI[2].Value.ToString(), out xStrLoc) == false || xStrLoc.xId9.Substring(0, 3) != xSTType3)
                {
                    IRI[2].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }
                // The location is one point, so the kilometre and RD values go into both From and
                // To. The RD comes from KMs.xGetRD for the location's kilometre.
                string xKM = xStrLoc.xKMtr ;
                double xRD = 0;
                if (KMs.xGetRD(xT.xWFID9.Substring(0, 3), xKM, out xRD) == false)
                {
                    IRI[2].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }
                xT.xKMtrFrom = xKM;
                xT.xKMtrTo = xKM;
                xT.xRDFrom = xRD;
                xT.xRDTo = xRD;
                xT.xSTId = xStrLoc.xId9;

                WorkFront xWF3 = new WorkFront();
                if (WorkFronts.xGetByName(IRI[3].Value.ToString(), out xWF3) == false)
                {
                    IRI[3].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }
                // Looks for a link between the location and a work front whose ID starts with the
                // chosen work front's ID. When none is found, xWF is null, the xWF.xWFID9 read
                // below throws, and the catch returns false.
                STWF xWF = STWFs.xGetListByStID9(xWF3.xID, xStrLoc.xId9).Find(p => p.xWFID9.Substring(0, 3) == xWF3.xID);
                if (xWF == null || STWFs.xCheckForStrId9AndWFID9(xStrLoc.xId9, xWF.xWFID9) == false)
                {
                    IRI[3].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }
                // The task stores the work front's own ID, not the nine-character ID of the
                // matched link.
                xT.xWFID9 = xWF3.xID;

                Resource xItemID = new Resource();
                if (Resources.xGetByName(IRI[4].Value.ToString(), out xItemID) == false)
                {
                    IRI[4].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }
                // The parent item in column 4 must be linked to the matched work-front link. Only
                // the description in column 5 is stored as the task's item.
                if (WFItems.xExists(xWF.xWFID9,xItemID.xID) == false)
                {
                    IRI[4].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }

                Resource xItem = new Resource();
                if (Resources.xGetByName(IRI[5].Value.ToString(), out xItem) == false)
                {
                    IRI[5].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }
                xT.xItemID = xItem.xID;

                double xQty = 0;
                if (double.TryParse(IRI[6].Value.ToString(), out xQty) == false)
                {
                    IRI[6].Font.Color = System.Drawing.Color.Red;
                    xGoodFlag = false;
                }
                // Quantity is required and stored as an absolute value, so "-12.5" becomes 12.5.
                // Length, width, depth and count are optional: text that does not parse leaves the
                // Task's own values unchanged.
                xT.xQuantity = Math.Abs(xQty);
                if (double.TryParse(IRI[7].Value.ToString(), out xQty))
                {
                    xT.xL = Math.Abs(xQty);
                }
                if (double.TryParse(IRI[8].Value.ToString(), out xQty))
                {
                    xT.xW = Math.Abs(xQty);
                }
                if (double.TryParse(IRI[9].Value.ToString(), out xQty))
                {
                    xT.xD = Math.Abs(xQty);
                }
                if (double.TryParse(IRI[10].Value.ToString(), out xQty))
                {
                    xT.xNo = Math.Abs(xQty);
                }
                xT.xRemark = IRI[11].Value.ToString();

                // Detail errors end the check at once with false. Because this runs after the
                // fixed columns, their red marks are already set.
                if (xSaveRowPhDtls(IRI, xT) == false)
                {
                    return false;
                }

                return xGoodFlag;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Converts each detail cell into the matching Task field and marks cells that fail in red.
        /// The out arguments compile only because V1…V9 are fields of Task.
        /// </summary>
        private bool xSaveRowPhDtls(DevExpress.Spreadsheet.Row xRow, Task xT)
        {
            try
            {
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                bool xGoodFlag = true;
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    int xColIndex = i + 12;
                    // The Task field is chosen by xColName, as in xPopPhDtlsValues.
                    if (mLstPhDtl[i].xColName == "V1")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V1) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V2")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V2) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V3")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V3) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V4")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V4) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V5")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V5) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V6")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V6) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V7")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V7) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V8")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V8) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V9")
                    {
                        if (xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[i], out xT.V9) == false)
                        {
                            xRow[xColIndex].Font.Color = System.Drawing.Color.Red;
                            xGoodFlag = false;
                        }
                    }
                }
                return xGoodFlag;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Turns cell text into the stored form. Text is kept as is, a Number is parsed and written
        /// back, a Date becomes yyyyMMdd, and an "RPro SS" name becomes a processor ID. Any other
        /// type returns false.
        /// </summary>
        private bool xGetPhDtlValue(string xText, PhaseDetail xT, out string xValue)
        {
            // Starting with the raw text means the out value is set on every path, including
            // failures.
            xValue = xText;
            try
            {
                if (xT.xType == "Text")
                {
                    return true;
                }
                else if (xT.xType == "Number")
                {
                    double xNo = 0;
                    if (double.TryParse(xText, out xNo) == false)
                    {
                        return false;
                    }
                    // Writing the parsed number back normalises the text, so "1.50" is stored as
                    // "1.5".
                    xValue = xNo.ToString();
                    return true;
                }
                else if (xT.xType == "Date")
                {
                    DateTime xDate = DateTime.Now;
                    // DateTime.TryParse uses the current culture, so the order of day and month in
                    // the cell must match the machine's settings.
                    if (DateTime.TryParse(xText, out xDate) == false)
                    {
                        return false;
                    }
                    xValue = xDate.ToString("yyyyMMdd");
                    return true;
                }
                else if (xT.xType == "RPro SS")
                {
                    Processor xPro = new Processor();
                    if (Processors.xGetByName(xText, out xPro) == false)
                    {
                        return false;
                    }
                    xValue = xPro.xID;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the saved task on the active row. The row must have an ID in column 0 and pass
        /// xGetRow. The old task is then deleted and the row uploaded again as a new task for
        /// mDate, and the sheet is rebuilt.
        /// </summary>
        private void btnRFIUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int xRowIndex = SpShRFI.ActiveCell.RowIndex;
                string xTaskID = SpShRFI.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                if (xTaskID == "") 
                {
                    return; 
                }

                DevExpress.Spreadsheet.Row IRI = SpShRFI.ActiveWorksheet.Rows[xRowIndex];
                Task xT = new Task(gCur.PhID, GVar.ConnString.UserID);
                xT.xDateFrom = mDate.ToString("yyyyMMdd");
                xT.xDateTo = mDate.ToString("yyyyMMdd");
                // An invalid row leaves the database unchanged. Only the red cell marks from
                // xGetRow remain.
                if (xGetRow(IRI, xT) == false)
                {
                    return;
                }
                Conn.Open();
                MultiTasks.Del_Single(Conn, gCur.PhID, xTaskID);
                MultiTasks.UL_Single(Conn, gCur.PhID, xT);
                xPopRFI(Conn, new List<Task>());
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Exports every task of the phase for kind "2" to a CSV file and opens it.
        /// </summary>
        private void btnRFIWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();
                WritetoFile(Conn, true);
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Writes every task of the phase for kind "2" to a timestamped CSV file. It has 12 fixed
        /// fields plus one per phase detail, in the same order xReadLine reads back, and it opens
        /// the file when xOpen is true. Errors are shown in a message box and return false.
        /// </summary>
        public bool WritetoFile(SqlConnection DBConn, bool xOpen)
        {
            string xFile = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID) + "-All-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                // The name is stamped to the second, so a file can exist already only when two
                // exports land in the same second. In that case the earlier file is replaced.
                if (File.Exists(xFile) == true)
                {
                    File.Delete(xFile);
                }

                StringBuilder sb = new StringBuilder();
                string xHead = "Date,structure Type,Structure Location,Workfront,Item,RFIDescription,Quantity,Length,Width,Depth,No,Remark" ;
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    xHead = xHead + "," + mLstPhDtl[i].xName;
                }
                sb.AppendLine(xHead);

                List<Task> xLst = MultiTasks.DL_LinOrNonLin(DBConn, gCur.PhID, "2");
                for (int i = 0; i < xLst.Count; i++)
                {
                    Task xT = xLst[i];
                    // Fields are joined with plain commas and no quoting. A comma inside a name or
                    // remark therefore adds a field, because xReadLine splits on every comma.
                    xHead= xT.xDateFrom + "," + STTypes.xGetNameFromID(xT.xSTId.Substring(0, 3)) + "," + Structures.GetNameByID(xT.xSTId) + "," + WorkFronts.xGetNameFromID(xT.xWFID9) + "," + Resources.xGetNameFromID(xT.xItemID.Substring(0, 9)) + "," + Resources.xGetNameFromID(xT.xItemID) + "," + xT.xQuantity.ToString() + "," + xT.xL.ToString() + "," + xT.xW.ToString() + "," + xT.xD.ToString() + "," + xT.xNo.ToString() + "," + xT.xRemark;
                    for (int j = 0; j < mLstPhDtl.Count; j++)
                    {
                        xHead = xHead + "," + xGetPhDtlValues(mLstPhDtl[j], xT);
                    }
                    sb.AppendLine(xHead);
                }

                StreamWriter pFile = new StreamWriter(xFile);
                pFile.Write(sb);
                pFile.Close();
                if (xOpen)
                {
                    Process.Start(xFile);
                }
                return true;
            }
            catch (Exception pE)
            {
                MessageBox.Show(pE.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the stored value of the Task field named by the detail's xColName. "RPro SS" IDs
        /// are turned into processor names, so the CSV holds names that xReadPhDtlValues turns back
        /// into IDs.
        /// </summary>
        private string xGetPhDtlValues(PhaseDetail xPhDtl, Task xT)
        {
            try
            {
                string xValue = "-";
                if (xPhDtl.xColName == "V1")
                {
                    xValue = xT.V1;
                }
                else if (xPhDtl.xColName == "V2")
                {
                    xValue = xT.V2;
                }
                else if (xPhDtl.xColName == "V3")
                {
                    xValue = xT.V3;
                }
                else if (xPhDtl.xColName == "V4")
                {
                    xValue = xT.V4;
                }
                else if (xPhDtl.xColName == "V5")
                {
                    xValue = xT.V5;
                }
                else if (xPhDtl.xColName == "V6")
                {
                    xValue = xT.V6;
                }
                else if (xPhDtl.xColName == "V7")
                {
                    xValue = xT.V7;
                }
                else if (xPhDtl.xColName == "V8")
                {
                    xValue = xT.V8;
                }
                else if (xPhDtl.xColName == "V9")
                {
                    xValue = xT.V9;
                }

                if (xPhDtl.xType == "RPro SS")
                {
                    return xValue = Processors.xGetNameFromID(xValue);
                }

                return xValue;
            }
            catch
            {
                return "-";
            }
        }

        /// <summary>
        /// Imports a CSV after the user confirms. xReadFile parses it, UL_LinOrNonLin uploads the
        /// valid rows for kind "2", and the sheet for mDate is rebuilt.
        /// </summary>
        private void btnRFIReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = " CSV Files (*.CSV) |*.csv";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string xFile = mOpenFile.FileName;
                string xExt = Path.GetExtension(xFile);
                if (File.Exists(xFile) == false)
                {
                    MessageBox.Show(" File Not Found. .." + Environment.NewLine + xFile);
                    return;
                }

                // The connection opens and the cursor changes before the question is asked.
                // Answering No returns through finally, which closes the connection and restores
                // the cursor.
                Conn.Open();
                Cursor = Cursors.WaitCursor;

                if (MessageBox.Show("All Existing Data Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                List<Task> xLst = xReadFile(xFile);
                MultiTasks.UL_LinOrNonLin(Conn, gCur.PhID, "2", xLst);
                xPopRFI(Conn, new List<Task>());
            }
            catch
            {
                Conn.Close();
            }
            finally
            {
                // Close may run twice after an error, once in the catch and once here. Closing an
                // already closed SqlConnection does not throw.
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Reads the CSV line by line after the header. Each line is trimmed and parsed by
        /// xReadLine, and lines that fail are counted but dropped. After showing both counts it
        /// returns only the valid tasks.
        /// </summary>
        private List<Task> xReadFile(string xFileName)
        {
            try
            {
                List<Task> xValidRows = new List<Task>();
                StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                // The first line is the header and is discarded. With an empty file ReadLine
                // returns null and Trim throws. The catch then shows the error and rethrows
                // without showing the count message.
                string XHead = sr.ReadLine().Trim();
                List<Task> xInValidRows = new List<Task>();

                while (sr.EndOfStream == false)
                {
                    Task xT = new Task();
                    if (xReadLine(sr.ReadLine().Trim(), out xT))
                    {
                        xValidRows.Add(xT);
                    }
                    else
                    {
                        xInValidRows.Add(xT);
                    }
                }

                MessageBox.Show("Valid Rows : " + xValidRows.Count.ToString() + " ; InValid Rows : " + xInValidRows.Count.ToString());
                return xValidRows;
            }
            catch (Exception pE)
            {
                MessageBox.Show(pE.Message);
                throw;
            }
        }
        /// <summary>
        /// Parses one CSV line into a task for the current phase. It needs at least 12 +
        /// mLstPhDtl.Count fields; for example, with 3 details a line needs 15. Extra trailing
        /// fields are ignored, and a blank line gives one field, so it is rejected.
        /// </summary>
        private bool xReadLine(string xLine, out Task xT)
        {
            // The task is created before the try, so the out value is set even when parsing fails.
            xT = new Task(gCur.PhID, GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList();

                if (xLst.Count < 12+mLstPhDtl.Count)
                {
                    return false;
                }
                string xStr = "";
                double xDbl = 0;
                // Field 0 is stored unchanged as both start and end date, without checking its
                // format.
                xT.xDateFrom = xLst[0];
                xT.xDateTo = xLst[0];
                
                //STType
                xStr = xLst[1];
                if (STTypes.xExists(xStr) == false)
                {
                    return false;
                }

                //StrLoc
                xStr = xLst[2];
                Structure xStrLoc = new Structure();
                if (Structures.GetByName(gCur.WFID3, xStr, out xStrLoc) == false)
                {
                    return false;
                }
                xT.xSTId = xStrLoc.xId9;
                xT.xKMtrFrom = xStrLoc.xKMtr;
                xT.xKMtrTo = xStrLoc.xKMtr;
                // Unlike xGetRow, which asks KMs for the RD, the import copies the location's own
                // RD range into the task.
                xT.xRDFrom = xStrLoc.xRD0From;
                xT.xRDTo = xStrLoc.xRD0To;

                WorkFront xWF = new WorkFront();
                //WF3
                if (WorkFronts.xGetByName(xLst[3], out xWF) == false)
                {
                    return false;
                }
                xT.xWFID9 = xWF.xID;

                //Item
                Resource xItemRFI = new Resource();
                if (Resources.xGetByName(xLst[4], out xItemRFI) == false)
                {
                    return false;
                }
                // Here the parent item must be linked to the work front's own ID. xGetRow instead
                // checks the link found for the location.
                if (WFItems.xExists(xWF.xID, xItemRFI.xID) == false)
                {
                    return false;
                }

                //Item
                Resource xItem = new Resource();
                if (Resources.xGetByName(xLst[5], out xItem) == false)
                {
                    return false;
                }
                xT.xItemID = xItem.xID;

                if (double.TryParse( xLst[6], out xDbl) == false)
                {
                    return false;
                }
                xT.xQuantity = Math.Abs(xDbl);

                if (double.TryParse( xLst[7], out xDbl))
                {
                    xT.xL = Math.Abs(xDbl);
                }

                if (double.TryParse( xLst[8], out xDbl))
                {
                    xT.xW = Math.Abs(xDbl);
                }

                if (double.TryParse( xLst[9], out xDbl))
                {
                    xT.xD = Math.Abs(xDbl);
                }

                if (double.TryParse( xLst[10], out xDbl))
                {
                    xT.xNo = Math.Abs(xDbl);
                }

                xT.xRemark = xLst[11];

                if (xReadPhDtlValues(xLst, ref xT) == false)
                {
                    return false;
                }

                return true;
            }
            catch(Exception pE)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks each detail field in CSV column 12 + i and stores it in the Task field its
        /// xColName names. One bad value rejects the whole line. Index i must follow the same
        /// mLstPhDtl order used when the file was written.
        /// </summary>
        private bool xReadPhDtlValues(List<string> xLst, ref Task xT)
        {
            try
            {
                string xValue = "";
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    int xColIndex = 12 + i;
                    PhaseDetail xPhDtl = mLstPhDtl[i];
                    xValue = xLst[xColIndex];

                    if (xPhDtl.xType == "RPro SS")
                    {
                        Processor xPro = new Processor();
                        if (Processors.xGetByName( xValue, out xPro) == false)
                        {
                            return false;
                        }
                        xValue = xPro.xID;
                    }
                    else if (xPhDtl.xType == "Number")
                    {
                        double xNo =0;
                        // Number values must parse but keep their text as written. Unlike
                        // xGetPhDtlValue, they are not normalised.
                        if (double.TryParse(xValue, out xNo) == false)
                        {
                            return false;
                        }
                    }
                    else if (xPhDtl.xType == "Date")
                    {
                        // A Date value must already be a day known to CalenderDays, in the stored
                        // form WritetoFile exports.
                        if (CalenderDays.xDateExists(xValue) == false)
                        {
                            return false;
                        }
                    }

                    if (xPhDtl.xColName == "V1")
                    {
                        xT.V1 = xValue;
                    }
                    else if (xPhDtl.xColName == "V2")
                    {
                        xT.V2 = xValue;
                    }
                    else if (xPhDtl.xColName == "V3")
                    {
                        xT.V3 = xValue;
                    }
                    else if (xPhDtl.xColName == "V4")
                    {
                        xT.V4 = xValue;
                    }
                    else if (xPhDtl.xColName == "V5")
                    {
                        xT.V5 = xValue;
                    }
                    else if (xPhDtl.xColName == "V6")
                    {
                        xT.V6 = xValue;
                    }
                    else if (xPhDtl.xColName == "V7")
                    {
                        xT.V7 = xValue;
                    }
                    else if (xPhDtl.xColName == "V8")
                    {
                        xT.V8 = xValue;
                    }
                    else if (xPhDtl.xColName == "V9")
                    {
                        xT.V9 = xValue;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the task on the active row after confirmation and rebuilds the sheet. A row with
        /// no ID does nothing.
        /// </summary>
        private void btnRFIDelete_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int xRowIndex = SpShRFI.ActiveCell.RowIndex;
                string xTaskID = SpShRFI.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                if (xTaskID == "")
                {
                    return;
                }
                if (MessageBox.Show("Current Row Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                Conn.Open();
                MultiTasks.Del_Single(Conn, gCur.PhID, xTaskID);
                xPopRFI(Conn, new List<Task>());
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void txtRFIDate_Click(object sender, EventArgs e)
        {
            try
            {
                mCalCaller = 1;
                // Opening the calendar shows mDate, so mDate stays in step if no date is picked.
                xRFICalender.SetDate(mDate);
                xRFICalender.Visible = true;
            }
            catch { }
        }

        #region Misc
        /// <summary>
        /// Saves the current item and its SS ID as named properties and shows the item's name on
        /// both report labels.
        /// </summary>
        private void popLblItem()
        {
            try
            {
                CurrPropertys.xSetPropertyValueByName("CurItemID", gCur.ItemID9);
                CurrPropertys.xSetPropertyValueByName("CurItemSSID", gCur.ItemSSID);
                lblShowByItem.Text = Resources.xGetNameFromID(gCur.ItemID9);
                lblShowByMonthItem.Text = Resources.xGetNameFromID(gCur.ItemID9);
            }
            catch { }
        }
        /// <summary>
        /// Saves the current work front and its SS ID as named properties. It does not change the
        /// work-front label's text.
        /// </summary>
        private void popLblWF()
        {
            try
            {
                CurrPropertys.xSetPropertyValueByName("CurWFID", gCur.WFID9);
                CurrPropertys.xSetPropertyValueByName("CurWFSSID", gCur.WFSSID9);
            }
            catch { }
        }
        /// <summary>
        /// The tree uses OwnerDrawText, so node text is drawn by the shared BCFunctions.TVDrawNode
        /// routine.
        /// </summary>
        private void TV_DrawNode(Object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }
        /// <summary>
        /// Fills SpShRFI with the status layout: hidden ID, work front, item, date, chainages,
        /// quantity and remark. The task list comes from xGetTaskListForPop, narrowed to structure
        /// items of the current SS items, and the filtered list is returned.
        /// </summary>
        private List<Task> xPopDGVRFISTR(int xStatus = 0)
        {
            try
            {
                SpreadsheetControl xVS = SpShRFI;
                IWorkbook iWorkBook = xVS.Document;
                iWorkBook.BeginUpdate();
                Worksheet iWsOld = iWorkBook.Worksheets.ActiveWorksheet;
                iWsOld.GetUsedRange().Clear();
                CellRange xCR = iWsOld.Range.FromLTRB(0, 0, 8, 0);
                xCR[0].Value = "xID";
                xCR[1].Value = "Work Front";
                xCR[2].Value = "Item";
                xCR[3].Value = "Date";
                xCR[4].Value = "CH From";
                xCR[5].Value = "CH To";
                xCR[6].Value = "Quantity";
                xCR[7].Value = "Remark";
                iWsOld.Columns[0].Visible = false;

                Phase xPh = Phases.xGetByID(gCur.PhID);
                if (xPh == null)
                {
                    iWorkBook.EndUpdate();
                    return new List<Task>();
                }
                List<string> xItemSS = gCur.lstSSItems();
                List<Task> xLst = xGetTaskListForPop();
                // Keeps tasks whose item ID starts with "2" and whose nine-character parent
                // appears in gCur.lstSSItems().
                xLst.RemoveAll(p => p.xItemID.Substring(0, 1) != "2");
                xLst.RemoveAll(p => xItemSS.Contains(p.xItemID.Substring(0, 9)) == false);

                List<RFIStatus> xLstRFIStatus = new List<RFIStatus>();
                // Status 0 keeps every task and colours rows by status below. Any other status
                // keeps only tasks that have at least one record with that status, and those rows
                // get no colour.
                if (xStatus == 0)
                {
                    xLstRFIStatus = RFIStatuss.xGetList().ToList();
                }
                else
                {
                    List<string> xLstRFIStatusIds = new List<string>();
                    xLstRFIStatusIds = RFIStatuss.xGetList(xStatus).Select(p => p.xTaskID).ToList();
                    xLst.RemoveAll(p => xLstRFIStatusIds.Contains(p.xID) == false);
                }

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Each data range spans columns 0–9. A status colour fills all ten cells,
                    // although only eight are written.
                    xCR = iWsOld.Range.FromLTRB(0, i + 1, 9, i + 1);
                    xCR[0].Value = xLst[i].xID;
                    xCR[1].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    xCR[2].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    xCR[3].Value = xLst[i].xDateFrom;
                    xCR[4].Value = xLst[i].xKMtrFrom;
                    xCR[5].Value = xLst[i].xKMtrTo;
                    xCR[6].Value = xLst[i].xQuantity;
                    xCR[7].Value = xLst[i].xRemark;

                    if (xStatus == 0)
                    {
                        // Find takes the first record in list order for this task and phase.
                        // xPopRFI instead takes the newest by date. Colours: 1 light green, 2 red,
                        // 3 yellow, 4 pink.
                        RFIStatus xC = xLstRFIStatus.Find(p => p.xTaskID == xLst[i].xID && p.xPhaseId == gCur.PhID);
                        if (xC != null)
                        {
                            if (xC.xStatus == 1)
                            {
                                xCR.Fill.BackgroundColor = System.Drawing.Color.LightGreen;
                            }
                            else if (xC.xStatus == 2)
                            {
                                xCR.Fill.BackgroundColor = System.Drawing.Color.Red;
                            }
                            else if (xC.xStatus == 3)
                            {
                                xCR.Fill.BackgroundColor = System.Drawing.Color.Yellow;
                            }
                            else if (xC.xStatus == 4)
                            {
                                xCR.Fill.BackgroundColor = System.Drawing.Color.Pink;
                            }
                        }
                    }
                }
                iWorkBook.EndUpdate();
                return xLst;
            }
            catch (Exception pE)
            {
                // EndUpdate runs here too, so an error during the fill does not leave the workbook
                // locked in update mode.
                SpShRFI.Document.EndUpdate();
                MessageBox.Show(pE.Message);
                return new List<Task>();
            }
        }
        /// <summary>
        /// Builds the same layout from status-4 records. Each record becomes its own row, taking
        /// chainages, quantity and remark from the record and not from the task. For example, a
        /// task with three status-4 records gives three rows with the same ID.
        /// </summary>
        private List<Task> xPopDGVSplitRFI()
        {
            try
            {
                SpreadsheetControl xVS = SpShRFI;
                IWorkbook iWorkBook = xVS.Document;
                iWorkBook.BeginUpdate();
                Worksheet iWsOld = iWorkBook.Worksheets.ActiveWorksheet;
                iWsOld.GetUsedRange().Clear();
                CellRange xCR = iWsOld.Range.FromLTRB(0, 0, 8, 0);
                xCR[0].Value = "xID";
                xCR[1].Value = "Work Front";
                xCR[2].Value = "Item";
                xCR[3].Value = "Date";
                xCR[4].Value = "CH From";
                xCR[5].Value = "CH To";
                xCR[6].Value = "Quantity";
                xCR[7].Value = "Remark";
                iWsOld.Columns[0].Visible = false;

                Phase xPh = Phases.xGetByID(gCur.PhID);
                if (xPh == null)
                {
                    iWorkBook.EndUpdate();
                    return new List<Task>();
                }
                List<string> xItemSS = gCur.lstSSItems();
                List<Task> xLst = xGetTaskListForPop();
                // This filter removes items starting with "1", unlike the "2"-only filter in
                // xPopRFISTR. Items with other first characters stay in the list.
                xLst.RemoveAll(p => p.xItemID.Substring(0, 1) == "1");
                xLst.RemoveAll(p => xItemSS.Contains(p.xItemID.Substring(0, 9)) == false);

                List<RFIStatus> xLstRFIStatus = RFIStatuss.xGetList(4);
                List<string> xLstDistIds = xLstRFIStatus.Select(p => p.xTaskID).Distinct().ToList();

                int xRowNo = 0;
                for (int i = 0; i < xLstDistIds.Count; i++)
                {
                    Task xT = xLst.Find(p => p.xID == xLstDistIds[i]);
                    if (xT != null)
                    {
                        List<RFIStatus> xLstSel = xLstRFIStatus.FindAll(p => p.xTaskID == xLstDistIds[i]);
                        for (int j = 0; j < xLstSel.Count; j++)
                        {
                            xRowNo = xRowNo + 1;
                            xCR = iWsOld.Range.FromLTRB(0, xRowNo, 8, xRowNo);
                            xCR[0].Value = xT.xID;
                            xCR[1].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                            xCR[2].Value = Resources.xGetNameFromID(xT.xItemID);
                            xCR[3].Value = xT.xDateFrom;
                            xCR[4].Value = xLstSel[j].xKMFrom;
                            xCR[5].Value = xLstSel[j].xKMTo;
                            xCR[6].Value = xLstSel[j].xQty;
                            xCR[7].Value = xLstSel[j].xRemark;
                        }
                    }
                }
                iWorkBook.EndUpdate();
                return xLst;
            }
            catch (Exception pE)
            {
                SpShRFI.Document.EndUpdate();
                MessageBox.Show(pE.Message);
                return new List<Task>();
            }
        }
        /// <summary>
        /// Returns all tasks whose RD range touches the current window from gCur.RDFrom to RDTo,
        /// filtered by mShowByTime and mShowByType. An unknown pair of filter values returns an
        /// empty list.
        /// </summary>
        private List<Task> xGetTaskListForPop()
        {
            List<Task> xLst = new List<Task>();
            try
            {
                List<Task> xLstT = Tasks.xGetListA();
                string xDate = mDate.ToString("yyyyMMdd");
                // A task is removed only when both its ends lie on the same side outside the
                // window. With a window of 100–200, 50–80 and 210–300 are removed, while 150–250
                // stays.
                xLstT.RemoveAll(p => p.xRDFrom < gCur.RDFrom && p.xRDTo < gCur.RDFrom);
                xLstT.RemoveAll(p => p.xRDFrom > gCur.RDTo && p.xRDTo > gCur.RDTo);

                if (mShowByTime == "Day")
                {
                    if (mShowByType == "All")
                    {
                        xLst = xLstT.FindAll(p => Convert.ToDouble(p.xDateFrom) == Convert.ToDouble(xDate));
                    }
                    else if (mShowByType == "Item")
                    {
                        xLst = xLstT.FindAll(p => Convert.ToDouble(p.xDateFrom) == Convert.ToDouble(xDate) && p.xItemID.Substring(0, 9) == gCur.ItemID9);
                    }
                    else if (mShowByType == "ItemAndWF")
                    {
                        xLst = xLstT.FindAll(p => Convert.ToDouble(p.xDateFrom) == Convert.ToDouble(xDate) && p.xItemID.Substring(0, 9) == gCur.ItemID9 && p.xWFID9 == gCur.WFID9);
                    }
                    else if (mShowByType == "WF")
                    {
                        xLst = xLstT.FindAll(p => Convert.ToDouble(p.xDateFrom) == Convert.ToDouble(xDate) && p.xWFID9 == gCur.WFID9);
                    }
                }
                else if (mShowByTime == "Month")
                {
                    // Month mode compares only the first six characters, yyyyMM, so every day of
                    // the month matches.
                    xDate = xDate.Substring(0, 6);
                    if (mShowByType == "All")
                    {
                        xLst = xLstT.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) == Convert.ToDouble(xDate));
                    }
                    else if (mShowByType == "Item")
                    {
                        xLst = xLstT.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) == Convert.ToDouble(xDate) && p.xItemID.Substring(0, 9) == gCur.ItemID9);
                    }
                    else if (mShowByType == "ItemAndWF")
                    {
                        xLst = xLstT.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) == Convert.ToDouble(xDate) && p.xItemID.Substring(0, 9) == gCur.ItemID9 && p.xWFID9 == gCur.WFID9);
                    }
                    else if (mShowByType == "WF")
                    {
                        xLst = xLstT.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) == Convert.ToDouble(xDate) && p.xWFID9 == gCur.WFID9);
                    }
                }
                else if (mShowByTime == "All")
                {
                    if (mShowByType == "All")
                    {
                        xLst = xLstT;
                    }
                    else if (mShowByType == "Item")
                    {
                        xLst = xLstT.FindAll(p => p.xItemID.Substring(0, 9) == gCur.ItemID9);
                    }
                    else if (mShowByType == "ItemAndWF")
                    {
                        xLst = xLstT.FindAll(p => p.xItemID.Substring(0, 9) == gCur.ItemID9 && p.xWFID9 == gCur.WFID9);
                    }
                    else if (mShowByType == "WF")
                    {
                        xLst = xLstT.FindAll(p => p.xWFID9 == gCur.WFID9);
                    }
                }
            }
            catch { }
            return xLst;
        }
        /// <summary>
        /// Reloads the current item and sets mShowDateTo from the phase details. It has no try of
        /// its own, so errors reach the Load handler's catch.
        /// </summary>
        private void xPopDefaultValForLoad()
        {
            gCur.ReLoadItem();            
            List<PhaseDetail> xLstPhDtl = PhaseDetails.xGetList(gCur.PhID);
            mShowDateTo = true;
            if (xLstPhDtl.Find(p => p.xID == gCur.PhID && p.xColName == "DateTo") == null)
            {
                mShowDateTo = false;
            }
        }
        /// <summary>
        /// Opens a connection and reads the task ID in column 0 of every cell in the selected
        /// ranges where that value is not null. It then calls RFIStatuss.UpLoad on the connection.
        /// </summary>
        private void SetStatus(int xStatus)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Conn.Open();
                if (mShowDateTo == false)
                {
                    txtRFIDate.Text = txtRFIDate.Text;
                }

                foreach (CellRange xC in SpShRFI.ActiveWorksheet.GetSelectedRanges().ToList())
                {
                    foreach (Cell xC1 in xC)
                    {
                        int xRowIndex = xC1.RowIndex;
                        if (SpShRFI.ActiveWorksheet.Cells[xRowIndex, 0].Value != null)
                        {
                            string xID = SpShRFI.ActiveWorksheet.Cells[xRowIndex, 0].Value.ToString();
                        }
                    }
                }
                RFIStatuss.UpLoad(Conn);
            }
            catch { }
            // The catch swallows every exception, so this Close always runs even without a
            // finally.
            Conn.Close();
        }
        #endregion

        /// <summary>
        /// When the user switches tabs, the date box of the new tab is refreshed from the shared
        /// mDate. Opening the report tab also rebuilds the structure-type tree each time.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabRFIDE)
                {
                    txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");
                }
                else if (TC.SelectedTab == tabShow)
                {
                    STTypes.xPopTV(TVShowStrLoc);
                    txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
                }
            }
            catch { }
        }
        /// <summary>
        /// Collects the IDs in column 0 of every row in every selected range, confirms, deletes
        /// them in one call and rebuilds the sheet.
        /// </summary>
        private void btnRFIDelSel_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                List<CellRange> xCR = SpShRFI.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> xLstTaskIds = new List<string>();
                for (int i = 0; i < xCR.Count; i++)
                {
                    CellRange xC = xCR[i];
                    // Only IDs that parse as integers are kept, so the header text "xID" and
                    // unsaved rows are skipped. Overlapping selections can add the same ID more
                    // than once.
                    for (int j = xC.TopRowIndex; j <= xC.BottomRowIndex; j++)
                    {
                        DevExpress.Spreadsheet.Row IR = SpShRFI.ActiveWorksheet.Rows[j];
                        int xID = 0;
                        if (int.TryParse( IR[0].Value.ToString(), out xID))
                        {
                            xLstTaskIds.Add(xID.ToString());
                        }
                    }
                }

                if (MessageBox.Show("Selected Rows Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                Conn.Open();
                MultiTasks.Del_LstID(Conn, gCur.PhID, xLstTaskIds);
                xPopRFI(Conn, new List<Task>());
            }
            catch { }
            finally
            {
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Downloads the task on the active row and opens the RFI process dialog for it with kind
        /// "2", then disposes the dialog when it closes.
        /// </summary>
        private void btnRFIProcess_Click(object sender, EventArgs e)
        {
            try
            {
                int xRowIndex = SpShRFI.ActiveCell.RowIndex;
                string xTaskID = SpShRFI.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();

                frmPTMTaskA_RFIProcess xfrmATaskasAchRFI = new frmPTMTaskA_RFIProcess(MultiTasks.DL_Single(null, gCur.PhID, xTaskID), "2");
                xfrmATaskasAchRFI.ShowDialog();
                xfrmATaskasAchRFI.Dispose();
            }
            catch { }
        }
    }
}
