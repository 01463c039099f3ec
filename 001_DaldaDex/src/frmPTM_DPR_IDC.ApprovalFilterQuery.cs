/*
 * Drives a two-stage approval of task rows and a filtered DPR report on one form, with mDate1,
 * mDate2, mDateRange and mFilterField shared across handlers. The approval buttons pass a status
 * code to SetApproval, which updates dbo.PTM_PrjTask1 for the rows selected in SpShApp12 and then
 * repopulates that sheet. The TVFilter tree keeps each filter choice in the text of its top-level
 * node. Double-clicking a child or Refresh calls PopDPRFilter, which reads those texts and
 * mDateRange, builds SQL suffixes, and gets its rows through xGetData from the matching DL_A_Tasks
 * query. A third-stage button copies the task into a new phase and gives the source row status
 * '6'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Drawing.Printing;
using CQBClasses;


namespace DaldaDex
{
    public partial class frmPTM_DPR_IDC : Form
    {

        /// <summary>
        /// Moves mDate1 one day forward and shows it in dd.MM.yyyy form; AddDays handles month and
        /// year ends, so the last day of a month rolls to the first of the next.
        /// </summary>
        private void btnApprovalDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                // AddDays throws past DateTime.MaxValue; the empty catch swallows that, leaving
                // both mDate1 and the text box as they were.
                mDate1 = mDate1.AddDays(1);

                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }
        /// <summary>
        /// Moves mDate1 one day back; at DateTime.MinValue, AddDays throws and the empty catch
        /// leaves the date and text unchanged.
        /// </summary>
        private void btnApprovalDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);

                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Stage-1 approve writes status "2", the value xGetFilterDataSuffix1 maps to "Approved 1",
        /// and fills the stage-1 remark and approver columns.
        /// </summary>
        private void btnAppApproval1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("2", "1");
            }
            catch { }
        }

        private void txtApprovalDate_TextChanged(object sender, EventArgs e)
        {
            // The connection is created before the try so the finally block can close it; Close on
            // a connection whose Open failed does nothing.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // Any load failure is swallowed silently, unlike SetApproval, which shows the
                // message.
                xPopSPSHDay(DBConn, SpShApp12.Document, "App12");
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// AppFlag is the value written to xApproval and Flag12 picks the stage: "1" also sets
        /// xAppRemark1 and xApproval1, "2" sets xAppRemark2 and xApproval2, and any other value
        /// changes only xApproval. The codes match the mapping in xGetFilterDataSuffix1: -2
        /// rejected 2, -1 rejected 1, 0 submitted, 1 on hold 1, 2 approved 1, 3 on hold 2, 4
        /// approved 2.
        /// </summary>
        private void SetApproval(string AppFlag, string Flag12)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Multi-selection can return several ranges; every row of each range is scanned,
                // so a row covered by two overlapping ranges is added twice, which the IN list
                // tolerates.
                List<CellRange> LstAppRange = SpShApp12.ActiveWorksheet.GetSelectedRanges().ToList();
                List<long> LstAppIDs = new List<long>();

                for (int i = 0; i < LstAppRange.Count; i++)
                {
                    CellRange Range = LstAppRange[i];
                    for (int j = Range.TopRowIndex; j <= Range.BottomRowIndex; j++)
                    {
                        long XID;

                        // The row ID is read from column 0; header, blank or text cells fail
                        // TryParse and are skipped, so only numeric IDs reach the query.
                        if (long.TryParse(SpShApp12.ActiveWorksheet.Rows[j][0].Value.ToString(), out XID))
                        {
                            LstAppIDs.Add(XID);
                        }
                    }
                }

                // Returns before the connection is opened when no selected row had an ID; the
                // finally block still runs and resets the cursor.
                if (LstAppIDs.Count == 0) { return; }

                DBConn.Open();
                // Builds the list with a leading comma, e.g. IDs 12 and 15 give ",12,15";
                // Substring(1) below drops the first comma to give "12,15". The list is non-empty
                // here, so Substring(1) always has a character to remove, and since the values are
                // parsed longs only digits and minus signs enter the SQL text.
                string xIDs = string.Empty;
                for (int i = 0; i < LstAppIDs.Count; i++)
                {
                    xIDs = xIDs + "," + LstAppIDs[i].ToString();
                }
                // Only the remark text passes through xRemoveUnwantedChar; it is then bound as a
                // parameter, not concatenated.
                string Remarks = PTMFunctions.xRemoveUnwantedChar(txtApp12Remark.Text);
                string RemarkSet = string.Empty;

                if (Flag12 == "1")
                {
                    RemarkSet = ", xAppRemark1 = @Remark, xApproval1 = @UserID";
                }
                else if (Flag12 == "2")
                {
                    RemarkSet = ", xAppRemark2 = @Remark, xApproval2 = @UserID";
                }

                // For AppFlag "2", Flag12 "1" and IDs 12 and 15 the text becomes: UPDATE
                // dbo.PTM_PrjTask1 SET xApproval = @AppFlag, xAppRemark1 = @Remark, xApproval1 =
                // @UserID WHERE xID IN (12,15).
                string Qry1 = "UPDATE dbo.PTM_PrjTask1 " +
                                " SET xApproval = @AppFlag" + RemarkSet +
                                " WHERE xID IN (" + xIDs.Substring(1) + ")";

                using (SqlCommand Cmd = new SqlCommand(Qry1, DBConn))
                {
                    // AddWithValue binds all three values as strings; the ?? "" guards keep a null
                    // from reaching the parameters.
                    Cmd.Parameters.AddWithValue("@AppFlag", AppFlag ?? "");
                    Cmd.Parameters.AddWithValue("@Remark", Remarks ?? "");
                    Cmd.Parameters.AddWithValue("@UserID", Convert.ToString(GVar.ConnString.UserID) ?? "");
                    Cmd.ExecuteNonQuery();
                }

                // Reloads on the same open connection so the updated rows show their new status
                // before the finally block closes it.
                xPopSPSHDay(DBConn, SpShApp12.Document, "App12");

            }
            catch (Exception ex)
            {
                // Errors here are shown to the user; the calling button handlers never see them
                // because this catch handles them first.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Stage-1 reject writes status "-1" and the stage-1 remark and approver.
        /// </summary>
        private void btnAppRejected1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("-1", "1");
            }
            catch { }
        }
        /// <summary>
        /// Stage-1 hold writes status "1" and the stage-1 remark and approver.
        /// </summary>
        private void btnAppOnHold1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("1", "1");
            }
            catch { }
        }
        /// <summary>
        /// Stage-2 reject writes status "-2" and the stage-2 remark and approver columns.
        /// </summary>
        private void btnAppRejected2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("-2", "2");
            }
            catch { }
        }
        /// <summary>
        /// Stage-2 approve writes status "4", which xGetFilterDataSuffix1 maps to "Approved 2".
        /// </summary>
        private void btnAppApproval2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("4", "2");
            }
            catch { }
        }
        /// <summary>
        /// Stage-2 hold writes status "3" and the stage-2 remark and approver.
        /// </summary>
        private void btnAppOnHold2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval("3", "2");
            }
            catch { }
        }
        private void btnApp12Exit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }


        /// <summary>
        /// Builds five filter roots keyed WF, Item, Date, App and Field, plus a Refresh leaf. Later
        /// code looks these roots up by key and reads their texts, where a text containing "All"
        /// means no restriction. Clearing first means a repeat call rebuilds the tree rather than
        /// adding a second set of nodes.
        /// </summary>
        private void PopTVFilter()
        {
            try
            {
                TVFilter.Nodes.Clear();
                TreeNode NodeWF = TVFilter.Nodes.Add("WF", "WF : All");
                TreeNode NodeItem = TVFilter.Nodes.Add("Item", "Item : All");
                TreeNode NodeDate = TVFilter.Nodes.Add("Date", "Date : All");
                TreeNode NodeApproval = TVFilter.Nodes.Add("App", "Approval : All");
                TreeNode NodeField = TVFilter.Nodes.Add("Field", "Field : All");

                TVFilter.Nodes.Add("Refresh", "Refresh");

                // Each helper clears and refills its own root, so each one can also be called
                // alone.
                PopTVFilterWF(NodeWF);
                PopTVFilterItem(NodeItem);
                PopTVFilterDate(NodeDate);
                PopTVApprovals(NodeApproval);
                PopTVFields(NodeField);
            }
            catch { }
        }
        /// <summary>
        /// The child keys WFSingle, WFSS and WFAll are what the AfterSelect and double-click
        /// handlers compare against; the shown text is never tested.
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
        /// <summary>
        /// Item children mirror the WF ones; their keys drive which gCur item ID or set ID labels
        /// the Item root.
        /// </summary>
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
        /// <summary>
        /// Next Date, Prev Date and Available Dates act only on double-click; AfterSelect ignores
        /// the first two, and the last has no AfterSelect branch.
        /// </summary>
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
        /// <summary>
        /// AfterSelect copies the chosen child's text into the App root, and xGetFilterDataSuffix1
        /// maps that text back to a status code by substring, so these labels must stay in step
        /// with the strings matched there.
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
        /// Adds one child per phase detail whose xType is "RPro SS", keyed by its column name, and
        /// lets SSs.xPopMembers_Node fill its members. Those grandchildren sit at level 2 and are
        /// the nodes AfterSelect turns into mFilterField; mLstPhDtl must be loaded before this
        /// runs.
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
                        // The node key xColName later becomes the SQL column name in
                        // xGetFilterDataSuffix2, while xName is only the shown label.
                        SSs.xPopMembers_Node(NodeField.Nodes.Add(mLstPhDtl[i].xColName, mLstPhDtl[i].xName), "Processor", mLstPhDtl[i].xValue);
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Opens the list picker modally and disposes it after it closes. On cancel it returns with
        /// IsDirty untouched; otherwise it sets IsDirty. Callers read gCur straight after this call
        /// to label the node.
        /// </summary>
        private void SelWFItem(string xStr, string SelTab)
        {
            try
            {
                frmListTVTab FList = new frmListTVTab(xStr, "9", SelTab);
                FList.ShowDialog();
                FList.Dispose();
                if (GVar.Misc.Cancel == true) { return; }
                GVar.Misc.IsDirty = true;
            }
            catch { }
        }
        /// <summary>
        /// Only updates root labels and the mDateRange or mFilterField fields from current values;
        /// no query runs here, since reloading happens on double-click.
        /// </summary>
        private void TVFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Branches compare node keys, and the specific keys are tested before the
                // parent-based tests further down.
                if (TVFilter.SelectedNode.Name == "WFSingle")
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
                else if (TVFilter.SelectedNode.Name == "NextDate" ||
                         TVFilter.SelectedNode.Name == "PrevDate")
                {

                }
                else if (TVFilter.SelectedNode.Name == "DateDay")
                {
                    // Labels the Date root with the current mDate1 without opening a picker; the
                    // picker opens on double-click.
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
                    // Range labels come from gCur.DateFrom and gCur.DateTo, not mDate1, in dash
                    // form via DBToDashDate.
                    TVFilter.Nodes["Date"].Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) + " : " + CalenderDays.DBToDashDate(gCur.DateTo);
                    mDateRange = "Range";
                }
                else if (TVFilter.SelectedNode.Name == "DateAll")
                {
                    TVFilter.Nodes["Date"].Text = "Date : All";
                    mDateRange = "All";
                }
                else if (TVFilter.SelectedNode.Parent.Name == "App")
                {
                    // Choosing any approval child also resets the field filter to All, both the
                    // stored mFilterField and the Field root label.
                    TVFilter.Nodes["App"].Text = "Approval : " + TVFilter.SelectedNode.Text;
                    mFilterField = "All";
                    TVFilter.Nodes["Field"].Text = "Field : All";
                }
                else if (TVFilter.SelectedNode.Name == "FieldAll")
                {
                    // Only the label changes; mFilterField keeps its old value, but
                    // xGetFilterDataSuffix2 ignores it while the label contains "all".
                    TVFilter.Nodes["Field"].Text = "Field : All";
                }
                else if (TVFilter.SelectedNode.Level == 2 && TVFilter.SelectedNode.Parent.Parent.Name == "Field")
                {
                    TVFilter.Nodes["Field"].Text = "Field : " + TVFilter.SelectedNode.Parent.Text;
                    // A member keyed "17" under a field keyed "ColA" gives mFilterField "ColA:17",
                    // which xGetFilterDataSuffix2 turns into " AND ColA = '17'".
                    mFilterField = TVFilter.SelectedNode.Parent.Name + ":" + TVFilter.SelectedNode.Name;
                }
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// At level 0 only Refresh reloads, using the selection the double-click has already made.
        /// At level 1 the matching picker or step runs, the parent label is updated, and the report
        /// reloads. Level 2 field members do nothing here.
        /// </summary>
        private void TVFilter_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //Master
                if (e.Node.Level == 0)
                {
                    if (TVFilter.SelectedNode == TVFilter.Nodes["Refresh"])
                    {
                        DBConn.Open();
                        PopDPRFilter(DBConn);
                        TVFilter.SelectedNode = null;
                    }
                    else
                    {
                        // Double-clicking any root other than Refresh returns at once; the finally
                        // block still resets the cursor.
                        return;
                    }
                }
                else if (e.Node.Level == 1)
                {
                    if (e.Node.Name == "WFSingle")
                    {
                        // After the picker closes, the label is rebuilt from gCur even when the
                        // picker was cancelled, so it then shows the previous selection.
                        SelWFItem("WF", "Single");
                        e.Node.Parent.Text = "WF : Single : " + WorkFronts.xGetNameFromID(gCur.WFID9);
                    }
                    else if (e.Node.Name == "WFSS")
                    {
                        SelWFItem("WF", "SS");
                        e.Node.Parent.Text = "WF : SS : " + SSs.xGetNameFromID(gCur.WFSSID9);
                    }
                    else if (e.Node.Name == "ItemSingle")
                    {
                        SelWFItem("Item", "Single");
                        e.Node.Parent.Text = "Item : Single : " + Resources.xGetNameFromID(gCur.ItemID9);
                    }
                    else if (e.Node.Name == "ItemSS")
                    {
                        SelWFItem("Item", "SS");
                        e.Node.Parent.Text = "Item : SS : " + SSs.xGetNameFromID(gCur.ItemSSID);
                    }
                    else if (e.Node.Name == "NextDate")
                    {
                        // Next and Prev force Day mode before stepping mDate1 by one day, so the
                        // label and query both use the single day.
                        mDateRange = "Day";
                        NextDate();
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "PrevDate")
                    {
                        mDateRange = "Day";
                        PreDate();
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "DateDay")
                    {
                        mDateRange = "Day";
                        SelectDate();
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "AvailableDates")
                    {
                        // Available Dates also forces Day mode; AvlDates replaces mDate1 with the
                        // date picked in the dialog.
                        mDateRange = "Day";
                        AvlDates();
                        e.Node.Parent.Text = "Date : " + mDate1.ToString("dd-MMM-yy");
                    }
                    else if (e.Node.Name == "DateMonth")
                    {
                        // Month mode uses the same date dialog; PopDPRFilter then keeps only the
                        // year and month of mDate1.
                        mDateRange = "Month";
                        SelectDate();
                        e.Node.Parent.Text = "Month : " + mDate1.ToString("MMM-yy");
                    }
                    else if (e.Node.Name == "DateRange")
                    {
                        // mDateRange is not set here; the AfterSelect handler sets it to "Range"
                        // when this node is selected.
                        SelectDate();
                        e.Node.Parent.Text = "Date : Range : " + CalenderDays.DBToDashDate(gCur.DateFrom) + " : " + CalenderDays.DBToDashDate(gCur.DateTo);
                    }

                    // Runs after every level-1 branch, including App children, WFAll, ItemAll,
                    // DateAll and cancelled pickers, so the report always follows the current
                    // labels.
                    DBConn.Open();
                    PopDPRFilter(DBConn);
                }
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens frmSelDate for the current phase and, unless cancelled, parses GVar.PTM.Sel.Item
        /// as yyyyMMdd into mDate1. A failed parse still sets mDate1, to DateTime.MinValue, because
        /// TryParseExact always assigns its out value.
        /// </summary>
        private void AvlDates()
        {
            try
            {
                frmSelDate AvlDates = new frmSelDate("DPR", gCur.PhID9, "1");
                AvlDates.ShowDialog();
                AvlDates.Dispose();
                if (GVar.Misc.Cancel == true) { return; }

                this.Cursor = Cursors.WaitCursor;

                DateTime.TryParseExact(GVar.PTM.Sel.Item, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate1);
            }
            catch
            { }
            // Sits after the try so it runs when the try ends normally or throws; the cancel
            // return skips it, but the wait cursor is never set on that path.
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Opens the date-range dialog and, unless cancelled, marks the form dirty and parses
        /// gCur.SelDate as yyyyMMdd into mDate1. On a bad string it shows a message, and mDate1 is
        /// left as DateTime.MinValue.
        /// </summary>
        private void SelectDate()
        {
            try
            {
                FrmDateRange frm = new FrmDateRange();
                frm.ShowDialog();
                frm.Dispose();

                if (GVar.Misc.Cancel == true) { return; }

                GVar.Misc.IsDirty = true;

                if (DateTime.TryParseExact(gCur.SelDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate1) == false)
                {
                    MessageBox.Show("InValid Date");
                }
            }
            catch { }
        }
        /// <summary>
        /// Steps mDate1 back a day; an overflow at DateTime.MinValue is swallowed, keeping the old
        /// value.
        /// </summary>
        private void PreDate()
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
            }
            catch { }
        }
        /// <summary>
        /// Steps mDate1 forward a day; an overflow at DateTime.MaxValue is swallowed, keeping the
        /// old value.
        /// </summary>
        private void NextDate()
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
            }
            catch { }
        }


        /// <summary>
        /// Turns mDateRange into date strings, adds the approval and field suffixes, fetches rows
        /// through xGetData and writes them to the "Report" sheet. Day gives an eight-character
        /// yyyyMMdd, Month a six-character yyyyMM, Range the two gCur strings, and All or any other
        /// value leaves both empty.
        /// </summary>
        private void PopDPRFilter(SqlConnection DBConn)
        {
            try
            {
                // BeginUpdate is paired with EndUpdate in the finally block, so the sheet leaves
                // update mode even when the fetch or fill throws.
                SPSCRep.BeginUpdate();

                string xDateFrom = "";
                string xDateTo = "";
                List<string> xLstItem = new List<string>();
                List<string> xLstWF = new List<string>();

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

                // With "Approved 1" and field "ColA:17" chosen, the suffix is " AND xApproval =
                // '2' AND ColA = '17'"; either part is empty when its filter is All.
                string xSQL_Suffix = xGetFilterDataSuffix1() + xGetFilterDataSuffix2();

                List<CQBClasses.Task> LstRep = xGetData(DBConn, xDateFrom, xDateTo, xSQL_Suffix);
                xPopSPSH(SPSCRep.Document, LstRep, "Report");
            }
            catch { }
            finally { SPSCRep.EndUpdate(); }
        }
        /// <summary>
        /// Maps the App root label to a status clause by case-insensitive substring. The "all" test
        /// runs first so the default "Approval : All" gives no clause, and an unrecognised label
        /// also gives none. For example, "Approval : OnHold 2" lowers to text containing "onhold 2"
        /// and returns " AND xApproval = '3'".
        /// </summary>
        private string xGetFilterDataSuffix1()
        {
            try
            {
                string xText = TVFilter.Nodes["App"].Text.ToLower();
                if (xText.Contains("all"))
                {
                    return "";
                }

                string xApproval = "";
                if (xText.Contains("rejected 2"))
                {
                    xApproval = "-2";
                }
                else if (xText.Contains("rejected 1"))
                {
                    xApproval = "-1";
                }
                else if (xText.Contains("submitted"))
                {
                    xApproval = "0";
                }
                else if (xText.Contains("onhold 1"))
                {
                    xApproval = "1";
                }
                else if (xText.Contains("approved 1"))
                {
                    xApproval = "2";
                }
                else if (xText.Contains("onhold 2"))
                {
                    xApproval = "3";
                }
                else if (xText.Contains("approved 2"))
                {
                    xApproval = "4";
                }
                else
                {
                    return "";
                }

                return " AND xApproval = '" + xApproval + "'";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// The "all" test is a substring match on the Field root label, so a field whose shown name
        /// contains "all" in any case also yields no clause.
        /// </summary>
        private string xGetFilterDataSuffix2()
        {
            try
            {
                if (TVFilter.Nodes["Field"].Text.ToLower().Contains("all"))
                {
                    return "";
                }

                // mFilterField must hold "column:value"; "All" splits to one part and gives no
                // clause, and parts after the second are ignored.
                List<string> xField = mFilterField.Split(':').ToList();
                if (xField.Count < 2)
                {
                    return "";
                }
                return " AND " + xField[0] + " = '" + xField[1] + "'";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Picks one of 36 DL_A_Tasks queries from item mode (Single, SS or All in the Item label),
        /// WF mode (the same three in the WF label) and the four mDateRange values, passing the
        /// same suffix to each. It returns an empty list when no combination matches, such as an
        /// empty mDateRange, or when anything throws.
        /// </summary>
        private List<CQBClasses.Task> xGetData(SqlConnection DBConn, string xDateFrom, string xDateTo, string xSQL_Suffix)
        {
            try
            {

                // WF member lists keep only IDs whose first character is "9", and each SS WF
                // branch applies the same filter. An empty ID would make Substring throw and end
                // in the empty list from the catch.
                List<string> xMemberIDsM = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(0, 1) == "9");

                List<CQBClasses.Task> xLstRep = new List<CQBClasses.Task>();

                // The label tests run in order, Single before SS before All, so a label containing
                // "Single" takes the first branch whatever else it contains.
                if (TVFilter.Nodes["Item"].Text.Contains("Single"))
                {
                    //Single Item
                    string xItemID = gCur.ItemID9;
                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        //Single Item, Single WF
                        string xWFID = gCur.WFID9;

                        if (mDateRange == "Day")
                        {
                            // The Single Item, Single WF branch passes the same suffix as the
                            // other branches, so the approval and field filters apply here too.
                            return DL_A_Tasks.SI_SWF_Date_CHAll(DBConn, gCur.PhID9, xItemID, xWFID, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // In Month mode xDateFrom already has six characters, so Substring(0,
                            // 6) leaves it unchanged.
                            return DL_A_Tasks.SI_SWF_Month_CHAll(DBConn, gCur.PhID9, xItemID, xWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.SI_SWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xItemID, xWFID, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.SI_SWF_DateAll_CHAll(DBConn, gCur.PhID9, xItemID, xWFID, xSQL_Suffix);
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        //Single Item, SS WF

                        List<string> xWFIDs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(0, 1) == "9");

                        if (mDateRange == "Day")
                        {
                            return DL_A_Tasks.SI_MWF_Date_CHAll(DBConn, gCur.PhID9, xItemID, xWFIDs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            return DL_A_Tasks.SI_MWF_Month_CHAll(DBConn, gCur.PhID9, xItemID, xWFIDs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.SI_MWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xItemID, xWFIDs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.SI_MWF_DateAll_CHAll(DBConn, gCur.PhID9, xItemID, xWFIDs, xSQL_Suffix);
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        //Single Item, All WF
                        if (mDateRange == "Day")
                        {
                            return DL_A_Tasks.SI_AWF_Day_CHAll(DBConn, gCur.PhID9, xItemID, xDateFrom, xSQL_Suffix);

                        }
                        else if (mDateRange == "Month")
                        {
                            return DL_A_Tasks.SI_AWF_Month_CHAll(DBConn, gCur.PhID9, xItemID, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.SI_AWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xItemID, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.SI_AWF_DateAll_CHAll(DBConn, gCur.PhID9, xItemID, xSQL_Suffix);
                        }
                    }
                }
                else if (TVFilter.Nodes["Item"].Text.Contains("SS"))
                {
                    //SS Item
                    List<string> xItemIDs = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);

                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        //SS Item, Single WF
                        string xWFID = gCur.WFID9;

                        if (mDateRange == "Day")
                        {
                            return DL_A_Tasks.MI_SWF_Date_CHAll(DBConn, gCur.PhID9, xItemIDs, xWFID, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            return DL_A_Tasks.MI_SWF_Month_CHAll(DBConn, gCur.PhID9, xItemIDs, xWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.MI_SWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xItemIDs, xWFID, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.MI_SWF_DateAll_CHAll(DBConn, gCur.PhID9, xItemIDs, xWFID, xSQL_Suffix);
                        }

                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        //SS Item, SS WF

                        List<string> xWFIDs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(0, 1) == "9");

                        if (mDateRange == "Day")
                        {
                            return DL_A_Tasks.MI_MWF_Date_CHAll(DBConn, gCur.PhID9, xItemIDs, xWFIDs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            return DL_A_Tasks.MI_MWF_Month_CHAll(DBConn, gCur.PhID9, xItemIDs, xWFIDs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.MI_MWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xItemIDs, xWFIDs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.MI_MWF_DateAll_CHAll(DBConn, gCur.PhID9, xItemIDs, xWFIDs, xSQL_Suffix);
                        }

                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        //SS Item, All WF
                        if (mDateRange == "Day")
                        {
                            return DL_A_Tasks.MI_AWF_Day_CHAll(DBConn, gCur.PhID9, xItemIDs, xDateFrom, xSQL_Suffix);

                        }
                        else if (mDateRange == "Month")
                        {
                            return DL_A_Tasks.MI_AWF_Month_CHAll(DBConn, gCur.PhID9, xItemIDs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.MI_AWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xItemIDs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.MI_AWF_DateAll_CHAll(DBConn, gCur.PhID9, xItemIDs, xSQL_Suffix);
                        }
                    }
                }
                else if (TVFilter.Nodes["Item"].Text.Contains("All"))
                {
                    //All Item
                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        //All Item, Single WF
                        string xWFID = gCur.WFID9;

                        if (mDateRange == "Day")
                        {
                            return DL_A_Tasks.AI_SWF_Date_CHAll(DBConn, gCur.PhID9, xWFID, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            return DL_A_Tasks.AI_SWF_Month_CHAll(DBConn, gCur.PhID9, xWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.AI_SWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xWFID, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.AI_SWF_DateAll_CHAll(DBConn, gCur.PhID9, xWFID, xSQL_Suffix);
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        //All Item, SS WF

                        List<string> xWFIDs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(0, 1) == "9");

                        if (mDateRange == "Day")
                        {
                            return DL_A_Tasks.AI_MWF_Date_CHAll(DBConn, gCur.PhID9, xWFIDs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            return DL_A_Tasks.AI_MWF_Month_CHAll(DBConn, gCur.PhID9, xWFIDs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.AI_MWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xWFIDs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.AI_MWF_DateAll_CHAll(DBConn, gCur.PhID9, xWFIDs, xSQL_Suffix);
                        }

                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        //All Item, All WF
                        if (mDateRange == "Day")
                        {
                            return DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID9, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            return DL_A_Tasks.AI_AWF_Month_CHAll(DBConn, gCur.PhID9, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            return DL_A_Tasks.AI_AWF_DateFromTo_CHAll(DBConn, gCur.PhID9, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            return DL_A_Tasks.AI_AWF_DateAll_CHAll(DBConn, gCur.PhID9, xSQL_Suffix);
                        }
                    }
                }
                // Reached when a label contains none of the expected words or mDateRange matches
                // no branch.
                return new List<CQBClasses.Task>();

            }
            catch { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Copies the DPR on the active SpShApp31 row into a new task in the chosen phase, dated
        /// mDate2, then gives the source row status '6' and reloads the detail view. The new phase
        /// must differ from the current one and exist in Phases, or the method stops with a message
        /// before anything is written.
        /// </summary>
        private void btnAppApproval3_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Ends any open cell edit first, so the active row and its values match what the
                // user last typed.
                SpShApp31.CloseCellEditor(CellEditorEnterValueMode.Default);

                int xRow = SpShApp31.ActiveCell.RowIndex;
                // The DPR ID comes from column 0 of the active row as shown text; an empty cell
                // stops the method before the connection opens.
                string xDPRID = SpShApp31.ActiveWorksheet.Rows[xRow][0].DisplayText;

                if (xDPRID == "")
                {
                    MessageBox.Show("Invalid DPR Selected for approval");
                    return;
                }

                DBConn.Open();


                CQBClasses.Task xTask1 = DL_A_Tasks.DL_By_ID(DBConn, xDPRID);

                if (xTask1 == null)
                {
                    return;
                }

                // The loaded task is reused as the template for the new record; its ID is replaced
                // with "-1" before the save.
                xTask1.xID = "-1";

                xTask1.xDateFrom = mDate2.ToString("yyyyMMdd");
                xTask1.xDateTo = mDate2.ToString("yyyyMMdd");

                // Combo items must be KeyValuePair<string, string>; with nothing selected the
                // unboxing throws and the empty catch ends the method silently.
                string xPhaseIDNew = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;
                if (xTask1.xPhaseID == xPhaseIDNew || Phases.IDExists(xPhaseIDNew) == false)
                {
                    MessageBox.Show("Invalid Phase Selection.");
                    return;
                }

                xTask1.xPhaseID = xPhaseIDNew;
                xTask1.xRefDPRId = xDPRID;

                xTask1.xAppRemark3 = txtApp3Remark.Text;

                // A blank or non-numeric box makes TryParse store 0 in that field instead of
                // keeping the loaded value.
                double.TryParse(txtApp3L.Text, out xTask1.xL);
                double.TryParse(txtApp3B.Text, out xTask1.xW);
                double.TryParse(txtApp3D.Text, out xTask1.xD);
                double.TryParse(txtApp3No.Text, out xTask1.xNo);
                double.TryParse(txtApp3Qty.Text, out xTask1.xQuantity);
                xTask1.xUserId = CQBClasses.GVar.ConnString.UserID;


                // The new task is saved before the source row is updated, so if this call throws
                // the source keeps its old status.
                MultiTasks.UL_Single(DBConn, gCur.PhID9, xTask1);

                // Status '6' is outside the codes xGetFilterDataSuffix1 maps, so these rows appear
                // in the report only under the All approval filter.
                string Qry1 = "UPDATE dbo.PTM_PrjTask1 " +
                                " SET xApproval = '6'" +
                                " WHERE xID = @xID";

                using (SqlCommand Cmd = new SqlCommand(Qry1, DBConn))
                {
                    Cmd.Parameters.AddWithValue("@xID", xDPRID);
                    Cmd.ExecuteNonQuery();
                }


                xPopDPRApp32(DBConn, xDPRID);

            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;

            }

        }
    }
}
