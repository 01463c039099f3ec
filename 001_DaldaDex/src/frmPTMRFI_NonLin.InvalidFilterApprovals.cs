/*
 * Builds SQL filter fragments from the selections in the filter tree, lists tasks that fall
 * outside the current structure, resource or work-front lists, and writes approval states onto
 * rows picked in the approval sheet. PopTVFilter builds the tree, and its node names drive
 * TVFilter_AfterSelect. That handler rewrites the top-level captions and the shared fields
 * mDateRange and mFilterField, which xGetFilterDataSuffix1 and xGetFilterDataSuffix2 read back to
 * produce AND clauses. Every approval button goes through SetApproval, which updates PTM_PrjTask1
 * and then reloads SpShApp12. Each database handler opens its own connection and restores the
 * cursor in its finally block.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTMRFI_NonLin : Form
    {
        /// <summary>
        /// Turns the caption of the "App" node into an xApproval clause by lowercased substring
        /// matching. For example, "Approval : Approved 2" becomes " AND xApproval = '4'". A caption
        /// containing "all", or one that matches no state, gives "". The codes match the AppFlag
        /// values the buttons below pass to SetApproval: Rejected 1 is -1, OnHold 1 is 1, Approved
        /// 1 is 2, OnHold 2 is 3, Approved 2 is 4 and Rejected 2 is -2. If no "App" node exists,
        /// the lookup returns null and the resulting exception is shown in a message box.
        /// </summary>
        private string xGetFilterDataSuffix1()
        {
            try
            {
                string xSuffix = TVFilter.Nodes["App"].Text.ToLower();
                // The caption always starts with "Approval : ". That prefix does not contain
                // "all", so only the "All" choice reaches this return.
                if (xSuffix.Contains("all"))
                {
                    return "";
                }
                string xPrefix = "";

                if (xSuffix.Contains("rejected 2"))
                {
                    xPrefix = "-2";
                }
                else if (xSuffix.Contains("rejected 1"))
                {
                    xPrefix = "-1";
                }
                else if (xSuffix.Contains("submitted"))
                {
                    xPrefix = "0";
                }
                else if (xSuffix.Contains("onhold 1"))
                {
                    xPrefix = "1";
                }
                else if (xSuffix.Contains("approved 1"))
                {
                    xPrefix = "2";
                }
                else if (xSuffix.Contains("onhold 2"))
                {
                    xPrefix = "3";
                }
                else if (xSuffix.Contains("approved 2"))
                {
                    xPrefix = "4";
                }
                else
                {
                    return "";
                }
                // The variable is reused here to hold the clause, which begins with a space so it
                // can be appended directly to an existing WHERE.
                xSuffix = " AND xApproval = '" + xPrefix + "'";
                return xSuffix;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Builds an equality clause from mFilterField, which TVFilter_AfterSelect stores as
        /// "column:member". For example, "Col5:P12" becomes " AND Col5 = 'P12'".
        /// </summary>
        private string xGetFilterDataSuffix2()
        {
            try
            {
                // Picking "FieldAll" changes only the caption, not mFilterField, so this caption
                // test is what disables the clause in that case.
                if (TVFilter.Nodes["Field"].Text.ToLower().Contains("all"))
                {
                    return "";
                }
                List<String> xLst = (mFilterField.Split(':')).ToList();
                // The value "All", set when an approval state is picked, has no colon and so
                // yields no clause. With more than one colon, only the first two pieces are used.
                if (xLst.Count < 2)
                {
                    return "";
                }
                string xSuffix = " AND " + xLst[0] + " = '" + xLst[1] + "'";
                return xSuffix;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Opens the list dialog for work fronts. After it closes, a set GVar.Misc.Cancel ends the
        /// handler early. Otherwise the label is refreshed, the form is marked dirty and the DPR
        /// filter is rebuilt over a freshly opened connection.
        /// </summary>
        private void lblRepWF_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                frmListTVTab frm = new frmListTVTab("WF", "0");
                frm.ShowDialog(); frm.Dispose();
                // An early return still runs the finally block, which closes the connection (not
                // yet opened) and restores the cursor.
                if (GVar.Misc.Cancel) { return; }
                popLblWF();
                GVar.Misc.IsDirty = true;
                con.Open();
                PopDPRFilter(con);
            }
            catch { }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }
        /// <summary>
        /// The SS label reuses the single-item handler, so both labels open the same item picker.
        /// </summary>
        private void lblRepItemSS_Click(object sender, EventArgs e)
        {
            try
            {
                lblRepItem_Click(sender, e);
            }
            catch { }

        }
        /// <summary>
        /// Same sequence as lblRepWF_Click, but the picker lists items and popLblItem refreshes the
        /// item label.
        /// </summary>
        private void lblRepItem_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                frmListTVTab frm = new frmListTVTab("Item", "2");
                frm.ShowDialog(); frm.Dispose();
                if (GVar.Misc.Cancel) { return; }
                popLblItem();
                GVar.Misc.IsDirty = true;
                con.Open();
                PopDPRFilter(con);
            }
            catch { }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }
        private void lblRepWFSS_Click(object sender, EventArgs e)
        {
            try { lblRepWF_Click(sender, e); }
            catch { }

        }
        /// <summary>
        /// Runs up to three independent queries for tasks with a 9-character xSTId. They find tasks
        /// whose structure, resource or work front is absent from the current lists. The results
        /// are concatenated, so a task failing two checks appears twice. Each query is skipped when
        /// its list is empty, because the NOT IN list would otherwise be empty.
        /// </summary>
        private void btnInValidItem_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                con.Open();
                List<Task> xLst = new List<Task>();
                // These are the xId9 values of the structures under the alignment in gCur.WFID3,
                // which is chosen in the "Aln" branch of the filter tree.
                List<string> xLstStr = ((Structures.GetList(gCur.WFID3)).Select(p => p.xId9)).ToList();
                if (xLstStr.Count > 0)
                {
                    string xPar = string.Empty;
                    for (int i = 0; i < xLstStr.Count; i++)
                    {
                        // Each id gets a leading comma and quotes, and xPar[1..] then drops the
                        // first comma. For example, A and B give ",'A','B'", which becomes
                        // "'A','B'".
                        xPar = xPar + ",'" + xLstStr[i] + "'";
                    }
                    string xCmd = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xSTId NOT IN(" + xPar[1..] + ") ";
                    xLst.AddRange(DL_A_Tasks.ExecuteCmd(con, xCmd));
                }

                // Only resource ids starting with "2" are kept. They are compared against xItemID.
                List<string> xLstRes12 = ((Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2")).Select(p => p.xID)).ToList();
                if (xLstRes12.Count > 0)
                {
                    string xPar = string.Empty;
                    for (int i = 0; i < xLstRes12.Count; i++)
                    {
                        xPar = xPar + ",'" + xLstRes12[i] + "'";
                    }
                    string xCmd = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xItemID NOT IN(" + xPar[1..] + ") ";
                    xLst.AddRange(DL_A_Tasks.ExecuteCmd(con, xCmd));
                }

                // Work fronts under gCur.WFID3 whose id starts with "2" are compared against
                // xWFID9.
                List<string> xLstWF = ((WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xID.Substring(0, 1) == "2")).Select(p => p.xID)).ToList();
                if (xLstWF.Count > 0)
                {
                    string xPar = string.Empty;
                    for (int i = 0; i < xLstWF.Count; i++)
                    {
                        xPar = xPar + ",'" + xLstWF[i] + "'";
                    }
                    string xCmd = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xWFID9 NOT IN(" + xPar[1..] + ") ";
                    xLst.AddRange(DL_A_Tasks.ExecuteCmd(con, xCmd));
                }
                // This call runs even when no query returned rows, leaving only the header row in
                // the sheet.
                PopInValid(SPSCInValid.Document, xLst);
            }
            catch { }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Rewrites the active worksheet of the given workbook. Row 0 holds 14 fixed headers
        /// followed by one header per mLstPhDtl entry from column 14 onward, and each task gets one
        /// red row below. BeginUpdate is paired with EndUpdate in finally, so the batch is closed
        /// even when an exception is discarded.
        /// </summary>
        private void PopInValid(DevExpress.Spreadsheet.IWorkbook xWB, List<Task> xLst)
        {
            try
            {
                xWB.BeginUpdate();
                int rowI = 0;
                DevExpress.Spreadsheet.Worksheet xWs = xWB.Worksheets.ActiveWorksheet;
                xWs.GetUsedRange().Clear();
                xWs.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row xR = xWs.Rows[0]; xR.Font.Bold = true;
                // FreezeRows takes a row index, so 0 freezes just the header row.
                xWs.FreezeRows(0);
                xR[0].Value = "xID"; xR[1].Value = "ST Type"; xR[2].Value = "Locations";
                xR[3].Value = "WorkFront"; xR[4].Value = "Item"; xR[5].Value = "Activity"; xR[6].Value = "Item Composition";
                xR[7].Value = "Quantity"; xR[8].Value = "Length"; xR[9].Value = "Width"; xR[10].Value = "Depth"; xR[11].Value = "No";
                xR[12].Value = "Remark"; xR[13].Value = "User";
                // The shared field mLstPhDtl is reassigned here in xColName order, so later
                // readers such as PopTVFields see it sorted. Headers and values are filled from
                // this same list, so their columns line up.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    xR[14 + i].Value = mLstPhDtl[i].xName;
                }
                // Column 0 holds the task xID but is hidden.
                xWs.Columns[0].Visible = false; xWs.Columns[1].Width = 300;
                xWs.Columns[2].Width = 300; xWs.Columns[7].Width = 300; xWs.DefaultColumnWidth = 500;
                xWs.Columns[8].Width = 200; xWs.Columns[9].Width = 200;
                xWs.Columns[10].Width = 200; xWs.Columns[11].Width = 200;

                DevExpress.Spreadsheet.Row xR1 = xWs.Rows[0];
                for (int i = 0; i < xLst.Count; i++)
                {
                    rowI = rowI + 1; xR1 = xWs.Rows[rowI];
                    xR1[0].Value = xLst[i].xID;
                    // The first three characters of xSTId are used as the structure-type id. The
                    // query guarantees xSTId has nine characters.
                    xR1[1].Value = STTypes.xGetNameFromID(xLst[i].xSTId.Substring(0, 3));
                    xR1[2].Value = Structures.GetNameByID(xLst[i].xSTId);
                    xR1[3].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    // A 9-character item id fills the Item and Activity columns with the same
                    // name. A 12-character id puts the name of its first nine characters in Item
                    // and the full id's name in Activity. Any other length leaves both columns
                    // blank.
                    if (xLst[i].xItemID.Length == 9)
                    {
                        xR1[4].Value = Resources.xGetNameFromID(xLst[i].xItemID); xR1[5].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    }
                    else if (xLst[i].xItemID.Length == 12)
                    {
                        xR1[4].Value = Resources.xGetNameFromID(xLst[i].xItemID.Substring(0,9)); xR1[5].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    }
                    xR1[6].Value = xLst[i].xCompositionName;
                    xR1[7].Value = xLst[i].xQuantity;
                    xR1[8].Value = xLst[i].xL;
                    xR1[9].Value = xLst[i].xW;
                    xR1[10].Value = xLst[i].xD;
                    xR1[11].Value = xLst[i].xNo;
                    xR1[12].Value = xLst[i].xRemark;
                    xR1[13].Value = MyBookUsers.xGetNameFromID(xLst[i].xUserId);
                    // Phase-detail values start at column 14, matching the headers written from
                    // mLstPhDtl above.
                    DPRFunctions.xPopPhDtlsValues(xR1, xLst[i], mLstPhDtl, 14);
                    xR1.Font.Color = Color.Red;
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        //12 Approval
        private void txtApp12Date_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Records 1 in mCalCaller before showing the calendar. The calendar opens preset
                // to mDate1.
                mCalCaller = 1;
                xCalApprovalDate.SelectionStart = mDate1;
                xCalApprovalDate.Visible = true;
            }
            catch { }
        }
        /// <summary>
        /// Setting txtApp12Date.Text raises txtApp12Date_TextChanged, which reloads the approval
        /// sheet for the new day. TextChanged fires only when the text actually differs.
        /// </summary>
        private void xCalApp12Date_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalApprovalDate.Visible = false;
                mDate1 = xCalApprovalDate.SelectionStart;
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy"); ;
            }
            catch { }
        }
        private void btnApp12DateNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps one day forward. The text change then reloads the sheet through
                // txtApp12Date_TextChanged, in the same way as picking a date.
                mDate1 = mDate1.AddDays(1);
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }
        private void btnApp12DatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps one day back. The same TextChanged reload follows.
                mDate1 = mDate1.AddDays(-1);
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        private void btnApp12_Click(object sender, EventArgs e)
        {
            try
            {
                // Approves at level 1: xApproval becomes "2", and the remark and user go into the
                // level-1 columns.
                SetApproval("2", "1");
            }
            catch { }

        }
        /// <summary>
        /// Any change to the date text reloads the "App12" sheet over a short-lived connection.
        /// </summary>
        private void txtApp12Date_TextChanged(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                con.Open();
                xPopSpShDay(con, SpShApp12.Document, "App12");
            }
            catch { }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }
        /// <summary>
        /// AppFlag is written to xApproval. Flag12 "1" or "2" also writes the remark and the
        /// current user into the matching level-1 or level-2 columns, and any other value updates
        /// only xApproval. The rows come from every selected range of SpShApp12, and the sheet is
        /// reloaded afterwards so the new states show.
        /// </summary>
        private void SetApproval(string AppFlag, string Flag12)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                List<DevExpress.Spreadsheet.CellRange> xLsr = (SpShApp12.ActiveWorksheet.GetSelectedRanges()).ToList();
                List<long> xId = new List<long>();
                for (int r = 0; r < xLsr.Count; r++)
                {
                    DevExpress.Spreadsheet.CellRange ra = xLsr[r];
                    for (int rowI = ra.TopRowIndex; rowI <= ra.BottomRowIndex; rowI++)
                    {
                        // Column 0 of each selected row is expected to hold the task xID. Rows
                        // whose value does not parse as a long, such as the header or blank rows,
                        // are skipped. Overlapping ranges can add an id twice, which the IN list
                        // tolerates.
                        if (long.TryParse(SpShApp12.ActiveWorksheet.Rows[rowI][0].Value.ToString(), out long xtemp))
                        {
                            xId.Add(xtemp);
                        }
                    }
                }
                // With nothing to update, the method returns before the connection is opened.
                if (xId.Count == 0) { return; }
                con.Open(); string xIdStr = string.Empty;
                // The ids are parsed longs, so the list holds only digits and commas. For example,
                // 5 and 9 give ",5,9", and [1..] turns that into "5,9".
                for (int i = 0; i < xId.Count; i++) { xIdStr = xIdStr + "," + xId[i].ToString(); }
                string xRemarkText = PTMFunctions.xRemoveUnwantedChar(txtApp12Remark.Text);
                string xRemark = string.Empty;
                if (Flag12 == "1")
                {
                    xRemark = ", xAppRemark1 = @xAppRemark, xApproval1 = @xUserID";
                }
                else if (Flag12 == "2")
                {
                    xRemark = ", xAppRemark2 = @xAppRemark, xApproval2 = @xUserID";
                }
                string xCmd = "UPDATE dbo.PTM_PrjTask1  SET xApproval = @xApproval" + xRemark + " WHERE xID IN (" + xIdStr[1..] + ")";
                using (SqlCommand cmd = new SqlCommand(xCmd, con))
                {
                    cmd.Parameters.AddWithValue("@xApproval", AppFlag ?? "");
                    cmd.Parameters.AddWithValue("@xAppRemark", xRemarkText ?? "");
                    // Concatenating with "" turns a null UserID into an empty string.
                    cmd.Parameters.AddWithValue("@xUserID", "" + GVar.ConnString.UserID);
                    cmd.ExecuteNonQuery();
                }
                xPopSpShDay(con, SpShApp12.Document, "App12");
            }
            catch { }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }
        private void btnApp12Rejected1_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects at level 1 (-1). The remark and user go into the level-1 columns.
                SetApproval("-1", "1");
            }
            catch { }
        }

        private void btnApp12OnHold1_Click(object sender, EventArgs e)
        {
            try
            {
                // Puts the task on hold at level 1 (1).
                SetApproval("1", "1");
            }
            catch { }
        }

        private void btnApp12Rejected2_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects at level 2 (-2). The remark and user go into the level-2 columns.
                SetApproval("-2", "2");
            }
            catch { }
        }

        private void btnApp12Approval2_Click(object sender, EventArgs e)
        {
            try
            {
                // Approves at level 2 (4).
                SetApproval("4", "2");
            }
            catch { }
        }

        private void btnApp12OnHold2_Click(object sender, EventArgs e)
        {
            try
            {
                // Puts the task on hold at level 2 (3).
                SetApproval("3", "2");
            }
            catch { }
        }

        private void btnAppExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the whole tree and resets every caption to its "All" default. The top-level
        /// keys "Aln", "WF", "Item", "ST", "Date", "App" and "Field" are looked up by name in
        /// TVFilter_AfterSelect and in both suffix methods, so renaming a key breaks those lookups.
        /// "Refresh" gets no children, and a top-level pick is ignored by AfterSelect.
        /// </summary>
        private void PopTVFilter()
        {
            try
            {
                TVFilter.Nodes.Clear();
                TreeNode NodeAln = TVFilter.Nodes.Add("Aln", "Aln : " + WorkFronts.xGetNameByID(gCur.WFID3));
                TreeNode NodeWF = TVFilter.Nodes.Add("WF", "WF : All");
                TreeNode NodeItem = TVFilter.Nodes.Add("Item", "Item : All");
                TreeNode NodeST = TVFilter.Nodes.Add("ST", "Structures : All");
                TreeNode NodeDate = TVFilter.Nodes.Add("Date", "Date : All");
                TreeNode NodeApproval = TVFilter.Nodes.Add("App", "Approval : All");
                TreeNode NodeField = TVFilter.Nodes.Add("Field", "Field : All");
                TVFilter.Nodes.Add("Refresh", "Refresh");
                PopTVFilterAln(NodeAln);
                PopTVFilterWF(NodeWF);
                PopTVFilterItem(NodeItem);
                PopTVFilterST(NodeST);
                PopTVFilterDate(NodeDate);
                PopTVApprovals(NodeApproval);
                PopTVFields(NodeField);
            }
            catch { }
        }
        /// <summary>
        /// Each child is keyed by the work front's xID, because AfterSelect copies the picked
        /// node's Name into gCur.WFID3.
        /// </summary>
        private void PopTVFilterAln(TreeNode NodeWF)
        {
            try
            {
                NodeWF.Nodes.Clear();
                List<WorkFront> xLst = WorkFronts.xGetList3();
                for (int i = 0; i < xLst.Count; i++)
                {
                    NodeWF.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch { }
        }
        /// <summary>
        /// The child keys "WFSingle", "WFSS" and "WFAll" are matched by name in AfterSelect, as are
        /// the keys of the item, date and structure children below.
        /// </summary>
        private void PopTVFilterWF(TreeNode NodeWF)
        {
            try
            {
                NodeWF.Nodes.Clear();
                NodeWF.Nodes.Add("WFSingle", "Single");
                NodeWF.Nodes.Add("WFSS", "SS");
                NodeWF.Nodes.Add("WFAll", "All");
            }
            catch { }
        }
        private void PopTVFilterItem(TreeNode NodeItem)
        {
            try
            {
                NodeItem.Nodes.Clear();
                NodeItem.Nodes.Add("ItemSingle", "Single"); NodeItem.Nodes.Add("ItemSS", "SS"); NodeItem.Nodes.Add("ItemAll", "All");
            }
            catch { }
        }
        private void PopTVFilterDate(TreeNode NodeDate)
        {
            try
            {
                NodeDate.Nodes.Clear();
                NodeDate.Nodes.Add("DateMonth", "Month"); NodeDate.Nodes.Add("DateRange", "Range");
                NodeDate.Nodes.Add("DateAll", "All");
                NodeDate.Nodes.Add("DateDay", "Day");
                NodeDate.Nodes.Add("NextDate", "Next Date"); NodeDate.Nodes.Add("PrevDate", "Prev Date");
                NodeDate.Nodes.Add("AvailableDates", "Available Dates");
            }
            catch { }
        }
        private void PopTVFilterST(TreeNode NodeST)
        {
            try
            {
                NodeST.Nodes.Clear();
                NodeST.Nodes.Add("STSingle", "Single"); NodeST.Nodes.Add("STType", "Type"); NodeST.Nodes.Add("STAll", "All");
            }
            catch { }
        }
        /// <summary>
        /// AfterSelect copies the picked child's text into the "App" caption. xGetFilterDataSuffix1
        /// then matches that caption, so these texts must stay in step with its substrings. For
        /// example, "Rejected 1" yields '-1'.
        /// </summary>
        private void PopTVApprovals(TreeNode NodeApproval)
        {
            try
            {
                NodeApproval.Nodes.Clear();
                NodeApproval.Nodes.Add("AppAll", "All");
                NodeApproval.Nodes.Add("Submitted", "Submitted"); 
                NodeApproval.Nodes.Add("Approved1", "Approved 1");
                NodeApproval.Nodes.Add("Approved2", "Approved 2");
                NodeApproval.Nodes.Add("Rejected1", "Rejected 1");
                NodeApproval.Nodes.Add("Rejected2", "Rejected 2");
                NodeApproval.Nodes.Add("OnHold1", "OnHold 1");
                NodeApproval.Nodes.Add("OnHold2", "OnHold 2");
            }
            catch { }
        }
        /// <summary>
        /// Only entries of type "RPro SS" get a node. Each node is keyed by its xColName and handed
        /// to SSs.xPopMembers_Node. Level-2 nodes under it are what AfterSelect turns into
        /// mFilterField, with this node's Name used as the column.
        /// </summary>
        private void PopTVFields(TreeNode NodeField)
        {
            try
            {
                NodeField.Nodes.Clear();
                NodeField.Nodes.Add("FieldAll", "All");
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    if (mLstPhDtl[i].xType == "RPro SS")
                    {
                        SSs.xPopMembers_Node(NodeField.Nodes.Add(mLstPhDtl[i].xColName, mLstPhDtl[i].xName), "Processor", mLstPhDtl[i].xValue);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Updates captions and the shared selection state for the picked node. Branches are tried
        /// in order, and the first match wins.
        /// </summary>
        private void TVFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Top-level nodes are ignored, so only children change state.
                if (TVFilter.SelectedNode.Level == 0)
                {
                    return;
                }
                if (e.Node.Parent.Name == "Aln")
                {
                    // Picking an alignment changes gCur.WFID3. The invalid-item search and later
                    // tree rebuilds then use the new value.
                    gCur.WFID3 = e.Node.Name;
                    e.Node.Parent.Text = "Aln : " + WorkFronts.xGetNameFromID(gCur.WFID3);
                }
                else if (TVFilter.SelectedNode.Name == "WFSingle")
                {
                    // The WF, Item and ST branches only change captions, showing names for ids
                    // already held in gCur or mSTID39. The ids themselves are not changed.
                    TVFilter.Nodes["WF"].Text = "WF : Single : " + WorkFronts.xGetNameFromID(gCur.WFID9);
                }
                else if (TVFilter.SelectedNode.Name == "WFSS")
                {
                    TVFilter.Nodes["WF"].Text = "WF : SS : " + SSs.xGetNameFromID(gCur.WFSSID9);
                }
                else if (TVFilter.SelectedNode.Name == "WFAll")
                {
                    TVFilter.Nodes["WF"].Text = "WF : All";
                }
                else if (TVFilter.SelectedNode.Name == "ItemSingle")
                {
                    TVFilter.Nodes["Item"].Text = "Item : Single : " + Resources.xGetNameFromID(gCur.ItemID9);
                }
                else if (TVFilter.SelectedNode.Name == "ItemSS")
                {
                    TVFilter.Nodes["Item"].Text = "Item : SS : " + SSs.xGetNameFromID(gCur.ItemSSID);
                }
                else if (TVFilter.SelectedNode.Name == "ItemAll")
                {
                    TVFilter.Nodes["Item"].Text = "Item : All";
                }
                else if (TVFilter.SelectedNode.Name == "STSingle")
                {
                    TVFilter.Nodes["ST"].Text = "ST : Single : " + Structures.GetByID(mSTID39).xName;
                }
                else if (TVFilter.SelectedNode.Name == "STType")
                {
                    // The first three characters of mSTID39 give the structure type, the same
                    // split PopInValid uses for xSTId.
                    TVFilter.Nodes["ST"].Text = "ST : Type : " + STTypes.xGetByID(mSTID39.Substring(0, 3)).xName;
                }
                else if (TVFilter.SelectedNode.Name == "STAll")
                {
                    TVFilter.Nodes["ST"].Text = "ST : All";
                }
                else if (TVFilter.SelectedNode.Name == "NextDate" || TVFilter.SelectedNode.Name == "PrevDate")
                {
                }
                else if (TVFilter.SelectedNode.Name == "DateDay")
                {
                    TVFilter.Nodes["Date"].Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    // mDateRange records the chosen period as "Day", "Month", "Range" or "All"
                    // alongside the caption.
                    mDateRange = "Day";
                }
                else if (TVFilter.SelectedNode.Name == "DateMonth")
                {
                    TVFilter.Nodes["Date"].Text = "Month : " + mDate1.ToString("MMM-yy");
                    mDateRange = "Month";
                }
                else if (TVFilter.SelectedNode.Name == "DateRange")
                {
                    TVFilter.Nodes["Date"].Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) + " : " + CalenderDays.DBToDashDate(gCur.DateTo);
                    mDateRange = "Range";
                }
                else if (TVFilter.SelectedNode.Name == "DateAll")
                {
                    TVFilter.Nodes["Date"].Text = "Date : All";
                    mDateRange = "All";
                }
                else if (TVFilter.SelectedNode.Parent.Name == "StripChart")
                {
                    // Every sibling is reset to black first, so only the chosen node shows dark
                    // blue. Its name is then stored in GVar.PTM.Sel.StripchartSettings.
                    foreach (TreeNode xNode in TVFilter.SelectedNode.Parent.Nodes)
                    {
                        xNode.ForeColor = Color.Black;
                    }
                    TVFilter.SelectedNode.ForeColor = Color.DarkBlue;
                    GVar.PTM.Sel.StripchartSettings = TVFilter.SelectedNode.Name;
                }
                else if (TVFilter.SelectedNode.Parent.Name == "App")
                {
                    // Choosing an approval state also resets the field filter to "All". After
                    // that, xGetFilterDataSuffix2 returns "" because mFilterField has no colon and
                    // the caption contains "all".
                    TVFilter.Nodes["App"].Text = "Approval : " + TVFilter.SelectedNode.Text;
                    mFilterField = "All";
                    TVFilter.Nodes["Field"].Text = "Field : All";
                }
                else if (TVFilter.SelectedNode.Name == "FieldAll")
                {
                    TVFilter.Nodes["Field"].Text ="Field : All";
                }
                else if(TVFilter.SelectedNode.Level == 2 && TVFilter.SelectedNode.Parent.Parent.Name == "Field")
                {
                    TVFilter.Nodes["Field"].Text = "Field : " + TVFilter.SelectedNode.Parent.Text;
                    // For example, a parent with Name "Col5" and a child with Name "P12" store
                    // "Col5:P12". The caption shows the parent's text.
                    mFilterField = TVFilter.SelectedNode.Parent.Name + ":" + TVFilter.SelectedNode.Name;
                }
            }
            catch { }
            finally { con.Close(); this.Cursor = Cursors.Default; }
        }
    }
}
