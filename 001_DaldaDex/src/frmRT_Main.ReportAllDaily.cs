/*
 * Tab-activation handlers, date navigation and worksheet builders for the form's daily reporting
 * and data-moving tabs. Each TabSelected method fills a tab's inputs from the shared current date
 * mDate, the selected form definition mForm36 and values saved in the user's application-data
 * registry. Selecting a form node in TVSelectForms loads its definition into mForm36 and mFlag
 * before the tab pages are refreshed. The daily "All" report loads every resource transfer of
 * mDate and filters them to the chosen processor group. It then groups them by the first six
 * characters of their style ID, one block per form, on a DevExpress workbook. The date buttons and
 * calendar only move mDate and empty the report workbook, so a report is rebuilt on demand.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        /// <summary>
        /// Shows mDate in the read-file date box; any exception is caught and ignored, leaving the
        /// tab as it was.
        /// </summary>
        private void TabSelectedReadFile(SqlConnection DBConn)
        {
            try
            {
                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");

                txtReadDate.Text = mDate.ToString("dd.MM.yyyy");
                string xDay = mDate.ToString("yyyyMMdd");
            }
            catch { }
        }

        /// <summary>
        /// Fills the processor-group combo and restores the last choices saved under "ProcSS" and
        /// "Proc". Selection works by matching a key/name pair against the combo's items; when the
        /// saved ID matches no item, no item is selected.
        /// </summary>
        private void TabSelectedReportAll(SqlConnection DBConn)
        {
            try
            {
                txtRepAllDate.Text = mDate.ToString("dd.MM.yyyy");
                SSs.xPopCombo(cmbRepAllProcSS, "Processor", false);

                string xProcSS = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("ProcSS", "").ToString();
                cmbRepAllProcSS.SelectedItem = new KeyValuePair<string, string>(xProcSS, SSs.GetNameFromID(xProcSS));

                string xProc = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("Proc", "").ToString();
                cmbRepAllProc.SelectedItem = new KeyValuePair<string, string>(xProc, Processors.xGetNameFromID(xProc));
            }
            catch { }
        }

        /// <summary>
        /// Restores the saved DPR style by exact text, falling back to the first style when the
        /// saved one is gone. It then selects the current phase, loads that phase's details into
        /// mLstPhDtl and opens DBConn to fill the DPR view.
        /// </summary>
        private void TabSelectedDPR(SqlConnection DBConn)
        {
            try
            {
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");

                RTFormDef912s.xPopCmbList(cmbDPRStyle, mForm36.xId6, "DPR");

                string xRTDPRStyle = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("RTDPRStyle", "").ToString();
                cmbDPRStyle.SelectedIndex =cmbDPRStyle.FindStringExact(xRTDPRStyle);
                // FindStringExact returns -1 when the saved style is absent or the registry value
                // is empty, so the first entry is used if there is one.
                if (cmbDPRStyle.SelectedIndex == -1 && cmbDPRStyle.Items.Count > 0)
                    cmbDPRStyle.SelectedIndex = 0;


                cmbDPRPhases.SelectedItem = new KeyValuePair<string, string>(mDPRPhase.xID, mDPRPhase.xName);
                if (cmbDPRPhases.SelectedItem == null)
                    cmbDPRPhases.SelectedIndex = 0;

                // xPopDPR runs after this, so mLstPhDtl must already hold the details of the phase
                // in mDPRPhase.
                mLstPhDtl = PhaseDetails.xGetList(mDPRPhase.xID);

                DBConn.Open();
                xPopDPR(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Loads the form's style tree and fills the move-data sheet with all of the form's
        /// transfers. They are sorted by whichever order radio button is checked.
        /// </summary>
        private void TabSelectedMoveData(SqlConnection DBConn)
        {
            try
            {
                RTFormDef912s.xPopTVList9(this.TVMD, mForm36.xId6, "Gen");
                DBConn.Open();
                // With no radio button checked the flag stays empty, and PopWS_All6 keeps the
                // order in which the transfers were loaded.
                string xFlag = "";
                if (rbtMDOrderByItem.Checked)
                    xFlag = "Item";
                if (rbtMDOrderByProc1.Checked)
                    xFlag = "Proc1";
                if (rbtMDOrderByProc2.Checked)
                    xFlag = "Proc2";
                if (rbtMDOrderByRes.Checked)
                    xFlag = "Res";

                PopWS_All6(DBConn, xFlag);
            }
            catch { }
        }

        /// <summary>
        /// Clears the first approval sheet and restores the general style saved under the shared
        /// frmPTMRT_456_StyleGen key.
        /// </summary>
        private void TabSelectedApproval1(SqlConnection DBConn)
        {
            try
            {
                txtApproval1Date.Text = mDate.ToString("dd.MM.yyyy");
                RTFormDef912s.xPopCmbList(this.cmbApproval1GenStyle, mForm36.xId6, "Gen");
                this.SpShApproval1.ActiveWorksheet.GetUsedRange().Clear();

                
                string xApproval1GenStyle = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("frmPTMRT_456_StyleGen", "").ToString();
                cmbApproval1GenStyle.SelectedIndex = cmbApproval1GenStyle.FindStringExact(xApproval1GenStyle);
            }
            catch { }
        }

        /// <summary>
        /// Same as the first approval tab. It reads the same registry key, so both approval tabs
        /// restore the same saved style.
        /// </summary>
        private void TabSelectedApproval2(SqlConnection DBConn)
        {
            try
            {
                txtApproval2Date.Text = mDate.ToString("dd.MM.yyyy");
                RTFormDef912s.xPopCmbList(this.cmbApproval2GenStyle, mForm36.xId6, "Gen");
                this.SpShApproval2.ActiveWorksheet.GetUsedRange().Clear();


                string xApproval2GenStyle = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("frmPTMRT_456_StyleGen", "").ToString();
                cmbApproval2GenStyle.SelectedIndex = cmbApproval2GenStyle.FindStringExact(xApproval2GenStyle);
            }
            catch { }
        }

        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Replaces the default column captions with the names in mLstHeaderText. Columns past the
        /// end of that list return before e.Handled is set, so the spreadsheet draws them normally.
        /// </summary>
        private void SpSh_CustomDrawColumnHeader(object sender, DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= this.mLstHeaderText.Count)
                    return;

                e.Handled = true;
                Color foreColor = Color.Black;
                Rectangle rectangle = e.Bounds;

                Font font2 = new Font(e.Font, FontStyle.Bold);
                StringFormat format2 = new StringFormat();
                format2.LineAlignment = StringAlignment.Center;
                format2.Alignment = StringAlignment.Center;
                format2.Trimming = StringTrimming.EllipsisCharacter;
                // The caption is bold and centred both ways, and is cut with an ellipsis when it
                // is wider than the header cell.
                e.Graphics.DrawString(this.mLstHeaderText[e.ColumnIndex].xName, font2, e.Cache.GetSolidBrush(foreColor), rectangle, format2);

            }
            catch { }
        }

        /// <summary>
        /// Fills the move-data sheet with one row per transfer of the current form whose style ID
        /// is exactly six characters long. The columns are transfer ID, the two processor names,
        /// the item name and the resource name. BeginUpdate and EndUpdate bracket the writes, and
        /// EndUpdate runs in finally even after a failure.
        /// </summary>
        private void PopWS_All6(SqlConnection DBConn, string xFlag)
        {
            try
            {
                this.SpShMD.BeginUpdate();
                // The length check keeps only six-character style IDs, which sets this apart from
                // PopWS_9, where one exact style ID is matched.
                List<CQBClasses.ResTransfer> xLstRT = ResTransfers.DL_By_StyleID6(DBConn, mForm36.xId6).FindAll(p => p.xStyleID.Length == 6);

                // Flags "Proc1", "Proc2", "Proc3", "Item" and "Res" sort by the matching field;
                // any other flag keeps the loaded order.
                if(xFlag == "Proc1")
                    xLstRT = xLstRT.OrderBy(p => p.xProc1).ToList();
                else if(xFlag == "Proc2")
                    xLstRT = xLstRT.OrderBy(p => p.xProc2).ToList();
                else if(xFlag == "Proc3")
                    xLstRT = xLstRT.OrderBy(p => p.xProc3).ToList();
                else if(xFlag == "Item")
                    xLstRT = xLstRT.OrderBy(p => p.xItemID).ToList();
                else if(xFlag == "Res")
                    xLstRT = xLstRT.OrderBy(p => p.xResID).ToList();

                Worksheet sheet = this.SpShMD.ActiveWorksheet;
                // Clearing the used range first removes rows left from an earlier, longer list;
                // without it those rows would stay below the new data.
                sheet.GetUsedRange().Clear();

                for (int i = 0; i < xLstRT.Count; i++)
                {
                    Row xRow = sheet.Rows[i];
                    xRow[0].Value = xLstRT[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLstRT[i].xProc1);
                    xRow[2].Value = Processors.xGetNameFromID(xLstRT[i].xProc2);
                    xRow[3].Value = Resources.xGetNameFromID(xLstRT[i].xItemID);
                    xRow[4].Value = Resources.xGetNameFromID(xLstRT[i].xResID);
                }

                // Column widths are autofitted after every row is written, so they fit the longest
                // value of each column.
                sheet.Columns.AutoFit(0, 5);
               
            }
            catch { }
            finally
            {
                this.SpShMD.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Like PopWS_All6, but it keeps only transfers whose style ID equals xStyleID. It writes
        /// four columns, with the resource name in column 3.
        /// </summary>
        private void PopWS_9(SqlConnection DBConn, string xStyleID, string xFlag)
        {
            try
            {
                this.SpShMD.BeginUpdate();

                List<CQBClasses.ResTransfer> xLstRT = ResTransfers.DL_By_StyleID6(DBConn, mForm36.xId6).FindAll(p => p.xStyleID == xStyleID);
                if(xFlag == "Proc1")
                    xLstRT = xLstRT.OrderBy(p => p.xProc1).ToList();
                else if(xFlag == "Proc2")
                    xLstRT = xLstRT.OrderBy(p => p.xProc2).ToList();
                else if(xFlag == "Proc3")
                    xLstRT = xLstRT.OrderBy(p => p.xProc3).ToList();
                else if(xFlag == "Item")
                    xLstRT = xLstRT.OrderBy(p => p.xItemID).ToList();
                else if(xFlag == "Res")
                    xLstRT = xLstRT.OrderBy(p => p.xResID).ToList();

                Worksheet sheet = this.SpShMD.ActiveWorksheet;
                sheet.GetUsedRange().Clear();
                for (int i = 0; i < xLstRT.Count; i++)
                {
                    Row xRow = sheet.Rows[i];
                    xRow[0].Value = xLstRT[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLstRT[i].xProc1);
                    xRow[2].Value = Processors.xGetNameFromID(xLstRT[i].xProc2);
                    xRow[3].Value = Resources.xGetNameFromID(xLstRT[i].xResID);
                }
            }
            catch { }
            finally
            {
                this.SpShMD.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the form definition named by the selected tree node and makes it the current form.
        /// It then refreshes the window title, the auto-connection labels and the tab pages. The
        /// early returns still pass through finally, so the connection is always closed and the
        /// cursor reset.
        /// </summary>
        private void TVSelectForms_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Level-0 nodes are group headings rather than forms, so selecting one changes
                // nothing.
                if (TVSelectForms.SelectedNode == null || TVSelectForms.SelectedNode.Level == 0)
                    return;

                String xId = TVSelectForms.SelectedNode.Name;
                RTFormDef36 xRTFD = new RTFormDef36();
                DBConn.Open();
                if (!RTFormDef36s.DL_Single(DBConn, xId, out xRTFD))
                    return;

                if (xRTFD == null)
                    return;

                mForm36 = xRTFD;
                mFlag = mForm36.xFlag123456;

                // The module name is looked up from the first three characters of the form's
                // six-character ID, e.g. a form ID "ABC123" gives module ID "ABC".
                string xMod = RTFormDef36s.xGetByID(mForm36.xId6.Substring(0, 3)).xName;
                this.Text = xMod + " : " + mForm36.xId6 + " : " + mForm36.xName;
                ResTransfers.DL_Day(DBConn, mForm36.xId6, mDate.ToString("yyyyMMdd"));
                this.Text = xMod + " : " + mForm36.xId6 + " : " + mForm36.xName;

                lblGenAutoCon.Visible = mForm36.xAutoCon.xIsAlive;
                lblDEAutoCon.Visible = mForm36.xAutoCon.xIsAlive;

                SetTabPages();
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Moves the report date back one day and deletes every sheet of the report workbook, so a
        /// report built for the old date is not left showing under the new one.
        /// </summary>
        private void btnDailyRepAllPrev_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtRepAllDate.Text = mDate.ToString("dd.MM.yyyy");

                DevExp.DeleteAllSheets(this.SpShRepAll.Document);
            }
            catch { }
        }

        /// <summary>
        /// Moves the report date forward one day and clears the report workbook, as the
        /// previous-day button does.
        /// </summary>
        private void btnDailyRepAllNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtRepAllDate.Text = mDate.ToString("dd.MM.yyyy");
                DevExp.DeleteAllSheets(this.SpShRepAll.Document);
            }
            catch { }
        }

        /// <summary>
        /// Opens the calendar. When the date box holds a valid dd.MM.yyyy date, the calendar is
        /// first set to it; otherwise it keeps its own date.
        /// </summary>
        private void txtDailyRepAllDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtRepAllDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime xDate))
                    xCalReportAll.SetDate(xDate);

                xCalReportAll.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Takes the start of the calendar selection as the new mDate, hides the calendar and
        /// clears the report workbook.
        /// </summary>
        private void xCalDailyReportAll_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalReportAll.Visible = false;
                mDate = xCalReportAll.SelectionStart;
                txtRepAllDate.Text = mDate.ToString("dd.MM.yyyy");
                DevExp.DeleteAllSheets(this.SpShRepAll.Document);
            }
            catch { }
        }

        /// <summary>
        /// Builds the single-sheet daily report. It loads every transfer of mDate and keeps those
        /// that name a processor of the selected group in any of their three processor fields. It
        /// lays them out on the "All" sheet. Errors are shown in a message box, and finally always
        /// restores the cursor, closes the connection and ends the workbook update.
        /// </summary>
        private void btnDailyRepAllSingleSheet_Click(object sender, EventArgs e)
        {
            SqlConnection xDBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            this.SpShRepAll.Document.BeginUpdate();
            try
            {
                IWorkbook xWB = SpShRepAll.Document;
                
                DevExp.DeleteAllSheets(xWB);

                // The cast fails when no group is selected. The exception then reaches the catch
                // below and is shown as a message.
                string xProcSSID = ((KeyValuePair<string, string>)cmbRepAllProcSS.SelectedItem).Key;
                // Processor IDs are taken from position 6 onward of each group member's ID, e.g. a
                // member ID "GGGGGG042" yields "042". An ID shorter than six characters throws.
                var xLstProcSS = SSs.GetLst6P(xProcSSID).Select(p => p.xID.Substring(6)).ToList();

                string xDay = mDate.ToString("yyyyMMdd");
                xDBConn.Open();

                List<CQBClasses.ResTransfer> xLstDay = ResTransfers.DL_ALL_Day(xDBConn, xDay);

                // A transfer that names several processors of the group is kept once here, but it
                // can appear in several processor bands of the report.
                xLstDay = xLstDay.FindAll(p => xLstProcSS.Contains(p.xProc1) || xLstProcSS.Contains(p.xProc2) || xLstProcSS.Contains(p.xProc3));
                    xShowDailySingleSheetAllForms(xWB, xLstProcSS, xLstDay);
                return;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                xDBConn.Close();
                this.SpShRepAll.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Stacks every form that has transfers down one block on the "All" sheet, starting in
        /// column 0. Each block is a red merged title, a dark-blue bold header row and one row per
        /// transfer, with two blank rows before the next block.
        /// </summary>
        private void xShowDailySingleProc(IWorkbook xWB, string xProcID, List<CQBClasses.ResTransfer> xLstDay)
        {
            try
            {
                DevExp.CheckWSExists(xWB, "All");

                Worksheet xWSTab1 = xWB.Worksheets["All"];
                xWSTab1.GetUsedRange().Clear();

                int xCol = 0;
                List<CQBClasses.RTFormDef36> xLstAll = new List<RTFormDef36>();
                int xRowNo = 2;

                List<CQBClasses.RTFormDef36> xLst3 = RTFormDef36s.xGetList3();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<CQBClasses.RTFormDef36> xLst6 = RTFormDef36s.xGetList6(xLst3[i].xId6);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        List<CQBClasses.ResTransfer> xLst = xLstDay.FindAll(p => p.xStyleID.Substring(0, 6) == xLst6[j].xId6);
                        if (xLst.Count < 1)
                            continue;
                        int xWidth = 0;
                        // The post-increment leaves xRowNo one past the header row. That is why
                        // the title range below uses xRowNo-2, one row above the header. For the
                        // first block the header goes to row 2 and the title to row 1.
                        Row xRow = xWSTab1.Rows[xRowNo++];

                        xShowDailyRepAll_AddColHeader(xLst6[j], xRow, xCol, out xWidth);

                        xRow.Font.Bold = true;
                        xRow.Font.Color = Color.DarkBlue;

                        // The title is merged across the xWidth columns that the header call
                        // reports, e.g. a width of 4 at column 0 merges columns 0 to 3.
                        CellRange xCR = xWSTab1.Range.FromLTRB(xCol, xRowNo-2, xCol+ xWidth - 1, xRowNo - 2);
                        xCR.Merge();
                        xCR.Value = xLst6[j].xName;
                        xCR.Font.Bold = true;
                        xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                        xCR.Font.Color = Color.Red;
                        for (int k = 0; k < xLst.Count; k++)
                        {
                            ResTransfer xRT = xLst[k];
                            Row xRow1 = xWSTab1.Rows[xRowNo++];

                            xShowDailyRepAll_PopEntry(xRT, xLst6[j], xRow1, xCol);
                        }
                        // Two increments leave a blank row between the last entry and the next
                        // block's title, whose row is two above its header.
                        xRowNo++;
                        xRowNo++;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Writes each form that has transfers for the day to its own sheet, named after the form.
        /// RTSpSh builds the columns and rows, and a bold, frozen header row of RTSpSh's column
        /// names is then put on top.
        /// </summary>
        private void xShowDailySepSheetsAllForms(IWorkbook xWB, List<CQBClasses.ResTransfer> xLstDay)
        {
            try
            {
                List<CQBClasses.RTFormDef36> xLst3 = RTFormDef36s.xGetList3();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<CQBClasses.RTFormDef36> xLst6 = RTFormDef36s.xGetList6(xLst3[i].xId6);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        List<CQBClasses.ResTransfer> xLst = xLstDay.FindAll(p => p.xStyleID.Substring(0, 6) == xLst6[j].xId6);
                        if (xLst.Count < 1)
                            continue;
                        // An existing sheet of the same name is removed and added again, so it
                        // starts empty. Two forms with the same name share one sheet, and the
                        // later form replaces the earlier one.
                        if (!xWB.Worksheets.Contains(xLst6[j].xName))
                            xWB.Worksheets.Add(xLst6[j].xName);
                        else
                        {
                            xWB.Worksheets.Remove(xWB.Worksheets[xLst6[j].xName]);
                            xWB.Worksheets.Add(xLst6[j].xName);
                        }
                        Worksheet xWS = xWB.Worksheets[xLst6[j].xName];
                        RTSpSh.xCreateCols(xLst6[j], xWB, false, true, true);
                        RTSpSh.PopRows(xLst6[j], xLst, false, false, false);

                        List<CQBClasses.RTColumn> xLstRTC = RTSpSh.GetHeaderList();

                        // Inserting row 0 moves the sheet's existing rows down one, so the header
                        // names sit above them.
                        xWS.Rows.Insert(0);
                        xWS.Rows[0].Font.Bold = true;
                        xWS.FreezeRows(0);
                        for (int k = 0; k < xLstRTC.Count; k++)
                        {
                            xWS.Rows[0][k].Value = xLstRTC[k].xName.ToString();
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }   
        /// <summary>
        /// Builds the "All" sheet with the forms side by side. Row 0 holds merged form names, row 1
        /// the column headers and row 2 onward one band per processor. Columns 0 and 1 hold the
        /// processor ID and name, and form blocks start at column 2.
        /// </summary>
        private void xShowDailySingleSheetAllForms(IWorkbook xWB, List<string> xLstProcSS, List<CQBClasses.ResTransfer> xLstDay)
        {
            try
            {
                DevExp.CheckWSExists(xWB, "All");

			    Worksheet xWSTab1 = xWB.Worksheets["All"];
                xWSTab1.GetUsedRange().Clear();

                // xCol tracks the next free column. Each form's block starts there and advances it
                // by the block's width.
                int xCol = 2;
                List<CQBClasses.RTFormDef36> xLstRtFormsUsed6 = new List<RTFormDef36>();
			    int xRowNo = 2;

			    // k is the first row of the current processor band. It starts at row 2, just under
			    // the two header rows.
			    int k = xRowNo;
                List<CQBClasses.RTFormDef36> xLst3 = RTFormDef36s.xGetList3();
			    int xColCounter = 0;
			    int xSht = 0;
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<CQBClasses.RTFormDef36> xLst6 = RTFormDef36s.xGetList6(xLst3[i].xId6);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        // Transfers belong to a form when the first six characters of their style
                        // ID equal the form's ID. A style ID shorter than six characters throws
                        // and ends the report with a message.
                        List<CQBClasses.ResTransfer> xLst = xLstDay.FindAll(p => p.xStyleID.Substring(0, 6) == xLst6[j].xId6);
                        if (xLst.Count < 1)
                            continue;
					    xSht++;
					    // A copy of the form definition records this report's layout: xSeqNo gives
					    // the order in which blocks were laid out and xxNo gives the block's start
					    // column.
					    CQBClasses.RTFormDef36 xRTFD36 = new CQBClasses.RTFormDef36(xLst6[j]);
					    xRTFD36.xSeqNo = ++xColCounter;

                        int xWidth = 0;
                        // Every form writes its headers into row 1 at its own start column, so all
                        // header cells share one row.
                        Row xRow = xWSTab1.Rows[1];
					    xShowDailyRepAll_AddColHeader(xLst6[j], xRow, xCol, out xWidth);

                        CellRange xCR = xWSTab1.Range.FromLTRB(xCol, 0, xCol + xWidth - 1, 0);
                        xCR.Merge();
                        xCR.Value = xLst6[j].xName;
                        xCR.Font.Bold = true;
                        xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
						xRTFD36.xxNo = xCol;
						int xSheetMod = 0;
						// Alternate blocks are shaded: the 1st, 3rd, 5th and so on have a
						// remainder of 1. E.g. widths 3 and 2 from column 2 shade C:E and leave
						// F:G plain.
						System.Math.DivRem(xSht, 2, out xSheetMod);
					    if(xSheetMod == 1)
						{
							string xStartCR = "";
							DevExp.xGetColNameFromNo(xCol, out xStartCR);
							string xEndCR = "";
							DevExp.xGetColNameFromNo(xCol+xWidth-1, out xEndCR);
							// The address is a range of whole columns, such as "C:E", so the fill
							// and borders reach every row of those columns.
							string xCRAddress = xStartCR + ":" + xEndCR;
							CellRange xCR1 = xWSTab1.Range[xCRAddress];
							xCR1.FillColor = Color.FromArgb(240,240,240);
							xCR1.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
						}
                        xCol += xWidth;

                        xLstRtFormsUsed6.Add(xRTFD36);
                    }
                }
			    // Each processor of the group gets a band whose height is the largest number of
			    // its transfers in any one form. E.g. 3 entries in one form and 1 in another give
			    // three rows, and k moves down by three.
			    for(int m=0; m<xLstProcSS.Count; m++)
                {
                    // A processor with no transfers for the day is skipped and takes no rows.
                    List<CQBClasses.ResTransfer> xLst1 = xLstDay.FindAll(p => p.xProc1 == xLstProcSS[m] || p.xProc2 == xLstProcSS[m] || p.xProc3 == xLstProcSS[m]);
                    if (xLst1.Count < 1)
                        continue;
                    int xMaxNoOfRows = 0;

                    // Sorting by xSeqNo keeps the forms in the left-to-right order in which their
                    // blocks were laid out.
                    xLstRtFormsUsed6 = xLstRtFormsUsed6.OrderBy(p => p.xSeqNo).ToList();
                    for (int i = 0; i < xLstRtFormsUsed6.Count; i++)
                    {
                        List<CQBClasses.ResTransfer> xLst = xLst1.FindAll(p => p.xStyleID.Substring(0, 6) == xLstRtFormsUsed6[i].xId6);
                        for (int j = 0; j < xLst.Count; j++)
                        {
                            ResTransfer xRT = xLst[j];
                            // Entries of every form start at the band's first row k, so one form's
                            // j-th entry shares a row with the other forms' j-th entries.
                            Row xRow1 = xWSTab1.Rows[k+j];

                            xShowDailyRepAll_PopEntry(xRT, xLstRtFormsUsed6[i], xRow1, xLstRtFormsUsed6[i].xxNo);

                            
                        }


                        if (xLst.Count > xMaxNoOfRows)
                            xMaxNoOfRows = xLst.Count;
                    }

                    string xProc1Name = Processors.xGetNameFromID(xLstProcSS[m]);
                    // The processor ID and name are repeated on every row of the band, including
                    // rows where only some forms have entries.
                    for (int n = 0; n < xMaxNoOfRows; n++)
                    {
                        Row xRow1 = xWSTab1.Rows[k + n];
                        xRow1[0].Value = xLstProcSS[m];
                        xRow1[1].Value = xProc1Name;
                    }
                    k = k + xMaxNoOfRows;
                }
                // Freezing at row 1, column 1 keeps both header rows and the two processor columns
                // in view while scrolling. Column 0 is then hidden, so only the processor name
                // shows.
                xWSTab1.FreezePanes(1, 1);
                xWSTab1.Columns[0].Visible = false;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return;
            }
        }
    }
}
