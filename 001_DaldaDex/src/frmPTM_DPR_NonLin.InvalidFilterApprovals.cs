/*
 * Lists tasks from table PTM_PrjTask1 in spreadsheets for two purposes: finding tasks whose
 * structure, item or work front is missing from the current lists, and setting the approval status
 * of the tasks selected in the approval sheet. A tree of filter nodes, built by PopTVFilter,
 * records the user's choices in node labels and in the fields mFilterField and mDateRange.
 * xGetFilterDataSuffix1 and xGetFilterDataSuffix2 later read those labels and fields back as SQL
 * WHERE fragments. The approval buttons pass a status code and a stage to SetApproval, which
 * updates the rows and then reloads the sheet through xPopSpShDay. Most handlers swallow
 * exceptions in empty catch blocks, and the ones that query the database restore the cursor and
 * close their connection in finally.
 */
using System;
using CQBClasses;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class frmPTM_DPR_NonLin : Form
    {
        /// <summary>
        /// Turns the label of the "App" node into an approval condition. TVFilter_AfterSelect sets
        /// that label to "Approval : " plus the chosen child's text. For example, "OnHold 2"
        /// becomes "approval : onhold 2", which maps to "3" and returns " AND xApproval = '3'". The
        /// codes match the ones the approval buttons pass to SetApproval.
        /// </summary>
        private string xGetFilterDataSuffix1()
        {
            try
            {
                string _TN = TVFilter.Nodes["App"].Text.ToLower();
                // The "all" test runs first, so the initial label "Approval : All" gives no
                // condition. A label that matches none of the phrases also returns an empty
                // string.
                if (_TN.Contains("all")) return "";

                string _val = "";
                if (_TN.Contains("rejected 2")) _val = "-2";
                else if (_TN.Contains("rejected 1")) _val = "-1";
                else if (_TN.Contains("submitted")) _val = "0";
                else if (_TN.Contains("onhold 1")) _val = "1";
                else if (_TN.Contains("approved 1")) _val = "2";
                else if (_TN.Contains("onhold 2")) _val = "3";
                else if (_TN.Contains("approved 2")) _val = "4";
                else return "";

                return " AND xApproval = '" + _val + "'";
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); return ""; }
        }
        /// <summary>
        /// Builds a column condition from mFilterField, which TVFilter_AfterSelect stores as
        /// "column:value" when a member under a field node is picked. For example, "xColA:17" gives
        /// " AND xColA = '17'". If the Field label still reads All, the result is empty.
        /// </summary>
        private string xGetFilterDataSuffix2()
        {
            try
            {
                if (TVFilter.Nodes["Field"].Text.ToLower().Contains("all")) return "";

                List<string> _l = mFilterField.Split(':').ToList();
                // mFilterField is reset to "All" when the approval filter changes. That value
                // splits into a single part, so this check returns no condition.
                if (_l.Count < 2) return "";

                return " AND " + _l[0] + " = '" + _l[1] + "'";
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); return ""; }
        }
        /// <summary>
        /// Opens the work-front picker as a modal dialog. The picker reports cancellation through
        /// GVar.Misc.Cancel, which is read only after the dialog has been disposed. On accept, the
        /// handler refreshes the label, marks the form dirty and reloads the filtered data with
        /// PopDPRFilter on a connection it opens here.
        /// </summary>
        private void lblRepWF_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                frmListTVTab frmAdd = new frmListTVTab("WF", "0");
                frmAdd.ShowDialog();
                frmAdd.Dispose();
                if (GVar.Misc.Cancel) return;
                popLblWF();
                GVar.Misc.IsDirty = true;

                Conn.Open();

                PopDPRFilter(Conn);
            }
            catch { }
            finally { Conn.Close(); Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Lets the SS label trigger the same item selection flow as the item label.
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
        /// Follows the same flow as lblRepWF_Click, but opens the picker in "Item" mode with
        /// argument "2" and refreshes the item label instead.
        /// </summary>
        private void lblRepItem_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            checked
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    frmListTVTab frmAdd = new frmListTVTab("Item", "2");
                    frmAdd.ShowDialog();
                    frmAdd.Dispose();
                    if (GVar.Misc.Cancel)
                        return;
                    popLblItem();
                    GVar.Misc.IsDirty = true;

                    Conn.Open();

                    PopDPRFilter(Conn);
                } catch { }
                finally { Conn.Close(); Cursor = Cursors.Default; }
            }
        }

        /// <summary>
        /// Lets the SS label trigger the same work-front selection flow.
        /// </summary>
        private void lblRepWFSS_Click(object sender, EventArgs e)
        {
            try
            {
                lblRepWF_Click(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Runs three independent queries over tasks whose xSTId is 9 characters long. They find
        /// tasks whose structure, item or work front is not in the lists currently loaded for
        /// gCur.WFID3. The results are appended to one list, so a task that fails more than one
        /// check appears once for each failing check.
        /// </summary>
        private void btnInValidItem_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();

                List<Task> xLst = new List<Task>();

                // Checking Invalid STs
                List<string> xLstST = (from p in Structures.GetList(gCur.WFID3) select p.xId9).ToList();
                // This check is skipped when the list is empty, because an empty NOT IN () list
                // would not form a valid query. For IDs A and B, the loop builds ",'A','B'", and
                // Substring(1) removes the leading comma.
                if (xLstST.Count > 0)
                {
                    string xIDs = string.Empty;
                    for (int i = 0; i < xLstST.Count; i++) xIDs += ",'" + xLstST[i] + "'";
                    string _C = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xSTId NOT IN(" + xIDs.Substring(1) + ") ";
                    xLst.AddRange(DL_A_Tasks.ExecuteCmd(Conn, _C));
                }

                // Checking Invalid Items
                List<string> xLstIt = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
                if (xLstIt.Count > 0)
                {
                    string xIDs = string.Empty;
                    for (int i = 0; i < xLstIt.Count; i++) xIDs += ",'" + xLstIt[i] + "'";
                    string _C = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xItemID NOT IN(" + xIDs.Substring(1) + ") ";
                    xLst.AddRange(DL_A_Tasks.ExecuteCmd(Conn, _C));
                }

                // Checking Invalid WorkFronts
                List<string> xLstWF = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
                if (xLstWF.Count > 0)
                {
                    string xIDs = string.Empty;
                    for (int i = 0; i < xLstWF.Count; i++) xIDs += ",'" + xLstWF[i] + "'";
                    string _C = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xWFID9 NOT IN(" + xIDs.Substring(1) + ") ";
                    xLst.AddRange(DL_A_Tasks.ExecuteCmd(Conn, _C));
                }

                // The results always go to the active sheet of SPSCInValid, even when the list is
                // empty, which just leaves the header row.
                PopInValid(SPSCInValid.Document, xLst);
            }
            catch { }
            finally { Conn.Close(); Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Rebuilds the active worksheet. Row 0 holds 14 fixed headers plus one header per
        /// mLstPhDtl entry, and each task then gets its own row starting at row 1. EndUpdate sits
        /// in finally, so the workbook leaves update mode even if filling the sheet throws.
        /// </summary>
        private void PopInValid(DevExpress.Spreadsheet.IWorkbook xWB, List<Task> xLst)
        {
            try
            {
                xWB.BeginUpdate();

                checked
                {
                    int r = 0;
                    DevExpress.Spreadsheet.Worksheet _WS = xWB.Worksheets.ActiveWorksheet;


                    _WS.GetUsedRange().Clear();
                    _WS.GetUsedRange().Clear();

                    Row _WR;

                    _WR = _WS.Rows[0];
                    _WS.Rows[0].Font.Bold = true;
                    // Freezes the header row so it stays visible while the task rows scroll.
                    _WS.FreezeRows(0);

                    _WR[0].Value = "xID";
                    _WR[1].Value = "ST Type";
                    _WR[2].Value = "Locations";
                    _WR[3].Value = "WorkFront";
                    _WR[4].Value = "Item";
                    _WR[5].Value = "Activity";
                    _WR[6].Value = "Item Composition";
                    _WR[7].Value = "Quantity";
                    _WR[8].Value = "Length";
                    _WR[9].Value = "Width";
                    _WR[10].Value = "Depth";
                    _WR[11].Value = "No";
                    _WR[12].Value = "Remark";
                    _WR[13].Value = "User";

                    // Reassigns mLstPhDtl sorted by xColName, which also changes the order other
                    // methods of the form see. The same sorted list and start column 14 are passed
                    // to xPopPhDtlsValues for every data row, so the headers line up with the
                    // values.
                    mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                    for (int i = 0; i < mLstPhDtl.Count; i++)
                    {
                        _WR[14 + i].Value = mLstPhDtl[i].xName;
                    }

                    // Column 0 holds the task xID. It is hidden but still carries the ID for each
                    // row.
                    _WS.Columns[0].Visible = false;
                    _WS.Columns[1].Width = 300;
                    _WS.Columns[2].Width = 300;
                    _WS.Columns[7].Width = 300;
                    // DefaultColumnWidth applies to columns that have no explicit width. Columns
                    // 1, 2 and 7 already have theirs, and 8 to 11 are set right after.
                    _WS.DefaultColumnWidth = 500;
                    _WS.Columns[8].Width = 200;
                    _WS.Columns[9].Width = 200;
                    _WS.Columns[10].Width = 200;
                    _WS.Columns[11].Width = 200;


                    Row _WRD = _WS.Rows[0];
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        r++;
                        _WRD = _WS.Rows[r];

                        _WRD[0].Value = xLst[i].xID;
                        // The first three characters of xSTId serve as the structure-type ID, so
                        // xSTId must be at least 3 characters long. The queries guarantee 9.
                        _WRD[1].Value = STTypes.xGetNameFromID(xLst[i].xSTId.Substring(0, 3));
                        _WRD[2].Value = Structures.GetNameByID(xLst[i].xSTId);
                        _WRD[3].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                        // A 9-character item ID shows the same name under both Item and Activity.
                        // For a 12-character ID, the first 9 characters name the item and the full
                        // ID names the activity. Any other length leaves both cells empty.
                        if (xLst[i].xItemID.Length == 9)
                        {
                            _WRD[4].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                            _WRD[5].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                        }
                        else if (xLst[i].xItemID.Length == 12)
                        {
                            _WRD[4].Value = Resources.xGetNameFromID(xLst[i].xItemID.Substring(0, 9));
                            _WRD[5].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                        }
                        _WRD[6].Value = xLst[i].xCompositionName;
                        _WRD[7].Value = xLst[i].xQuantity;
                        _WRD[8].Value = xLst[i].xL;
                        _WRD[9].Value = xLst[i].xW;
                        _WRD[10].Value = xLst[i].xD;
                        _WRD[11].Value = xLst[i].xNo;
                        _WRD[12].Value = xLst[i].xRemark;
                        _WRD[13].Value = MyBookUsers.xGetNameFromID(xLst[i].xUserId);
                        DPRFunctions.xPopPhDtlsValues(_WRD, xLst[i], mLstPhDtl, 14);

                        // Every row listed here is shown in red.
                        _WRD.Font.Color = System.Drawing.Color.Red;
                    }

                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Shows the calendar and records that the approval date box called it (mCalCaller = 1).
        /// mDate1 starts from the calendar's current selection.
        /// </summary>
        private void txtApp12Date_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mCalCaller = 1;
                mDate1 = xCalApprovalDate.SelectionStart;
                xCalApprovalDate.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Hides the calendar and writes the date as dd.MM.yyyy. The text change then fires
        /// txtApp12Date_TextChanged, which reloads the approval sheet.
        /// </summary>
        private void xCalApp12Date_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalApprovalDate.Visible = false;
                mDate1 = xCalApprovalDate.SelectionStart;
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Moves mDate1 forward one day, for example 31.01 to 01.02 across the month end. The new
        /// text triggers a sheet reload.
        /// </summary>
        private void btnApp12DateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Moves mDate1 back one day, and the new text again reloads the sheet.
        /// </summary>
        private void btnApp12DatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Code "2" at stage 1 is the status that xGetFilterDataSuffix1 reads as "Approved 1".
        /// </summary>
        private void btnApp12_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("2", "1");
            }
            catch { }
        }

        /// <summary>
        /// Reloads the "App12" sheet on every text change, including the ones made by the date
        /// buttons and the calendar.
        /// </summary>
        private void txtApp12Date_TextChanged(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();
                xPopSpShDay(Conn, SpShApp12.Document, "App12");
            }
            catch { }
            finally { Conn.Close(); Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Collects the task IDs from column 0 of every row in every selected range. It then sets
        /// xApproval to AppFlag on those tasks and reloads the sheet, so the view shows the new
        /// status. Flag12 "1" or "2" also stores the remark and the current user in that stage's
        /// columns, while any other value changes only xApproval.
        /// </summary>
        private void SetApproval(string AppFlag, string Flag12)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                List<CellRange> xLstR = SpShApp12.ActiveWorksheet.GetSelectedRanges().ToList();


                List<long> xLstID = new List<long>();

                for (int i = 0; i < xLstR.Count; i++)
                {
                    CellRange _CR = xLstR[i];
                    // Both row bounds are inclusive. Overlapping selections can add the same ID
                    // twice, which the IN list accepts.
                    for (int r = _CR.TopRowIndex; r <= _CR.BottomRowIndex; r++)
                    {
                        // Rows whose first cell does not parse as a whole number, such as the
                        // header or empty rows, are skipped.
                        if (Int64.TryParse(SpShApp12.ActiveWorksheet.Rows[r][0].Value.ToString(), out long _ID))
                        {
                            xLstID.Add(_ID);
                        }
                    }
                }
                // Returns before the connection is opened when nothing valid is selected. Closing
                // it in finally is still allowed.
                if (xLstID.Count == 0) return;
                Conn.Open();
                string _I = string.Empty;
                for (int i = 0; i < xLstID.Count; i++)
                {
                    // For example, IDs 15 and 22 produce ",15,22", and Substring(1) turns that
                    // into "15,22" for the IN list.
                    _I += "," + xLstID[i].ToString();
                }

                // The remark is cleaned by xRemoveUnwantedChar and then passed as a parameter
                // rather than joined into the SQL text.
                string _T = PTMFunctions.xRemoveUnwantedChar(txtApp12Remark.Text);
                string _S = string.Empty;
                // Stage 1 writes xAppRemark1 and xApproval1, and stage 2 writes xAppRemark2 and
                // xApproval2. The user ID is stored in that stage's approval column.
                if (Flag12 == "1") _S = ", xAppRemark1 = @Remark, xApproval1 = @UserID";
                else if (Flag12 == "2") _S = ", xAppRemark2 = @Remark, xApproval2 = @UserID";

                string _C = "UPDATE dbo.PTM_PrjTask1  SET xApproval = @AppFlag" + _S + " WHERE xID IN (" + _I.Substring(1) + ")";
                using (SqlCommand _Cmd = new SqlCommand(_C, Conn))
                {
                    _Cmd.Parameters.AddWithValue("@AppFlag", AppFlag ?? string.Empty);
                    _Cmd.Parameters.AddWithValue("@Remark", _T ?? string.Empty);
                    _Cmd.Parameters.AddWithValue("@UserID", Convert.ToString(GVar.ConnString.UserID) ?? string.Empty);
                    _Cmd.ExecuteNonQuery();
                }

                // The reload reuses the open connection before finally closes it.
                xPopSpShDay(Conn, SpShApp12.Document, "App12");

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally { Conn.Close(); Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Sets code "-1", read back as "Rejected 1", and records a stage-1 remark and user.
        /// </summary>
        private void btnApp12Rejected1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("-1", "1");
            }
            catch { }
        }

        /// <summary>
        /// Sets code "1", read back as "OnHold 1", at stage 1.
        /// </summary>
        private void btnApp12OnHold1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("1", "1");
            }
            catch { }
        }

        /// <summary>
        /// Sets code "-2", read back as "Rejected 2", and records a stage-2 remark and user.
        /// </summary>
        private void btnApp12Rejected2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("-2", "2");
            }
            catch { }
        }

        /// <summary>
        /// Sets code "4", read back as "Approved 2", at stage 2.
        /// </summary>
        private void btnApp12Approval2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("4", "2");
            }
            catch { }
        }

        /// <summary>
        /// Sets code "3", read back as "OnHold 2", at stage 2.
        /// </summary>
        private void btnApp12OnHold2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("3", "2");
            }
            catch { }
        }

        private void btnAppExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch { }
        }
        /// <summary>
        /// Clears the tree and adds top-level nodes keyed Aln, WF, Item, ST, Date, App and Field,
        /// plus a Refresh leaf. Those keys are what TVFilter_AfterSelect and the suffix methods
        /// look up through Nodes[...]. Every label except Aln starts at All, which the suffix
        /// methods read as "no condition".
        /// </summary>
        private void PopTVFilter()
        {
            try
            {
                TVFilter.Nodes.Clear();

                TreeNode NodeSTType = TVFilter.Nodes.Add("Aln", "Aln : " + WorkFronts.xGetNameByID(gCur.WFID3));
                TreeNode NodeWF = TVFilter.Nodes.Add("WF", "WF : All");
                TreeNode NodeItem = TVFilter.Nodes.Add("Item", "Item : All");
                TreeNode NodeST = TVFilter.Nodes.Add("ST", "Structures : All");
                TreeNode NodeDate = TVFilter.Nodes.Add("Date", "Date : All");
                TreeNode NodeApproval = TVFilter.Nodes.Add("App", "Approval : All");
                TreeNode NodeField = TVFilter.Nodes.Add("Field", "Field : All");

                TVFilter.Nodes.Add("Refresh", "Refresh");


                PopTVFilterAln(NodeSTType);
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
        /// Each work-front child uses its xID as the node key. TVFilter_AfterSelect copies that key
        /// into gCur.WFID3 when the child is picked.
        /// </summary>
        private void PopTVFilterAln(TreeNode NodeWF)
        {
            try
            {
                NodeWF.Nodes.Clear();
                List<WorkFront> xWF = WorkFronts.xGetList3();
                for (int i = 0; i < xWF.Count; i++) NodeWF.Nodes.Add(xWF[i].xID, xWF[i].xName);
            }
            catch { }
        }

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
                NodeItem.Nodes.Add("ItemSingle", "Single");
                NodeItem.Nodes.Add("ItemSS", "SS");
                NodeItem.Nodes.Add("ItemAll", "All");
            }
            catch { }
        }

        private void PopTVFilterDate(TreeNode NodeDate)
        {
            try
            {
                NodeDate.Nodes.Clear();
                NodeDate.Nodes.Add("DateMonth", "Month");
                NodeDate.Nodes.Add("DateRange", "Range");
                NodeDate.Nodes.Add("DateAll", "All");
                NodeDate.Nodes.Add("DateDay", "Day");
                NodeDate.Nodes.Add("NextDate", "Next Date");
                NodeDate.Nodes.Add("PrevDate", "Prev Date");
                NodeDate.Nodes.Add("AvailableDates", "Available Dates");
            }
            catch { }
        }

        private void PopTVFilterST(TreeNode NodeST)
        {
            try
            {
                NodeST.Nodes.Clear();
                NodeST.Nodes.Add("STSingle", "Single");
                NodeST.Nodes.Add("STType", "Type");
                NodeST.Nodes.Add("STAll", "All");
            }
            catch { }
        }
        /// <summary>
        /// The child texts contain the phrases xGetFilterDataSuffix1 searches for, because each
        /// selected child's text is copied into the App label.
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
        /// Adds one child per mLstPhDtl entry of type "RPro SS", keyed by its column name.
        /// xPopMembers_Node fills each of these with member nodes, and picking a member builds
        /// mFilterField as "column:member".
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
                        TreeNode _N = NodeField.Nodes.Add(mLstPhDtl[i].xColName, mLstPhDtl[i].xName);
                        SSs.xPopMembers_Node(_N, "Processor", mLstPhDtl[i].xValue);
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Ignores top-level nodes and otherwise matches the selected node by its own name or its
        /// parent's name. It rewrites the matching top-level label and updates the state fields.
        /// Most branches only display the current gCur or mSTID39 selection, and only the Aln
        /// branch changes it.
        /// </summary>
        private void TVFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVFilter.SelectedNode.Level == 0) return;

                if (e.Node.Parent.Name == "Aln")
                {
                    // The new gCur.WFID3 drives the structure and work-front lists that
                    // btnInValidItem_Click checks against.
                    gCur.WFID3 = e.Node.Name;
                    e.Node.Parent.Text = "Aln : " + WorkFronts.xGetNameFromID(gCur.WFID3);
                }
                else if (TVFilter.SelectedNode.Name == "WFSingle")
                {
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
                    // As in PopInValid, the first three characters of mSTID39 are taken as the
                    // structure-type ID.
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
                    // mDateRange records which date mode was chosen. The label shows mDate1 in
                    // dd-MMM-yy form for a day and MMM-yy form for a month.
                    TVFilter.Nodes["Date"].Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    mDateRange = "Day";
                }
                else if (TVFilter.SelectedNode.Name == "DateMonth")
                {
                    TVFilter.Nodes["Date"].Text = "Month : " + mDate1.ToString("MMM-yy");
                    mDateRange = "Month";
                }
                else if (TVFilter.SelectedNode.Name == "DateRange")
                {
                    // The range label shows gCur.DateFrom and gCur.DateTo, both converted by
                    // DBToDashDate.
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
                    // Only the chosen strip-chart option is colored dark blue. Its key is stored
                    // in GVar.PTM.Sel.StripchartSettings.
                    foreach (TreeNode _TN in TVFilter.SelectedNode.Parent.Nodes) _TN.ForeColor = System.Drawing.Color.Black;
                    TVFilter.SelectedNode.ForeColor = System.Drawing.Color.DarkBlue;
                    GVar.PTM.Sel.StripchartSettings = TVFilter.SelectedNode.Name;

                }
                else if (TVFilter.SelectedNode.Parent.Name == "App")
                {
                    // Setting mFilterField to "All" right after the new approval label means
                    // xGetFilterDataSuffix2 returns no condition until a field member is picked
                    // again.
                    TVFilter.Nodes["App"].Text = "Approval : " + TVFilter.SelectedNode.Text;

                    mFilterField = "All";

                }
                else if (TVFilter.SelectedNode.Name == "FieldAll")
                {
                    TVFilter.Nodes["Field"].Text = "Field : All";
                }
                else if (TVFilter.SelectedNode.Level == 2 && TVFilter.SelectedNode.Parent.Parent.Name == "Field")
                {
                    TVFilter.Nodes["Field"].Text = "Field : " + TVFilter.SelectedNode.Parent.Text;
                    // For example, picking member node "17" under the field node "xColA" stores
                    // "xColA:17", which xGetFilterDataSuffix2 splits back into column and value.
                    mFilterField = TVFilter.SelectedNode.Parent.Name + ":" + TVFilter.SelectedNode.Name;

                }

            }
            catch { }
            finally { Conn.Close(); Cursor = Cursors.Default; }
        }
    }
}
