/*
 * Runs the DPR screen's filter tree, its invalid-task report and its approval actions. Picker
 * labels open a modal list dialog. Unless it is cancelled, they refresh their label, set the dirty
 * flag and reload the DPR filter on a new connection. The invalid-task button queries PTM_PrjTask1
 * for rows whose structure, item or work front is missing from the current lists, and writes them
 * in red to a spreadsheet. Selecting a TVFilter node updates header texts and the fields
 * mDateRange, mFilterField and gCur.BldID3, which the suffix builders turn into SQL conditions.
 * Approval buttons pass a status code and stage to SetApproval, which updates the selected rows
 * and reloads the sheet.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using Keys = System.Windows.Forms.Keys;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Collections.Generic;
using static CQBClasses.GVar.ConnString;
using CQBClasses;
using static CQBClasses.GVar.PTM.Sel;

namespace DaldaDex
{
   
   public partial class frmPTM_DPR_Bld
   {
      //====================================DPRInValid
      #region DPRInValid
      private void lblRepWF_Click(object sender, EventArgs e)
      {
         // The connection is created before the dialog but opened only after the user confirms.
         // The finally block closes it on every path, including the early return on cancel, which
         // is allowed for a SqlConnection that was never opened.
         SqlConnection CNWF = new SqlConnection(CQPrj);
         Cursor = Cursors.WaitCursor;

         try
         {
            // ShowDialog blocks until the picker closes. After that, GVar.Misc.Cancel says whether
            // the user backed out, and in that case no label, flag or filter is touched.
            frmListTVTab FormInput = new frmListTVTab("WF", "0");
            FormInput.ShowDialog();
            FormInput.Dispose();
            if (GVar.Misc.Cancel)
            {
               return;
            }

            // The label is refreshed first, then the connection is opened and PopDPRFilter reloads
            // the filter with it. The connection stays open only for that call.
            popLblWF();
            GVar.Misc.IsDirty = true;
            CNWF.Open();
            PopDPRFilter(CNWF);
         }
         catch
         {
            return;
         }
         finally
         {
            CNWF.Close();
            Cursor = Cursors.Default;
         }
      }

      private void lblRepItemSS_Click(object sender, EventArgs e)
      {
         try
         {
            // The SS label reuses the item handler, so both labels share one picker and one
            // refresh path.
            lblRepItem_Click(sender, e);
         }
         catch
         {
         }
      }

      private void lblRepItem_Click(object sender, EventArgs e)
      {
         SqlConnection CNItem = new SqlConnection(CQPrj);
         Cursor = Cursors.WaitCursor;

         try
         {
            // This follows the same flow as lblRepWF_Click, but opens the picker for items.
            frmListTVTab FormInput = new frmListTVTab("Item", "2");
            FormInput.ShowDialog();
            FormInput.Dispose();
            if (GVar.Misc.Cancel)
            {
               return;
            }

            popLblItem();
            GVar.Misc.IsDirty = true;
            CNItem.Open();
            PopDPRFilter(CNItem);
         }
         catch
         {
            return;
         }
         finally
         {
            CNItem.Close();
            Cursor = Cursors.Default;
         }
      }

      private void lblRepWFSS_Click(object sender, EventArgs e)
      {
         try
         {
            // The SS label reuses the work-front handler unchanged.
            lblRepWF_Click(sender, e);
         }
         catch
         {
         }
      }

      private void btnInValidItem_Click(object sender, EventArgs e)
      {
         SqlConnection CNWFItem = new SqlConnection(CQPrj);
         Cursor = Cursors.WaitCursor;
         try
         {
            CNWFItem.Open();
            // LstAll collects results from up to three queries and is not de-duplicated. A task
            // that fails two checks is listed once per failing check.
            List<Task> LstAll = new List<Task>();
            // Each query runs only when its reference list has entries, because an empty NOT IN ()
            // list is not valid SQL. With an empty list, that check is skipped rather than
            // flagging every row.
            List<string> xStt9 = Structures.GetList(gCur.BldID3).Select(p => p.xId9).ToList();
            if (xStt9.Count > 0)
            {
               string xSttIDs = string.Empty;
               // Each id is quoted and prefixed with a comma, and Substring(1) then drops the
               // leading comma. For example, ids A1 and B2 become ",'A1','B2'" and then
               // "'A1','B2'".
               for (int i = 0; i < xStt9.Count; i++)
               {
                  xSttIDs += "," + xQuoteSql(xStt9[i]);
               }
               // Only tasks with a nine-character xSTId are checked. A task is reported when its
               // structure id is not among the current building's structures.
               string xCmd = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xSTId NOT IN(" + xSttIDs.Substring(1) + ") ";
               LstAll.AddRange(DL_A_Tasks.ExecuteCmd(CNWFItem, xCmd));
            }

            // The valid item set is the resource ids whose first character is "2". An empty id
            // would make Substring throw, and the catch would then return without filling the
            // sheet.
            List<string> xItem9 = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
            if (xItem9.Count > 0)
            {
               string xItemIDs = string.Empty;
               for (int i = 0; i < xItem9.Count; i++)
               {
                  xItemIDs += "," + xQuoteSql(xItem9[i]);
               }
               string xCmd = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xItemID NOT IN(" + xItemIDs.Substring(1) + ") ";
               LstAll.AddRange(DL_A_Tasks.ExecuteCmd(CNWFItem, xCmd));
            }

            // Work-front ids come from the current building (gCur.BldID3) and use the same
            // first-character filter. Tasks whose xWFID9 is outside this set are reported.
            List<string> xWF9 = WorkFronts.xGetList9By3(gCur.BldID3).FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
            if (xWF9.Count > 0)
            {
               string xWFIDs = string.Empty;
               for (int i = 0; i < xWF9.Count; i++)
               {
                  xWFIDs += "," + xQuoteSql(xWF9[i]);
               }
               string xCmd = "SELECT * FROM PTM_PrjTask1 WHERE LEN(xSTId) = 9 AND xWFID9 NOT IN(" + xWFIDs.Substring(1) + ") ";
               LstAll.AddRange(DL_A_Tasks.ExecuteCmd(CNWFItem, xCmd));
            }

            // The sheet is refilled only after all three queries succeed. Any database error
            // leaves the previous report in place.
            PopInValid(SPSCInValid.Document, LstAll);
         }
         catch
         {
            return;
         }
         finally
         {
            CNWFItem.Close();
            Cursor = Cursors.Default;
         }
      }

      /// <summary>
      /// The value is wrapped in single quotes, embedded quotes are doubled, and null becomes an
      /// empty quoted string. For example, a'b becomes 'a''b' and null becomes ''.
      /// </summary>
      private static string xQuoteSql(string xValue)
      {
         return "'" + (xValue ?? string.Empty).Replace("'", "''") + "'";
      }

      private void PopInValid(IWorkbook xWB, List<Task> xLst)
      {
         try
         {
            // BeginUpdate is paired with EndUpdate in the finally block, so the workbook leaves
            // update mode even when filling stops with an exception.
            xWB.BeginUpdate();
            int i = 0;
            Worksheet W = xWB.Worksheets.ActiveWorksheet;
            W.GetUsedRange().Clear();
            W.GetUsedRange().Clear();
            // Row 0 holds the headers and data starts at row 1. FreezeRows(0) keeps that first row
            // fixed while scrolling.
            Row R = W.Rows[0];
            W.Rows[0].Font.Bold = true;
            W.FreezeRows(0);
            R[0].Value = "xID";
            R[1].Value = "ST Type";
            R[2].Value = "Locations";
            R[3].Value = "WorkFront";
            R[4].Value = "Item";
            R[5].Value = "Activity";
            R[6].Value = "Item Composition";
            R[7].Value = "Quantity";
            R[8].Value = "Length";
            R[9].Value = "Width";
            R[10].Value = "Depth";
            R[11].Value = "No";
            R[12].Value = "Remark";
            R[13].Value = "User";
            // The sorted list is assigned back to the field, so later readers of mLstPhDtl, such
            // as PopTVFields, see the same order. Headers from column 14 use this order, and
            // xPopPhDtlsValues gets the same list and offset 14, so values line up under their
            // headers.
            mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
            for (int j = 0; j < mLstPhDtl.Count; j++)
            {
               R[14 + j].Value = mLstPhDtl[j].xName;
            }
            // Column 0 keeps each task's xID in the sheet but hides it from view.
            W.Columns[0].Visible = false;
            W.Columns[1].Width = 300;
            W.Columns[2].Width = 300;
            W.Columns[7].Width = 300;
            W.DefaultColumnWidth = 500;
            W.Columns[8].Width = 200;
            W.Columns[9].Width = 200;
            W.Columns[10].Width = 200;
            W.Columns[11].Width = 200;

            // i counts data rows below the header, so task L is written to row L + 1.
            Row RL = R;
            for (int L = 0; L < xLst.Count; L++)
            {
               i += 1;
               RL = W.Rows[i];
               RL[0].Value = xLst[L].xID;
               // The first three characters of the structure id select the ST type. The query only
               // returns nine-character xSTId values, so Substring(0, 3) has enough characters.
               RL[1].Value = STTypes.xGetNameFromID(xLst[L].xSTId.Substring(0, 3));
               RL[2].Value = Structures.GetNameByID(xLst[L].xSTId);
               RL[3].Value = WorkFronts.xGetNameFromID(xLst[L].xWFID9);
               // A nine-character item id shows the same name in both the Item and Activity
               // columns. A twelve-character id shows its first nine characters as the item and
               // the full id as the activity. Any other length leaves both cells empty.
               if (xLst[L].xItemID.Length == 9)
               {
                  RL[4].Value = Resources.xGetNameFromID(xLst[L].xItemID);
                  RL[5].Value = Resources.xGetNameFromID(xLst[L].xItemID);
               }
               else if (xLst[L].xItemID.Length == 12)
               {
                  RL[4].Value = Resources.xGetNameFromID(xLst[L].xItemID.Substring(0, 9));
                  RL[5].Value = Resources.xGetNameFromID(xLst[L].xItemID);
               }
               RL[6].Value = xLst[L].xCompositionName;
               RL[7].Value = xLst[L].xQuantity;
               RL[8].Value = xLst[L].xL;
               RL[9].Value = xLst[L].xW;
               RL[10].Value = xLst[L].xD;
               RL[11].Value = xLst[L].xNo;
               RL[12].Value = xLst[L].xRemark;
               RL[13].Value = MyBookUsers.xGetNameFromID(xLst[L].xUserId);
               DPRFunctions.xPopPhDtlsValues(RL, xLst[L], mLstPhDtl, 14);
               // The whole row is coloured red, which marks every reported task as invalid.
               RL.Font.Color = Color.Red;
            }
         }
         catch
         {
            return;
         }
         finally
         {
            xWB.EndUpdate();
         }
      }

      #endregion

      //====================================TVFilter
      #region TVFilter
      private void PopTVFilter()
      {
         try
         {
            // The top-level node keys "Floor", "Item", "Date", "App" and "Field" are looked up by
            // name in TVFilter_AfterSelect and in the suffix builders. Renaming a key here breaks
            // those lookups.
            TVFilter.Nodes.Clear();
            var nBld = TVFilter.Nodes.Add("Bld", "Buildings : " + WorkFronts.xGetNameByID(gCur.BldID3));
            var nFloor = TVFilter.Nodes.Add("Floor", "Floors : All");
            var nFloorType = TVFilter.Nodes.Add("FloorType", "Floor Type : All");
            var nItem = TVFilter.Nodes.Add("Item", "Item : All");
            var nDate = TVFilter.Nodes.Add("Date", "Date : All");
            var nApp = TVFilter.Nodes.Add("App", "Approval : All");
            var nField = TVFilter.Nodes.Add("Field", "Field : All");
            TVFilter.Nodes.Add("Refresh", "Refresh");
            PopTVFilterBld(nBld);
            PopTVFilterFloor(nFloor);
            PopTVFilterFloorType(nFloorType);
            PopTVFilterItem(nItem);
            PopTVFilterDate(nDate);
            PopTVApprovals(nApp);
            PopTVFields(nField);
         }
         catch
         {

         }
      }

      private void PopTVFilterBld(TreeNode NodeBld)
      {
         try
         {
            // Child nodes are keyed by the three-character building id, and TVFilter_AfterSelect
            // copies that key into gCur.BldID3.
            NodeBld.Nodes.Clear();
            List<Building> lst = Buildings.xGetList();
            for (int i = 0; i < lst.Count; i++)
            {
               NodeBld.Nodes.Add(lst[i].xId3, lst[i].xName);
            }
         }
         catch
         {

         }
      }

      private void PopTVFilterFloorType(TreeNode NodeWF)
      {
         try
         {
            // The key names FloorTypeSingle, FloorTypeSS and FloorTypeAll are what identify the
            // choice; the texts are display only.
            NodeWF.Nodes.Clear();
            NodeWF.Nodes.Add("FloorTypeSingle", "Single");
            NodeWF.Nodes.Add("FloorTypeSS", "SS");
            NodeWF.Nodes.Add("FloorTypeAll", "All");
         }
         catch
         {

         }
      }

      private void PopTVFilterItem(TreeNode NodeItem)
      {
         try
         {
            // TVFilter_AfterSelect matches these keys literally to rewrite the Item header from
            // gCur.ItemID9 or gCur.ItemSSID.
            NodeItem.Nodes.Clear();
            NodeItem.Nodes.Add("ItemSingle", "Single");
            NodeItem.Nodes.Add("ItemSS", "SS");
            NodeItem.Nodes.Add("ItemAll", "All");
         }
         catch
         {

         }
      }

      private void PopTVFilterDate(TreeNode NodeDate)
      {
         try
         {
            // The keys DateDay, DateMonth, DateRange and DateAll set mDateRange in
            // TVFilter_AfterSelect.
            NodeDate.Nodes.Clear();
            NodeDate.Nodes.Add("DateMonth", "Month");
            NodeDate.Nodes.Add("DateRange", "Range");
            NodeDate.Nodes.Add("DateAll", "All");
            NodeDate.Nodes.Add("DateDay", "Day");
            NodeDate.Nodes.Add("NextDate", "Next Date");
            NodeDate.Nodes.Add("PrevDate", "Prev Date");
            NodeDate.Nodes.Add("AvailableDates", "Available Dates");
         }
         catch
         {

         }
      }

      private void PopTVFilterFloor(TreeNode NodeFloor)
      {
         try
         {
            // The floor choice only changes the header text; the actual ids come from mFloorID9
            // and gCur.FloorSSID9.
            NodeFloor.Nodes.Clear();
            NodeFloor.Nodes.Add("FloorSingle", "Single");
            NodeFloor.Nodes.Add("FloorSS", "SS");
            NodeFloor.Nodes.Add("FloorAll", "All");
         }
         catch
         {

         }
      }

      private void PopTVApprovals(TreeNode NodeApproval)
      {
         try
         {
            // These texts are copied into the "App" header on selection and parsed back by
            // xGetFilterDataSuffix1 with Contains checks. Changing a text here means changing that
            // parser too.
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
         catch
         {

         }
      }

      private void PopTVFields(TreeNode NodeField)
      {
         try
         {
            NodeField.Nodes.Clear();
            NodeField.Nodes.Add("FieldAll", "All");
            // Only entries typed "RPro SS" get a node, keyed by their column name, and
            // SSs.xPopMembers_Node fills that node's members. Selecting a member joins the column
            // key and member key into mFilterField.
            for (int i = 0; i < mLstPhDtl.Count; i++)
            {
               if (mLstPhDtl[i].xType == "RPro SS")
               {
                  SSs.xPopMembers_Node(NodeField.Nodes.Add(mLstPhDtl[i].xColName, mLstPhDtl[i].xName), "Processor", mLstPhDtl[i].xValue);
               }
            }
         }
         catch
         {
         }
      }

      private void TVFilter_AfterSelect(object sender, TreeViewEventArgs e)
      {
         SqlConnection CNTV = new SqlConnection(CQPrj);
         Cursor = Cursors.WaitCursor;
         try
         {
            // Top-level header nodes do nothing. Every other node has a parent, so the Parent
            // checks below are safe from null.
            if (TVFilter.SelectedNode.Level == 0)
            {
               return;
            }
            else if (e.Node.Parent.Name == "Bld")
            {
               // Changing gCur.BldID3 alters which structures and work fronts btnInValidItem_Click
               // treats as valid.
               gCur.BldID3 = e.Node.Name;
               e.Node.Parent.Text = "Building : " + Buildings.xGetNameFromID(gCur.BldID3);
            }
            else if (TVFilter.SelectedNode.Name == "FloorSingle")
            {
               TVFilter.Nodes["Floor"].Text = "Floor : Single : " + Floors.GetByID(mFloorID9).xName;
            }
            else if (TVFilter.SelectedNode.Name == "FloorAll")
            {
               TVFilter.Nodes["Floor"].Text = "Floor : All";
            }
            else if (TVFilter.SelectedNode.Name == "FloorSS")
            {
               TVFilter.Nodes["Floor"].Text = "Floor : SS : " + SSs.xGetNameFromID(gCur.FloorSSID9);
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
            else if (TVFilter.SelectedNode.Name == "NextDate")
            {
            }
            else if (TVFilter.SelectedNode.Name == "PrevDate")
            {
            }
            else if (TVFilter.SelectedNode.Name == "DateDay")
            {
               // mDateRange records the chosen mode: Day, Month, Range or All. The header shows
               // mDate1 or the gCur.DateFrom to gCur.DateTo span.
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
               foreach (TreeNode N in TVFilter.SelectedNode.Parent.Nodes)
               {
                  N.ForeColor = Color.Black;
               }
               TVFilter.SelectedNode.ForeColor = Color.DarkBlue;
               GVar.PTM.Sel.StripchartSettings = TVFilter.SelectedNode.Name;
            }
            else if (TVFilter.SelectedNode.Parent.Name == "App")
            {
               // Picking an approval state also resets the field filter, clearing both
               // mFilterField and the Field header to All.
               TVFilter.Nodes["App"].Text = "Approval : " + TVFilter.SelectedNode.Text;
               mFilterField = "All";
               TVFilter.Nodes["Field"].Text = "Field : All";
            }
            else if (TVFilter.SelectedNode.Name == "FieldAll")
            {
               TVFilter.Nodes["Field"].Text = "Field : All";
            }
            else if (TVFilter.SelectedNode.Level == 2 && TVFilter.SelectedNode.Parent.Parent.Name == "Field")
            {
               TVFilter.Nodes["Field"].Text = "Field : " + TVFilter.SelectedNode.Parent.Text;
               // The parent key and the node key are joined with a colon. For example, column node
               // colA with member m1 gives "colA:m1", which xGetFilterDataSuffix2 splits again.
               mFilterField = TVFilter.SelectedNode.Parent.Name + ":" + TVFilter.SelectedNode.Name;
            }

         }
         catch
         {
            return;
         }
         finally
         {
            CNTV.Close();
            Cursor = Cursors.Default;
         }
      }

      #endregion
      //====================================Approval
      #region Approval
      private string xGetFilterDataSuffix1()
      {
         try
         {
            // The filter is read from the header text, not from a field, so "Approval : All"
            // returns no condition before any state is tested.
            string AppStatus = TVFilter.Nodes["App"].Text.ToLower();
            if (AppStatus.Contains("all"))
            {
               return string.Empty;
            }
            string xMark = string.Empty;
            // The codes match what the approval buttons write: rejected 2 is -2, rejected 1 is -1,
            // submitted is 0, on hold 1 is 1, approved 1 is 2, on hold 2 is 3 and approved 2 is 4.
            if (AppStatus.Contains("rejected 2"))
            {
               xMark = "-2";
            }
            else if (AppStatus.Contains("rejected 1"))
            {
               xMark = "-1";
            }
            else if (AppStatus.Contains("submitted"))
            {
               xMark = "0";
            }
            else if (AppStatus.Contains("onhold 1"))
            {
               xMark = "1";
            }
            else if (AppStatus.Contains("approved 1"))
            {
               xMark = "2";
            }
            else if (AppStatus.Contains("onhold 2"))
            {
               xMark = "3";
            }
            else if (AppStatus.Contains("approved 2"))
            {
               xMark = "4";
            }
            else
            {
               return string.Empty;
            }
            // For example, "Approval : OnHold 2" gives " AND xApproval = '3'", ready to append to
            // a WHERE clause.
            return " AND xApproval = '" + xMark + "'";
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
            return string.Empty;
         }
      }

      private string xGetFilterDataSuffix2()
      {
         try
         {
            // A Field header containing "all" means no field condition is added, whatever
            // mFilterField still holds.
            if (TVFilter.Nodes["Field"].Text.ToLower().Contains("all"))
            {
               return string.Empty;
            }
            // Only the first two colon-separated parts are used. "colA:m1" gives " AND [colA] =
            // 'm1'", and with "a:b:c" the value is b.
            List<string> FF = mFilterField.Split(':').ToList();
            if (FF.Count < 2)
            {
               return string.Empty;
            }
            // Any closing bracket in the column name is doubled inside the brackets, and the value
            // is quoted by xQuoteSql.
            return " AND [" + FF[0].Replace("]", "]]") + "] = " + xQuoteSql(FF[1]);
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
            return string.Empty;
         }
      }

      private void txtApp12Date_DoubleClick(object sender, EventArgs e)
      {
         try
         {
            // mCalCaller = 1 records which control opened the shared calendar, and the calendar
            // starts on the current mDate1.
            mCalCaller = 1;
            xCalApprovalDate.SetDate(mDate1);
            xCalApprovalDate.Visible = true;
         }
         catch
         {

         }
      }

      private void xCalApp12Date_DateSelected(object sender, DateRangeEventArgs e)
      {
         try
         {
            xCalApprovalDate.Visible = false;
            mDate1 = xCalApprovalDate.SelectionStart;
            // Setting the text fires txtApp12Date_TextChanged, which reloads the approval sheet
            // for the new date.
            txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
         }
         catch
         {
         }
      }

      private void btnApp12DateNext_Click(object sender, EventArgs e)
      {
         try
         {
            // This moves one day forward. The text change reloads the sheet for the new date.
            mDate1 = mDate1.AddDays(1);
            txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
         }
         catch
         {
         }
      }

      private void btnApp12DatePre_Click(object sender, EventArgs e)
      {
         try
         {
            // This moves one day back, with the same reload through the text change.
            mDate1 = mDate1.AddDays(-1);
            txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
         }
         catch
         {
         }
      }

      private void btnApp12_Click(object sender, EventArgs e)
      {
         try
         {
            // Stage-one approval writes status code 2.
            SetApproval("2", "1");
         }
         catch
         {
         }
      }

      private void txtApp12Date_TextChanged(object sender, EventArgs e)
      {
         SqlConnection xCnn = new SqlConnection(CQPrj);
         Cursor = Cursors.WaitCursor;
         try
         {
            xCnn.Open();
            // Every change to the date text reloads the App12 sheet through xPopSpShDay on a
            // short-lived connection.
            xPopSpShDay(xCnn, SpShApp12.Document, "App12");
         }
         catch
         {

         }
         finally
         {
            xCnn.Close();
            Cursor = Cursors.Default;
         }
      }

      private void SetApproval(string AppFlag, string Flag12)
      {
         SqlConnection xCnn = new SqlConnection(CQPrj);
         Cursor = Cursors.WaitCursor;
         try
         {
            // IDs are read from column 0 of every row in every selected range. Header or blank
            // rows that do not parse as long are skipped, and overlapping ranges can add the same
            // ID twice.
            List<CellRange> lstR = SpShApp12.ActiveWorksheet.GetSelectedRanges().ToList();
            List<long> xCnts = new List<long>();
            for (int i = 0; i < lstR.Count; i++)
            {
               CellRange R = lstR[i];
               for (int r = R.TopRowIndex; r <= R.BottomRowIndex; r++)
               {
                  long xID;
                  if (long.TryParse(SpShApp12.ActiveWorksheet.Rows[r][0].Value.ToString(), out xID))
                  {
                     xCnts.Add(xID);
                  }
               }
            }

            // With no parsed IDs there is nothing to update, so the connection is never opened.
            if (xCnts.Count == 0)
            {
               return;
            }
            xCnn.Open();

            string IDs = string.Empty;
            for (int i = 0; i < xCnts.Count; i++)
            {
               // IDs 15 and 22 build ",15,22", and Substring(1) turns that into "15,22" for the IN
               // list.
               IDs += "," + xCnts[i].ToString();
            }

            string xRemark = PTMFunctions.xRemoveUnwantedChar(txtApp12Remark.Text);
            string xSet = string.Empty;
            // Stage "1" fills the first remark and approver columns, and stage "2" fills the
            // second. Any other value changes only xApproval.
            if (Flag12 == "1")
            {
               xSet = ", xAppRemark1 = @Remark, xApproval1 = @UserID";
            }
            else if (Flag12 == "2")
            {
               xSet = ", xAppRemark2 = @Remark, xApproval2 = @UserID";

            }
            // The status code is placed directly into the SQL text, while the remark and the user
            // id are passed as parameters.
            string xCmd = "UPDATE dbo.PTM_PrjTask1  SET xApproval = '" + AppFlag + "'" + xSet + " WHERE xID IN (" + IDs.Substring(1) + ")";
            using (SqlCommand xSqlCmd = new SqlCommand(xCmd, xCnn))
            {
               xSqlCmd.Parameters.AddWithValue("@Remark", (object)xRemark ?? DBNull.Value);
               xSqlCmd.Parameters.AddWithValue("@UserID", (object)Convert.ToString(GVar.ConnString.UserID) ?? DBNull.Value);
               xSqlCmd.ExecuteNonQuery();
            }
            // The sheet is reloaded on the same open connection, so the new statuses show at once.
            xPopSpShDay(xCnn, SpShApp12.Document, "App12");
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
         }
         finally
         {
            xCnn.Close();
            Cursor = Cursors.Default;
         }
      }

      private void btnApp12Rejected1_Click(object sender, EventArgs e)
      {
         try
         {
            // Each approval button passes a fixed pair of status code and stage. This one rejects
            // at stage one with code -1.
            SetApproval("-1", "1");
         }
         catch
         {
         }
      }

      private void btnApp12OnHold1_Click(object sender, EventArgs e)
      {
         try
         {
            // This puts the rows on hold at stage one with code 1.
            SetApproval("1", "1");
         }
         catch
         {
         }
      }

      private void btnApp12Rejected2_Click(object sender, EventArgs e)
      {
         try
         {
            // This rejects at stage two with code -2.
            SetApproval("-2", "2");
         }
         catch
         {
         }
      }

      private void btnApp12Approval2_Click(object sender, EventArgs e)
      {
         try
         {
            // This approves at stage two with code 4.
            SetApproval("4", "2");
         }
         catch
         {
         }
      }

      private void btnApp12OnHold2_Click(object sender, EventArgs e)
      {
         try
         {
            // This puts the rows on hold at stage two with code 3.
            SetApproval("3", "2");
         }
         catch
         {
         }
      }

      private void btnAppExit_Click(object sender, EventArgs e)
      {
         try
         {
            Close();
         }
         catch
         {
         }
      }
      #endregion
      //====================================Approval
   }
}
