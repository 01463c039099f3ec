/*
 * Drives several tabs of the main form and builds daily transfer reports in DevExpress spreadsheet
 * controls. Each TabSelected handler fills its tab from the shared fields mDate and mForm36, and
 * restores earlier choices from the per-user application registry. Picking a form in the tree
 * replaces mForm36, which the tab handlers and the move-data sheets then read. The day reports
 * take all transfers of mDate, keep those touching processors of the chosen processor group, and
 * lay them out one form under another, one sheet per form, or all forms side by side with a row
 * block per processor. The tab and event handlers swallow exceptions silently, while the report
 * builders show the message in a box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CQBClasses;




using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        private void TabSelectedReadFile(SqlConnection DBConn)
        {
            try
            {
                // Shows the shared working date mDate in the dd.MM.yyyy form that the date boxes
                // on every tab use.
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                string xDate = mDate.ToString("yyyyMMdd");
            }
            catch
            {
            }
        }

        private void TabSelectedReportAll(SqlConnection DBConn)
        {
            try
            {
                txtRepAllDate.Text = mDate.ToString("dd.MM.yyyy");
                // Fills the processor-group combo, then reselects the group and processor saved
                // under the registry keys ProcSS and Proc; an empty or unknown ID simply yields a
                // pair the combo may not match.
                SSs.xPopCombo(cmbRepAllProcSS, "Processor", false);
                string xProcSS = Application.UserAppDataRegistry.GetValue("ProcSS", "").ToString();
                cmbRepAllProcSS.SelectedItem = new KeyValuePair<string, string>
                    (xProcSS, SSs.GetNameFromID(xProcSS));
                string xProc = Application.UserAppDataRegistry.GetValue("Proc", "").ToString();
                cmbRepAllProc.SelectedItem = new KeyValuePair<string, string>
                    (xProc, Processors.xGetNameFromID(xProc));
            }
            catch
            {
            }
        }

        private void TabSelectedDPR(SqlConnection DBConn)
        {
            try
            {
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
                // Lists the DPR styles for the current form; the saved style name is then matched
                // exactly, and if it is missing the first style is taken whenever the list is not
                // empty.
                RTFormDef912s.xPopCmbList(cmbDPRStyle, mForm36.xId6, "DPR");
                string xStyle = Application.UserAppDataRegistry.GetValue("RTDPRStyle", "").ToString();
                cmbDPRStyle.SelectedIndex = cmbDPRStyle.FindStringExact(xStyle);
                if (cmbDPRStyle.SelectedIndex == -1 && cmbDPRStyle.Items.Count > 0)
                    cmbDPRStyle.SelectedIndex = 0;

                // Selection is by key/name pair; if the combo holds no equal pair it stays null
                // and falls back to index 0.
                cmbDPRPhases.SelectedItem = new KeyValuePair<string, string>(
                    mDPRPhase.xID, mDPRPhase.xName);
                if (cmbDPRPhases.SelectedItem == null)
                    cmbDPRPhases.SelectedIndex = 0;

                // The phase details must be loaded for the selected phase before xPopDPR runs, and
                // the connection is handed to it already open.
                mLstPhDtl = PhaseDetails.xGetList(mDPRPhase.xID);
                DBConn.Open();
                xPopDPR(DBConn);
            }
            catch
            {
            }
        }

        private void TabSelectedMoveData(SqlConnection DBConn)
        {
            try
            {
                RTFormDef912s.xPopTVList9(TVMD, mForm36.xId6, "Gen");
                DBConn.Open();
                // The checks run in order, so if several radio buttons were checked the last one
                // wins; with none checked the empty flag leaves PopWS_All6 in load order.
                string xFlag = "";
                if (rbtMDOrderByItem.Checked) xFlag = "Item";
                if (rbtMDOrderByProc1.Checked) xFlag = "Proc1";
                if (rbtMDOrderByProc2.Checked) xFlag = "Proc2";
                if (rbtMDOrderByRes.Checked) xFlag = "Res";
                PopWS_All6(DBConn, xFlag);
            }
            catch
            {
            }
        }

        private void TabSelectedApproval1(SqlConnection DBConn)
        {
            try
            {
                txtApproval1Date.Text = mDate.ToString("dd.MM.yyyy");
                RTFormDef912s.xPopCmbList(cmbApproval1GenStyle, mForm36.xId6, "Gen");
                // Clears the previous approval sheet so rows from another form or date are not
                // left behind.
                SpShApproval1.ActiveWorksheet.GetUsedRange().Clear();
                string xStyle = Application.UserAppDataRegistry.GetValue("frmPTMRT_456_StyleGen", "").ToString();
                // FindStringExact returns -1 when the saved style is absent, which leaves the
                // combo with no selection.
                cmbApproval1GenStyle.SelectedIndex = cmbApproval1GenStyle.FindStringExact(xStyle);
            }
            catch
            {
            }
        }

        private void TabSelectedApproval2(SqlConnection DBConn)
        {
            try
            {
                txtApproval2Date.Text = mDate.ToString("dd.MM.yyyy");
                RTFormDef912s.xPopCmbList(cmbApproval2GenStyle, mForm36.xId6, "Gen");
                SpShApproval2.ActiveWorksheet.GetUsedRange().Clear();
                string xStyle = Application.UserAppDataRegistry.GetValue("frmPTMRT_456_StyleGen", "").ToString();
                cmbApproval2GenStyle.SelectedIndex = cmbApproval2GenStyle.FindStringExact(xStyle);
            }
            catch
            {
            }
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws custom header text for spreadsheet columns that have an entry in mLstHeaderText.
        /// </summary>
        private void SpSh_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                // Columns past the header list return before Handled is set, so the control draws
                // its default letters there.
                if (e.ColumnIndex >= mLstHeaderText.Count) return;
                // Setting Handled suppresses the default header drawing, so the text below
                // replaces it.
                e.Handled = true;
                Color xDrawingColor = Color.Black;
                Rectangle bounds = e.Bounds;
                Font font = new Font(e.Font, FontStyle.Bold);
                StringFormat drawFormat = new StringFormat();
                drawFormat.LineAlignment = StringAlignment.Center;
                drawFormat.Alignment = StringAlignment.Center;
                // Long names are cut with an ellipsis to fit the column width instead of spilling
                // over neighbours.
                drawFormat.Trimming = StringTrimming.EllipsisCharacter;

                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName,
                    font, e.Cache.GetSolidBrush(xDrawingColor), bounds, drawFormat);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the move-data sheet with the transfers of the current form, one row per transfer,
        /// ordered by xFlag.
        /// </summary>
        private void PopWS_All6(SqlConnection DBConn, string xFlag)
        {
            try
            {
                SpShMD.BeginUpdate();
                // Keeps only transfers whose style ID has exactly six characters, that is those
                // attached to the form itself rather than to a longer child style.
                List<ResTransfer> xLst = ResTransfers.DL_By_StyleID6(DBConn, mForm36.xId6).FindAll(p => p.xStyleID.Length == 6);
                // OrderBy is stable, so equal keys keep their load order; an unknown or empty flag
                // leaves the list unsorted.
                if (xFlag == "Proc1")
                    xLst = xLst.OrderBy(p => p.xProc1).ToList();
                else if (xFlag == "Proc2")
                    xLst = xLst.OrderBy(p => p.xProc2).ToList();
                else if (xFlag == "Proc3")
                    xLst = xLst.OrderBy(p => p.xProc3).ToList();
                else if (xFlag == "Item")
                    xLst = xLst.OrderBy(p => p.xItemID).ToList();
                else if (xFlag == "Res")
                    xLst = xLst.OrderBy(p => p.xResID).ToList();

                Worksheet xWS = SpShMD.ActiveWorksheet;
                // The old used range is cleared first so a shorter list does not leave stale rows
                // below the new ones.
                xWS.GetUsedRange().Clear();
                for (int i = 0; i < xLst.Count; ++i)
                {
                    // Row i holds transfer i: ID, both processor names, then the item and resource
                    // names looked up from their IDs.
                    Row xRow = xWS.Rows[i];
                    xRow[0].Value = xLst[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLst[i].xProc1);
                    xRow[2].Value = Processors.xGetNameFromID(xLst[i].xProc2);
                    xRow[3].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    xRow[4].Value = Resources.xGetNameFromID(xLst[i].xResID);
                }
                xWS.Columns.AutoFit(0, 5);
            }
            catch
            {
            }
            finally
            {
                // EndUpdate is in finally so the control resumes redrawing even after a failed
                // load.
                SpShMD.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same layout as PopWS_All6 but for one exact style ID, with four columns (no item name)
        /// and no column autofit.
        /// </summary>
        private void PopWS_9(SqlConnection DBConn, string xStyleID, string xFlag)
        {
            try
            {
                SpShMD.BeginUpdate();
                List<ResTransfer> xLst = ResTransfers.DL_By_StyleID6(DBConn, mForm36.xId6)
                    .FindAll(p => p.xStyleID == xStyleID);
                if (xFlag == "Proc1")
                    xLst = xLst.OrderBy(p => p.xProc1).ToList();
                else if (xFlag == "Proc2")
                    xLst = xLst.OrderBy(p => p.xProc2).ToList();
                else if (xFlag == "Proc3")
                    xLst = xLst.OrderBy(p => p.xProc3).ToList();
                else if (xFlag == "Item")
                    xLst = xLst.OrderBy(p => p.xItemID).ToList();
                else if (xFlag == "Res")
                    xLst = xLst.OrderBy(p => p.xResID).ToList();

                Worksheet xWS = SpShMD.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                for (int i = 0; i < xLst.Count; ++i)
                {
                    Row xRow = xWS.Rows[i];
                    xRow[0].Value = xLst[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLst[i].xProc1);
                    xRow[2].Value = Processors.xGetNameFromID(xLst[i].xProc2);
                    xRow[3].Value = Resources.xGetNameFromID(xLst[i].xResID);
                }
            }
            catch
            {
            }
            finally
            {
                SpShMD.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the form definition picked in the tree and makes it the current form for all tabs.
        /// </summary>
        private void TVSelectForms_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Level 0 nodes are groups, not forms, so selecting one changes nothing; the early
                // returns still reach the finally block that closes the connection.
                if (TVSelectForms.SelectedNode == null ||
                    TVSelectForms.SelectedNode.Level == 0) return;
                // The node Name carries the form ID used for the lookup.
                string xID = TVSelectForms.SelectedNode.Name;

                RTFormDef36 xForm = new RTFormDef36();
                DBConn.Open();
                if (!RTFormDef36s.DL_Single(DBConn, xID, out xForm)) return;
                if (xForm == null) return;
                mForm36 = xForm;
                mFlag = mForm36.xFlag123456;

                // The first three characters of the six-character form ID identify its parent
                // group, whose name heads the window title.
                var xMain = RTFormDef36s.xGetByID(mForm36.xId6.Substring(0, 3)).xName;
                Text = xMain + " : " + mForm36.xId6 + " : " + mForm36.xName;
                // Loads the current form's transfers for mDate in yyyyMMdd form; the return value
                // is not kept here.
                ResTransfers.DL_Day(DBConn, mForm36.xId6, mDate.ToString("yyyyMMdd"));

                Text = xMain + " : " + mForm36.xId6 + " : " + mForm36.xName;
                lblGenAutoCon.Visible = mForm36.xAutoCon.xIsAlive;
                lblDEAutoCon.Visible = mForm36.xAutoCon.xIsAlive;

                // Tabs are rebuilt only after mForm36 and mFlag are set, since they depend on the
                // new form.
                SetTabPages();
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnDailyRepAllPrev_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtRepAllDate.Text = mDate.ToString("dd.MM.yyyy");
                // Removing the sheets keeps a report built for the old date from being shown under
                // the new one.
                DevExp.DeleteAllSheets(SpShRepAll.Document);
            }
            catch
            {
            }
        }

        private void btnDailyRepAllNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtRepAllDate.Text = mDate.ToString("dd.MM.yyyy");
                DevExp.DeleteAllSheets(SpShRepAll.Document);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the calendar at the date typed in the box; if the text does not parse as
        /// dd.MM.yyyy, the calendar keeps its own date.
        /// </summary>
        private void txtDailyRepAllDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime xDate;
                if (DateTime.TryParseExact(txtRepAllDate.Text, "dd.MM.yyyy",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out xDate))
                {
                    xCalReportAll.SetDate(xDate);
                }
                xCalReportAll.Visible = true;
            }
            catch
            {
            }
        }

        private void xCalDailyReportAll_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalReportAll.Visible = false;
                // SelectionStart is taken as the new date, so a range selection uses only its
                // first day.
                mDate = xCalReportAll.SelectionStart;
                txtRepAllDate.Text = mDate.ToString("dd.MM.yyyy");
                DevExp.DeleteAllSheets(SpShRepAll.Document);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the single-sheet day report for every processor of the chosen processor group.
        /// </summary>
        private void btnDailyRepAllSingleSheet_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            // Document updates are batched from the start and ended in finally, so the sheet
            // redraws once after all cells are written.
            SpShRepAll.Document.BeginUpdate();

            try
            {
                IWorkbook xWB = SpShRepAll.Document;
                DevExp.DeleteAllSheets(xWB);

                // Casting SelectedItem to the pair throws when nothing is selected, which the
                // empty catch swallows, leaving the report empty.
                string xProcSS = ((KeyValuePair<string, string>)cmbRepAllProcSS.SelectedItem).Key; //xSSID

                // Each group entry's ID carries the processor ID from character 6 onward; that
                // tail is what xProc1..xProc3 hold.
                List<string> xLstProcSS = SSs.GetLst6P(xProcSS).Select(p => p.xID.Substring(6)).ToList(); //Procs for this ProcSS

                string xDate = mDate.ToString("yyyyMMdd");

                DBConn.Open();
                List<ResTransfer> xLstDay = ResTransfers.DL_ALL_Day(DBConn, xDate);
                // A transfer is kept if any of its three processors belongs to the group.
                xLstDay = xLstDay.FindAll(p => xLstProcSS.Contains(p.xProc1) || xLstProcSS.Contains(p.xProc2) || xLstProcSS.Contains(p.xProc3));

                xShowDailySingleSheetAllForms(xWB, xLstProcSS, xLstDay);
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
                SpShRepAll.Document.EndUpdate();
            }
        }

        //------------------------------------------------------------------------
        private void xShowDailySingleProc(IWorkbook xWB, string xProcID, List<ResTransfer> xLstDay)
        {
            // Lays out the day's forms one below another on the sheet All, each as a block of red
            // merged title, header row and one row per transfer, starting at column xxNo.
            try
            {
                DevExp.CheckWSExists(xWB, "All");
                Worksheet xWS = xWB.Worksheets["All"];
                xWS.GetUsedRange().Clear();

                int xxNo = 0;

                List<RTFormDef36> xLstRtFormsUsed6 = new List<RTFormDef36>();


                // Layout trace for a form with 2 transfers: title row 1, header row 2, entries
                // rows 3 and 4, blank row 5, next title row 6.
                int xRow = 2;
                List<RTFormDef36> xLst3 = RTFormDef36s.xGetList3();
                for (int i = 0; i < xLst3.Count; ++i)
                {
                    List<RTFormDef36> xLst6 = RTFormDef36s.xGetList6(xLst3[i].xId6);
                    for (int j = 0; j < xLst6.Count; ++j)
                    {
                        // Transfers match a form by the first six characters of their style ID, so
                        // child styles count under their form.
                        List<ResTransfer> xLst = xLstDay.FindAll(p => p.xStyleID.Substring(0, 6) == xLst6[j].xId6);
                        if (xLst.Count == 0) continue;

                        int xCount = 0;
                        Row xRowBase = xWS.Rows[xRow++];
                        // The header routine returns the form's column count in xCount, which sets
                        // the width of the merged title above it.
                        xShowDailyRepAll_AddColHeader(xLst6[j], xRowBase, xxNo, out xCount);

                        xRowBase.Font.Bold = true;
                        xRowBase.Font.Color = Color.DarkBlue;

                        // xRow was already advanced past the header, so xRow - 2 is the row just
                        // above it.
                        CellRange xRange = xWS.Range.FromLTRB(xxNo, xRow - 2, xxNo + xCount - 1, xRow - 2);
                        xRange.Merge();
                        xRange.Value = xLst6[j].xName;

                        xRange.Font.Bold = true;
                        xRange.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                        xRange.Font.Color = Color.Red;

                        for (int k = 0; k < xLst.Count; ++k)
                        {
                            ResTransfer xRT = xLst[k];
                            Row xRow2 = xWS.Rows[xRow++];
                            xShowDailyRepAll_PopEntry(xRT, xLst6[j], xRow2, xxNo);
                        }
                        // Two increments after the entries leave one blank row before the next
                        // title, because the title sits one row above its header.
                        xRow++;
                        xRow++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes one workbook update level, so the caller must have opened one with
                // BeginUpdate.
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Puts each form with transfers on the day on its own sheet named after the form.
        /// </summary>
        private void xShowDailySepSheetsAllForms(IWorkbook xWB, List<ResTransfer> xLstDay)
        {
            try
            {
                List<RTFormDef36> xLst3 = RTFormDef36s.xGetList3();
                for (int i = 0; i < xLst3.Count; ++i)
                {
                    List<RTFormDef36> xLst6 = RTFormDef36s.xGetList6(xLst3[i].xId6);
                    for (int j = 0; j < xLst6.Count; ++j)
                    {
                        List<ResTransfer> xLst = xLstDay.FindAll(p => p.xStyleID.Substring(0, 6) == xLst6[j].xId6);
                        if (xLst.Count == 0) continue;

                        // An existing sheet of that name is removed and added again so that none
                        // of its old contents survive.
                        if (!xWB.Worksheets.Contains(xLst6[j].xName))
                            xWB.Worksheets.Add(xLst6[j].xName);
                        else
                        {
                            xWB.Worksheets.Remove(xWB.Worksheets[xLst6[j].xName]);
                            xWB.Worksheets.Add(xLst6[j].xName);
                        }
                        Worksheet xWS = xWB.Worksheets[xLst6[j].xName];
                        // RTSpSh builds the columns and rows for the form, and its header list
                        // supplies the titles written afterwards.
                        RTSpSh.xCreateCols(xLst6[j], xWB, false, true, true);
                        RTSpSh.PopRows(xLst6[j], xLst, false, false, false);
                        List<RTColumn> xLstHeaders = RTSpSh.GetHeaderList();
                        // A row is inserted at the top for the header titles, pushing the data
                        // down by one.
                        xWS.Rows.Insert(0);
                        xWS.Rows[0].Font.Bold = true;
                        // FreezeRows(0) keeps that inserted header row visible while scrolling.
                        xWS.FreezeRows(0);
                        for (int k = 0; k < xLstHeaders.Count; k++)
                        {
                            xWS.Rows[0][k].Value = xLstHeaders[k].xName.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the sheet All with all forms side by side: row 0 holds merged form names, row 1
        /// column headers, and data starts at row 2.
        /// </summary>
        private void xShowDailySingleSheetAllForms(IWorkbook xWB, List<string> xLstProcSS, List<ResTransfer> xLstDay)
        {
            try
            {
                DevExp.CheckWSExists(xWB, "All");
                Worksheet xWS = xWB.Worksheets["All"];
                xWS.GetUsedRange().Clear();

                // Column 0 holds the processor ID and column 1 its name, so forms start at column
                // 2.
                int xColNo = 2;

                List<RTFormDef36> xLstRtFormsUsed6 = new List<RTFormDef36>();

                int xRow = 2, xCount = 0;
                List<RTFormDef36> xLst3 = RTFormDef36s.xGetList3();
                int myFormSeqNo = 0, xTotalFormCount = 0;
                for (int i = 0; i < xLst3.Count; ++i)
                {
                    List<RTFormDef36> xLst6 = RTFormDef36s.xGetList6(xLst3[i].xId6);
                    for (int j = 0; j < xLst6.Count; ++j)
                    {
                        List<ResTransfer> xLst = xLstDay.FindAll(p => p.xStyleID.Substring(0, 6) == xLst6[j].xId6);
                        if (xLst.Count == 0) continue;

                        xTotalFormCount++;

                        // A copy of the definition carries the sequence number and start column
                        // for this report only.
                        RTFormDef36 RtFormDef36 = new RTFormDef36(xLst6[j]);
                        RtFormDef36.xSeqNo = ++myFormSeqNo;

                        xCount = 0;

                        // Every form writes its headers into row 1 at the next free column; xCount
                        // returns its width.
                        Row xRowBase = xWS.Rows[1];
                        xShowDailyRepAll_AddColHeader(xLst6[j], xRowBase, xColNo, out xCount);
                        CellRange xRange = xWS.Range.FromLTRB(xColNo, 0, xColNo + xCount - 1, 0);
                        xRange.Merge();
                        xRange.Value = xLst6[j].xName;

                        xRange.Font.Bold = true;
                        xRange.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                        // The start column is stored so the second pass can write each transfer
                        // under its own form.
                        RtFormDef36.xxNo = xColNo;

                        // * Background for every odd form
                        int xRemainderResult = 0;
                        // xTotalFormCount counts forms actually placed, so shading alternates
                        // between the 1st, 3rd, 5th shown forms regardless of skipped ones.
                        Math.DivRem(xTotalFormCount, 2, out xRemainderResult);
                        if (xRemainderResult == 1)
                        {
                            string CellRangeFrom = "";
                            DevExp.xGetColNameFromNo(xColNo, out CellRangeFrom);

                            string CellRangeTo = "";
                            DevExp.xGetColNameFromNo(xColNo + xCount - 1, out CellRangeTo);

                            string CellRange = CellRangeFrom + ":" + CellRangeTo;

                            // The range names whole columns, so the shade and thin borders run
                            // down the full height of the form's block.
                            DevExpress.Spreadsheet.CellRange xRange1 = xWS.Range[CellRange];
                            xRange1.FillColor =
                                Color.FromArgb(240, 240, 240);
                            xRange1.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                        }

                        // Example: a first form of 3 columns spans columns 2 to 4, and the next
                        // form then starts at column 5.
                        xColNo += xCount;



                        xLstRtFormsUsed6.Add(RtFormDef36);
                    }
                } //* End of x3 for loop

                // * Pop all the proc with orders
                int xRowNo = 2;
                // Second pass: each processor gets a block of rows; processors with no transfers
                // on the day are skipped and take no rows.
                for (int k = 0; k < xLstProcSS.Count; k++)
                {
                    // A transfer linked to two processors of the group appears in both processors'
                    // blocks.
                    List<ResTransfer> xLstOrders = xLstDay.FindAll(p => p.xProc1 == xLstProcSS[k]
                                                                        || p.xProc2 == xLstProcSS[k]
                                                                        || p.xProc3 == xLstProcSS[k]);
                    if (xLstOrders.Count == 0) continue;

                    int xMaxRows = 0;
                    // Forms were added in sequence order, so the sort keeps the left-to-right
                    // order of the header row.
                    xLstRtFormsUsed6 = xLstRtFormsUsed6.OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLstRtFormsUsed6.Count; ++j)
                    {
                        List<ResTransfer> xLst = xLstOrders.FindAll(p => p.xStyleID.Substring(0, 6) == xLstRtFormsUsed6[j].xId6);
                        // The block height is the largest number of transfers any single form has
                        // for this processor.
                        if (xMaxRows < xLst.Count) xMaxRows = xLst.Count;

                        for (int t = 0; t < xLst.Count; ++t)
                        {
                            ResTransfer xRT = xLst[t];
                            // Each form fills rows downward from the block start in its own
                            // columns, so forms with fewer rows leave blank cells.
                            Row xRow4 = xWS.Rows[xRowNo + t];
                            xShowDailyRepAll_PopEntry(xRT, xLstRtFormsUsed6[j], xRow4, xLstRtFormsUsed6[j].xxNo);

                        }
                    }

                    string xProc = Processors.xGetNameFromID(xLstProcSS[k]);

                    // The processor ID and name are written on every row of the block, not only on
                    // the first.
                    for (int t = 0; t < xMaxRows; ++t)
                    {
                        Row xRow4 = xWS.Rows[xRowNo + t];
                        xRow4[0].Value = xLstProcSS[k];
                        xRow4[1].Value = xProc;
                    }
                    // Example: 3 transfers in one form and 1 in another starting at row 2 fill
                    // rows 2 to 4, and the next processor starts at row 5; if none of a
                    // processor's transfers matched a listed form, the height stays 0 and it takes
                    // no rows.
                    xRowNo += xMaxRows;
                } //* End of xLstProcSS for loop


                // * Freeze first row and column
                xWS.FreezePanes(1, 1);
                // Processor IDs stay in column 0 for reference but are hidden, leaving the name
                // column as the first visible one.
                xWS.Columns[0].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
