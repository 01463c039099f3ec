/*
 * Fills spreadsheet cells with pick lists, and drives the review tab's filter trees, date controls
 * and export. Each combo helper looks up candidate names from the domain lists. With exactly one
 * candidate it writes the value straight into the target cell. With more, it writes the names down
 * column A of a shared worksheet named ComboLst and attaches a combo-box in-place editor to the
 * cell that reads from that range. On the review side, choosing a filter node loads distinct IDs
 * for the chosen period into the members tree. Choosing a member then hands off to a per-period
 * worksheet loader picked by the radio buttons, with mDate as the shared current date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Globalization;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
 
using DevExpress.XtraSpreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        #region GlobalComobo
        /// <summary>
        /// Offers the work fronts linked to an item in the given cell of the active sheet. WFItems
        /// gives the work front IDs for the item, and WorkFronts resolves them to objects. With
        /// none, the user is told and the cell is left unchanged; with one, its name is written
        /// directly; with more, a combo editor is attached. Any exception is shown in a message box
        /// and is not passed to the caller.
        /// </summary>
        public void xPopComboForWF(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xItemID)
        {
            try
            {
                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;

                List<WorkFront> xLstWF;
                List<string> xLstWFID9;
                xLstWFID9 = WFItems.xGetLstWFID9ByItemID(xItemID);
                xLstWF = WorkFronts.xGetLstFromIDLst(xLstWFID9);

                if (xLstWF.Count == 0)
                {
                    MessageBox.Show("No Available Work Fronts For this Item"); return;
                }
                // The target cell that the combo editor is bound to; row and column are zero-based
                // indexes into the active sheet.
                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];

                // A single candidate needs no choice, so it is written as the cell value and no
                // list sheet is created or cleared.
                if (xLstWF.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xLstWF[0].xName;
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                // ComboLst is created on first use. The name of the sheet being edited is saved
                // and reactivated afterwards, so the active sheet after this block is still the
                // one that xRowIndex and xColIndex refer to.
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                // Clearing the used range removes the list left by an earlier call, so names from
                // a longer previous list cannot remain below the new ones.
                xListWS.GetUsedRange().Clear();
                // The range spans column A from row 0 down to row Count+2, which is Count+3 cells.
                // With 4 work fronts that is rows 0 to 6: rows 0 to 3 get names, and rows 4 to 6
                // stay blank because the sheet was just cleared.
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xLstWF.Count + 2);
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    cellRange[i].Value = xLstWF[i].xName;
                }
                // The editor is tied to the single target cell and takes its choices from the
                // ComboLst range filled above.
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same pattern for structures. STWFs rows for the work front ID are projected
        /// to their structure IDs, and Structures resolves those to objects whose names fill the
        /// cell or the combo. An empty result shows a message and leaves the cell unchanged.
        /// </summary>
        public void xPopComboST(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xWF)
        {
            try
            {
                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];

                List<Structure> xLstST;
                List<string> xLstST9;
                // Only the xSTID9 of each STWFs row is kept, as the ID list that Structures
                // expects.
                xLstST9 = STWFs.xGetListByWFID9(xWF).Select(p => p.xSTID9).ToList();
                xLstST = Structures.xGetLstFromIDLst(xLstST9);

                if (xLstST.Count == 0)
                {
                    MessageBox.Show("No Available Structures For this Work Front"); return;
                }
                if (xLstST.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xLstST[0].xName;
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                xListWS.GetUsedRange().Clear();
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xLstST.Count + 2);
                for (int i = 0; i < xLstST.Count; i++)
                {
                    cellRange[i].Value = xLstST[i].xName;
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the processors belonging to the set identified by xProcSSID: SSs gives the member
        /// IDs and Processors turns them into names. Unlike the work front and structure versions,
        /// an empty list returns without any message.
        /// </summary>
        public void xPopComboForProc(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xProcSSID)
        {
            try
            {
                List<string> xLst;
                xLst = Processors.xGetLstNameFromLstID(SSs.xGetLstSSMemberID_BySSID(xProcSSID));
                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];

                if (xLst.Count == 0)
                {
                    return;
                }
                if (xLst.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xLst[0];
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                // Every combo helper in this class uses this same ComboLst sheet, so whichever ran
                // last owns its contents.
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                xListWS.GetUsedRange().Clear();
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    cellRange[i].Value = xLst[i];
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the resources of set xItemSSID, narrowed by the third character of the current
        /// form's xId6. A 4 keeps resource IDs starting with 1, a 5 keeps those starting with 2,
        /// and a 6 keeps those starting with 9. Any other value returns and leaves the cell
        /// untouched.
        /// </summary>
        public void xPopComboForItem(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xItemSSID)
        {
            try
            {
                List<Resource> xLst;
                xLst = Resources.xGetLstFromLstID(SSs.xGetLstSSMemberID_BySSID(xItemSSID));

                // Example: if xId6 has 5 at index 2, only resources whose ID starts with 2
                // survive. Substring(2, 1) needs xId6 to be at least three characters long; a
                // shorter value throws and ends in the message box below.
                if (mForm36.xId6.Substring(2, 1) == "4")
                {
                    // Each resource ID must be non-empty for Substring(0, 1); an empty ID throws
                    // and is reported by the catch.
                    xLst = xLst.FindAll(p => p.xID.Substring(0, 1) == "1");
                }
                else if (mForm36.xId6.Substring(2, 1) == "5")
                {
                    xLst = xLst.FindAll(p => p.xID.Substring(0, 1) == "2");
                }
                else if (mForm36.xId6.Substring(2, 1) == "6")
                {
                    xLst = xLst.FindAll(p => p.xID.Substring(0, 1) == "9");
                }
                else
                {
                    return;
                }

                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];

                // Filtering can empty a list that was non-empty before, and that case returns
                // without a message.
                if (xLst.Count == 0)
                {
                    return;
                }
                if (xLst.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xLst[0].xName;
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                xListWS.GetUsedRange().Clear();
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    cellRange[i].Value = xLst[i].xName;
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the composition names that ResCompositions returns for the item ID.
        /// </summary>
        public void xPopComboForItemComp(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xItemID)
        {
            try
            {
                List<string> xLst;
                xLst = ResCompositions.xGetListCompByItemID9Or12(xItemID);
                // Entries equal to Direct are removed before counting. An item whose only
                // composition is Direct therefore gets neither a value nor an editor.
                xLst.RemoveAll(p => p == "Direct");
                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];

                if (xLst.Count == 0)
                {
                    return;
                }
                if (xLst.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xLst[0];
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                xListWS.GetUsedRange().Clear();
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    cellRange[i].Value = xLst[i];
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the names of the component resources (xCResID) of those compositions of the item
        /// that match xComp.
        /// </summary>
        public void xPopComboForRes456(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xItemID, string xComp)
        {
            try
            {
                // Only the first nine characters of the item ID are used for the lookup; a
                // twelve-character ID keeps its first nine. An ID shorter than nine characters
                // throws and is reported by the catch.
                xItemID = xItemID.Substring(0, 9);
                List<ResComposition> xResComp = ResCompositions.xGetCompForItem(xItemID, xComp);

                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];

                if (xResComp.Count == 0)
                {
                    return;
                }
                if (xResComp.Count == 1)
                {
                    // Component IDs are turned into display names one entry at a time through
                    // Resources.xGetNameFromID, both here and in the loop below.
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(xResComp[0].xCResID);
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                xListWS.GetUsedRange().Clear();
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xResComp.Count + 2);
                for (int i = 0; i < xResComp.Count; i++)
                {
                    cellRange[i].Value = Resources.xGetNameFromID(xResComp[i].xCResID);
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the resource names of set xResSSID, without the form-based prefix filter that
        /// xPopComboForItem applies.
        /// </summary>
        public void xPopComboForRes123(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xResSSID)
        {
            try
            {
                List<string> xLst;
                xLst = Resources.xGetLstByLstID(SSs.xGetLstSSMemberID_BySSID(xResSSID)).Select(p => p.xName).ToList();

                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];

                if (xLst.Count == 0)
                {
                    return;
                }
                if (xLst.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xLst[0];
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                xListWS.GetUsedRange().Clear();
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    cellRange[i].Value = xLst[i];
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Offers the composition names (xCCompName) of the item's xItemComp compositions whose
        /// component resource equals xResID. The full item ID is passed through here, not the
        /// nine-character prefix that xPopComboForRes456 uses.
        /// </summary>
        public void xPopComboForResComp456(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xItemID, string xItemComp, string xResID)
        {
            try
            {
                List<ResComposition> xResComp = ResCompositions.xGetCompForItem(xItemID, xItemComp).FindAll(p => p.xCResID == xResID);

                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;

                DevExpress.Spreadsheet.CellRange cellRange;
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                // ComboLst is cleared before the count checks here, so even a call that finds zero
                // or one match empties the list sheet.
                xListWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];
                if (xResComp.Count == 0)
                {
                    return;
                }
                if (xResComp.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xResComp[0].xCCompName;
                    return;
                }
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xResComp.Count + 2);
                for (int i = 0; i < xResComp.Count; i++)
                {
                    cellRange[i].Value = xResComp[i].xCCompName;
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Offers the distinct compositions recorded for a resource.
        /// </summary>
        public void xPopComboForResComp(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xResID)
        {
            try
            {
                List<string> xLstComp = ResCompositions.xGetDistComp(xResID);
                // When no composition exists, Direct is added as the only entry. The count check
                // below then sees one item and writes Direct straight into the cell.
                if (xLstComp.Count == 0)
                {
                    xLstComp.Add("Direct");
                }
                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                // As in xPopComboForResComp456, the list sheet is cleared before the counts are
                // checked.
                xListWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];
                if (xLstComp.Count == 0)
                {
                    return;
                }
                if (xLstComp.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xLstComp[0];
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xLstComp.Count + 2);
                for (int i = 0; i < xLstComp.Count; i++)
                {
                    cellRange[i].Value = xLstComp[i];
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Offers the transporter resources that ResTransporters links to resource xResID, by name.
        /// </summary>
        public void xPopComboForTanrRes(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xResID)
        {
            try
            {
                List<Resource> xLstTanrRes = ResTransporters.xGetTranResByResId(xResID);
                // This returns before the workbook is touched, so an empty result neither creates
                // nor clears ComboLst. A single result still clears it before the cell is filled.
                if (xLstTanrRes.Count == 0)
                {
                    return;
                }
                Worksheet xactiveWorksheet = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string mOldWS = xactiveWorksheet.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mOldWS];
                }
                Worksheet xListWS = xWB.Worksheets["ComboLst"];
                xListWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.CellRange cellLink = xactiveWorksheet.Rows[xRowIndex][xColIndex];
                if (xLstTanrRes.Count == 1)
                {
                    xactiveWorksheet.Rows[xRowIndex][xColIndex].Value = xLstTanrRes[0].xName;
                    return;
                }
                DevExpress.Spreadsheet.CellRange cellRange;
                cellRange = xListWS.Range.FromLTRB(0, 0, 0, xLstTanrRes.Count + 2);
                for (int i = 0; i < xLstTanrRes.Count; i++)
                {
                    cellRange[i].Value = xLstTanrRes[i].xName;
                }
                xactiveWorksheet.CustomCellInplaceEditors.Add(cellLink, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(cellRange), true);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion GlobalCombo
        #region Review

        /// <summary>
        /// Reloads the members tree when a filter node is chosen. The node's Name is a code: 121,
        /// 122 and 123 load distinct item, work front and structure IDs; 151 loads distinct
        /// resource IDs; 101 to 113 load distinct processor IDs. Queries run against the project
        /// database for the current form's xId6, over a period chosen by the radio buttons.
        /// </summary>
        private void TVReviewFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The connection is closed in the finally block. SqlConnection.Close does not throw on
            // a connection that was never opened, so the early return below needs no extra
            // handling.
            SqlConnection SqlConnX = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Both the filter worksheet and the members tree are cleared before the null
                // check, so deselecting a filter leaves them empty.
                SpShFilter.ActiveWorksheet.GetUsedRange().Clear();
                TVReviewMembers.Nodes.Clear();
                if (TVReviewFilter.SelectedNode == null) return;
                lblReviewSel.Text = TVReviewFilter.SelectedNode.Text;
                SqlConnX.Open();
                string xFCls = TVReviewFilter.SelectedNode.Name;
                // mDate formatted as yyyyMMdd. Month queries for items, work fronts, structures
                // and resources use the first six characters, which are the year and month.
                string xDte = mDate.ToString("yyyyMMdd");
                List<string> xSlst = new List<string> { };

                // Code 201 skips this block, and the processor chain below has no branch for it
                // either, so it yields an empty members tree.
                if (xFCls != "201")
                {
                    if (xFCls == "121")
                    {
                        // Month and All each have their own query. Any other radio, Date or Range,
                        // falls back to the single-day query.
                        if (rbtReviewMonth.Checked)
                        {
                            xSlst = ResTransfers.DL_Month_Distinct_Item(SqlConnX, mForm36.xId6, xDte.Substring(0, 6));
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_Item(SqlConnX, mForm36.xId6);
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_Item(SqlConnX, mForm36.xId6, xDte);
                        }
                        // Each node's key is the raw ID and its text is the looked-up name.
                        for (int i = 0; i < xSlst.Count; i++) { TVReviewMembers.Nodes.Add(xSlst[i], Resources.xGetNameFromID(xSlst[i])); }
                    }
                    else if (xFCls == "122")
                    {
                        if (rbtReviewMonth.Checked)
                        {
                            xSlst = ResTransfers.DL_Month_Distinct_WF(SqlConnX, mForm36.xId6, xDte.Substring(0, 6));
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_WF(SqlConnX, mForm36.xId6);
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_WF(SqlConnX, mForm36.xId6, xDte);
                        }
                        for (int i = 0; i < xSlst.Count; i++) { TVReviewMembers.Nodes.Add(xSlst[i], WorkFronts.xGetNameFromID(xSlst[i])); }
                    }
                    else if (xFCls == "123")
                    {
                        if (rbtReviewMonth.Checked)
                        {
                            xSlst = ResTransfers.DL_Month_Distinct_ST(SqlConnX, mForm36.xId6, xDte.Substring(0, 6));
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_ST(SqlConnX, mForm36.xId6);
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_ST(SqlConnX, mForm36.xId6, xDte);
                        }
                        for (int i = 0; i < xSlst.Count; i++) { TVReviewMembers.Nodes.Add(xSlst[i], Structures.GetNameByID(xSlst[i])); }
                    }
                }
                // This second chain runs after the first. For codes 121 to 123 its else branch
                // still runs: it resets xSlst to empty and, with no processor code matching, adds
                // nothing more.
                if (xFCls == "151")
                {
                    if (rbtReviewMonth.Checked)
                    {
                        xSlst = ResTransfers.DL_Month_Distinct_Res(SqlConnX, mForm36.xId6, xDte.Substring(0, 6));
                    }
                    else if (rbtReviewAll.Checked)
                    {
                        xSlst = ResTransfers.DL_All_Distinct_Res(SqlConnX, mForm36.xId6);
                    }
                    else
                    {
                        xSlst = ResTransfers.DL_Day_Distinct_Res(SqlConnX, mForm36.xId6, xDte);
                    }
                    for (int i = 0; i < xSlst.Count; i++) { TVReviewMembers.Nodes.Add(xSlst[i], Resources.xGetNameFromID(xSlst[i])); }
                }
                else
                {
                    xSlst = new List<string> { };
                    // Each processor code passes its own field name string: 101 uses xProc1, 102
                    // xProc2, 103 xProc3, 111 xProc11, 112 xProc12 and 113 xProc13.
                    if (xFCls == "101")
                    {
                        if (rbtReviewMonth.Checked)
                        {
                            // Processor queries receive the full yyyyMMdd string even in month
                            // mode, unlike the month queries above, which get the six-character
                            // prefix.
                            xSlst = ResTransfers.DL_Month_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc1");
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_ProcID(SqlConnX, mForm36.xId6, "xProc1");
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc1");
                        }
                    }
                    else if (xFCls == "102")
                    {
                        if (rbtReviewMonth.Checked)
                        {
                            xSlst = ResTransfers.DL_Month_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc2");
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_ProcID(SqlConnX, mForm36.xId6, "xProc2");
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc2");
                        }
                    }
                    else if (xFCls == "103")
                    {
                        if (rbtReviewMonth.Checked)
                        {
                            xSlst = ResTransfers.DL_Month_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc3");
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_ProcID(SqlConnX, mForm36.xId6, "xProc3");
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc3");
                        }
                    }
                    else if (xFCls == "111")
                    {
                        if (rbtReviewMonth.Checked)
                        {
                            xSlst = ResTransfers.DL_Month_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc11");
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_ProcID(SqlConnX, mForm36.xId6, "xProc11");
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc11");
                        }
                    }
                    else if (xFCls == "112")
                    {
                        if (rbtReviewMonth.Checked)
                        {
                            xSlst = ResTransfers.DL_Month_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc12");
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_ProcID(SqlConnX, mForm36.xId6, "xProc12");
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc12");
                        }
                    }
                    else if (xFCls == "113")
                    {
                        if (rbtReviewMonth.Checked)
                        {
                            xSlst = ResTransfers.DL_Month_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc13");
                        }
                        else if (rbtReviewAll.Checked)
                        {
                            xSlst = ResTransfers.DL_All_Distinct_ProcID(SqlConnX, mForm36.xId6, "xProc13");
                        }
                        else
                        {
                            xSlst = ResTransfers.DL_Day_Distinct_ProcID(SqlConnX, mForm36.xId6, xDte, "xProc13");
                        }
                    }
                    // Runs for every code other than 151; for any code outside 101 to 113 the list
                    // is empty and no nodes are added.
                    for (int i = 0; i < xSlst.Count; i++) { TVReviewMembers.Nodes.Add(xSlst[i], Processors.xGetNameFromID(xSlst[i])); }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SqlConnX.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the calendar on double click. When the box holds a valid dd.MM.yyyy date, parsed
        /// with the invariant culture, the calendar moves to that date first; otherwise it opens on
        /// the date it already shows.
        /// </summary>
        private void txtReviewDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DateTime.TryParseExact(txtReviewDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                {
                    CalReview.SetDate(date);
                }
                CalReview.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Moves mDate back one day and shows it in the date box as dd.MM.yyyy. The cursor is reset
        /// to the default afterwards, whether or not this step fails.
        /// </summary>
        private void btnReviewPreDate_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtReviewDate.Text = this.mDate.ToString("dd.MM.yyyy");
            }
            catch { }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Moves mDate forward one day, mirrors it into the date box, and resets the cursor in the
        /// same way as the previous-day button.
        /// </summary>
        private void btnReviewNextDate_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtReviewDate.Text = this.mDate.ToString("dd.MM.yyyy");
            }
            catch { }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hides the calendar and takes the start of the picked range as the new mDate, which is
        /// shown in the date box as dd.MM.yyyy.
        /// </summary>
        private void CalReview_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {

                CalReview.Visible = false;
                mDate = CalReview.SelectionStart;
                txtReviewDate.Text = this.mDate.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Adds a Save File entry to the filter sheet's context menu each time the menu is shown;
        /// it calls SpShFilter_ClickHandler.
        /// </summary>
        private void SpShFilter_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                var item = new SpreadsheetMenuItem("Save File", SpShFilter_ClickHandler);
                e.Menu.Items.Add(item);
            }
            catch { }
        }

        /// <summary>
        /// Saves the filter sheet to a timestamped .csv file and opens that file with the shell's
        /// associated program. Any failure is swallowed without a message.
        /// </summary>
        public void SpShFilter_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // The name is RT_ plus the form name, then the selected filter and member texts
                // when present, then a yyyyMMddHHmmss stamp. Example: form P1, filter Items and
                // member Cement give RT_P1_Items_Cement_ followed by fourteen digits and .csv.
                // DataFile is joined with no separator, so it must end in one for the file to land
                // inside that folder.
                string xFileNameC = GVar.Path.DataFile + "RT_" + mForm36.xName;
                if (TVReviewFilter.SelectedNode != null)
                {
                    xFileNameC = xFileNameC + "_" + TVReviewFilter.SelectedNode.Text;
                }
                if (TVReviewMembers.SelectedNode != null)
                {
                    xFileNameC = xFileNameC + "_" + TVReviewMembers.SelectedNode.Text;
                }
                xFileNameC = xFileNameC + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShFilter.Document.SaveDocument(xFileNameC);
                // UseShellExecute set to true lets Process.Start open a document path with its
                // associated program instead of treating it as an executable.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo() { FileName = xFileNameC, UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Choosing a member rebuilds the review worksheet; any error is swallowed.
        /// </summary>
        private void TVReviewMembers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                PopWS_Review();
            }
            catch { }
        }

        /// <summary>
        /// Dispatches to the loader for the selected period. Both trees need a selection, and with
        /// no period radio checked nothing loads. Date passes mDate as yyyyMMdd, Month passes it as
        /// yyyyMM, and Range and All take no argument.
        /// </summary>
        private void PopWS_Review()
        {
            SqlConnection SqlConnX = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVReviewMembers.SelectedNode == null) return;
                if (TVReviewFilter.SelectedNode == null) return;
                if (rbtReviewDate.Checked)
                {
                    PopWS_Review_ByDate(mDate.ToString("yyyyMMdd"));
                }
                else if (rbtReviewMonth.Checked)
                {
                    PopWS_Review_ByMonth(mDate.ToString("yyyyMM"));
                }
                else if (rbtReviewRange.Checked)
                {
                    PopWS_Review_Range();
                }
                else if (rbtReviewAll.Checked)
                {
                    PopWS_Review_All();
                }
            }
            catch { }
            finally
            {
                SqlConnX.Close();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion Review
    }
}
