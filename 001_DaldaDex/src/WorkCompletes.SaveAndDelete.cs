/*
 * Builds and reads spreadsheet grids of monthly work-complete records held in the shared static
 * list mLst, and saves or deletes those records against the PTM_PrjWorkComplete1 table. The
 * xPopWS_* methods clear the active worksheet, write a header row, then emit one row per item for
 * each structure and workfront. xPopWS_NonLin hands a shared row counter down through
 * xPopWS_NonLinStr to xPopWS_NonLinItemRows. The xSave* methods go the other way: they parse the
 * active worksheet or form controls, replace the matching records in mLst and upload them. Every
 * method except xSqlText catches all exceptions and either returns quietly or returns false, so
 * callers get no error detail.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Data;
using CQBClasses;
using System.Drawing;

namespace DaldaDex
{
    public partial class WorkCompletes
    {
        /// <summary>
        /// Fills the active sheet with the chosen month's records whose item ID starts with "2". It
        /// walks every structure type, then that type's structures for gCur.WFID3, and passes each
        /// structure's records to xPopWS_NonLinStr. Row 0 holds the headers. xRowCnt starts at 0
        /// and is pre-incremented by the row writer, so data begins at row 1 and continues unbroken
        /// across structures.
        /// </summary>
        public static void xPopWS_NonLin(IWorkbook xWB, string xMonth, bool ShowMinor, bool xShowCompleteOnly)
        {
            try
            {
                // BeginUpdate pairs with EndUpdate in the finally block, so the workbook update
                // batch is closed even when an exception is swallowed.
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                // Clearing the used range removes everything left by an earlier fill, so rows from
                // a longer previous listing don't remain below the new one.
                ws.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");

                ws.FreezePanes(0, 1);
                ws.Rows[0].Style = xWB.Styles["BOLD"];

                // Header cells for the four columns. The third column is headed KMtr, but the row
                // writers fill it with the structure name.
                CellRange dest = ws.Range.FromLTRB(0, 0, 3, 0);
                dest[0].Value = "WF";
                dest[1].Value = "Item";
                dest[2].Value = "KMtr";
                dest[3].Value = "WorkComplete";

                ws.Columns[0].Width = 500;
                ws.Columns[1].Width = 500;
                ws.Columns[2].Width = 300;
                ws.Columns[3].Width = 200;
                
                List<STType> xLstSTType = STTypes.xGetList();
                List<WorkComplete> xLstWCMonth = mLst.FindAll(p => p.xMonth == xMonth && p.xItemID.Substring(0, 1) == "2");
                // With no matching records, the sheet keeps only the header row; no zero rows are
                // written.
                if (xLstWCMonth.Count > 0)
                {
                    int xRowCnt = 0;

                    for (int j = 0; j < xLstSTType.Count; j++)
                    {
                        List<Structure> xLstStr = Structures.GetBySTTypeID3(xLstSTType[j].xID, gCur.WFID3);
                        for (int i = 0; i < xLstStr.Count; i++)
                        {
                            List<WorkComplete> xLstWCMonthStr = xLstWCMonth.FindAll(p => p.xSTId == xLstStr[i].xId9);
                            xPopWS_NonLinStr(ws, xLstStr[i], xLstWCMonthStr, ShowMinor, xShowCompleteOnly, ref xRowCnt);
                        }
                    }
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
        /// Handles one structure. For each workfront linked to it, this narrows the structure's
        /// records to that workfront and passes the workfront's item list to xPopWS_NonLinItemRows.
        /// xRowNo travels by ref, so the row position carries back to the caller.
        /// </summary>
        public static void xPopWS_NonLinStr(Worksheet xWS, Structure xStr, List<WorkComplete> xLstWCMonthStr, bool ShowMinor, bool xShowCompleteOnly, ref int xRowNo)
        {
            try
            {
                string xStrName = xStr.xName;

                List<STWF> xLstSTWF = STWFs.xGetListByStID9(gCur.WFID3, xStr.xId9);

                for (int ii = 0; ii < xLstSTWF.Count; ii++)
                {
                    // Only the first three characters of the link's xWFID9 are used. Records are
                    // matched on xWFID9 equal to that 3-character value, the same shortened form
                    // xSaveSTR_VerFormat stores. The item lookup below still uses the full link
                    // id.
                    string xWFID = xLstSTWF[ii].xWFID9.Substring(0, 3);
                    string xWFName = WorkFronts.xGetNameFromID(xWFID);

                    List<WorkComplete> xLstWCMonthStrMonthWF = xLstWCMonthStr.FindAll(p => p.xWFID9 == xWFID);

                    List<Resource> xLstItem = WFItems.GetLstItemForWFID9(xLstSTWF[ii].xWFID9);
                    // RemoveAll edits, in place, the list object that GetLstItemForWFID9 returned,
                    // keeping only IDs that xGetAllMajorID lists.
                    if (!ShowMinor)
                    {
                        List<string> xLstItemMajor = ItemMajorMinors.xGetAllMajorID("102" , "2");
                        xLstItem.RemoveAll(p => !xLstItemMajor.Contains(p.xID));
                    }

                    xPopWS_NonLinItemRows(xWS, xLstItem,
                                        xLstWCMonthStrMonthWF,
                                        xStrName, xWFName,
                                        xShowCompleteOnly, ref xRowNo);
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Writes, per item, the workfront name, item name, structure name and the xPCComplete of
        /// the item's record. A missing record is replaced by a new WorkComplete. In complete-only
        /// mode a row is written only when xPCComplete is above zero. Example: item A has a record
        /// with 1 and item B has none. Complete-only writes A alone; otherwise both are written, B
        /// with the default WorkComplete value.
        /// </summary>
        public static void xPopWS_NonLinItemRows(Worksheet xWS, List<Resource> xLstItem1, List<WorkComplete> xLstWCMonthStrMonthWF, string xStrName, string xWFName, bool xShowCompleteOnly, ref int xRowNo)
        {
            try
            {
                for (int i = 0; i < xLstItem1.Count; i++)
                {
                    string xItemID = xLstItem1[i].xID;
                    WorkComplete xWC = xLstWCMonthStrMonthWF.Find(p => p.xItemID == xItemID);

                    if (xShowCompleteOnly)
                    {
                        if (xWC == null)
                        {
                            xWC = new WorkComplete();
                        }
                        if (xWC.xPCComplete > 0)
                        {
                            // The counter holds the last written row, so it is advanced before
                            // writing; the first data row therefore lands at 1, beneath the
                            // header.
                            xRowNo++;
                            Row xWSRow = xWS.Rows[xRowNo];
                            xWSRow[0].Value = xWFName;
                            xWSRow[1].Value = xLstItem1[i].xName;
                            xWSRow[2].Value = xStrName;
                            xWSRow[3].Value = xWC.xPCComplete;
                        }
                    }
                    else
                    {
                        if (xWC == null)
                        {
                            xWC = new WorkComplete();
                        }

                        xRowNo++;
                        Row xWSRow = xWS.Rows[xRowNo];
                        xWSRow[0].Value = xWFName;
                        xWSRow[1].Value = xLstItem1[i].xName;
                        xWSRow[2].Value = xStrName;
                        xWSRow[3].Value = xWC.xPCComplete;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Lists one workfront's items against every structure linked to it for a month. Unlike
        /// xPopWS_NonLin, it matches records on the full xWFID9 and keeps its own local row
        /// counter.
        /// </summary>
        public static void xPopWS_NonLin_VerFormat(IWorkbook xWB, string xWFID9, string xMonth, bool ShowAll, bool xShowCompleteOnly)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");

                ws.FreezePanes(0, 1);
                ws.Rows[0].Style = xWB.Styles["BOLD"];

                string xWFName = WorkFronts.xGetNameFromID(xWFID9);

                List<Resource> xLstItem = WFItems.GetLstItemForWFID9(xWFID9);
                if (!ShowAll)
                {
                    List<string> xLstItemMajor = ItemMajorMinors.xGetAllMajorID("102" , "2");
                    xLstItem.RemoveAll(p => !xLstItemMajor.Contains(p.xID));
                }

                // Items flagged xSumActivity are replaced by the resources xGetList12 returns for
                // them. RemoveAt followed by i-- stops the loop from skipping the element that
                // slides into slot i. The expansions are appended only after the loop, so they are
                // not expanded again. Example: [A, S, B] with S flagged becomes [A, B, S1, S2].
                List<Resource> AddLst = new List<Resource>();
                for (int i = 0; i < xLstItem.Count; i++)
                {
                    if (xLstItem[i].xSumActivity)
                    {
                        AddLst.AddRange(Resources.xGetList12(xLstItem[i].xID));
                        xLstItem.RemoveAt(i);
                        i--;
                    }
                }
                xLstItem.AddRange(AddLst);

                CellRange dest = ws.Range.FromLTRB(0, 0, 3, 0);
                dest[0].Value = "WF";
                dest[1].Value = "Item";
                dest[2].Value = "KMtr";
                dest[3].Value = "WorkComplete";

                // Structures come from the workfront's links, not from records, so a linked
                // structure with no record this month is still visited.
                List<string> xLstSTMonth = STWFs.xGetListByWFID9(xWFID9).Select(p => p.xSTID9).ToList();
                List<Structure> xLstStr = Structures.GetListFromIDLst(xLstSTMonth);

                List<WorkComplete> xLstWCMonth = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xMonth == xMonth);

                int nRow = 0;
                for (int j = 0; j < xLstStr.Count; j++)
                {
                    List<WorkComplete> xLstWCMonthStr = xLstWCMonth.FindAll(p => p.xSTId == xLstStr[j].xId9);
                    for (int i = 0; i < xLstItem.Count; i++)
                    {
                        WorkComplete xWC = xLstWCMonthStr.Find(p => p.xItemID == xLstItem[i].xID);
                        // A row that has a matching record is written only when xPCComplete is
                        // above zero, whatever xShowCompleteOnly says. A row without a record goes
                        // through that same test when xShowCompleteOnly is true. It is written
                        // with the default WorkComplete value only when xShowCompleteOnly is
                        // false.
                        if (xWC != null || xShowCompleteOnly)
                        {
                            if (xWC == null)
                            {
                                xWC = new WorkComplete();
                            }
                            if (xWC.xPCComplete > 0)
                            {
                                nRow++;
                                CellRange dest2 = ws.Range.FromLTRB(0, nRow, 3, nRow);
                                dest2[0].Value = xWFName;
                                dest2[1].Value = xLstItem[i].xName;
                                dest2[2].Value = xLstStr[j].xName;
                                dest2[3].Value = xWC.xPCComplete;
                            }
                        }
                        else
                        {
                            if (xWC == null)
                            {
                                xWC = new WorkComplete();
                            }
                            nRow++;
                            CellRange dest2 = ws.Range.FromLTRB(0, nRow, 3, nRow);
                            dest2[0].Value = xWFName;
                            dest2[1].Value = xLstItem[i].xName;
                            dest2[2].Value = xLstStr[j].xName;
                            dest2[3].Value = xWC.xPCComplete;
                        }
                    }
                }

                // Borders and AutoFit run after all rows are written, so they cover the final used
                // range including the header.
                ws.GetUsedRange().Borders.SetAllBorders(Color.Gray, BorderLineStyle.Thin);
                ws.Columns.AutoFit(0, 3);
            }
            catch
            {
            }

            // Reached after the catch has swallowed any exception, so the update batch is closed
            // on both paths.
            xWB.EndUpdate();

        }
        /// <summary>
        /// Fills the combo with one KeyValuePair per distinct xMonth, in first-seen mLst order. The
        /// key is the raw month string. The text is the month name for characters 4–5, a dash, then
        /// characters 0–3, so a YYYYMM key shows as "&lt;month name&gt;-YYYY". A month string
        /// shorter than six characters throws and stops the fill.
        /// </summary>
        public static void xPopCmbWCMonths(ComboBox cmb)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";

                cmb.Items.Clear();
                List<string> xLstMonth = mLst.Select(p => p.xMonth).Distinct().ToList();

                for (int i = 0; i < xLstMonth.Count; i++)
                {
                    string xMon = xLstMonth[i];
                    cmb.Items.Add(new KeyValuePair<string, string>(xLstMonth[i], CalenderDays.xGetMonthFromID(xMon.Substring(4, 2)) + "-" + xMon.Substring(0, 4)));
                }
                // Selects the last month added. With no records the count is 0, and SelectedIndex
                // -1 leaves nothing selected.
                cmb.SelectedIndex = cmb.Items.Count - 1;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Appends xLst to mLst, after clearing mLst when xClear is true, and then calls UpLoad. It
        /// returns false if anything throws; mLst then keeps whatever changes were made before the
        /// failure.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<WorkComplete> xLst, bool xClear)
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }

                mLst.AddRange(xLst);
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves one KM-range record for an item. It resolves the workfront from the label text and
        /// validates both KM texts through KMs.xCheckKM. That call may rewrite the text through ref
        /// and yields the numeric value used as RD. A From greater than To is rejected before mLst
        /// is touched.
        /// </summary>
        public static void xSave_Lin(SqlConnection DBConn, string xItemID9, Label lblWCWF, TextBox txtWCKMFrom, TextBox txtWCKMTo, string xRemark, string xMonth)
        {
            try
            {
                string xWFID9 = "";
                if (!WorkFronts.xGetIDFromName(lblWCWF.Text.Trim(), out xWFID9))
                {
                    return;
                }

                string xKMFrom = txtWCKMFrom.Text.Trim();
                string xKMTo = txtWCKMTo.Text.Trim();

                double xRDFrom = 0;
                double xRDTo = 0;
                // Validation uses the first three characters of the resolved workfront id. Each
                // failure shows a message with the possibly rewritten text and saves nothing.
                if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKMFrom, out xRDFrom))
                {
                    MessageBox.Show("Invalid KMFrom : " + xKMFrom);
                    return;
                }

                if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKMTo, out xRDTo))
                {
                    MessageBox.Show("Invalid KMTo : " + xKMTo);
                    return;
                }

                if (xRDFrom > xRDTo)
                {
                    MessageBox.Show("Invalid CH Direction");
                    return;
                }

                // Records for the same item, workfront and month that lie wholly inside [xRDFrom,
                // xRDTo] are dropped before the new one is added; partly overlapping ones stay.
                // Example: a new 10–20 removes 12–18 but keeps 15–25. An equal range, 10–20, is
                // replaced.
                mLst.RemoveAll(p => p.xItemID == xItemID9 && p.xWFID9 == xWFID9 && p.xMonth == xMonth && p.xRDFrom >= xRDFrom && p.xRDTo <= xRDTo);

                WorkComplete xWC = new WorkComplete(xGetNewID_Lin(), xWFID9, xItemID9, xKMFrom, xKMTo, xRDFrom, xRDTo, "-9999", xRemark, xMonth);
                mLst.Add(xWC);

                UpLoadSingle(DBConn, xWC);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a grid whose first row holds item names and whose first column holds structure
        /// ids. From it, this rebuilds mLst's records with a 9-character xSTId for the workfront
        /// and month, then uploads that workfront-month slice.
        /// </summary>
        public static void xSaveSTR_HorFormat(SqlConnection DBConn, IWorkbook xWB, string xWFID9, string xMonth)
        {
            try
            {
                // Removal comes first, so any cell left blank or zero ends up with no record.
                // Records whose xSTId is not nine characters long are left in place.
                mLst.RemoveAll(p => p.xSTId.Length == 9 && p.xWFID9 == xWFID9 && p.xMonth == xMonth);
                List<Resource> xLstItem = WFItems.GetLstItemForWFID9(xWFID9);

                // New IDs come from incrementing xGetNewID_NonLin's value once per created record.
                int xGetNewID = xGetNewID_NonLin();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                List<string> xLstItemID = new List<string>();
                CellRange xRng = ws.GetUsedRange();
                CellRange xRngH = ws.Range.FromLTRB(0, 0, xRng.RightColumnIndex, 0);
                // Header names that match no resource map to "-". This keeps xLstItemID aligned
                // with column positions, so entry j always describes column j.
                for (int j = 0; j <= xRngH.RightColumnIndex; j++)
                {
                    Resource xItem = new Resource();
                    if (Resources.xGetByName(xRngH[j].Value.ToString(), out xItem))
                    {
                        xLstItemID.Add(xItem.xID);
                    }
                    else
                    {
                        xLstItemID.Add("-");
                    }
                }

                // Row 0 is scanned as well; it only yields records if its first cell resolves as a
                // structure id.
                for (int i = 0; i <= xRng.BottomRowIndex; i++)
                {
                    string xStrIDStr = xRng[i, 0].Value.ToString();

                    Structure xStr = new Structure();
                    if (Structures.GetByID(xStrIDStr, out xStr))
                    {
                        for (int j = 0; j < xLstItemID.Count; j++)
                        {
                            if (xLstItemID[j] != "-")
                            {
                                double xDbl = 0;
                                // Any positive number creates a record whose value argument is the
                                // constant 1, so the typed amount is not kept. Zero, negative or
                                // non-numeric cells add nothing.
                                if (double.TryParse(xRng[i, j].Value.ToString(), out xDbl))
                                {
                                    if (xDbl > 0)
                                    {
                                        xGetNewID++;
                                        // Both KM fields get the structure's xKMtr and both RD
                                        // fields its xRD0From, giving a zero-length range at the
                                        // structure.
                                        mLst.Add(new WorkComplete(xGetNewID.ToString(), xWFID9, xLstItemID[j], xStr.xKMtr, xStr.xKMtr, xStr.xRD0From, xStr.xRD0From, xStrIDStr, "-", 1, xMonth));
                                    }
                                }
                            }
                        }
                    }
                }

                UpLoadStrWFID3AndMonth(DBConn, xWFID9, xMonth);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads rows of workfront name, item name, structure name and value from row 1 down. It
        /// colours each of the first three cells GREEN or RED by whether the name resolves, and
        /// builds records only for rows where all three resolve.
        /// </summary>
        public static void xSaveSTR_VerFormat(SqlConnection DBConn, TreeView TV, IWorkbook xWB, string xWFID9, string xMonth)
        {
            try
            {
                xWB.BeginUpdate();

                List<WorkComplete> NewAdd = new List<WorkComplete>();
                int xGetNewID = xGetNewID_NonLin();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                DevExp.CheckWBStyle(xWB, new List<string>() { "RED", "GREEN" });
                StyleCollection xStyCol = xWB.Styles;

                CellRange xRng = ws.GetUsedRange();
                bool InvalRowExists = false;
                for (int i = 1; i <= xRng.BottomRowIndex; i++)
                {
                    bool InvalRow = false;

                    WorkFront xWF = new WorkFront();
                    Structure xStr = new Structure();
                    Resource xItem = new Resource();

                    // Rows missing any of the first three values are skipped with no colouring and
                    // no ID.
                    if (xRng[i, 0].Value == null || xRng[i, 1].Value == null || xRng[i, 2].Value == null)
                    {
                        continue;
                    }

                    if (!WorkFronts.xGetByName(xRng[i, 0].Value.ToString() , out xWF))
                    {
                        xRng[i, 0].Style = xStyCol["RED"];
                        InvalRow = true;
                    }
                    else
                    {
                        xRng[i, 0].Style = xStyCol["GREEN"];
                    }


                    if (!Resources.xGetByName(xRng[i, 1].Value.ToString(), out xItem))
                    {
                        xRng[i, 1].Style = xStyCol["RED"];
                        InvalRow = true;
                    }
                    else
                    {
                        xRng[i, 1].Style = xStyCol["GREEN"];
                    }

                    if(!Structures.GetByName(gCur.WFID3, xRng[i, 2].Value.ToString(), out xStr))
                    {
                        xRng[i, 2].Style = xStyCol["RED"];
                        InvalRow = true;
                    }
                    else
                    {
                        xRng[i, 2].Style = xStyCol["GREEN"];
                    }

                    double xDBl = 0;
                    // A missing or non-numeric value is written back into the sheet as "0"; xDBl
                    // stays 0 in that case.
                    if (xRng[i, 3].Value == null || !double.TryParse(xRng[i, 3].Value.ToString(), out xDBl))
                    {
                        xRng[i, 3].Value = "0";
                    }

                    // Values are reduced to a flag: any positive amount becomes 1, so 0.4 and 7
                    // both save as 1.
                    if (xDBl > 0)
                    {
                        xDBl = 1;
                    }

                    // The ID counter advances for every row that reaches this point, valid or not,
                    // so rejected rows leave gaps in the numbering.
                    xGetNewID++;

                    if (InvalRow)
                    {
                        InvalRowExists = true;
                    }

                    if (!InvalRow)
                    {
                        NewAdd.Add(new WorkComplete(xGetNewID.ToString(), xWF.xID.Substring(0,3), xItem.xID, xStr.xKMtr, xStr.xKMtr, xStr.xRD0From, xStr.xRD0From, xStr.xId9, "-", xDBl, xMonth));
                    }
                }

                if (InvalRowExists)
                {
                    // Yes returns before mLst is touched, and finally still calls EndUpdate so the
                    // RED/GREEN marks stay visible. No goes on and saves only the valid rows.
                    if (MessageBox.Show("Invalid Rows Detected,Do You Wish To Cancel?", "CalQuan", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }

                // Rows whose three-character workfront id differs from xWFID9 are written into
                // mLst one by one only if the user agrees. Each replaces the record with the same
                // structure, month, workfront and item. Either way those rows are then dropped
                // from NewAdd, so the bulk replace below covers xWFID9 alone.
                List<WorkComplete> OtherWFs = NewAdd.FindAll(p => p.xWFID9 != xWFID9);
                if (OtherWFs.Count > 0)
                {
                    if (MessageBox.Show("This List Contains Workfronts From Other Group , Do You Want To Save Them ?", "CalQuan", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        foreach (WorkComplete xWC in OtherWFs)
                        {
                            mLst.RemoveAll(p => p.xSTId.Length == 9 && p.xSTId == xWC.xSTId && p.xMonth == xMonth && p.xWFID9 == xWC.xWFID9 && p.xItemID == xWC.xItemID);
                            mLst.Add(xWC);
                        }
                    }

                    NewAdd.RemoveAll(p => p.xWFID9 != xWFID9);
                }

                // Every structure-linked record of this workfront and month is replaced by the
                // sheet's valid rows, so a row deleted from the sheet deletes its record.
                mLst.RemoveAll(p => p.xSTId.Length == 9 && p.xMonth == xMonth && p.xWFID9 == xWFID9);
                mLst.AddRange(NewAdd.ToList());

                UpLoadStrWFID3AndMonth(DBConn, xWFID9, xMonth);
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
        /// Rebuilds the current month for one workfront group and item-ID prefix by copying the
        /// latest earlier month's records. Months are filtered by numeric value, then sorted
        /// descending as strings, which matches numeric order for digit strings of equal length. If
        /// no earlier month exists, First throws and false is returned; the current month's records
        /// have already been removed from mLst by then.
        /// </summary>
        public static bool xSaveFromPrevMonth(SqlConnection DBConn, string WFID3, string xLinNonLin, int xCurMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xWFID9.Substring(0 , 3) == WFID3 && p.xItemID.Substring(0 , 1) == xLinNonLin && p.xMonth == xCurMonth.ToString());

                List<WorkComplete> xLst = mLst.FindAll(p => p.xWFID9.Substring(0, 3) == WFID3 && p.xItemID.Substring(0, 1) == xLinNonLin).OrderBy(p => p.xMonth).ToList();

                List<string> xLstMonths = xLst.Select(p => p.xMonth).Distinct().ToList();
                string xPrevMonth = xLstMonths.FindAll(p => Convert.ToDouble(p) < xCurMonth).OrderByDescending(p => p).First();

                List<WorkComplete> xLstPrevMonth = xLst.FindAll(p => p.xMonth == xPrevMonth);
                List<WorkComplete> newLst = new List<WorkComplete>();
                foreach (WorkComplete xPrevWC in xLstPrevMonth)
                {
                    // The copy constructor takes the old record and the new month. The copies are
                    // handed to UpLoad_Month rather than added to mLst here.
                    newLst.Add(new WorkComplete(xPrevWC, xCurMonth));
                }
                UpLoad_Month(DBConn, xLinNonLin , xCurMonth.ToString(), newLst);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. Example: a'b becomes a''b.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }

        /// <summary>
        /// The table row is deleted first, and mLst changes only when ExeNonQuery returns true, so
        /// a failed command leaves the cache as it was.
        /// </summary>
        public static void xDeleteByID(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE xID = '" + xSqlText(xID) + "' ", false))
                {
                    return;
                }

                mLst.RemoveAll(p => p.xID == xID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes every table row, then empties mLst only after the command succeeds.
        /// </summary>
        public static void xDeleteAll(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 ", false))
                {
                    return;
                }

                mLst.Clear();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Matches on the first character of xItemID, the same prefix test xSaveFromPrevMonth uses.
        /// In mLst, an empty item id makes Substring throw after the table delete has already run;
        /// the catch absorbs it.
        /// </summary>
        public static void xDeleteByMonth(SqlConnection DBConn, string xMonth, string xFlagLinorNonLin)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE LEFT(xItemID,1) = '" + xSqlText(xFlagLinorNonLin) + "'  AND  xMonth = '" + xSqlText(xMonth) + "' ", false))
                {
                    return;
                }

                mLst.RemoveAll(p => p.xItemID.Substring(0, 1) == xFlagLinorNonLin && p.xMonth == xMonth);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes one item's records for a month, table first and then mLst, with exact matches on
        /// both values.
        /// </summary>
        public static void xDeleteByMonthAndItem(SqlConnection DBConn, string xMonth, string xItemID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE xItemID = '" + xSqlText(xItemID) + "'  AND  xMonth = '" + xSqlText(xMonth) + "' ", false))
                {
                    return;
                }

                mLst.RemoveAll(p => p.xItemID == xItemID && p.xMonth == xMonth);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Matches xWFID9 exactly, so records stored under a 3-character workfront id are removed
        /// only when that short form is passed.
        /// </summary>
        public static void xDeleteByMonthAndWFID(SqlConnection DBConn, string xMonth, string xWFID9)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjWorkComplete1 WHERE xWFID9 = '" + xSqlText(xWFID9) + "'  AND  xMonth = '" + xSqlText(xMonth) + "' ", false))
                {
                    return;
                }

                mLst.RemoveAll(p => p.xWFID9 == xWFID9 && p.xMonth == xMonth);
            }
            catch
            {
            }
        }
    }
}
