/*
 * Shows a day's DPR tasks for one phase in an upper spreadsheet and, when a task row is clicked,
 * that task's compliance records in a lower one. The phase combo, the date text box and the mDate
 * field drive everything: picking a phase or moving the date ends in txtDPRDate_TextChanged, which
 * opens a connection and rebuilds the upper sheet through xPopDPR, xPopDPRCols and xPopDPRRow. A
 * click on a task row reads its hidden ID columns and fills the lower sheet. A context-menu item
 * on the lower sheet downloads the image named in the clicked row into the local images folder.
 * Nearly every handler swallows exceptions, so a failure leaves the sheets partly filled rather
 * than raising an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;

using Microsoft.Data.SqlClient;
using System.Data;
using CQBClasses;



namespace DaldaDex
{
    public partial class frmPTMCompliance : Form
    {
        #region private data

        #region "Private Data - DPR"

        /// <summary>
        /// Date whose tasks are shown. The date handlers always set it before writing txtDPRDate,
        /// because the reload reads this field, not the text box.
        /// </summary>
        DateTime mDate = DateTime.Now;

        /// <summary>
        /// DPR phase currently selected. Its ID selects the tasks and detail columns, and its xType
        /// decides which chainage columns show.
        /// </summary>
        Phase mPhDPR = new Phase();
        /// <summary>
        /// Tasks on screen, newest first. Row clicks are accepted only for task IDs found in this
        /// list.
        /// </summary>
        List<Task> mLstDPRDay = new List<Task>();

        #endregion

        #region "Private Data - Subs"

        /// <summary>
        /// Compliance phase matched to the DPR phase by type. Its details become extra column
        /// headers in the lower sheet, and its name is the form title.
        /// </summary>
        Phase mPhCompliance = new Phase();

        #endregion

        #region "Private Data - Sub Details"

        /// <summary>
        /// Detail columns of the DPR phase. xPopDPRCols sorts it by xColName, and xPopDPRRow relies
        /// on that same order when writing values from column 14 on.
        /// </summary>
        List<PhaseDetail> mLstDPRPhDtl = new List<PhaseDetail>();

        #endregion



        #endregion

        #region "--- PUBLIC SUBROUTINES ---"
        /// <summary>
        /// The DPR phase is resolved here, before Load, so Load can preselect it in the combo.
        /// </summary>
        public frmPTMCompliance()
        {
            InitializeComponent();
            Phases.xGetByID(gCur.PhID, out mPhDPR);
        }
        #region Form Load

        /// <summary>
        /// Setting the combo selection or the date text raises their change events, which reload
        /// the grid over their own connections. Load also fills it directly through xPopDPR on
        /// CQPrj.
        /// </summary>
        private void frmPTMCompliance_Load(object sender, EventArgs e)
        {
            var CQPrj = new SqlConnection(GVar.ConnString.CQPrj);
            var MB = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                CQPrj.Open();
                Compliences.DownLoad(CQPrj);
                StripChartSettings.DownLoad(CQPrj);
                this.Text = mPhCompliance.xName;
                gCur.ReLoadItem();
                gCur.RDFrom = KMs.xGetPrjStartRD(gCur.WFID3);
                gCur.RDTo = KMs.xGetPrjEndRD(gCur.WFID3);
                Phases.PopCmb(cmbPhDPR, "102", "0");
                // KeyValuePair is a struct compared by value, so a fresh pair still matches the
                // item with the same ID and name. If none matches, the selection stays null and
                // the first phase is taken.
                cmbPhDPR.SelectedItem = new KeyValuePair<string, string>(mPhDPR.xID, mPhDPR.xName);
                if (cmbPhDPR.SelectedItem == null) { cmbPhDPR.SelectedIndex = 0; }
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
                mLstDPRPhDtl = PhaseDetails.xGetList(mPhDPR.xID);
                xPopDPR(CQPrj);
                mLstDPRPhDtl = PhaseDetails.xGetList(mPhDPR.xID);
                gCur.ReLoadItem();
                Tasks.Refresh_Phase(null, mPhDPR.xID);
                MB.Open();
                MyBookUsers.DownLoad(MB);
                mDate = DateTime.Now; txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
                WindowState = FormWindowState.Maximized;
            }
            catch
            {
                // Any failure ends loading silently. The finally block still restores the cursor
                // and closes both connections, and closing a connection that never opened does not
                // throw.
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                CQPrj.Close();
                MB.Close();
            }
        }

        #endregion
        /// <summary>
        /// The caller owns the connection and must have opened it. Both sheets are cleared, so a
        /// compliance view from an earlier task never stays beside a new task list.
        /// </summary>
        private void xPopDPR(SqlConnection DBConn)
        {
            try
            {
                SpShDPR.BeginUpdate();
                Worksheet WS = SpShDPR.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                SpShComp.ActiveWorksheet.GetUsedRange().Clear();
                // The date is passed as yyyyMMdd, for example 5 March 2024 as "20240305". Tasks
                // are sorted by timestamp descending, so the latest entry sits directly under the
                // header.
                mLstDPRDay = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, mPhDPR.xID, mDate.ToString("yyyyMMdd"), "")
                    .OrderByDescending(p => p.xTimeStamp).ToList();

                // Row 0 is the header, so task j goes to row j + 1.
                int di = 0;
                xPopDPRCols(WS);
                Row row = WS.Rows[0];
                for (int j = 0; j < mLstDPRDay.Count; j++)
                {
                    di = di + 1;
                    row = WS.Rows[di];
                    xPopDPRRow(row, mLstDPRDay[j]);
                    row.Font.Color = Color.Green;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                // EndUpdate runs in finally so the sheet is released for drawing even when a query
                // or a row fails.
                SpShDPR.EndUpdate();
            }
        }

        #endregion
        #region "--- PRIVATE SUBROUTINES ---"

        #region DPR
        /// <summary>
        /// Columns 0 and 1 hold task and item IDs. They are hidden but read back by
        /// SpShDPR_MouseClick, so their positions must not change.
        /// </summary>
        private void xPopDPRCols(Worksheet xWS)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                Row row = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                row[0].Value = "xID"; row[1].Value = "ItemID"; row[2].Value = "KMtrFrom"; row[3].Value = "KMtrTo"; row[4].Value = "WorkFront";
                row[5].Value = "Item"; row[6].Value = "Activity"; row[7].Value = "Item Composition"; row[8].Value = "Quantity"; row[9].Value = "Length";
                row[10].Value = "Width"; row[11].Value = "Depth"; row[12].Value = "No"; row[13].Value = "Remark";
                // The sorted list replaces the field, so every later row fill uses this header
                // order.
                mLstDPRPhDtl = mLstDPRPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0, loopTo = mLstDPRPhDtl.Count; i < loopTo; i++)
                    row[14 + i].Value = mLstDPRPhDtl[i].xName;
                xWS.Columns[0].Visible = false; xWS.Columns[1].Visible = false;
                xWS.DefaultColumnWidth = 500f;
                xWS.Columns[2].Width = 300d; xWS.Columns[3].Width = 300d; xWS.Columns[8].Width = 300d;
                xWS.Columns[9].Width = 200d; xWS.Columns[10].Width = 200d;
                xWS.Columns[11].Width = 200d; xWS.Columns[12].Width = 200d;

                // Type "1" shows a from/to chainage pair, type "2" one chainage in column 2, and
                // type "9" none.
                if (mPhDPR.xType == "1")
                {
                    xWS.Columns[2].Visible = true; xWS.Columns[3].Visible = true;
                    row[2].Value = "CH From"; row[3].Value = "CH To";
                }
                if (mPhDPR.xType == "2")
                {
                    row[2].Value = "CH";
                    xWS.Columns[2].Visible = true; xWS.Columns[3].Visible = false;
                }
                if (mPhDPR.xType == "9")
                {
                    xWS.Columns[2].Visible = false; xWS.Columns[3].Visible = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Columns match xPopDPRCols. With n detail columns, the two approver names land at 14 + n
        /// and 15 + n; for n = 3 that is columns 17 and 18.
        /// </summary>
        private void xPopDPRRow(Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = xT.xItemID;
                xRow[2].Value = xT.xKMtrFrom;
                xRow[3].Value = xT.xKMtrTo;
                xRow[4].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                // A 9-character item ID is both item and activity. A 12-character ID is an
                // activity whose first 9 characters name its item. Any other length leaves columns
                // 5 and 6 empty.
                if (xT.xItemID.Length == 9)
                {
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                    xRow[6].Value = xRow[5].Value.ToString();
                }
                if (xT.xItemID.Length == 12)
                {
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                    xRow[6].Value = Resources.xGetNameFromID(xT.xItemID);
                }
                xRow[7].Value = xT.xCompositionName;
                xRow[8].Value = xT.xQuantity;
                xRow[9].Value = xT.xL;
                xRow[10].Value = xT.xW;
                xRow[11].Value = xT.xD;
                xRow[12].Value = xT.xNo;
                xRow[13].Value = xT.xRemark;
                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstDPRPhDtl, 14);
                int xCol = mLstDPRPhDtl.Count;
                xRow[14 + xCol].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                xRow[15 + xCol].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
            }
            catch { }
        }
        /// <summary>
        /// Changing the text raises TextChanged, which reloads the grid for the new mDate.
        /// </summary>
        private void btnDPRDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1d);
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
        }
        private void btnDPRDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1d);
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
        }
        /// <summary>
        /// The calendar opens on the current date and stays hidden until a date is picked.
        /// </summary>
        private void txtDPRDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                xDPRCalender.SelectionStart = mDate;
                xDPRCalender.Visible = true;
            }
            catch { }
        }
        private void xDPRCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                mDate = xDPRCalender.SelectionStart;
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
                xDPRCalender.Visible = false;
            }
            catch { }
        }
        /// <summary>
        /// The text is not parsed: the reload always uses mDate, so typing in the box redisplays
        /// the same day.
        /// </summary>
        private void txtDPRDate_TextChanged(object sender, EventArgs e)
        {
            var DBC = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBC.Open();
                xPopDPR(DBC);
            }
            catch { }
            finally
            {
                DBC.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The out parameter overwrites mPhDPR whatever the lookup returns. On a failed lookup the
        /// handler returns before the detail list, title or grid are refreshed.
        /// </summary>
        private void cmbDPRPhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbPhDPR.SelectedItem == null) { return; }
                if (Phases.xGetByID(((KeyValuePair<string, string>)(cmbPhDPR.SelectedItem)).Key, out mPhDPR) == false) { return; }
                mLstDPRPhDtl = PhaseDetails.xGetList(mPhDPR.xID);
                // The compliance phase of a DPR phase is the one of its type (Linear, NonLinear, IDC).
                mPhCompliance = Phases.xGetList6("108").Find(p => p.xType == mPhDPR.xType) ?? new Phase();
                this.Text = mPhCompliance.xName;
                SpShComp.ActiveWorksheet.GetUsedRange().Clear();
                // Called directly because the date text has not changed, so TextChanged would not
                // fire by itself.
                txtDPRDate_TextChanged(sender, e);
            }
            catch { return; }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Clicks on the header, on empty rows or on rows not in mLstDPRDay fail the Find and
        /// return before any connection opens.
        /// </summary>
        private void SpShDPR_MouseClick(object sender, MouseEventArgs e)
        {
            var DBC = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                var loopTo = SpShDPR.ActiveCell.RowIndex;
                var xID = SpShDPR.ActiveWorksheet.Rows[loopTo][0].Value.ToString();
                var xItemID = SpShDPR.ActiveWorksheet.Rows[loopTo][1].Value.ToString();
                if (mLstDPRDay.Find(p => p.xID == xID) == null) { return; }
                DBC.Open();
                var xLst = DBCompliance_DL_UL.DownLoadByDPR(DBC, xItemID, xID);
                xPopWSComplianceByDPR(SpShComp.Document, xLst);
            }
            catch { }
            finally
            {
                DBC.Close();
            }
        }
        /// <summary>
        /// Rows are written only for records whose compliance is found. rowsIndex moves only on a
        /// written row, so skipped records leave no gaps.
        /// </summary>
        private void xPopWSComplianceByDPR(DevExpress.Spreadsheet.IWorkbook WB, List<TaskC> xLst)
        {
            WB.BeginUpdate();
            try
            {
                Worksheet WS = WB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                Row xRow = WS.Rows[0];
                WS.Rows[0].Font.Bold = true;
                WS.FreezeRows(0);
                xRow[0].Value = "ID";
                xRow[1].Value = "Description";
                xRow[2].Value = "Date";
                xRow[3].Value = "Compliance";
                xRow[4].Value = "Image";
                WS.DefaultColumnWidth = 700f;
                WS.Columns[2].Width = 300d;
                List<PhaseDetail> xLstSubDet = PhaseDetails.xGetList(mPhCompliance.xID);
                int kLst = xLstSubDet.Count;
                // Detail names of the compliance phase are written as headers from column 4 on.
                for (int j = 0; j < kLst; j++)
                    xRow[4 + j].Value = xLstSubDet[j].xName;
                WS.Columns[0].Visible = false;
                WS.Columns[1].Width = 500d;
                var rowsIndex = 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    var xC = new Compliance();
                    Compliences.xGetByID(xLst[i].xItemID12, out xC);
                    if (xC != null)
                    {
                        xRow = WS.Rows[rowsIndex++];
                        xRow[0].Value = xLst[i].xID;
                        xRow[1].Value = xC.xDesc;
                        xRow[2].Value = xLst[i].xDate;
                        // For these two compliance types the stored value is a processor ID and is
                        // shown as its name. Other types show the value as stored.
                        if (xC.xType == "RPro SS" || xC.xType == "RProC SS")
                            xRow[3].Value = Processors.xGetNameFromID(xLst[i].xCompliance);
                        else
                            xRow[3].Value = xLst[i].xCompliance;
                        // Column 4 holds the image file name that SpShComp_ClickHandler reads
                        // back.
                        xRow[4].Value = xLst[i].xIFileName;
                    }
                }
            }
            catch { }
            finally
            {
                WB.EndUpdate();
            }
        }
        private void SpShDPR_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Spread Compliance

        /// <summary>
        /// The item is added every time the menu opens, whatever cell was right-clicked.
        /// </summary>
        private void SpShComp_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                var c4 = new SpreadsheetMenuItem("Show Image", SpShComp_ClickHandler);
                e.Menu.Items.Add(c4);
            }
            catch { }
        }
        /// <summary>
        /// Takes the name up to the first dot and always saves it as .jpg: "site.01.png" becomes
        /// "site.jpg". A name with no dot makes Substring throw, which is swallowed, so nothing
        /// downloads.
        /// </summary>
        public void SpShComp_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                var xR = SpShComp.ActiveCell.RowIndex;
                var xIFileCompare = SpShComp.ActiveWorksheet.Rows[xR][4].DisplayText;
                xIFileCompare = xIFileCompare.Substring(0, xIFileCompare.IndexOf("."));
                var xIPath = GVar.Path.Images + xIFileCompare + ".jpg";
                var txtFileUrl = "http://" + GVar.ConnString.IPWithPort;
                // The request path carries project ID, base file name and the configured
                // registration key, in that order.
                txtFileUrl = txtFileUrl + "/api/Common/DownloadImage/" + GVar.PTM.Prj.ID + "/" + xIFileCompare + "/" + GVar.ConnString.RegKey;
                PTMFunctions.DownloadFile(txtFileUrl, xIPath, true);
            }
            catch { }
        }
        #endregion
        #endregion


    }
}
