/*
 * Runs the reconciliation and invalid-record views of the form on DevExpress spreadsheet controls,
 * and builds the daily progress report sheet. Most handlers open a SQL connection from the project
 * connection string, call into ReConciliation, Tasks or DL_A_Tasks, and write the results into
 * SPSCReCon, SpShIV or SPSCRep. PopInValid writes each invalid task's ID as "X" plus the ID into a
 * hidden first column, and btnInValDel_Click later reads those cells back to choose which records
 * to delete, so the two depend on the same layout. The "Save File" handlers back up a file, save a
 * sheet under the phase name in the data folder and open it with the shell. Failures inside the
 * try blocks land in empty catch blocks, so the user sees no message.
 */
using CQBClasses;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace DaldaDex
{
    public partial class frmPTM_DPR_Linear : Form
    {
        #region [ ReConciliation ]

        /// <summary>
        /// Saves the reconciliation workbook as the phase name plus "-ReCon.xls" in the data
        /// folder, after the backup call, and then opens the file with the program the shell
        /// associates with it.
        /// </summary>
        public void SPSCReCon_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1));
                string xFileName = CQBClasses.GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID1) + "-ReCon.xls";
                this.SPSCReCon.Document.SaveDocument(xFileName);                
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }

        }
        private void btnReConStripChartSISWF_Click(object sender, EventArgs e)
        {
            // The connection is created before the try block so that the finally block can close
            // it on every path, including the early return after xCallReCon.
            Microsoft.Data.SqlClient.SqlConnection DBConn;
            DBConn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // When xCallReCon reports false, nothing is charted; the finally block still
                // resets the cursor and closes the connection.
                if (!xCallReCon(DBConn)) return;
                               
                // The selected tree node's Name is used as the resource ID; with no node selected
                // this throws and the empty catch ends the handler.
                string xItemID = TVReConItems.SelectedNode.Name;

                List<CQBClasses.Resource> Lst = new List<CQBClasses.Resource>();
                Lst.Add(DaldaDex.Resources.xGetByID(xItemID));
                // Passes a one-element list, so the strip chart covers only the selected resource
                // for the current phase.
                ReConciliation.xGen_StripChart_Lin(this.SPSCReCon.Document, gCur.PhID1, Lst);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                DBConn.Close();
            }
        }
        private void SSCInValidItemWF_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // Runs each time the menu opens, adding a "Save File" entry wired to the handler
                // below.
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(this.SSCInValidItemWF_ClickHandler));
                e.Menu.Items.Add(xItem);
            }
            catch
            {
            }
        }
        public void SSCInValidItemWF_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // The backup name carries the same "-InValidWFItem.xls" suffix as the file that is
                // then saved from SpShIV.
                CQBClasses.BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1) + "-InValidWFItem.xls");
                string xFileName = CQBClasses.GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID1) + "-InValidWFItem.xls";
                this.SpShIV.Document.SaveDocument(xFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Expects a three-level tree. The Name of each second-level node is passed as the key to
        /// MultiTasks.DL_AllI_SWF. The Name of each third-level node is matched against the
        /// returned item IDs. xMonth must parse as an integer to compare against the first six
        /// characters of each task's xDateFrom.
        /// </summary>
        private void HighLiteReConTasks(TreeView TV, string xMonth)
        {
            try
            {
                int xxMonth = Convert.ToInt32(xMonth);
                // Collapsing first means that only branches holding a matching item end up
                // expanded.
                TV.CollapseAll();
                for (int i = 0; i < TV.Nodes.Count; i++)
                {
                    TreeNode n1 = TV.Nodes[i];
                    for (int j = 0; j < n1.Nodes.Count; j++)
                    {
                        TreeNode n2 = n1.Nodes[j];
                        // Queries once per second-level node and keeps a task only if the
                        // six-character prefix of its xDateFrom is numerically not greater than
                        // xMonth.
                        List<string> xLst = MultiTasks.DL_AllI_SWF(null, gCur.PhID1, n2.Name)
                            .FindAll(p => Convert.ToInt32(p.xDateFrom.Substring(0, 6)) <= xxMonth)
                            .Select(p => p.xItemID)
                            .ToList();

                        for (int k = 0; k < n2.Nodes.Count; k++)
                        {
                            TreeNode n3 = n2.Nodes[k];
                            // Matching items turn blue and expand their parent and grandparent.
                            // Every other item is reset to black, so colours from an earlier month
                            // do not linger.
                            if (xLst.Contains(n3.Name))
                            {
                                n3.ForeColor = System.Drawing.Color.Blue;
                                if (!n1.IsExpanded) n1.Expand();
                                if (!n2.IsExpanded) n2.Expand();
                            }
                            else
                            {
                                n3.ForeColor = System.Drawing.Color.Black;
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
        /// The connection is opened before the try block, so an open failure is not caught here.
        /// </summary>
        private void btnShowInValid_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Microsoft.Data.SqlClient.SqlConnection DBConn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            DBConn.Open();
            try
            {
                
                CQBClasses.Phase xPhase = new Phase();
                // If the phase ID is not found, returns before validating; the finally block still
                // runs.
                if (!Phases.xGetByID(gCur.PhID1, out xPhase)) return;

                // Validates the progress records of the phase for mMonth. The true flag is passed
                // as given.
                ReConciliation.xValidateDPR(DBConn, xPhase, mMonth, true);
                string WSName = "IV_" + xPhase.xName;
                // Switches to the "IV_" plus phase-name sheet only when it exists; otherwise the
                // active sheet stays as it was.
                if (this.SpShIV.Document.Worksheets.Contains(WSName))
                    this.SpShIV.Document.Worksheets.ActiveWorksheet = this.SpShIV.Document.Worksheets[WSName];
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.SpShIV.Document.EndUpdate();
                DBConn.Close();
            }
        }
        private void btnInValDel_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection DBConn;
            DBConn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                List<string> xLst = new List<string>();
                // Scans every used row of the active sheet and collects the cells in column 0 that
                // start with an uppercase "X", with the prefix removed. For example, "X1234"
                // yields "1234". The header cell "xID" starts with a lowercase x and is skipped by
                // this case-sensitive check.
                DevExpress.Spreadsheet.CellRange xRange = this.SpShIV.ActiveWorksheet.GetUsedRange();
                for (int i = xRange.TopRowIndex; i <= xRange.BottomRowIndex; i++)
                {
                    string x = this.SpShIV.ActiveWorksheet.Rows[i][0].Value.ToString();
                    if (x.Length > 0 && x.Substring(0, 1) == "X")
                    {
                        xLst.Add(x.Substring(1));
                    }
                }

                string xItem = "Invalid Data Will Be Deleted , Do You Wish To Delete";
                string xConfirm = "DeleteInValidDPR";
                frmPTMSel_Confirmation xfrm = new frmPTMSel_Confirmation(xItem, out xConfirm);
                xfrm.ShowDialog();
                xfrm.Dispose();

                // Deletion goes ahead only if xConfirm equals GVar.PTM.Sel.Confirmation, ignoring
                // case; any other value returns without touching the database.
                if (xConfirm.ToLower() != GVar.PTM.Sel.Confirmation.ToLower()) return;

                Tasks.DeleteByLstID(DBConn, gCur.PhID1, xLst);
                // The sheet is cleared only after Tasks.DeleteByLstID returns, so a failed delete
                // leaves the rows visible.
                this.SpShIV.ActiveWorksheet.GetUsedRange().Clear();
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
        private void btnInValidWFItem_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection DBConn;
            DBConn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                List<CQBClasses.Task> xLst = new List<CQBClasses.Task>();
                // Keeps only resource IDs that start with "1" and are all digits. The first query
                // then finds tasks with xSTId shorter than 9 whose xItemID is not among them.
                List<string> xLst1 = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "1" && p.xID.All(char.IsDigit))
                 .Select(p => p.xID).ToList();
                // With an empty list the query is skipped, because NOT IN() with nothing inside is
                // not valid SQL.
                if (xLst1.Count > 0)
                {
                    string xVal = string.Empty;
                    // Builds the list by prefixing each ID with a comma and dropping the first
                    // character. For example, "101" and "102" become ",101,102" and then
                    // "101,102". The IDs go in unquoted, and the filter above ensures that each
                    // one is digits only.
                    for (int i = 0; i < xLst1.Count; i++)
                        xVal += "," + xLst1[i];
                    string xCmd = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) < 9 AND xItemID NOT IN(" + xVal.Substring(1) + ") ";
                    xLst.AddRange(DL_A_Tasks.ExecuteCmd(DBConn, xCmd));
                }

                // The same pattern applies to the workfront IDs under gCur.WFID3, checked against
                // xWFID9. A task caught by both queries is added twice.
                List<string> xLst2 = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xID.Substring(0, 1) == "1" && p.xID.All(char.IsDigit))
                    .Select(p => p.xID).ToList();

                if (xLst2.Count > 0)
                {
                    string xVal = string.Empty;
                    for (int i = 0; i < xLst2.Count; i++)
                        xVal += "," + xLst2[i];
                    string xCmd = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) < 9 AND xWFID9 NOT IN(" + xVal.Substring(1) + ") ";
                    xLst.AddRange(DL_A_Tasks.ExecuteCmd(DBConn, xCmd));
                }


                // Writes into the active worksheet of SpShIV, which PopInValid clears first.
                PopInValid(this.SpShIV.Document, xLst);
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
        /// <summary>
        /// Lays out a header row at row 0 and one red row per task from row 1 on. Columns 0 to 13
        /// are fixed, and one column per phase detail starts at column 14.
        /// </summary>
        private void PopInValid(DevExpress.Spreadsheet.IWorkbook xWB, List<CQBClasses.Task> xLst)
        {
            try
            {
                xWB.BeginUpdate();
                int xRowOffSet = 0;
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.CellRange xCC = xWS.Rows[0][0];
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;

                // Freezes the top row so the headers stay in view while scrolling.
                xWS.FreezeRows(0);

                xCC = xRow[0]; xCC.Value = "xID";
                xCC = xRow[1]; xCC.Value = "CH From";
                xCC = xRow[2]; xCC.Value = "CH To";
                xCC = xRow[3]; xCC.Value = "WorkFront";
                xCC = xRow[4]; xCC.Value = "Item";
                xCC = xRow[5]; xCC.Value = "Activity";
                xCC = xRow[6]; xCC.Value = "Item Composition";
                xCC = xRow[7]; xCC.Value = "Quantity";
                xCC = xRow[8]; xCC.Value = "Length";
                xCC = xRow[9]; xCC.Value = "Width";
                xCC = xRow[10]; xCC.Value = "Depth";
                xCC = xRow[11]; xCC.Value = "No";
                xCC = xRow[12]; xCC.Value = "Remark";
                xCC = xRow[13]; xCC.Value = "User";

                // The field itself is reassigned in sorted order by xColName, so the headers
                // written below and the values written by xPopPhDtlsValues from column 14 follow
                // the same order.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    xCC = xRow[14 + i]; xCC.Value = mLstPhDtl[i].xName;
                }
                                                                                
                // Column 0 holds the "X" plus ID marker that btnInValDel_Click reads; it is
                // hidden, not removed.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[7].Width = 300;
                // The default width is set after columns 1, 2 and 7 have explicit widths; columns
                // 8 to 11 are set afterwards.
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[8].Width = 200;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;

                xRow = xWS.Rows[0];
                for (int i = 0; i < xLst.Count; i++)
                {
                    CQBClasses.Task xTask = xLst[i];
                    xRowOffSet++;
                    xRow = xWS.Rows[xRowOffSet];
                
                    // The "X" prefix tells btnInValDel_Click that this row is a task to delete.
                    xRow[0].Value = "X" + xTask.xID;
                    xRow[1].Value = xTask.xKMtrFrom;
                    xRow[2].Value = xTask.xKMtrTo;
                    xRow[3].Value = WorkFronts.xGetNameFromID(xTask.xWFID9);
                    // For a 9-character item ID, Item and Activity both show that resource's name.
                    // For a 12-character ID, Item shows the name of its 9-character prefix and
                    // Activity shows the name of the full ID. IDs of any other length leave both
                    // cells blank.
                    if (xTask.xItemID.Length == 9)
                    {
                        xRow[4].Value = DaldaDex.Resources.xGetNameFromID(xTask.xItemID);
                        xRow[5].Value = xRow[4].Value.ToString();
                    }

                    if (xTask.xItemID.Length == 12)
                    {
                        xRow[4].Value = DaldaDex.Resources.xGetNameFromID(xTask.xItemID.Substring(0, 9));
                        xRow[5].Value = DaldaDex.Resources.xGetNameFromID(xTask.xItemID);
                    }

                    xRow[6].Value = xTask.xCompositionName;
                    xRow[7].Value = xTask.xQuantity;
                    xRow[8].Value = xTask.xL;
                    xRow[9].Value = xTask.xW;
                    xRow[10].Value = xTask.xD;
                    xRow[11].Value = xTask.xNo;
                    xRow[12].Value = xTask.xRemark;
                    xRow[13].Value = MyBookUsers.xGetNameFromID(xTask.xUserId);

                    // Phase-detail values start at column 14, matching the header offset above.
                    DPRFunctions.xPopPhDtlsValues(xRow, xTask, mLstPhDtl, 14);

                    xRow.Font.Color = System.Drawing.Color.Red;

                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        #endregion

        #region [ PopDPRRep ]
        private void PreDate()
        {
            try
            {
                // Moves the report date back one day; PopDPRRep uses mDate1 only in the "Day" and
                // "Month" modes.
                mDate1 = mDate1.AddDays(-1);
            }
            catch
            {
            }
        }
        private void NextDate()
        {
            try
            {
                // Moves the report date forward one day, with the same use of mDate1 in PopDPRRep.
                mDate1 = mDate1.AddDays(1);
            }
            catch
            {
            }

        }
        private void SPSCShowBy_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(this.SPSCShowBy_ClickHandler));
                e.Menu.Items.Add(xItem);
            }
            catch
            {
            }
        }
        public void SPSCShowBy_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Here the suffix is "ShowBy.xls" with no hyphen, and the sheet saved comes from
                // SPSCRep.
                CQBClasses.BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1) + "ShowBy.xls");
                string xFileName = CQBClasses.GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID1) + "ShowBy.xls";
                this.SPSCRep.Document.SaveDocument(xFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Derives the date and chainage filters, fetches tasks through xGetData, and rewrites the
        /// "Report" sheet. The "Day" mode sends mDate1 as yyyyMMdd and the "Month" mode as yyyyMM,
        /// both with an empty xDateTo. The "Range" mode sends gCur.DateFrom and gCur.DateTo. Any
        /// other mDateRange value leaves both dates empty.
        /// </summary>
        private void PopDPRRep(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                this.SPSCRep.BeginUpdate();

                string xDateFrom = "";
                string xDateTo = "";
                double xChFrom = gCur.RDFrom;
                double xChTo = gCur.RDTo;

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
                    xDateFrom = gCur.DateFrom;
                    xDateTo = gCur.DateTo;
                }

                // xChFrom and xChTo already hold gCur.RDFrom and gCur.RDTo, so this branch leaves
                // the chainage bounds the same either way.
                if (mCHRange == "Range")
                {
                    xChFrom = gCur.RDFrom;
                    xChTo = gCur.RDTo;
                }

                // Joins the two filter fragments into one string, which is passed to xGetData as
                // its last argument.
                string xCmd = xGetFilterDataSuffix1() + xGetFilterDataSuffix2();

                List<CQBClasses.Task> xLst = xGetData(DBConn, xDateFrom, xDateTo, xChFrom, xChTo, xCmd);
                // Makes sure the "Report" sheet exists before it is filled and activated by name.
                DevExp.CheckWSExists(this.SPSCRep.Document, "Report");
                xPopSPSH(this.SPSCRep.Document, xLst, "Report");
                this.SPSCRep.Document.Worksheets.ActiveWorksheet = this.SPSCRep.Document.Worksheets["Report"];
            }
            catch
            {
            }
            finally
            {
                // Paired with the BeginUpdate call at the top and placed in the finally block, so
                // the control redraws even when filling the sheet fails.
                this.SPSCRep.EndUpdate();
            }
        }



        #endregion

    }
}
