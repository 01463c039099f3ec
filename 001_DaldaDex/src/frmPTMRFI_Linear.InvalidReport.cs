/*
 * Lists invalid task records for the current phase in a spreadsheet, deletes them from the
 * database on request, and saves spreadsheet contents to files that are then opened through the
 * shell. btnInValidWFItem_Click queries tasks whose item ID or work-front ID is missing from lists
 * taken from Resources and WorkFronts. PopInValid writes those tasks to the active sheet of
 * SpShIV, putting an "X"-prefixed ID in a hidden first column. btnInValDel_Click reads those
 * prefixed IDs back and deletes the matching tasks only after a typed confirmation. Other handlers
 * recolour tree nodes, move mDate1 by one day, add a save item to a context menu and fill a
 * "Report" sheet from filtered data.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class frmPTMRFI_Linear : Form
    {
    /// <summary>
    /// Saves SpShIV to the data folder as the phase name plus "-InValidWFItem.xls" and opens the
    /// file with its default shell program. BackUpFiles is called with the same name before saving.
    /// Any failure is swallowed and nothing is reported.
    /// </summary>
    public void SSCInValidItemWF_ClickHandler(object sender, EventArgs e)
    {
        try
        {
            CQBClasses.BCFunctions.BackUpFiles(Phases.xGetNameFromID(DaldaDex.gCur.PhID1) + "-InValidWFItem.xls");
            string fileName = CQBClasses.GVar.Path.DataFile + Phases.xGetNameFromID(DaldaDex.gCur.PhID1) + "-InValidWFItem.xls";
            SpShIV.Document.SaveDocument(fileName);
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
        }
        catch
        {
        }
    }
    /// <summary>
    /// Walks a three-level tree. For each second-level node it fetches the items tied to that
    /// node's Name and keeps those starting on or before the month. Third-level nodes whose Name is
    /// in that set turn blue and their parents expand; all others turn black. Collapsing first
    /// means only matching branches end up open.
    /// </summary>
    private void HighLiteReConTasks(TreeView TV, string xMonth)
    {
        try
        {
            // The month is compared as a number with the first six characters of each xDateFrom,
            // so both must be digits in the same layout. A non-numeric value throws here, and the
            // catch leaves the tree unchanged.
            int xxMonth = Convert.ToInt32(xMonth);
            TV.CollapseAll();
            for (int i = 0; i < TV.Nodes.Count; i++)
            {
                TreeNode Node1 = TV.Nodes[i];

                for (int k = 0; k < Node1.Nodes.Count; k++)
                {
                    TreeNode Node2 = Node1.Nodes[k];
                    
                    // Example: xMonth "202403" keeps an item whose xDateFrom starts "202402"
                    // (202402 <= 202403) and drops one starting "202404". The query runs once per
                    // second-level node.
                    List<string> lstWF = MultiTasks.DL_AllI_SWF(null, gCur.PhID1, Node2.Name).FindAll(p => Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth).Select(p => p.xItemID).ToList();

                    for (int j = 0; j < Node2.Nodes.Count; j++)
                    {
                        TreeNode Node3 = Node2.Nodes[j];
                        if (lstWF.Contains(Node3.Name))
                        {
                            Node3.ForeColor = Color.Blue;
                            if (!Node1.IsExpanded) { Node1.Expand(); }
                            if (!Node2.IsExpanded) { Node2.Expand(); }
                        }
                        else
                        {
                            Node3.ForeColor = Color.Black;
                        }
                    }
                    
                }
            }
        }
        catch
        {

        }
    }
    /// <summary>
    /// Loads the current phase and runs ReConciliation.xValidateDPR for mMonth with the flag true.
    /// If a sheet named "IV_" plus the phase name then exists in SpShIV, it becomes the active
    /// sheet.
    /// </summary>
    private void btnShowInValid_Click(object sender, EventArgs e)
        {

            Cursor = Cursors.WaitCursor;
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            DBConn.Open();
            try
            {
                Phase xPh = new Phase();
                if (!Phases.xGetByID(gCur.PhID1, out xPh))
                {
                    // Returning here still runs the finally block, which restores the cursor, ends
                    // the update and closes the connection.
                    return;
                }
                ReConciliation.xValidateDPR(DBConn, xPh, mMonth,true);

                string xTabName = "IV_"+ xPh.xName;
                if (SpShIV.Document.Worksheets.Contains(xTabName))
                {
                    SpShIV.Document.Worksheets.ActiveWorksheet=SpShIV.Document.Worksheets[xTabName];
                }

            }
            catch
            { }
            finally
            {
                Cursor = Cursors.Default;
                SpShIV.Document.EndUpdate();
                DBConn.Close();
            }
        }
        private void btnInValDel_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                List<string> lstDPRID = new List<string>();
                CellRange usedRange = SpShIV.ActiveWorksheet.GetUsedRange();
                // Only rows whose first cell starts with "X" (the marker PopInValid puts on task
                // IDs) contribute their ID minus that prefix. The "xID" header and blank cells are
                // therefore skipped.
                for (int i = usedRange.TopRowIndex; i <= usedRange.BottomRowIndex; i++)
                {
                    Row Row = SpShIV.ActiveWorksheet.Rows[i];
                    string yDPRID = Row[0].Value.ToString();
                    if (yDPRID.Length > 0)
                    {
                        if (yDPRID.Substring(0, 1) == "X")
                        { lstDPRID.Add(yDPRID.Substring(1)); }
                    }
                }

                string xPrompt = "Invalid Data Will Be Deleted , Do You Wish To Delete";
                string xConfirmation = "DeleteInValidDPR";
                // The form's constructor sets xConfirmation through its out parameter. Deletion
                // goes ahead only if that text equals GVar.PTM.Sel.Confirmation compared in lower
                // case. Otherwise the return leaves both the database and the sheet untouched.
                frmPTMSel_Confirmation frmCon = new frmPTMSel_Confirmation(xPrompt, out xConfirmation);
                frmCon.ShowDialog();
                frmCon.Dispose();
                if (xConfirmation.ToLower() != GVar.PTM.Sel.Confirmation.ToLower())
                {
                    return;
                }
                Tasks.DeleteByLstID(DBConn, gCur.PhID1, lstDPRID);

                // The listing is cleared only after the delete call returns, so a throw in
                // deletion leaves the rows on screen.
                SpShIV.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch { }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Builds one list of suspect tasks from two queries, each limited to rows with xSTId
        /// shorter than 9 characters. The first finds tasks whose xItemID is not among the valid
        /// resource IDs; the second finds tasks whose xWFID9 is not among the work fronts under
        /// gCur.WFID3. The combined list goes to PopInValid.
        /// </summary>
        private void btnInValidWFItem_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                List<Task> lstTask = new List<Task>();

                // Only IDs that start with "1" and are all digits are kept, and they are joined
                // unquoted into the NOT IN list.
                List<string> lstxxID1 = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "1" && p.xID.All(char.IsDigit)).Select(p => p.xID).ToList();
                // An empty list skips the query, because NOT IN() with nothing inside is not valid
                // SQL.
                if (lstxxID1.Count > 0)
                {
                    string xLstxxID1 = string.Empty;
                    // The loop builds ",101,102" and Substring(1) drops the leading comma, giving
                    // "101,102".
                    for (int i = 0; i < lstxxID1.Count; i++)
                    {
                        xLstxxID1 += "," + lstxxID1[i];
                    }
                    string mySQLText = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) < 9 AND xItemID NOT IN(" + xLstxxID1.Substring(1) + ") ";
                    lstTask.AddRange(DL_A_Tasks.ExecuteCmd(DBConn, mySQLText));
                }

                List<string> lstxWFID = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xID.Substring(0, 1) == "1" && p.xID.All(char.IsDigit)).Select(p => p.xID).ToList();
                if (lstxWFID.Count > 0)
                {
                    string xLstxWFID = string.Empty;
                    for (int i = 0; i < lstxWFID.Count; i++)
                    {
                        xLstxWFID += "," + lstxWFID[i];
                    }
                    string mySQLText = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) < 9 AND xWFID9 NOT IN(" + xLstxWFID.Substring(1) + ") ";
                    // A task that fails both checks is added by both queries, so it appears on two
                    // rows.
                    lstTask.AddRange(DL_A_Tasks.ExecuteCmd(DBConn, mySQLText));
                }

                PopInValid(SpShIV.Document, lstTask);
            }
            catch { }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Clears the active sheet and writes a bold header: fixed columns 0–13, then one column
        /// per mLstPhDtl entry ordered by xColName. Each task then gets one red row, starting at
        /// row 1.
        /// </summary>
        private void PopInValid(IWorkbook xWB, List<Task> xLst)
        {
            try
            {
                xWB.BeginUpdate();
                int xRow = 0;
                Worksheet XWS = xWB.Worksheets.ActiveWorksheet;
                XWS.GetUsedRange().Clear();


                XWS.GetUsedRange().Clear();
                Row XRow = XWS.Rows[0];
                XWS.Rows[0].Font.Bold = true;
                XWS.FreezeRows(0);

                XRow[0].Value = "xID";
                XRow[1].Value = "CH From";
                XRow[2].Value = "CH To";
                XRow[3].Value = "WorkFront";
                XRow[4].Value = "Item";
                XRow[5].Value = "Activity";
                XRow[6].Value = "Item Composition";
                XRow[7].Value = "Quantity";
                XRow[8].Value = "Length";
                XRow[9].Value = "Width";
                XRow[10].Value = "Depth";
                XRow[11].Value = "No";
                XRow[12].Value = "Remark";
                XRow[13].Value = "User";

                // The sorted list is stored back into mLstPhDtl, so xPopPhDtlsValues fills column
                // 14 onward in the same order as the header.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    XRow[14 + i].Value = mLstPhDtl[i].xName;
                }

                // Column 0 holds the "X"-prefixed ID that btnInValDel_Click reads back, so it
                // stays in the sheet while hidden from view.
                XWS.Columns[0].Visible = false;
                XWS.Columns[1].Width = 300;
                XWS.Columns[2].Width = 300;
                XWS.Columns[7].Width = 300;
                XWS.DefaultColumnWidth = 500;
                XWS.Columns[8].Width = 200;
                XWS.Columns[9].Width = 200;
                XWS.Columns[10].Width = 200;
                XWS.Columns[11].Width = 200;
                Row Row = XWS.Rows[0];

                for (int k = 0; k < xLst.Count; k++)
                {
                    xRow++;
                    Row = XWS.Rows[xRow];
                    Row[0].Value = "X" + xLst[k].xID;
                    Row[1].Value = xLst[k].xKMtrFrom;
                    Row[2].Value = xLst[k].xKMtrTo;
                    Row[3].Value = WorkFronts.xGetNameFromID(xLst[k].xWFID9);
                    // A 9-character item ID fills Item and Activity with the same name. For a
                    // 12-character ID, the first 9 characters name the Item and the full ID names
                    // the Activity. IDs of any other length leave both cells empty.
                    if (xLst[k].xItemID.Length == 9)
                    {
                        Row[4].Value = Resources.xGetNameFromID(xLst[k].xItemID);
                        Row[5].Value = Row[4].Value.ToString();
                    }
                    if (xLst[k].xItemID.Length == 12)
                    {
                        Row[4].Value = Resources.xGetNameFromID(xLst[k].xItemID.Substring(0, 9));
                        Row[5].Value = Resources.xGetNameFromID(xLst[k].xItemID);
                    }

                    Row[6].Value = xLst[k].xCompositionName;
                    Row[7].Value = xLst[k].xQuantity;
                    Row[8].Value = xLst[k].xL;
                    Row[9].Value = xLst[k].xW;
                    Row[10].Value = xLst[k].xD;
                    Row[11].Value = xLst[k].xNo;
                    Row[12].Value = xLst[k].xRemark;
                    Row[13].Value = MyBookUsers.xGetNameFromID(xLst[k].xUserId);
                    DPRFunctions.xPopPhDtlsValues(Row, xLst[k], mLstPhDtl, 14);
                    Row.Font.Color = Color.Red;
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// AddDays throws at the DateTime limits; the catch then leaves mDate1 unchanged.
        /// </summary>
        private void PreDate()
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
            }
            catch
            { }
        }

        private void NextDate()
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
            }
            catch
            { }

        }




        #region PopupMenu
        /// <summary>
        /// Adds a "Save File" entry, wired to SPSCShowBy_ClickHandler, each time the spreadsheet's
        /// context menu opens.
        /// </summary>
        void SPSCShowBy_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem ssSave
                    = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCShowBy_ClickHandler));
                e.Menu.Items.Add(ssSave);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves SPSCRep as the phase name plus "ShowBy.xls" in the data folder, calls BackUpFiles
        /// with that name first, and opens the file with its default shell program.
        /// </summary>
        public void SPSCShowBy_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1) + "ShowBy.xls");
                string fileName = CQBClasses.GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID1) + "ShowBy.xls";
                SPSCRep.Document.SaveDocument(fileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        #endregion



        /// <summary>
        /// Works out date and chainage bounds, loads matching tasks through xGetData with the
        /// combined filter suffixes, and writes them to the "Report" sheet of SPSCRep, which is
        /// then made active. EndUpdate in finally runs even when a step throws.
        /// </summary>
        private void PopDPRRep(SqlConnection DBConn)
        {

            try
            {
                SPSCRep.BeginUpdate();


                

                string xDateFrom = "";
                string xDateTo = "";
                double xRDFrom = DaldaDex.gCur.RDFrom;
                double xRDTo = DaldaDex.gCur.RDTo;

                // With "Day" only xDateFrom is set, as yyyyMMdd; with "Month" it is set as yyyyMM.
                // Only "Range" fills both bounds, from gCur. Any other mDateRange leaves both
                // empty.
                if (mDateRange == "Day")
                {
                    xDateFrom = mDate1.ToString("yyyyMMdd");
                }
                else if (mDateRange == "Month")
                {
                    xDateFrom = mDate1.ToString("yyyyMM");

                }
                else if (mDateRange == "Range")
                {
                    xDateFrom = DaldaDex.gCur.DateFrom;
                    xDateTo = DaldaDex.gCur.DateTo;

                }
                if (mCHRange == "Range")
                {
                    xRDFrom = DaldaDex.gCur.RDFrom;
                    xRDTo = DaldaDex.gCur.RDTo;

                }

                string xStr = xGetFilterDataSuffix1() + xGetFilterDataSuffix2();

                List<Task> lstT = xGetData(DBConn, xDateFrom, xDateTo, xRDFrom, xRDTo, xStr);


                DevExp.CheckWSExists(SPSCRep.Document, "Report");
                xPopSPSH(SPSCRep.Document, lstT, "Report");
                SPSCRep.Document.Worksheets.ActiveWorksheet = SPSCRep.Document.Worksheets["Report"];
            }
            catch { }
            finally
            {
                SPSCRep.EndUpdate();
            }
        }
    }
}
