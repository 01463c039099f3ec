/*
 * Handles the third approval step for DPR tasks and fills DevExpress spreadsheets with task rows.
 * Clicking a row in SpShApp31 copies that task's dimensions into the txtApp3 boxes and refreshes
 * the detail view. The save button then uploads an edited copy of the task under a new phase and
 * marks the original row. xPopSpSh and xPopSPSHInValid share one column layout: xPopDPRCols writes
 * the header and sorts the shared mLstPhDtl list, and xPopDPRRow fills each row by index from that
 * same list. Other handlers save sheets to the data folder, pick worksheets from a tree, validate
 * an opened file and store a combo choice. Most handlers catch and discard exceptions without any
 * message.
 */
namespace DaldaDex
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using CQBClasses;
    using DevExpress.Spreadsheet;
    
    public partial class frmPTM_DPR_NonLin : Form
    {
        /// <summary>
        /// The task ID is read from column 0 of the active row in SpShApp31. A new task record is
        /// built from the loaded one and uploaded, with the original ID kept in xRefDPRId. The
        /// original row is then marked, and the detail view is reloaded for that original ID.
        /// </summary>
        private void btnAppApproval3_Click(object sender, EventArgs e)  //APP3 Save DPR Box
        {
            SqlConnection PrjDb=new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Closing the cell editor ends any edit still in progress, so the row index and
                // display text below reflect the committed sheet.
                SpShApp31.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                int i = SpShApp31.ActiveCell.RowIndex;//IDValue

                string TaskID = SpShApp31.ActiveWorksheet.Rows[i][0].DisplayText.ToString();
                // A blank ID cell, such as an empty row below the data, stops the save before the
                // connection is opened.
                if (TaskID == "")
                {
                    MessageBox.Show("Invalid DPR Selected for approval");
                    return;
                }
              
                PrjDb.Open();
                Task T = DL_A_Tasks.DL_By_ID(PrjDb, TaskID);
                // A missing task returns silently with no message, unlike the other failure paths
                // here.
                if (T == null)//It won't point to any Valid TaskID so DL_By_ID will point to NULL  
                {
                    return;
                }
                // The copy is saved with xID "-1" instead of the original ID. Both of its dates
                // are set to mDate2 in yyyyMMdd form.
                T.xID = "-1";
                T.xDateFrom = mDate2.ToString("yyyyMMdd");
                T.xDateTo = mDate2.ToString("yyyyMMdd");

                // The cast expects KeyValuePair<string,string> items. With nothing selected,
                // unboxing null throws, and the outer catch reports it as "Save failed: " followed
                // by the message.
                string aString = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;
                
                // The chosen phase must differ from the task's current phase and must exist in
                // Phases. Otherwise nothing is written.
                if (T.xPhaseID == aString || Phases.IDExists(aString)==false)
                {
                    MessageBox.Show("Invalid Phase Selection.");
                    return;
                }
                T.xPhaseID = aString;
                T.xRefDPRId = TaskID;
                T.xAppRemark3 = txtApp3Remark.Text;
                // A box that does not parse writes 0 into the field, so a blank or "abc" entry
                // saves 0 rather than the loaded value.
                double.TryParse(txtApp3L.Text, out T.xL);
                double.TryParse(txtApp3B.Text, out T.xW);
                double.TryParse(txtApp3D.Text, out T.xD);
                double.TryParse(txtApp3No.Text, out T.xNo);
                double.TryParse(txtApp3Qty.Text, out T.xQuantity);
                T.xUserId = GVar.ConnString.UserID;
                // The record is uploaded under gCur.PhID2, not under the new phase key. A false
                // result stops before the original is marked.
                if (!MultiTasks.UL_Single(PrjDb, gCur.PhID2, T))
                {
                    MessageBox.Show("Save failed");
                    return;
                }

                // The original row is marked only after UL_Single has succeeded. If the upload
                // fails, this step is skipped and the original stays unmarked.
                string str77 = "UPDATE dbo.PTM_PrjTask1  SET xApproval = '6' WHERE xID = @xID";
                using (SqlCommand cmd77 = new SqlCommand(str77, PrjDb))
                {
                    // The ID is passed as a parameter and is not concatenated into the SQL text.
                    cmd77.Parameters.AddWithValue("@xID", TaskID);
                    cmd77.ExecuteNonQuery();
                }

                xPopDPRApp32(PrjDb, TaskID);
                return;
            }
            catch (Exception ex)
            {
                // Covers failures in opening, loading, uploading or the UPDATE. The finally block
                // still closes the connection and restores the cursor on every path, early returns
                // included.
                MessageBox.Show("Save failed: " + ex.Message);
            }
            finally
            {
                PrjDb.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the task under the active cell of SpShApp32, not SpShApp31, and only after the
        /// confirmation check passes. It then reloads through PopSpShApp32, which works from
        /// SpShApp31's active row.
        /// </summary>
        private void btnApp3Delete_Click(object sender, EventArgs e)
        {
            SqlConnection PrjDb = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string Msg = "Delete Record ?";
                string pInputMsg = "";
                frmPTMSel_Confirmation f = new DaldaDex.frmPTMSel_Confirmation(Msg, out pInputMsg);
                f.ShowDialog();
                f.Dispose();
                // The delete goes ahead only when pInputMsg equals GVar.PTM.Sel.Confirmation. Any
                // other value shows "InValid Key." and deletes nothing.
                if (pInputMsg != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }

                int i = SpShApp32.ActiveCell.RowIndex;//IDValue
                string TaskID = SpShApp32.ActiveWorksheet.Rows[i][0].DisplayText.ToString();
                if (TaskID == "")
                {
                    return;
                }
                PrjDb.Open();

                // An exception from the delete or the reload is swallowed by the empty catch, so a
                // failed delete shows no message.
                Tasks.DeleteByID(PrjDb, TaskID);
                PopSpShApp32();
                return;
            }
            catch { }
            finally
            {
                PrjDb.Close();
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Any click inside SpShApp31 reloads the edit boxes and the detail view for whichever row
        /// is active after the click.
        /// </summary>
        private void SpShApp31_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                PopSpShApp32();
            }
            catch
            { }
        }
        /// <summary>
        /// Loads the task for SpShApp31's active row and copies L, W, D, quantity and count into
        /// the txtApp3 boxes. btnAppApproval3_Click later parses these same boxes back. ToString
        /// and TryParse both use the current culture, so the values round-trip in the same session.
        /// </summary>
        private void PopSpShApp32()
        {
            SqlConnection PrjDb = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int i = SpShApp31.ActiveCell.RowIndex;//IDValue
                string TaskID = SpShApp31.ActiveWorksheet.Rows[i][0].DisplayText.ToString();
                if (TaskID == "")
                {
                    return;
                }
                PrjDb.Open();
                Task T = DL_A_Tasks.DL_By_ID(PrjDb, TaskID);
                if (T == null)
                {
                    return;
                }
                txtApp3L.Text = T.xL.ToString();
                txtApp3B.Text = T.xW.ToString();
                txtApp3D.Text = T.xD.ToString();
                txtApp3Qty.Text = T.xQuantity.ToString();
                txtApp3No.Text = T.xNo.ToString();

                // The detail view is refreshed only after the task is found. A blank ID or an
                // unknown task leaves the boxes holding the previous row's values.
                xPopDPRApp32(PrjDb, TaskID);

                return;
            }
            catch { }
            finally
            {
                PrjDb.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads every task for phase gCur.PhID2 on mDate1, with an empty final filter, and passes
        /// the list to xPopSpSh. xFlag controls which columns are hidden.
        /// </summary>
        private void xPopSpShDay(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, string xFlag)
        {                     //Populates Daily Plan ie DatePlan
            try
            {
                List<CQBClasses.Task> AllTaskList = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID2, mDate1.ToString("yyyyMMdd"), "");
                xPopSpSh(xWB, AllTaskList, xFlag);
            }
            catch { }
        }
        /// <summary>
        /// Writes to the workbook's active worksheet: the header goes in row 0, and task j goes in
        /// row j + 1. For example, three tasks fill rows 1 to 3.
        /// </summary>
        private void xPopSpSh(DevExpress.Spreadsheet.IWorkbook xWB, List<CQBClasses.Task> xLst, string xFlag)
        {  //Populates Daily Plan ie DatePlan in Green color
            try
            {
                xWB.BeginUpdate();
                int R = 0;
                DevExpress.Spreadsheet.Worksheet mSheet = xWB.Worksheets.ActiveWorksheet;
                mSheet.GetUsedRange().Clear();
                // The header must be written first, because xPopDPRCols sorts mLstPhDtl, and
                // xPopDPRRow reads phase detail values in that sorted order.
                xPopDPRCols(mSheet, xFlag);
                DevExpress.Spreadsheet.Row row = mSheet.Rows[R];

                for (int j = 0; j < xLst.Count; j++)
                {
                    R = R + 1; //Row number
                    row = mSheet.Rows[R];
                    xPopDPRRow(row, xLst[j], xFlag);
                    // The green colour is set after the values, so it covers the whole written
                    // row.
                    row.Font.Color = System.Drawing.Color.Green;
                }
                return;
            }
            catch
            { return; }
            finally
            {
                // EndUpdate runs in finally, so it is paired with BeginUpdate even when a row
                // throws.
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Uses the same layout as xPopSpSh but always writes to a sheet named "ErrorList", adding
        /// that sheet when absent. It colours rows red and does not make the sheet active.
        /// </summary>
        private void xPopSPSHInValid(DevExpress.Spreadsheet.IWorkbook xWB, List<CQBClasses.Task> xLst, string HideColFlag)
        {  //Populates InValid Records
            try
            {
                xWB.BeginUpdate();
                string mWSN = "ErrorList";
                if (!xWB.Worksheets.Contains(mWSN))
                {
                    xWB.Worksheets.Add(mWSN);
                }

                DevExpress.Spreadsheet.Worksheet mSheet = xWB.Worksheets[mWSN];
                mSheet.GetUsedRange().Clear();

                int R = 0;
                mSheet.GetUsedRange().Clear();
                xPopDPRCols(mSheet, HideColFlag);
                DevExpress.Spreadsheet.Row row = mSheet.Rows[R];

                for (int j = 0; j < xLst.Count; j++)
                {
                    R = R + 1; //Row number
                    row = mSheet.Rows[R];
                    xPopDPRRow(row, xLst[j], HideColFlag);
                    row.Font.Color = System.Drawing.Color.Red;
                }

                return;
            }
            catch
            { return; }
            finally
            {
                xWB.EndUpdate();
            }

        }
        /// <summary>
        /// Writes the header row. Fourteen fixed columns (0–13) come first, then one column per
        /// mLstPhDtl entry, then ten approval and audit columns. For example, with 3 phase details
        /// (xD = 3), "Approval 1" lands in column 17 and the two LatLong headers in columns 25 and
        /// 26.
        /// </summary>
        private void xPopDPRCols(DevExpress.Spreadsheet.Worksheet xWS, string HideColFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row row = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                // FreezeRows(0) keeps the header row in view while the sheet scrolls.
                xWS.FreezeRows(0);//Row 0 is frozen;Rows upto 0 not scrollable
                //0xID 1Date 2STType 3STruncture 4WorkFront 5Item 
                //6Activity 7ItemComposition 8Quantity 9L 10W 11D 12No 13Remark
                row[0].Value = "xID";
                row[1].Value = "Date";
                row[2].Value = "ST Type";
                row[3].Value = "Locations";
                row[4].Value = "WorkFront";
                row[5].Value = "Item";
                row[6].Value = "Activity";
                row[7].Value = "Item Composition";
                row[8].Value = "Quantity";
                row[9].Value = "Length";
                row[10].Value = "Width";
                row[11].Value = "Depth";
                row[12].Value = "No";
                row[13].Value = "Remark";
                // The sort replaces the shared field, so every later user of mLstPhDtl, including
                // xPopDPRRow, sees the xColName order. Header names and row values line up only
                // while both use this order.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                int xD = mLstPhDtl.Count;
                for (int i = 0; i < xD; i++)
                {
                    row[14 + i].Value = mLstPhDtl[i].xName;
                }
                // Phase detail columns start at 14
                row[14 + xD].Value = "Approval 1";
                row[15 + xD].Value = "Approval 2";
                row[16 + xD].Value = "Approval";
                row[17 + xD].Value = "AppRemark 1";
                row[18 + xD].Value = "AppRemark 2";
                row[19 + xD].Value = "AppRemark-3";

                row[20 + xD].Value = "Time Stamp";
                row[21 + xD].Value = "Data Entered By";
                row[22 + xD].Value = "LatLong";
                row[23 + xD].Value = "LatLong";
                xWS.Columns[0].Visible = false;//xID
                // The default width applies to every column first. The columns listed after it are
                // then narrowed.
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[8].Width = 300;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                xWS.Columns[12].Width = 200;
                

                // This block sits outside the else-if chain below. "DataEntry" hides the Date
                // column and the ten columns from 14+xD to 23+xD, which is every column after the
                // phase details, and then matches none of the later branches.
                if (HideColFlag == "DataEntry")//flag
                {
                    xWS.Columns[1].Visible = false;

                    for (int i = 0; i < 10; i++)
                    {
                        xWS.Columns[14 + xD + i].Visible = false;
                    }

                }
                // "DPR" hides only the Date column and leaves the approval and audit columns as
                // they are.
                if (HideColFlag == "DPR")//flag
                {
                    xWS.Columns[1].Visible = false;
                }
                else if (HideColFlag == "App12")//flag
                {
                    xWS.Columns[14 + xD].Visible = true;
                    xWS.Columns[15 + xD].Visible = true;
                    xWS.Columns[16 + xD].Visible = true;
                    xWS.Columns[17 + xD].Visible = true;
                    xWS.Columns[18 + xD].Visible = true;
                }
                else if (HideColFlag == "App3")//flag
                {
                    xWS.Columns[14 + xD].Visible = true;
                    xWS.Columns[15 + xD].Visible = true;
                    xWS.Columns[16 + xD].Visible = true;
                    xWS.Columns[17 + xD].Visible = true;
                    xWS.Columns[18 + xD].Visible = true;
                    xWS.Columns[19 + xD].Visible = false; //Just for Display
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills one row in the column order set by xPopDPRCols. Names are resolved from the stored
        /// IDs through lookups, and a lookup that fails leaves its cell blank.
        /// </summary>
        private void xPopDPRRow(DevExpress.Spreadsheet.Row xRow, CQBClasses.Task xT, string Flag)
        {
            //two places using This Function xPopSpSh & xPopSPSHInValid
            try
            {

                xRow[0].Value = xT.xID;
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
                DrareRel.STType ST = new DrareRel.STType();
                // The structure type is looked up from the first three characters of xSTId, and
                // the structure itself from the full ID. An ID of three characters or fewer gets
                // no type name.
                if (xT.xSTId.Length > 3 && STTypes.xGetByID(xT.xSTId.Substring(0, 3), out ST))
                {   //BC00001003
                    xRow[2].Value = ST.xName;
                }

                DrareRel.Structure Str = new DrareRel.Structure();
                if (Structures.GetByID(xT.xSTId, out Str))
                {
                    xRow[3].Value = Str.xName;
                }
                xRow[4].Value = WorkFronts.xGetNameFromID(xT.xWFID9); ;

                // A 9-character item ID fills both the Item and Activity columns from the same ID.
                // With 12 characters, Item uses the first nine and Activity uses all twelve. A
                // null ID or any other length leaves both blank.
                if (xT.xItemID != null && xT.xItemID.Length == 9)
                {
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);

                    xRow[6].Value = Resources.xGetNameFromID(xT.xItemID);
                }
                else if (xT.xItemID != null && xT.xItemID.Length == 12)
                {
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));

                    xRow[6].Value = Resources.xGetNameFromID(xT.xItemID);
                }
                xRow[7].Value = xT.xCompositionName;

                xRow[8].Value = xT.xQuantity;//8Quantity
                xRow[9].Value = xT.xL;
                xRow[10].Value = xT.xW;
                xRow[11].Value = xT.xD;
                xRow[12].Value = xT.xNo;
                xRow[13].Value = xT.xRemark;
                // Phase detail values start at column 14, matching where xPopDPRCols placed their
                // headers.
                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 14);

                int xD = mLstPhDtl.Count;

                // A 9-character approver ID is resolved through Processors and a 6-character one
                // through MyBookUsers. Any other length leaves the cell blank. A null xApproval1
                // throws here, and the catch leaves the rest of the row empty.
                if (xT.xApproval1.Length == 9)
                {
                    xRow[14 + xD].Value = Processors.xGetNameFromID(xT.xApproval1);
                }
                else if (xT.xApproval1.Length == 6)
                {
                    xRow[14 + xD].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                }

                if (xT.xApproval2.Length == 9)
                {
                    xRow[15 + xD].Value = Processors.xGetNameFromID(xT.xApproval2);
                }
                else if (xT.xApproval2.Length == 6)
                {
                    xRow[15 + xD].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
                }

                xRow[16 + xD].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
                xRow[17 + xD].Value = xT.xAppRemark1;
                xRow[18 + xD].Value = xT.xAppRemark2;
                xRow[19 + xD].Value = xT.xAppRemark3;

                xRow[20 + xD].Value = xT.xTimeStamp;
                // The person who entered the data is resolved with the same rule: 9 characters
                // through Processors, 6 characters through MyBookUsers.
                if (xT.xUserId.Length == 9)
                {
                    xRow[21 + xD].Value = Processors.xGetNameFromID(xT.xUserId);
                }
                else if (xT.xUserId.Length == 6)
                {
                    xRow[21 + xD].Value = MyBookUsers.xGetNameFromID(xT.xUserId);
                }

                xRow[22 + xD].Value = xT.xLatLong;
                // The raw text stays in column 22+xD. For "12.5,77.3", lat is 12.5 and lon is
                // 77.3, and the nearest CH goes in column 23+xD. A part that does not parse
                // becomes 0. Text without a comma leaves column 23+xD empty.
                List<string> LatLonge = xT.xLatLong.Split(',').ToList();
                if (LatLonge.Count > 1)
                {
                    double lat = 0;
                    double lon = 0;
                    double.TryParse(LatLonge[0], out lat);
                    double.TryParse(LatLonge[1], out lon);
                    xRow[23 + xD].Value = ChNEs.GetNearestCH(lat, lon).CH.ToString();
                }

            }
            catch { }
        }
        /// <summary>
        /// Adds a "Save File" item to the SPSCRep context menu each time the menu opens.
        /// </summary>
        void SPSCRep_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem insertColumnItem;
                insertColumnItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCRep_ClickHandler));
                e.Menu.Items.Add(insertColumnItem);
            }
            catch
            { }
        }

        public void SPSCRep_ClickHandler(Object sender, EventArgs e)
        {
            try
            {
                // BackUpFiles is called with the same name before the save, which then overwrites
                // the file in GVar.Path.DataFile. The file name is the current phase's name
                // followed by "ShowBy.xls".
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID2) + "ShowBy.xls");
                string mFile = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "ShowBy.xls";
                SPSCRep.Document.SaveDocument(mFile);
                ProcessStartInfo StI = new ProcessStartInfo(mFile);
                // UseShellExecute opens the saved file in whatever program is associated with
                // .xls. Any failure is swallowed.
                StI.UseShellExecute = true;
                Process.Start(StI);
            }
            catch { }
        }
        private void SPSCWC_PopupMenuShowing_1(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem insertColumnItem;
                insertColumnItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCWC_ClickHandler));
                e.Menu.Items.Add(insertColumnItem);
            }
            catch
            { }
        }
        /// <summary>
        /// Works like SPSCRep_ClickHandler, but for SPSCWC and with the fixed file name
        /// "STRWC.xls".
        /// </summary>
        public void SPSCWC_ClickHandler(Object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("STRWC.xls");
                string mFile = GVar.Path.DataFile + "STRWC.xls";
                SPSCWC.Document.SaveDocument(mFile);
                ProcessStartInfo StI = new ProcessStartInfo(mFile);
                StI.UseShellExecute = true;
                Process.Start(StI);
            }
            catch { }
        }

        /// <summary>
        /// Picks which SpShReConn worksheet to activate from the selected tree node. No node, or
        /// the root, gives "Sheet1". A level-1 node gives its own text, and a level-2 node gives
        /// its parent's text. A deeper node leaves the name empty.
        /// </summary>
        private void TVReConnItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                try
                {
                    string SName = "";
                    if (TVReConnItem.SelectedNode == null || TVReConnItem.SelectedNode.Level == 0)
                    {
                        SName = "Sheet1";
                    }
                    else if (TVReConnItem.SelectedNode.Level == 1)
                    {
                        //ST truncture name is taken and Not ST Type
                        SName = TVReConnItem.SelectedNode.Text;
                    }
                    else if (TVReConnItem.SelectedNode.Level == 2)
                    {
                        SName = TVReConnItem.SelectedNode.Parent.Text;
                    }
                    SName = PTMFunctions.xRemoveUnwantedChar(SName);
                    // After unwanted characters are removed, the name is cut to 30 characters,
                    // within Excel's 31-character limit on sheet names.
                    if (SName.Length > 30)
                    {
                        SName = SName.Substring(0, 30);
                    }
                    // CheckWSExists is called before the sheet is looked up by name. If that
                    // lookup fails, the empty catch leaves the current sheet active.
                    DevExp.CheckWSExists(SpShReConn.Document, SName);
                    SpShReConn.Document.Worksheets.ActiveWorksheet = SpShReConn.Document.Worksheets[SName];
                }
                catch
                {
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads a chosen file into SpShDPR and then runs xReadNonLinLineInValid on it, with the
        /// current phase and the sorted mLstPhDtl. The task it returns through T is not used
        /// further here.
        /// </summary>
        private void btnDPRValidate_Click(object sender, EventArgs e)
        {
            try
            {

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    string mFile = mOpenFile.FileName;

                    this.Cursor = Cursors.WaitCursor;
                    Task T = new Task();

                    SpShDPR.BeginUpdate();
                    PTMFunctions.OpenFile(mFile, SpShDPR);
                    Tasks_DPR_ReadWrite.xReadNonLinLineInValid(SpShDPR.Document, gCur.PhID2, mLstPhDtl, out T);

                    return;
                }
            }
            catch { }
            finally
            {
                SpShDPR.EndUpdate();
            }
        }

        private void cmbAln_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection keeps the previous gCur.WFID3, but that value is still written
                // to the per-user registry under "WFID3".
                if (cmbAln.SelectedItem != null)
                {
                    gCur.WFID3 = ((KeyValuePair<string, string>)cmbAln.SelectedItem).Key;
                }
                Application.UserAppDataRegistry.SetValue("WFID3", gCur.WFID3);
            }
            catch { }
        }

        /// <summary>
        /// Loads the tasks for mDate1 under phase gCur.PhID2 and writes them to SpShDPR's active
        /// sheet in green. The "DPR" flag hides the Date column.
        /// </summary>
        private void btnDEDayEntries_Click(object sender, EventArgs e)
        {
            SqlConnection PrjDb = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                PrjDb.Open();
                List<CQBClasses.Task> xList = DL_A_Tasks.AI_AllAln_Day_CHAll(PrjDb, gCur.PhID2, mDate1.ToString("yyyyMMdd"), "");
                xPopSpSh(SpShDPR.Document, xList.ToList(), "DPR");
                return;
            }
            catch { }
            finally
            {
                PrjDb.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
