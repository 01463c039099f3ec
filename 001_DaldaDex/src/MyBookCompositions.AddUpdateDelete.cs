/*
 * Keeps composition rows (which child resource, with what quantity, coefficient and wastage, goes
 * into a composition of a parent resource) in the static list mLst in step with the
 * dbo.PTM_MyBookComposition table, and shows them in a spreadsheet. The click handlers read the
 * selected nodes of two tree views and the text boxes, change mLst, and then call an upload
 * routine for the changed group or version. The delete methods run the SQL delete through
 * xExeNonQueryParam first and touch mLst only when it succeeds. xPopSPSHWithCombo lays out the
 * sheet header, then xPopSPSHWithCombo1 writes one row per entry and adds up their amounts, and
 * xPopSPSHWithCombo2 writes the total after the last row.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MyBookCompositions
    {
        #region Other Function

        /// <summary>
        /// Adds one child resource to the composition selected in TVPRes and saves that group. It
        /// returns false, without a message, for an unusable selection or for any exception, and
        /// shows an error only for a quantity that does not parse.
        /// </summary>
        public static bool xAddClick(SqlConnection DBConn, String xVerID, TreeView TVPRes, TreeView TVResource, TextBox txtQuantity, TextBox txtCoeff, TextBox txtWastage,
            TextBox txtRemark)
        {
            try
            {
                // In TVPRes the composition must be a node at level 3 or deeper: its Name is the
                // composition name and its parent's Name is the parent resource ID.
                if (TVPRes.SelectedNode == null)
                    return false;
                if (TVPRes.SelectedNode.Level < 3)
                    return false;
                if (TVResource.SelectedNode == null)
                    return false;
                if (TVResource.SelectedNode.Level < 2)
                    return false;

                double xCoeff = 1.0;
                double xWastage = 0;

                String xPComp = TVPRes.SelectedNode.Name;  //  PRes side composition name
                String xPResID = TVPRes.SelectedNode.Parent.Name;
                String xCComp = "";
                String xCResID = "";
                String xRemark = txtRemark.Text;
                if (xRemark.Trim() == "")
                    xRemark = "-";

                // A resource node at level 2 in the resource tree means the resource is used as a
                // whole, saved under the composition name "Direct". A deeper node is one of that
                // resource's compositions, and its parent holds the resource ID.
                if (TVResource.SelectedNode.Level == 2)
                {
                    xCComp = "Direct";
                    xCResID = TVResource.SelectedNode.Name;
                }
                else
                {
                    xCComp = TVResource.SelectedNode.Name;
                    xCResID = TVResource.SelectedNode.Parent.Name;
                }

                // A resource may not be added to its own composition.
                if (xPResID == xCResID)
                    return false;

                double xQty = 0;
                if (!double.TryParse(txtQuantity.Text, out xQty))
                {
                    MessageBox.Show("Invalid Quantity", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // A failed parse sets the out value to 0, not to the 1.0 default above. So a blank
                // or invalid coefficient falls back to 1.0, and blank wastage is saved as 0%, which
                // is a factor of 1.
                if (!double.TryParse(txtCoeff.Text, out xCoeff))
                    xCoeff = 1.0;
                double.TryParse(txtWastage.Text, out xWastage);

                // The wastage is passed as a percentage here; xAdd turns it into a factor.
                xAdd(xVerID, xPResID, xPComp, xCResID, xCComp, Math.Round(xQty, 5), xCoeff, xWastage, xRemark);

                // Only the group for this version, parent resource and composition is sent to the
                // database, not the whole version.
                UpLoadBy_PResPComp(DBConn, xVerID, xPResID, xPComp);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes the quantity, coefficient, wastage and remark of the existing row whose ID is
        /// xID within the selected parent resource and composition. Unlike xAddClick, a TVPRes node
        /// at level 2 passes the level check here.
        /// </summary>
        public static bool xUpDateClick(SqlConnection DBConn, String xID, String xVerID, TreeView TVPRes, TreeView TVCRes, TextBox txtQuantity,
            TextBox txtCoeff, TextBox txtWastage, TextBox txtRemark)
        {

            String xPResID = "";
            String xPComp = ""; //  PRes side composition name

            try
            {
                if (TVPRes.SelectedNode == null)
                    return false;
                if (TVPRes.SelectedNode.Level == 0 || TVPRes.SelectedNode.Level == 1)
                    return false;
                if (TVCRes.SelectedNode == null)
                    return false;
                if (TVCRes.SelectedNode.Level < 2)
                    return false;

                xPComp = TVPRes.SelectedNode.Name;
                xPResID = TVPRes.SelectedNode.Parent.Name;
                String xRemark = txtRemark.Text.Trim();
                if (xRemark == "")
                    xRemark = "-";

                String xCComp = "";
                String xCResID = "";

                if (TVCRes.SelectedNode.Level == 2)
                {
                    xCComp = "Direct";
                    xCResID = TVCRes.SelectedNode.Name;
                }
                else
                {
                    xCComp = TVCRes.SelectedNode.Name;
                    xCResID = TVCRes.SelectedNode.Parent.Name;
                }

                // The row is found by version, parent resource, composition name and xxID
                // together, so the same xID under another composition does not match.
                CQBClasses.ResComposition xItem = mLst.Find(p => p.xVerID == xVerID && p.xPResID == xPResID
                && p.xPCompName == xPComp && p.xxID == xID);
                
                if (xItem == null)
                {
                    MessageBox.Show("InValid Selection for UpDate.", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                double xQty = 0;
                // Each field is written only if its text parses, so a blank or invalid box keeps
                // the stored value. The remark is always written, with "-" for blank.
                if (double.TryParse(txtQuantity.Text, out xQty))
                    xItem.xQuantity = Math.Round(xQty, 5);

                if (double.TryParse(txtCoeff.Text, out xQty))
                    xItem.xMFCoeff = Math.Round(xQty, 5);

                // Wastage is entered as a percentage and stored as a factor: 5 gives 1 + 5/100 =
                // 1.05.
                if (double.TryParse(txtWastage.Text, out xQty))
                    xItem.xMFWastage = Math.Round((1 + (xQty / 100)), 5);

                xItem.xRemark = xRemark;

                UpLoadBy_PResPComp(DBConn, xVerID, xPResID, xPComp);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets only the child composition name of the row with ID xID to the one chosen in TVCRes,
        /// "Direct" for a level 2 node, and saves just that row.
        /// </summary>
        public static bool xUpDateCComp(SqlConnection DBConn, String xID, String xVerID, TreeView TVPRes, TreeView TVCRes)
        {
            String xPResID = "";
            String xPComp = ""; //  PRes side composition name

            try
            {
                if (TVPRes.SelectedNode == null)
                    return false;
                if (TVPRes.SelectedNode.Level == 0 || TVPRes.SelectedNode.Level == 1)
                    return false;
                if (TVCRes.SelectedNode == null)
                    return false;
                if (TVCRes.SelectedNode.Level < 2)
                    return false;

                xPComp = TVPRes.SelectedNode.Name;
                xPResID = TVPRes.SelectedNode.Parent.Name;

                String xCComp = "";
                String xCResID = "";

                if (TVCRes.SelectedNode.Level == 2)
                {
                    xCComp = "Direct";
                    xCResID = TVCRes.SelectedNode.Name;
                }
                else
                {
                    xCComp = TVCRes.SelectedNode.Name;
                    xCResID = TVCRes.SelectedNode.Parent.Name;
                }

                int xIndex = mLst.FindIndex(p => p.xVerID == xVerID && p.xPResID == xPResID
                && p.xPCompName == xPComp && p.xxID == xID);

                if (xIndex == -1)
                {
                    MessageBox.Show("InValid Combination of PRes,Resource,Composition Name for UpDate.", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                mLst[xIndex].xCCompName = xCComp;

                // The upload gets a new ResComposition built from the list entry and not the entry
                // object itself.
                UpLoadSingle(DBConn, xVerID, new CQBClasses.ResComposition(mLst[xIndex]));
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region  User Functions

        /// <summary>
        /// Replaces, within this version, every group that the incoming rows belong to, then saves
        /// the whole version. Errors are swallowed, so a failure part way can leave mLst with
        /// groups removed but not yet re-added.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, String xVerID, List<CQBClasses.ResComposition> xLst)
        {
            try
            {
                // One parent ID is taken per incoming row, so it can repeat; running the removal
                // again for a repeated ID finds nothing more to remove.
                List<String> xLstPRes = xLst.Select(p => p.xPResID).ToList();
                for (int i = 0; i < xLstPRes.Count; i++)
                {
                    // Every existing row for each incoming parent resource and composition pair is
                    // dropped first, so the incoming list replaces those groups instead of merging
                    // with them. The filter is limited to this version.
                    List<String> xLstPComp = xLst.FindAll(p => p.xPResID == xLstPRes[i]).Select(p => p.xPCompName).Distinct().ToList();
                    for (int j = 0; j < xLstPComp.Count; j++)
                    {
                        mLst.RemoveAll(p => p.xVerID == xVerID && p.xPResID == xLstPRes[i] && p.xPCompName == xLstPComp[j]);
                    }
                }

                mLst.AddRange(xLst);
                UpLoadByVerID(DBConn, xVerID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Swaps the whole in-memory list for xLst across all versions, with no database write.
        /// </summary>
        public static void AddRangeAll(List<CQBClasses.ResComposition> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creates a row in mLst only; saving is left to the caller. The ID comes from xGetNewID
        /// for this version, parent and composition, and the sequence number from xGetNewSeqNo for
        /// this version and parent, so the order in which those are drawn matters when several rows
        /// are added. On an exception it returns an empty ResComposition that was not added to
        /// mLst.
        /// </summary>
        public static CQBClasses.ResComposition xAdd(String xVerID, String xPResID, String xPCompName, String xResourceID, String xCCompName, double xQuantity,
            double xCoeff, double xWastage, String xRemark)
        {
            try
            {
                CQBClasses.ResComposition xItem = new CQBClasses.ResComposition();
                xItem.xVerID = xVerID;
                xItem.xxID = xGetNewID(xVerID, xPResID, xPCompName);
                xItem.xSeqNo = xGetNewSeqNo(xVerID, xPResID);
                xItem.xPCompName = xPCompName;
                xItem.xPResID = xPResID;
                xItem.xCResID = xResourceID;
                xItem.xQuantity = xQuantity;
                xItem.xMFCoeff = xCoeff;
                // The percentage becomes a multiplying factor: 10 gives 1.10, and 0 gives 1, which
                // leaves amounts unchanged.
                xItem.xMFWastage = 1 + (xWastage / 100);
                xItem.xCCompName = xCCompName;
                xItem.xRemark = xRemark;
                mLst.Add(xItem);
                return xItem;
            }
            catch
            {
                return new CQBClasses.ResComposition();
            }
        }

        /// <summary>
        /// Deletes every row of one version, first from the table and then from mLst. If the delete
        /// fails, mLst is left as it was.
        /// </summary>
        public static void xClearList(SqlConnection DBConn, String xVerID)
        {
            try
            {
                if (!xExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_MyBookComposition WHERE xVerID = @VerID ",
                    new SqlParameter("@VerID", xVerID ?? "")))
                    return;

                mLst.RemoveAll(p => p.xVerID == xVerID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes the row under the spreadsheet's active cell after asking for confirmation.
        /// Columns 0, 1 and 2 of that row are read as the row ID, parent resource ID and
        /// composition name.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, SpreadsheetControl SPSH, String xVerID)
        {
            try
            {
                int xRowNo = SPSH.ActiveCell.RowIndex;
                CellRange xCIRow = SPSH.ActiveWorksheet.Rows[xRowNo];
                String xID = xCIRow[0].Value.ToString();
                String xPResID = xCIRow[1].Value.ToString();
                String xPComp = xCIRow[2].Value.ToString();

                CQBClasses.Resource xRes = new CQBClasses.Resource();
                // The parent resource must be found by MyBookResS.xGetByID, or nothing is deleted
                // and no question is asked.
                if (!MyBookResS.xGetByID(xPResID, out xRes))
                    return;

                if (MessageBox.Show("You are deleting Composition record. Are you sure ?", CQBClasses.GVar.PTM.Prj.Caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                if (!xExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_MyBookComposition WHERE xVerID = @VerID "
                    + "AND xPResID = @PResID AND xPCompName = @PComp AND xxID = @ID ",
                    new SqlParameter("@VerID", xVerID ?? ""), new SqlParameter("@PResID", xPResID ?? ""),
                    new SqlParameter("@PComp", xPComp ?? ""), new SqlParameter("@ID", xID ?? "")))
                    return;

                mLst.RemoveAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPComp && p.xxID == xID);
                // The sheet is filled again for the same parent and composition so the deleted row
                // disappears from view.
                xPopSPSH(SPSH.Document, xVerID, xPResID, xPComp);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes a whole group from mLst only; the database is not changed here.
        /// </summary>
        public static void xDelete(String xVerID, String xPResID, String xPCompName)
        {
            try
            {
                mLst.RemoveAll(p => p.xVerID == xVerID && p.xPResID == xPResID && p.xPCompName == xPCompName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes rows from mLst that refer to the resources listed by MyBookResS.xGetList9, as
        /// either child or parent, then removes rows whose child composition name does not fit, and
        /// saves the whole version.
        /// </summary>
        public static void xDeleteGarbage(SqlConnection DBConn, String xVerID)
        {
            try
            {
                List<String> xLstRes9 = MyBookResS.xGetList9().Select(p => p.xID).ToList();
                mLst.RemoveAll(p => p.xVerID == xVerID && xLstRes9.Any(q => q == p.xCResID));     // Minus P - C
                mLst.RemoveAll(p => p.xVerID == xVerID && xLstRes9.Any(q => q == p.xPResID));     // No Parent P - C

                // For each parent still in this version, a row is kept only when its CCompName is
                // "Direct" or one of that parent's own composition names. For example, if parent P
                // has compositions A and B, a row under P with CCompName "C" is removed, and one
                // with "A" is kept.
                List<String> xLstChildRes = mLst.FindAll(p => p.xVerID == xVerID).Select(p => p.xPResID).Distinct().ToList();
                for (int i = 0; i < xLstChildRes.Count; i++)
                {
                    List<String> xLstPComp = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xLstChildRes[i]).Select(p => p.xPCompName).Distinct().ToList();
                    xLstPComp.Add("Direct");
                    mLst.RemoveAll(p => p.xVerID == xVerID && p.xPResID == xLstChildRes[i] && !xLstPComp.Any(q => q == p.xCCompName));
                }

                UpLoadByVerID(DBConn, xVerID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes a whole composition of one parent resource from the table, from mLst and from
        /// the tree, then selects the parent node. Unlike the click handlers above, it takes the
        /// composition name from the node's Text rather than its Name.
        /// </summary>
        public static void xDeleteCompNameClick(SqlConnection DBMBConn, String xVerID, TreeView TV)
        {
            try
            {
                // Remove from DB & LST , Also Remove from TV...

                if (TV.SelectedNode == null)
                    return;
                if (TV.SelectedNode.Level < 3)
                    return;

                String xPCompName = TV.SelectedNode.Text;
                String xPResID = TV.SelectedNode.Parent.Name;
                // The parent node is kept before the selected node is removed so it can become the
                // new selection.
                TreeNode xNode = TV.SelectedNode.Parent;    // To Maintain selection

                if (!xExeNonQueryParam(DBMBConn, "DELETE FROM dbo.PTM_MyBookComposition  WHERE xVerID = @VerID AND xPCompName = @PCompName " +
                    "AND xPResID = @PResID ",
                    new SqlParameter("@VerID", xVerID ?? ""), new SqlParameter("@PCompName", xPCompName ?? ""),
                    new SqlParameter("@PResID", xPResID ?? "")))
                    return;

                mLst.RemoveAll(p => p.xVerID == xVerID && p.xPCompName == xPCompName && p.xPResID == xPResID);
                TV.SelectedNode.Remove();
                TV.SelectedNode = xNode;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Clears the active sheet and writes the header and column layout, then fills the rows and
        /// the total through the two helpers below. EndUpdate runs in the finally block, so the
        /// workbook leaves update mode even when filling fails.
        /// </summary>
        public static void xPopSPSHWithCombo(IWorkbook xWB, String xVerID, String xPResID, String xCompName)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();

                Row xHRow = xWS.Rows[0];
                DevExp.CheckWBStyle(xWB, "BOLD");
                xHRow.Style = xWB.Styles["BOLD"];
                // FreezeRows(0) freezes the first row, which is the header.
                xWS.FreezeRows(0);

                xHRow[0].Value = "CompName";
                xHRow[1].Value = "PResID";
                xHRow[2].Value = "ResourceID";
                xHRow[3].Value = "ResCode";
                xHRow[4].Value = "Resource";
                xHRow[5].Value = "CCompName";
                xHRow[6].Value = "Quantity";
                xHRow[7].Value = "Comp. By";
                xHRow[8].Value = "Unit";
                xHRow[9].Value = "Coeff";
                xHRow[10].Value = "Wastage";
                xHRow[11].Value = "Res.Rate";
                xHRow[12].Value = "Res.Amount";
                xHRow[13].Value = "xW";
                xHRow[14].Value = "xD";

                // Columns 0 to 3 and 13 to 14 hold IDs and other values that are kept on the sheet
                // but hidden.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Visible = false;
                xWS.Columns[3].Visible = false;
                xWS.Columns[4].Width = 800;
                xWS.Columns[5].Width = 300;
                xWS.Columns[6].Width = 300;
                xWS.Columns[7].Width = 300;
                xWS.Columns[8].Width = 300;
                xWS.Columns[9].Width = 300;
                xWS.Columns[10].Width = 300;
                xWS.Columns[11].Width = 300;
                xWS.Columns[12].Width = 300;
                xWS.Columns[13].Visible = false;
                xWS.Columns[14].Visible = false;

                Double xTotal = 0;
                int xRowNo = 0;

                xPopSPSHWithCombo1(xWS, xVerID, xPResID, xCompName, out xTotal, out xRowNo);
                xPopSPSHWithCombo2(xWS, xVerID, xPResID, xCompName, xTotal, xRowNo);
                return;
            }
            catch
            {
            }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Writes one row per entry of this group, ordered by xSeqNo and starting at row 1 under
        /// the header, and returns the sum of the row amounts in xTotal. With no matching entries
        /// it leaves xTotal and xRowNo at 0.
        /// </summary>
        public static void xPopSPSHWithCombo1(Worksheet xWS, String xVerID, String xResID, String xCompName, out Double xTotal, out int xRowNo)
        {
            xTotal = 0;
            xRowNo = 0;

            try
            {
                // Filtering into a separate list lets the loop remove entries from mLst without
                // changing the list it iterates.
                List<CQBClasses.ResComposition> xLst = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xResID && p.xPCompName == xCompName).OrderBy(p => p.xSeqNo).ToList();
                if (xLst.Count == 0)
                    return;

                int i = 0;
                for (i = 0; i < xLst.Count; i++)
                {
                    CQBClasses.Resource xRes = MyBookResS.xGetByID(xLst[i].xCResID, "B");
                    // An entry whose child resource is not found with "B" gets no row, and every
                    // row in this version using that child resource, under any parent, is removed
                    // from mLst.
                    if (xRes == null)
                    {
                        mLst.RemoveAll(p => p.xVerID == xVerID && p.xCResID == xLst[i].xCResID);
                        continue;
                    }

                    xRowNo++;
                    Row xRRow = xWS.Rows[xRowNo];
                    xRRow[0].Value = xLst[i].xPCompName;
                    xRRow[1].Value = xLst[i].xPResID;
                    xRRow[2].Value = xLst[i].xCResID;
                    xRRow[6].Value = xLst[i].xQuantity;
                    Double xQty = 0;

                    Double xRate = 0;
                    xRate = xGetResRate(xVerID, xLst[i].xCResID, xLst[i].xCCompName, false, "B");

                    xRRow[7].Value = "Quantity";
                    // The amount is rate times quantity, later multiplied by the coefficient and
                    // the wastage factor.
                    xQty = xRate * xLst[i].xQuantity;

                    xRRow[3].Value = xRes.xCode;
                    xRRow[4].Value = xRes.xName;
                    xRRow[5].Value = xLst[i].xCCompName;
                    xRRow[8].Value = MyBookUnits.xGetNameFromID(xRes.xUnitID);
                    xRRow[9].Value = xLst[i].xMFCoeff;

                    // The stored factor is shown again as a percentage: 1.05 gives 100 × 0.05 = 5.
                    double w = 100 * (xLst[i].xMFWastage - 1);
                    xRRow[10].Value = Math.Round(w, 3).ToString();
                    xRRow[11].Value = xRate.ToString("##,##,##,##0.00");

                    // The rate is shown in dark blue when xIsRateCalc is true for this child
                    // resource.
                    if (xIsRateCalc(xVerID, xLst[i].xCResID))
                        xRRow[11].Font.Color = System.Drawing.Color.DarkBlue;

                    // Example: rate 200, quantity 2, coefficient 1 and wastage factor 1.05 give
                    // 200 × 2 × 1 × 1.05 = 420. The total adds the unrounded amount; only the
                    // shown cell is rounded to two decimals.
                    xQty = xQty * xLst[i].xMFCoeff * xLst[i].xMFWastage;
                    xRRow[12].Value = Math.Round(xQty, 2).ToString("##,##,##,##0.00");
                    xTotal += xQty;
                }

                // After the loop, xRowNo is set to the number of entries processed, and the total
                // row is placed after that row.
                xRowNo = i;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Gives the CCompName cell (column 5) of one row a drop-down list. The choices come from
        /// xGetDistComp for the resource ID in column 2 of that row and are written into column A
        /// of a "Comp" sheet.
        /// </summary>
        public static void xPopCombo1(IWorkbook xWB, int xRowIndex)
        {
            try
            {
                Worksheet xRWS = xWB.Worksheets.ActiveWorksheet;
                // Adding the "Comp" sheet is followed by setting the active sheet again by its
                // saved name, so the sheet being edited stays in front.
                if (!xWB.Worksheets.Contains("Comp"))
                {
                    string xS = xRWS.Name;
                    xWB.Worksheets.Add("Comp");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xS];
                }

                Worksheet xWS = xWB.Worksheets["Comp"];
                // The old choices are cleared first so a shorter list leaves no entries from an
                // earlier row.
                xWS.GetUsedRange().Clear();

                CellRange xCOLROW = xRWS.Rows[xRowIndex][5];
                List<String> xLst = xGetDistComp(xRWS.Rows[xRowIndex][2].Value.ToString());
                CellRange xrWR = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xrWR[i].Value = xLst[i];
                }

                // The editor refers to the range on the "Comp" sheet rather than to fixed values,
                // which is why those cells are filled first.
                xRWS.CustomCellInplaceEditors.Add(xCOLROW, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xrWR), true);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, an error here is shown to the user rather than
                // ignored.
                MessageBox.Show(ex.Message);
            }
        }
         
        /// <summary>
        /// Writes the total in the row after xRowNo: the parent resource's unit in column 8, a
        /// label in column 9 and the total, rounded to two decimals, in column 10.
        /// </summary>
        public static void xPopSPSHWithCombo2(Worksheet xWS, String xVerID, String xPResID, String xCompName, Double xTotal, int xRowNo)
        {
            try
            {
                xRowNo++;
                Row xCRow = xWS.Rows[xRowNo];
                xCRow[8].Value = MyBookUnits.xGetNameFromID(MyBookResS.xGetByID(xPResID, "-").xUnitID);
                xCRow[9].Value = "Item Rate : ";
                xCRow[10].Value = Math.Round(xTotal, 2).ToString("##,##,##,##0.00");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs one parameterized SQL statement and returns false on any exception, which the
        /// delete methods use to leave mLst unchanged. A connection that was already open is left
        /// open; one opened here is closed in the finally block.
        /// </summary>
        private static bool xExeNonQueryParam(SqlConnection DBConn, String xSQL, params SqlParameter[] xParams)
        {
            bool xOpened = false;
            try
            {
                if (DBConn.State != ConnectionState.Open)
                {
                    DBConn.Open();
                    xOpened = true;
                }

                using (SqlCommand xCmd = new SqlCommand(xSQL, DBConn))
                {
                    xCmd.Parameters.AddRange(xParams);
                    xCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (xOpened)
                    DBConn.Close();
            }
        }

        #endregion
    }
}
