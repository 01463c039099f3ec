/*
 * Keeps an in-memory list of resource compositions and saves it to an XML file after every change
 * through xSerialize. Each composition pairs a parent resource ID with child resource IDs,
 * quantities and sequence numbers. Entries arrive from tree-view selections, from worksheets the
 * user has edited, or as a whole list through AddRange, and xAdd is the shared path that creates a
 * parent entry or updates a child quantity. Before a child is added, CircularRefDetected walks the
 * existing compositions so that no resource ends up inside itself. The xPop methods fill
 * DevExpress worksheets from the list, and the xSave methods read those same column layouts back,
 * so the two sides must change together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Drawing;
using System.Linq;
using CQBClasses;

namespace DaldaDex
{
    public partial class ResCompositions 
    {
        /// <summary>
        /// Shared by every method. Parent entries are looked up with Find, so where a parent ID
        /// occurs more than once, only the first entry is edited or displayed.
        /// </summary>
        private static List<ResComposition> mLst = new List<ResComposition>() ;
        /// <summary>
        /// Built once, when the type is first used, from BaseVar.FolderName.
        /// </summary>
        private static string mFileName = (BaseVar.FolderName + "ResComp.XML");

        internal static void xSerialize()
        {
            // On a failed save only a message is shown, and the in-memory list keeps the change.
            if (!BaseFunctions.xXmlSerialize(mLst, mFileName))
                MessageBox.Show("Composition could not be saved.", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static void xDeserialize()
        {
            try {
                // Replaces the whole list with the file's contents, and a null result becomes an
                // empty list so that later Find calls have something to search. If an exception is
                // thrown, the previous list is kept unchanged.
                mLst = (List<ResComposition>)BaseFunctions.xXmlDeserialize(mLst, mFileName);
                if (mLst == null) mLst = new List<ResComposition>();   
            }
            catch (Exception bb) {
                string aa = bb.Message;
            }
        }

        public static bool xAddByClick(TreeView TVPRes, TreeView TVCRes, TextBox txtQuantity)
        {
            try {
                // Only nodes at level 2 (the third tier of each tree) are accepted as resources.
                if (TVPRes.SelectedNode == null ||  TVPRes.SelectedNode.Level != 2 ) return false;
                if (TVCRes.SelectedNode == null || TVCRes.SelectedNode.Level != 2 ) return false;

                double xQty = 0;
                // Text that does not parse, such as an empty box, falls back to a quantity of 1
                // instead of being rejected, unlike in xUpDate.
                if (!double.TryParse(txtQuantity.Text, out xQty)) xQty = 1;

                string  xPResID = TVPRes.SelectedNode.Name;
                string  xCResID = TVCRes.SelectedNode.Name;

                // A self-reference and a longer cycle are both refused before xAdd writes
                // anything.
                if (xPResID == xCResID)
                {
                    MessageBox.Show("Parent resource and Child Resource can not be same.", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (CircularRefDetected(xPResID, xCResID))
                {
                    MessageBox.Show("Circular Reference Detected.", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // If the pair already exists, xAdd overwrites its quantity rather than adding a
                // second child.
                xAdd(xPResID, xCResID, xQty);
                return true;
            }
            catch {
                return false;
            }            
        }

        /// <summary>
        /// Walks downward from the new child: the queue starts with NewCResID, and each ID's
        /// composition adds its children to the queue. NewPResId turning up in the queue means the
        /// parent already sits below the child. Example: A already contains B; adding B as parent
        /// with A as child starts the queue at [A], adds B, and returns true. Any exception counts
        /// as a cycle, so the add is refused.
        /// </summary>
        public static bool CircularRefDetected(string NewPResId, string NewCResID)
        {
            try
            {
                 List<string> xLstCompIds = new List<string>() { NewCResID };

                while (xLstCompIds.Count > 0)
                {
                    string xResId = xLstCompIds.First();
                    // Only the first composition for the ID is followed, matching how xAdd stores
                    // one entry per parent.
                    ResComposition xR = mLst.Find(p => p.xPResID == xResId);
                    if (xR != null) xLstCompIds.AddRange((from p in xR.xLstResQty select p.xResID).ToList());
                    if (xLstCompIds.Contains(NewPResId)) return true;
                    // First() was just processed, and Remove drops the first occurrence, so
                    // exactly that item leaves the queue.
                    xLstCompIds.Remove(xResId);
                }
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Changes the quantity of an existing parent/child pair only. A missing parent or child
        /// returns false instead of creating the pair.
        /// </summary>
        public static bool xUpDate(TreeView TVPRes, TreeView TVCRes, TextBox txtQuantity)
         {
            try {
                if (TVPRes.SelectedNode == null || TVPRes.SelectedNode.Level != 2) return false;
                if (TVCRes.SelectedNode == null || TVCRes.SelectedNode.Level != 2) return false;

                string xCResID = TVCRes.SelectedNode.Name;
                string xPResID = TVPRes.SelectedNode.Name;

                ResComposition xObj = mLst.Find(p => p.xPResID == xPResID);
                if (xObj == null) return false;

                int i = xObj.xLstResQty.FindIndex(p => p.xResID == xCResID);
                if (i == -1) return false;

                double xQty = 0;
                // Here unparsable text is rejected with a message instead of defaulting to 1.
                if (!double.TryParse(txtQuantity.Text, out xQty))
                {
                    MessageBox.Show("Invalid Quantity", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Rounded to five decimals; for example, 1.234567 is stored as 1.23457.
                xObj.xLstResQty[i].xQuantity = Math.Round(xQty,5);
                
                xSerialize();
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole list with the given entries, keeping the caller's objects, and saves.
        /// Any exception is swallowed.
        /// </summary>
        public static void AddRange(List<ResComposition> xLst)
        {
            try {
                mLst.Clear();
                mLst.AddRange(xLst);
                xSerialize();
            }
            catch {
            }
        }

        public static void xAdd(string xPResID, string xCResID, double xQuantity)
        {
            try {
                ResComposition xObj = mLst.Find(p => p.xPResID == xPResID);
                if (xObj == null)
                {
                    // A new parent gets one more than the highest sequence number in the whole
                    // list, or 1 when the list is empty.
                    int n = xGetNewSeqNo();
                    xObj = new ResComposition(n, xPResID);
                    mLst.Add(xObj);
                }
                ResQty xResQty = xObj.xLstResQty.Find(p => p.xResID == xCResID);
                if (xResQty == null)
                {
                    // A new child gets one more than the highest sequence number within this
                    // parent, so it is listed last by xPopSPSH_ID9_Comp1.
                    int ns = xGetNewSeqNo(xObj.xLstResQty);
                    xObj.xLstResQty.Add(new ResQty(ns,xCResID,xQuantity));
                }
                else {
                    // An existing child keeps its sequence number, and its quantity is replaced,
                    // not summed.
                    xResQty.xQuantity = xQuantity;
                }
                xSerialize();
            }
            catch {
            }

        }

        /// <summary>
        /// Each target parent first loses all of its compositions, then receives a copy of every
        /// entry found for the source parent, with the parent ID swapped. The source entries are
        /// collected before the loop, so they are not affected by the removals.
        /// </summary>
        public static void xCopyToMultiple(string xPResID, List<string> xLstNewPResID)
        {
            try{
                List<ResComposition> xLstRC = mLst.FindAll(p => p.xPResID == xPResID);
                for (int i = 0; i < xLstNewPResID.Count; i += 1)
                {
                    mLst.RemoveAll(p => p.xPResID == xLstNewPResID[i]);
                    for (int j = 0; j < xLstRC.Count; j += 1)
                    {
                        ResComposition xNew = new ResComposition(xLstRC[j]);
                        xNew.xPResID = xLstNewPResID[i];
                        mLst.Add(xNew);
                    }
                }
                xSerialize();
            }
            catch (Exception bb) {
                MessageBox.Show(bb.Message);
            }
        }

        /// <summary>
        /// Reads back the sheet written by xPopSPSH_ID9_Comp: column 0 holds the parent ID, column
        /// 1 the child ID and column 4 the edited quantity. Row 0 is the header, so reading starts
        /// at row 1.
        /// </summary>
        public static void xSaveCompQty1(Worksheet xWS)
        {
            try {
                int iMax = xWS.GetUsedRange().BottomRowIndex;
                for (int i = 1; i <= iMax; i += 1)
                {
                    double xQty = 0;
                    CellRange xR = xWS.Rows[i];
                    string xPResID = xR[0].Value.ToString();
                    string xCResID = xR[1].Value.ToString();
                    // Rows whose quantity cell does not parse as a number are skipped.
                    if (!double.TryParse(xR[4].Value.ToString(), out xQty)) continue;

                    ResComposition xObj = mLst.Find(p => p.xPResID == xPResID);
                    if (xObj == null) continue;

                    ResQty xQ = xObj.xLstResQty.Find(p => p.xResID == xCResID);
                    xQ.xQuantity = xQty;
                }
                xSerialize();
            }
            catch {
            }
        }

        /// <summary>
        /// Reads back the sheet written by xPopSPSHResFactors, where column 0 holds the parent ID
        /// and column 3 the quantity. The child is the one the caller passes in for every row.
        /// </summary>
        public static void xSaveCompQty2(Worksheet xWS, string xCResID)
        {
            try
            {
                int iMax = xWS.GetUsedRange().BottomRowIndex;
                for (int i = 1; i <= iMax; i += 1)
                {
                    double xQty = 0;
                    CellRange xR = xWS.Rows[i];
                    string xPResID = xR[0].Value.ToString();
                    if (!double.TryParse(xR[3].Value.ToString(), out xQty)) continue;

                    ResComposition xObj = mLst.Find(p => p.xPResID == xPResID);
                    if (xObj == null) continue;

                    ResQty xQ = xObj.xLstResQty.Find(p => p.xResID == xCResID);
                    xQ.xQuantity = xQty;
                }
                xSerialize();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the whole list from the ResComp sheet laid out by xPopEdSpSh, where column 0 is
        /// the parent ID, 1 the parent name, 2 the child ID, 3 the child name and 4 the quantity.
        /// Rows that fail any check are left red and are missing from the saved list.
        /// </summary>
        public static void xSaveSpSh(SpreadsheetControl SpSh)
        {
            try
            {
                // The list is cleared before the sheet is looked up. If the sheet is missing, the
                // method returns before xSerialize, so only the in-memory list is emptied.
                mLst.Clear();
                
                SpSh.BeginUpdate();
                // Commits a cell still being edited, so that its value is included in what is
                // read.
                SpSh.CloseCellEditor(CellEditorEnterValueMode.Default);

                if (SpSh.Document.Worksheets["ResComp"] == null) return;

                Worksheet xWS = SpSh.Document.Worksheets["ResComp"];

                if (xWS == null) return;

                int iMax = xWS.GetUsedRange().BottomRowIndex;

                for (int i = 1; i <= iMax; i += 1)
                {
                    Row xRow = xWS.Rows[i];
                    string x = xRow[0].DisplayText;
                    // The parent ID text must be 3, 6 or 9 characters long. Other rows, blank ones
                    // included, are skipped before being coloured.
                    if (x.Length != 3 && x.Length != 6 && x.Length != 9 ) continue;
                    // Each row is marked red first and turned black only after xAdd runs, so red
                    // rows on the sheet are the ones that were not stored.
                    xRow.Font.Color = Color.Red; 
                    Resource xPRes = new Resource() ,xCRes = new Resource();
                    double xQty = 0;
                    // A quantity that does not parse is stored as 0.
                    double.TryParse(xRow[4].DisplayText, out xQty);
                    // When the ID is not found, the name in the next column is tried, and a name
                    // match is accepted only if its resource ID is 9 characters long. The same
                    // applies to the child below.
                    if (!Resources.xGetByID(xRow[0].DisplayText, out xPRes))
                    {
                        if (!Resources.xGetByName(xRow[1].DisplayText, out xPRes)) continue;
                        else if (xPRes.xID.Length != 9) continue;
                    }
                    if (!Resources.xGetByID(xRow[2].DisplayText, out xCRes))
                    {
                        if (!Resources.xGetByName(xRow[3].DisplayText, out xCRes)) continue ;
                        else if (xCRes.xID.Length != 9) continue;
                    }
                    if (CircularRefDetected(xPRes.xID, xCRes.xID))  continue;
                    // xAdd also saves after each row, which repeats the file write once per
                    // accepted row.
                    xAdd(xPRes.xID, xCRes.xID, xQty);
                    xRow.Font.Color = Color.Black;
                }
                xSerialize();    
            }
            catch
            {
            }
            finally {
                // The finally block pairs BeginUpdate with EndUpdate even on the early returns.
                SpSh.EndUpdate();
            }
        }

        /// <summary>
        /// Removes the child on the active row of the sheet written by xPopSPSH_ID9_Comp, after a
        /// Yes/No prompt, and then redraws that sheet. The parent entry stays in the list even when
        /// its last child is removed.
        /// </summary>
        public static void xDelete(SpreadsheetControl xSPSH)
        {
            try {
                int i = xSPSH.ActiveCell.RowIndex;
                Row xR = xSPSH.ActiveWorksheet.Rows[i];
                // The closing Item Rate row has nothing in column 0, so a delete there does
                // nothing.
                if (xR[0].Value.ToString().Trim() == "") return;
                string xPResID = xR[0].DisplayText;
                string xCResID = xR[1].DisplayText; 
                if (MessageBox.Show("You are deleting Composition record. Are you sure ?" , "-" , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                ResComposition xCur = mLst.Find(p => p.xPResID == xPResID);
                if (xCur == null) return;
                xCur.xLstResQty.RemoveAll(p => p.xResID == xCResID);
                
                xSerialize();
                xPopSPSH_ID9_Comp(xSPSH.Document, xPResID, "" );
            }
            catch {            
            }
        }

        /// <summary>
        /// Removes every entry for the parent without a prompt.
        /// </summary>
        public static void xDeleteForPResId(string xPResID)
        {
            mLst.RemoveAll(p => p.xPResID == xPResID);
            xSerialize();
        }    

        /// <summary>
        /// Clears the active worksheet, writes the header and formatting, and leaves the data rows
        /// to xPopSPSH_ID9_Comp1. Columns 0 and 1 are hidden ID columns that xDelete and
        /// xSaveCompQty1 read back. Column 4 is coloured white to set the quantity apart from the
        /// grey cells.
        /// </summary>
        public static void xPopSPSH_ID9_Comp(DevExpress.Spreadsheet.IWorkbook xWB, string xPResID, string xSelCResID)
        {
            try
            {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();

                Row xHdr = xWS.Rows[0];
                xHdr.Font.Bold = true;
                xWS.FreezeRows(0);

                xHdr[0].Value = "PResID"; xHdr[1].Value = "CResID"; xHdr[2].Value = "CResCode";
                xHdr[3].Value = "CResName"; xHdr[4].Value = "Quantity"; xHdr[5].Value = "Unit";
                xHdr[6].Value = "Res.Rate"; xHdr[7].Value = "Amount";

                xWS.Columns[0].Visible = false; xWS.Columns[1].Visible = false;
                xWS.Columns[2].Width = 300; xWS.Columns[3].Width = 500; xWS.Columns[4].Width = 300; xWS.Columns[5].Width = 300; xWS.Columns[6].Width = 200;
                xWS.Columns[7].Width = 200; xWS.Columns[8].Width = 200; xWS.Columns[9].Width = 200; xWS.Columns[10].Width = 200;

                xWS.Cells.FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[4].FillColor = Color.White;
                xWS.Cells.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xPopSPSH_ID9_Comp1(xWS, xPResID, xSelCResID);
            
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Writes the parent's children in sequence-number order from row 1, with amount = rate ×
        /// quantity, then adds a bold total row. Example: quantity 2 at rate 10 and quantity 0.5 at
        /// rate 40 give amounts 20.00 and 20.00, and an Item Rate of 40.00.
        /// </summary>
        public static void xPopSPSH_ID9_Comp1(Worksheet xWS, string xPResID, string xSelCResID)
        {
            double xTRate = 0;
            int xRow=0;
            try
            {
                ResComposition xObj = mLst.Find(p => p.xPResID == xPResID);
                if (xObj == null) return;
                int i = 0;
                List<ResQty> xLst = xObj.xLstResQty.OrderBy(p => p.xSeqNo).ToList();
                for (i = 0; i < xLst.Count; i += 1)
                {
                    Resource xRes = new Resource();
                    // A child ID no longer known to Resources is removed from the stored list as
                    // well as the working copy, and the list is saved. i is stepped back because
                    // RemoveAll moved the next child into slot i.
                    if (!Resources.xGetByID(xLst[i].xResID, out xRes))
                    {
                        string xMissingID = xLst[i].xResID;
                        xLst.RemoveAll(p => p.xResID == xMissingID);
                        xObj.xLstResQty.RemoveAll(p => p.xResID == xMissingID);
                        xSerialize(); i -= 1; continue;
                    }
                    // The sheet row is counted apart from i, so removed children leave no blank
                    // rows.
                    xRow += 1; Row xNR = xWS.Rows[xRow];
                    xNR[0].Value = xObj.xPResID; xNR[1].Value = xLst[i].xResID; xNR[2].Value = xRes.xCode;
                    xNR[3].Value = xRes.xName; xNR[4].Value = xLst[i].xQuantity;
                    double xAmt = 0;
                    double xResRate = 0;
                    xResRate = ResRates.xGetResRate(xLst[i].xResID);
                    xAmt = xResRate * xLst[i].xQuantity;
                    xNR[5].Value = Units.xGetNameFromID(xRes.xUnitID);
                    // The rate and the amount are written as formatted text, not numbers.
                    xNR[6].Value = xResRate.ToString("##,##,##,##0.00");
                    // Dark blue marks a child that has a composition of its own.
                    if (xIsRateCalc(xLst[i].xResID)) {
                        xNR[6].Font.Color = Color.DarkBlue;
                    }
                    xNR[7].Value = xAmt.ToString("##,##,##,##0.00");
                    xTRate = xTRate + xAmt;
                    // Reselects the given child's row, so the selection follows a move made by
                    // xUpOrDown.
                    if (xRes.xID == xSelCResID) xWS.Selection = xNR;
                }
                xRow += 1;
                Row xLR = xWS.Rows[xRow];
                xLR[5].Value = Units.xGetNameFromID(Resources.xGetByID(xPResID).xUnitID);
                // The total is rounded to two decimals before formatting.
                xLR[6].Value = "Item Rate : "; xLR[7].Value = Math.Round(xTRate, 2).ToString("##,##,##,##0.00");
                xLR.Font.Bold = true;
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Reverse view: lists every parent that contains the given child, with that child's
        /// quantity in column 3, which is left white for editing and read back by xSaveCompQty2.
        /// Parents unknown to Resources are skipped.
        /// </summary>
        public static void xPopSPSHResFactors(DevExpress.Spreadsheet.IWorkbook xWB, string xResID)
        {
            try
            {
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");

                StyleCollection xCs = xWB.Styles;
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                xWS.GetUsedRange().Clear();

                int i = 0;
                Row xHdr = xWS.Rows[i];
                // The BOLD style is the one CheckWBStyle was asked to provide just above.
                xHdr.Style = xCs["BOLD"];
                xWS.FreezeRows(0);

                xHdr[0].Value = "xPResID"; xHdr[1].Value = "PResource"; xHdr[2].Value = "Unit";
                xHdr[3].Value = "Quantity";
                xWS.FreezeRows(0);
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 600; xWS.Columns[2].Width = 300; xWS.Columns[3].Width = 300;

                xWS.Cells.FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[3].FillColor = Color.White;
                xWS.Cells.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                for (int z = 0; z < mLst.Count; z += 1)
                {
                    ResQty xM = mLst[z].xLstResQty.Find(p => p.xResID == xResID);
                    if (xM == null) continue;
                    Resource xR = new Resource();
                    if (!Resources.xGetByID(mLst[z].xPResID, out xR)) continue;
                    i = i + 1; Row xNR = xWS.Rows[i];
                    xNR[0].Value = mLst[z].xPResID; xNR[1].Value = xR.xName; xNR[2].Value = Units.xGetNameFromID(xR.xUnitID);
                    xNR[3].Value = xM.xQuantity;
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

        /// <summary>
        /// Writes every parent/child pair as a flat list on the ResComp sheet, which becomes the
        /// active sheet and is the one xSaveSpSh reads back. The ID columns 0 and 2 are hidden.
        /// </summary>
        public static void xPopEdSpSh(SpreadsheetControl SpSh)
        {
            try
            {
                SpSh.BeginUpdate();
                DevExp.CheckWSExists(SpSh.Document, "ResComp");

                Worksheet xWS = SpSh.Document.Worksheets["ResComp"];
                SpSh.Document.Worksheets.ActiveWorksheet = xWS;
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);
                // With an empty list the sheet is left blank, without a header.
                if (mLst.Count == 0) return;
                int i = 0;
                Row xHdr = xWS.Rows[i];
                xHdr.Font.Bold = true;
                xHdr[0].Value = "PResId";
                xHdr[1].Value = "P Resource";
                xHdr[2].Value = "CResId";
                xHdr[3].Value = "C Resource";
                xHdr[4].Value = "Quantity";

                for (int k = 0; k < mLst.Count; k += 1)
                {
                    Resource xPR = new Resource();
                    // Pairs whose parent or child is unknown to Resources are not written. A later
                    // xSaveSpSh, which clears the list first, therefore drops them.
                    if (!Resources.xGetByID(mLst[k].xPResID, out xPR))
                        continue;
                    List<ResQty> xQ = mLst[k].xLstResQty;
                    for (int j = 0; j < xQ.Count; j += 1)
                    {
                        Resource xCR = new Resource();
                        if (!Resources.xGetByID(xQ[j].xResID, out xCR))
                            continue;
                        i = i + 1; Row xNR = xWS.Rows[i];
                        xNR[0].Value = xPR.xID; xNR[1].Value = xPR.xName;
                        xNR[2].Value = xCR.xID; xNR[3].Value = xCR.xName; xNR[4].Value = xQ[j].xQuantity;
                    }
                }
                xWS.Columns[0].Visible = false;
                xWS.Columns[2].Visible = false;
                xWS.Columns[1].Width = 1000; xWS.Columns[3].Width = 1000;
                xWS.Columns[4].Width = 500;
            }
            catch {
            }
            finally {
                SpSh.EndUpdate();
            }
        }
        
        /// <summary>
        /// Returns one more than the highest sequence number. For example, entries numbered 1, 4
        /// and 2 give 5. An exception gives 0.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) return 1;
                ResComposition xObj = (from p in mLst orderby p.xSeqNo select p).ToList().Last();
                return xObj.xSeqNo + 1;
            }
            catch {
                return 0;
            }
        }

        private static int xGetNewSeqNo(List<ResQty> xLst)
        {
            try
            {
                // Same rule within one parent's children: numbers 1 and 3 give 4, and an empty
                // list gives 1.
                if (xLst.Count == 0) return 1;
                ResQty xObj = (from p in xLst orderby p.xSeqNo select p).ToList().Last();
                return xObj.xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        public static bool xCheckIfCRes(string xCResID)
        {
            try
            {
                return true ;
            }
            catch
            {
                return false;
            }
        }

        public static List<ResComposition> xGetList()
        {
            try
            {
                // A new list holding the same composition objects, so edits to entries reach the
                // stored list but adding or removing items does not.
                return mLst.ToList();
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        public static List<string> xGetDistPresId()
        {
            try {
                return mLst.Select(p => p.xPResID).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        public static List<ResComposition> xGetCompForRes(string xPResID)
        {
            try
            {
                return (from p in mLst.FindAll(p => p.xPResID == xPResID) orderby p.xSeqNo select p).ToList();
            }
            catch
            {
                return new List<ResComposition>();
            }
        }

        public static bool xIsRateCalc(string xResID)
        {
            try {
                // True when the resource has at least one composition as a parent.
                // xPopSPSH_ID9_Comp1 uses this to colour its rate.
                if (mLst.FindAll(p => p.xPResID == xResID).Count > 0) return true;
                else return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sorts the compositions by sequence number and renumbers them from 0 in that order.
        /// OrderBy keeps the list order among equal numbers.
        /// </summary>
        public static void ReOrderSeqNo()
        {
            try
            {
                mLst = (from p in mLst orderby p.xSeqNo select p).ToList();
                for (int i = 0; i < mLst.Count; i += 1) {
                    mLst[i].xSeqNo = i;
                }
                xSerialize();

            }
            catch
            {
            }
        }
    
        public static string xReviseResource(string xPResID, string xResID)
        {
            try
            {
                List<ResComposition> xLst = mLst.FindAll(p=>p.xPResID == xPResID);
                return "";
            }
            catch
            {
                return xResID;
            }
        }

        public static bool xNameExist(string xPResID)
        {
            try
            {
                return mLst.Exists(p => p.xPResID == xPResID);
            }
            catch
            {
                return false;
            }
        
        }

        /// <summary>
        /// Moves a child one place up or down by swapping sequence numbers with its neighbour, then
        /// saves and redraws the sheet with the child selected. Example: A=1, B=2, C=3, moving C up
        /// swaps with B, giving C=2 and B=3. Moving down reverses the sorted list, so the neighbour
        /// is the next child.
        /// </summary>
        public static bool xUpOrDown(string xPResID, string xCResID, IWorkbook xWB, bool MoveUp)
        {
            try
            {
                ResComposition xObj = mLst.Find(p => p.xPResID == xPResID);
                if (xObj == null) return false;
                
                List<ResQty> xLst = xObj.xLstResQty.OrderBy(p=>p.xSeqNo).ToList() ;
                if (xLst.Count < 2) return false;
                // Duplicate sequence numbers would make a swap change nothing, so all children are
                // first renumbered from 0 in their current order.
                if (xLst.Count() != (from p in xLst select p.xSeqNo).Distinct().Count()) {
                    for (int i = 0; i < xLst.Count; i += 1) xLst[i].xSeqNo = i;
                }
                if (!MoveUp) xLst.Reverse();
                // Returns false when the child is already first, or already last when moving down.
                if (xLst[0].xResID == xCResID) return false;
                for (int i = 1; i < xLst.Count; i += 1)
                {
                    if (xLst[i].xResID == xCResID)
                    {
                        int xk = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xk;
                        break;
                    }
                }
                // The stored list becomes the working list, which may be reversed. The display
                // order still comes from the sequence numbers, not from the list order.
                xObj.xLstResQty = xLst;
                xSerialize();
                xPopSPSH_ID9_Comp(xWB, xPResID, xCResID);
                return true;
            }
            catch
            {
                return false;
            }
        
        }
    }
}
