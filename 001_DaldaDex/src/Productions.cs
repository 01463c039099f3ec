/*
 * Keeps an in-memory list of Production records in two levels and persists it as XML.
 * Three-character IDs are monthly groups and six-character IDs are batches, whose first three
 * characters are the month ID. Each batch holds ResQty entries, each pairing a resource ID with a
 * quantity and a sequence number. Every method that changes the list rewrites the whole file
 * through xSerialize, so xDeserialize must run first or the saved data will be overwritten by an
 * empty list. The Pop methods render a batch into a "Production" worksheet and the month/batch
 * hierarchy into a TreeView, and the grid editing methods read that worksheet layout back.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public class Productions
    {
        /// <summary>
        /// Backing XML file under the shared data folder; the list is saved to it and loaded from
        /// it as a whole.
        /// </summary>
        private static string mFileName = BaseVar.FolderName + @"Production.cqd";

        /// <summary>
        /// Single shared store for all months and batches; every lookup here is a linear search by
        /// ID.
        /// </summary>
        private static List<Production> mLst = new List<Production>();

        public static string mViewID;
        public static string mWFID;
        public static string mResID;

        #region pop and maintain Lst

        internal static void xSerialize()
        {
            // A failed save only shows a message box; the in-memory list keeps the change either
            // way.
            if (!BaseFunctions.xXmlSerialize(mLst, mFileName))
                MessageBox.Show("Production data could not be saved.",
                         @"-", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void xDeserialize()
        {
            // A missing or unreadable file yields null, which is replaced by an empty list so
            // later Find calls do not fail.
            mLst = (List<Production>)BaseFunctions.xXmlDeserialize(mLst, mFileName);
            if (mLst == null)
                mLst = new List<Production>();
        }

        public static bool xGet(string xID6, out Production P)
        {
            P = new Production();
            try
            {
                // When no record matches, Find returns null, so P is null (not the fresh object
                // above) when this returns false.
                P = mLst.Find(p => p.xID == xID6);
                if (P == null)
                    return false;
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns the current month's group record, creating and saving it on first use in that
        /// month. The group is matched by a name in "MMM-yyyy" form.
        /// </summary>
        public static Production Get3()
        {
            try  {
                string xMonth = DateTime.Now.ToString("MMM-yyyy");
                Production P = mLst.Find(p => p.xID.Length == 3 && p.xName == xMonth);
                if (P == null)
                {
                    int s = 101;
                    List<Production> zLst = mLst.FindAll(p => p.xID.Length == 3).ToList();
                    // All group IDs have three digits, so string order matches numeric order:
                    // groups 101 and 102 give 103, and no groups give 101.
                    if (zLst.Count > 0) s = Convert.ToInt32(zLst.Select(p => p.xID).OrderBy(p => p).Last()) + 1;
                    P = new Production(s.ToString(), xMonth, "-", new List<ResQty>());
                    mLst.Add(P);
                    xSerialize();
                }
                return P;
            }
            catch { return new Production(); }
        }

        public static void xDelete(string xID6, SpreadsheetControl xSPSH)
        {
            try
            {
                if (MessageBox.Show("You are deleting Composition record. Are you sure ?",
                         @"-", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                Production P = mLst.Find(p => p.xID == xID6);
                if (P == null) return;
                // Only the first selected range is used; every row in it is read from hidden
                // column 0 to get the resource ID to remove.
                DevExpress.Spreadsheet.CellRange zRange = xSPSH.GetSelectedRanges().ToList()[0];
                for (int i = zRange.TopRowIndex; i <= zRange.BottomRowIndex; i++)
                {
                    string xResID = "" + xSPSH.ActiveWorksheet.Rows[i][0].Value;
                    P.xLstResQty.RemoveAll(p => p.xResID == xResID);
                }
                xSerialize();
                // Redraws the grid so the removed rows disappear.
                xPopSpSh(xID6, xSPSH, "");
            }
            catch { }
        }

        /// <summary>
        /// Returns the ID of the batch with this name in the current month, creating it if needed.
        /// The comparison ignores case, and only the given name is trimmed.
        /// </summary>
        public static string AddBatch(string xName)
        {
            try
            {
                Production xP3 = Get3();
                string pID = xP3.xID + @"101";
                List<Production> zLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xP3.xID);
                Production P = zLst.Find(p => p.xName.ToLower() == xName.Trim().ToLower());
                if (P != null) return P.xID;
                // Batch IDs are the month ID plus a three-digit suffix starting at 101: under
                // month 103, batches 103101 and 103102 lead to 103103.
                if (zLst.Count > 0) pID = "" + ((Convert.ToInt32(zLst.Select(p => p.xID).OrderBy(p => p).Last())) + 1);
                P = new Production(pID.ToString(), xName, @"-", new List<ResQty>());
                mLst.Add(P);
                xSerialize();
                return P.xID;
            }
            catch { return @"000000"; }
        }

        /// <summary>
        /// Works like AddBatch, but a new batch starts with the reference batch's resources. If a
        /// batch with the new name already exists, its ID is returned and nothing is copied.
        /// </summary>
        public static string CopyBatch(string xNewName, string xRefID6)
        {
            try
            {
                Production xRefP = mLst.Find(p => p.xID == xRefID6);
                if (xRefP == null) return @"000000";

                Production xP3 = Get3();
                string xNewID = xP3.xID + @"101";
                List<Production> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xP3.xID);
                Production P = xLst.Find(p => p.xName.ToLower() == xNewName.Trim().ToLower());
                if (P != null) return P.xID;

                if (xLst.Count > 0)
                    xNewID = "" + ((Convert.ToInt32(xLst.Select(p => p.xID).OrderBy(p => p).Last())) + 1);
                // The new batch gets its own list, with ResQty entries copied from the
                // reference batch.
                P = new Production(xNewID.ToString(), xNewName, @"-",
                    xRefP.xLstResQty.Select(r => new ResQty(r.xSeqNo, r.xResID, r.xQuantity)).ToList());
                mLst.Add(P);
                xSerialize();
                return P.xID;
            }
            catch { return @"000000"; }
        }

        public static void DeleteBatch(string xRefID6)
        {
            // Only the batch record is removed; a month record keeps any other batches that share
            // its prefix.
            try { mLst.RemoveAll(p => p.xID == xRefID6); xSerialize(); }
            catch { }
        }

        /// <summary>
        /// Adds or replaces one resource line in a batch. An unparsable quantity becomes 0 because
        /// TryParse sets its output to 0 on failure.
        /// </summary>
        public static void AddRes(string xID6, string xResID9, string xQty)
        {
            try
            {
                Production xPro = mLst.Find(p => p.xID == xID6);
                if (xPro == null) return;
                double nQty = 0;
                double.TryParse(xQty, out nQty);
                // Removing first keeps at most one entry per resource, and the replacement goes to
                // the end of the order.
                xPro.xLstResQty.RemoveAll(p => p.xResID == xResID9);
                int nSeqNo = GetResQtySeqNo(xPro.xLstResQty);
                xPro.xLstResQty.Add(new ResQty(nSeqNo, xResID9, nQty));
                xSerialize();
            }
            catch { }
        }

        public static int GetResQtySeqNo(List<ResQty> xLst)
        {
            try
            {
                if (xLst.Count == 0) return 1;
                // The next number is one past the highest, so gaps remain: sequence numbers 1 and
                // 3 give 4.
                return (xLst.Select(p => p.xSeqNo).Max()) + 1;
            }
            catch { return 1; }
        }

        /// <summary>
        /// Copies edited quantities from the grid back into the batch. It relies on the layout from
        /// xPopSpShRow, with the resource ID in column 0 and the quantity in column 4.
        /// </summary>
        public static void UpDateQty(string xID6, SpreadsheetControl SpSh)
        {
            try
            {
                Production xPro = mLst.Find(p => p.xID == xID6);
                if (xPro == null) return;

                int usedR = SpSh.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                // Starts at row 1 to skip the header. Rows with non-numeric quantities or unknown
                // IDs are left unchanged.
                for (int i = 1; i <= usedR; i++)
                {
                    DevExpress.Spreadsheet.Row xRow = SpSh.ActiveWorksheet.Rows[i];
                    double x = 0;
                    if (!double.TryParse(xRow[4].DisplayText, out x))
                        continue;
                    var Found = xPro.xLstResQty.Find(p => p.xResID == xRow[0].DisplayText);
                    if (Found == null) continue;
                    Found.xQuantity = x;
                }
                xSerialize();
            }
            catch { }
        }

        public static void MoveUpDown(string xID6, SpreadsheetControl SpSh, bool MoveUp)
        {
            try
            {
                Production xPro = mLst.Find(p => p.xID == xID6);
                if (xPro == null) return;
                int iRow = SpSh.ActiveCell.RowIndex;
                DevExpress.Spreadsheet.Row xRow = SpSh.ActiveWorksheet.Rows[iRow];
                string xResID = xRow[0].DisplayText;
                // Resource IDs have nine characters, so the header row and empty rows are ignored.
                if (xResID.Length != 9) return;
                UpOrDown(xPro.xLstResQty, xResID, MoveUp);
                // Redraws the grid and reselects the moved row so repeated moves can continue from
                // it.
                xPopSpSh(xID6, SpSh, xResID);
            }
            catch { }
        }

        /// <summary>
        /// Swaps the resource's sequence number with its neighbour in the chosen direction and
        /// saves the list.
        /// </summary>
        public static void UpOrDown(List<ResQty> xLst11, string xID9, bool MoveUp)
        {
            try { 
                try
                {
                    if (xLst11.Count < 2) return;

                    // Duplicate sequence numbers would make the swap ambiguous, so every entry is
                    // first renumbered 1..n in the current list order.
                    if (xLst11.Count() != xLst11.Select(p => p.xSeqNo).Distinct().ToList().Count())
                    {
                        for (int jj = 0; jj < xLst11.Count; jj++)
                            xLst11[jj].xSeqNo = jj + 1;
                    }

                    // The sorted copy holds the same ResQty objects, so changing their sequence
                    // numbers changes the batch's own entries.
                    xLst11 = xLst11.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                    if (!MoveUp)
                        xLst11.Reverse();
                    // The entry is already at the top for a move up, or at the bottom for a move
                    // down, so there is nothing to swap.
                    if (xLst11[0].xResID == xID9)
                        return;

                    for (int j = 1; j < xLst11.Count; j++)
                    {
                        if (xLst11[j].xResID == xID9)
                        {
                            // With A=1, B=2 and C=3, moving C up gives C=2 and B=3.
                            int x = xLst11[j].xSeqNo;
                            xLst11[j].xSeqNo = xLst11[j - 1].xSeqNo;
                            xLst11[j - 1].xSeqNo = x;
                        }
                    }
                    xSerialize();
                }
                catch { }
            }
            finally { }
        }

        #endregion pop and maintain Lst

        #region Pop
        /// <summary>
        /// Rebuilds an empty "Production" sheet with the header row and formatting. If no
        /// productions exist, the sheet is left cleared with no header.
        /// </summary>
        public static void xPopSpShHeader(SpreadsheetControl SpSh)
        {
            try
            {
                DevExp.CheckWSExists(SpSh.Document, "Production");
                DevExpress.Spreadsheet.Worksheet xWS = SpSh.Document.Worksheets["Production"];

                SpSh.Document.Worksheets.ActiveWorksheet = xWS;
                xWS.GetUsedRange().Clear();
                if (mLst.Count == 0) return;

                int nRow = 0;

                DevExpress.Spreadsheet.Row xRow = xWS.Rows[nRow];
                xRow.Font.Bold = true;

                xRow[0].Value = "xResID";
                xRow[1].Value = "Name";
                xRow[2].Value = "Unit";
                xRow[3].Value = "Rate";
                xRow[4].Value = "Quantity";
                xRow[5].Value = "Amount";

                xWS.DefaultColumnWidth = 300;

                // Column 0 holds the resource ID that UpDateQty, MoveUpDown and xDelete read back;
                // it is hidden from view.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 600;

                xWS.Cells.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
                // The white quantity column stands out from the grey cells as the one meant for
                // editing.
                xWS.Columns[4].FillColor = System.Drawing.Color.White;
                xWS.Cells.Borders.SetAllBorders(System.Drawing.Color.LightGray,
                                                DevExpress.Spreadsheet.BorderLineStyle.Thin);
                // Freezes the top row so the header stays visible while scrolling.
                xWS.FreezeRows(0);
            }
            catch { }
            finally { }
        }

        public static void xPopSpShRow(DevExpress.Spreadsheet.Row xRow, Resource R, double xQuantity)
        {
            try
            {
                xRow[0].Value = R.xID;
                xRow[1].Value = R.xName;
                xRow[2].Value = Units.xGetByID(R.xUnitID).xName;
                double xRate = ResRates.xGetResRate(R.xID);
                xRow[3].Value = Math.Round(xRate, 2);
                xRow[4].Value = xQuantity;
                // The amount uses the unrounded rate: a rate of 2.5 and a quantity of 4 give 10.
                xRow[5].Value = Math.Round(xQuantity * xRate, 2);
            }
            catch { }
            finally { }
        }

        public static void xPopSpSh(string xID6, SpreadsheetControl SpSh, string xSelID9)
        {
            try
            {
                Production xPro = mLst.Find(p => p.xID == xID6);
                if (xPro == null) return;

                // Rows appear in sequence-number order, which is what UpOrDown changes.
                List<ResQty> xLst = xPro.xLstResQty.OrderBy(p => p.xSeqNo).ToList();

                int nRow = 0;

                // Batching the updates avoids redrawing for each cell. EndUpdate is in the finally
                // block so the control is released even if filling fails.
                SpSh.BeginUpdate();
                xPopSpShHeader(SpSh);
                DevExpress.Spreadsheet.Worksheet xWS = SpSh.Document.Worksheets["Production"];
                for (int j = 0; j < xLst.Count; j++)
                {
                    Resource R = new Resource();
                    // IDs not found in Resources are skipped without using a row, so the rows stay
                    // contiguous.
                    if (Resources.xGetByID(xLst[j].xResID, out R))
                    {
                        nRow += 1;
                        DevExpress.Spreadsheet.Row xRow = xWS.Rows[nRow];
                        xPopSpShRow(xRow, R, xLst[j].xQuantity);
                        if (R.xID == xSelID9)
                            SpSh.Selection = xRow;
                    }
                }
            }
            catch { }
            finally {
                SpSh.EndUpdate();
            }
        }

        /// <summary>
        /// Builds one node per month, keyed by its three-character ID, with child nodes for the
        /// batches whose IDs start with that prefix.
        /// </summary>
        public static void xPopTV(TreeView TV, string xSelId6)
        {
            try
            {
                TV.Nodes.Clear();
                List<Production> xLst3;
                xLst3 = mLst.FindAll(p => p.xID.Length == 3);
                for (int j = 0; j < xLst3.Count; j++)
                {
                    TreeNode n = TV.Nodes.Add(xLst3[j].xID, xLst3[j].xName);
                    List<Production> xLst6 = mLst.FindAll(p => p.xID.Length == 6 &&
                                                               p.xID.Substring(0, 3) == xLst3[j].xID);
                    for (int k = 0; k < xLst6.Count; k++)
                    {
                        n.Nodes.Add(xLst6[k].xID, xLst6[k].xName);
                    }
                }
                // A node is selected only when a six-character batch ID is given, so passing an
                // empty string or a month ID leaves nothing selected.
                if (xSelId6.Length != 6) return;
                BaseFunctions.SelectNode(TV, xSelId6, false);
            }
            catch { }
            finally { }
        }

        #endregion Pop
    }
}
