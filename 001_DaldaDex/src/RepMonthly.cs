/*
 * Builds a monthly report of item quantities and amounts in a DevExpress worksheet. PreProcRep
 * turns the selectors in a report definition into the static ID lists below and writes header
 * labels into the first rows. xGenReport then rebuilds the sheet with one row per item. For each
 * row it gets quantities from xGetItemTotalQtyInDateRange and, in "L" mode, a length from
 * xGetItemTotalLenInDateRange. The lists are shared static state, so PreProcRep must run before
 * anything reads them, and each run overwrites them.
 */
#region Using Directives
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System;
using SD = System.Drawing;
using DevExpress.Spreadsheet;
#endregion

namespace DaldaDex
{
    /// <summary>
    /// Each selector string in a ReportDef is "All", or "SI" followed by one ID, or any other
    /// two-character prefix followed by an SS ID whose member IDs are used. For example, "SI42"
    /// yields the single ID "42".
    /// </summary>
    public class RepMonthly
    {
        /// <summary>
        /// The phase, workfront, item and resource ID lists are filled by PreProcRep and read by
        /// xGenReport; PreProcRep clears all four at the start of every run.
        /// </summary>
        public static List<string> mLstPhase = new List<string>();
        public static List<string> mLstWF3 = new List<string>();
        public static List<string> mLstItem = new List<string>();
        public static List<string> mLstRes = new List<string>();

        /// <summary>
        /// mLstProcessor is not cleared by PreProcRep, so with an "SI" selector, IDs from earlier
        /// runs stay in the list and the new ID is added to them.
        /// </summary>
        public static List<string> mLstProcessor = new List<string>();
        public static bool mAppProcessorFilter = false;
        public static string mProcessorPhaseCol = "-";
        public static string mProcessorSS = "-";

        /// <summary>
        /// Set only for report IDs starting "103" or "106", where the resource selector holds a
        /// phase ID instead of a resource selector.
        /// </summary>
        public static string mBasePlan = "";

        #region PreProcRep
        /// <summary>
        /// Returns true on every path that completes; it throws if a selector shorter than two
        /// characters is not "All", or if the report ID is shorter than three characters.
        /// </summary>
        static bool PreProcRep(CQBClasses.ReportDef xDef, Worksheet WS, bool xRepHeader, bool RoadAndSt = false)
        {            
            mLstPhase.Clear();
            mLstWF3.Clear();
            mLstItem.Clear();
            mLstRes.Clear();

            if (xDef.xPhase == "All")
            {
                mLstPhase = Phases.xGetAllChildListofID();
                if (xRepHeader)
                    WS.Rows[0][0].Value = "Phase : ";
                if (xRepHeader)
                    WS.Rows[0][1].Value = xDef.xPhase;
            }
            else if (xDef.xPhase.Substring(0, 2) == "SI")
            {
                mLstPhase.Add(xDef.xPhase.Substring(2));
                if (xRepHeader)
                    WS.Rows[0][0].Value = "Phase : ";
                if (xRepHeader)
                    WS.Rows[0][1].Value = Phases.xGetNameFromID(xDef.xPhase.Substring(2));
            }
            else
            {
                mLstPhase = SSs.xGetLstSSMemberID_BySSID(xDef.xPhase.Substring(2));
                if (xRepHeader)
                    WS.Rows[0][0].Value = "Phase SS: ";
                if (xRepHeader)
                    WS.Rows[0][1].Value = SSs.GetNameFromID(xDef.xPhase.Substring(2));
            }
            if (xDef.xWF == "All")
            {
                mLstWF3 = WorkFronts.xGetListID6("0");
                if (xRepHeader)
                    WS.Rows[1][0].Value = "WorkFront : ";
                if (xRepHeader)
                    WS.Rows[1][1].Value = xDef.xWF;
            }
            else if (xDef.xWF.Substring(0, 2) == "SI")
            {
                mLstWF3.Add(xDef.xWF.Substring(2));
                if (xRepHeader)
                    WS.Rows[1][0].Value = "WorkFront : ";
                if (xRepHeader)
                    WS.Rows[1][1].Value = WorkFronts.xGetNameFromID(xDef.xWF.Substring(2));
            }
            else
            {
                mLstWF3 = SSs.xGetLstSSMemberID_BySSID(xDef.xWF.Substring(2));
                if (xRepHeader)
                    WS.Rows[1][0].Value = "WorkFront SS: ";
                if (xRepHeader)
                    WS.Rows[1][1].Value = SSs.GetNameFromID(xDef.xWF.Substring(2));
            }
            // xClubWF is only ever set to true here, never reset, so a definition that is reused
            // keeps the flag from an earlier run.
            if (mLstWF3.Count == 1)
                xDef.xClubWF = true;

            if (xDef.xItem == "All")
            {
                if (RoadAndSt)
                    mLstItem = Resources.xGetList9or12().Select(p => p.xID).ToList();
                else
                {
                    // Unless RoadAndSt is set, item IDs are filtered by their first character: "2"
                    // when xStructure is set, "1" otherwise.
                    if (xDef.xStructure)
                        mLstItem = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
                    else
                        mLstItem = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "1").Select(p => p.xID).ToList();
                }
                if (xRepHeader)
                    WS.Rows[2][0].Value = "Item : ";
                if (xRepHeader)
                    WS.Rows[2][1].Value = xDef.xItem;
            }
            else if (xDef.xItem.Substring(0, 2) == "SI")
            {
                mLstItem.Add(xDef.xItem.Substring(2));
                if (xRepHeader)
                    WS.Rows[2][0].Value = "Item : ";
                if (xRepHeader)
                    WS.Rows[2][1].Value = Resources.xGetNameFromID(xDef.xItem.Substring(2));
            }
            else
            {
                if (RoadAndSt)
                    mLstItem = SSs.xGetLstSSMemberID_BySSID(xDef.xItem.Substring(2));
                else
                {
                    if (xDef.xStructure)
                        mLstItem = SSs.xGetLstSSMemberID_BySSID(xDef.xItem.Substring(2)).FindAll(p => p.Substring(0, 1) == "2").ToList();
                    else
                        mLstItem = SSs.xGetLstSSMemberID_BySSID(xDef.xItem.Substring(2)).FindAll(p => p.Substring(0, 1) == "1").ToList();
                }
                if (xRepHeader)
                    WS.Rows[2][0].Value = "Item : ";
                if (xRepHeader)
                    WS.Rows[2][1].Value = xDef.xItem;
            }

            // The IDs are appended to the list built above. ToList passes a snapshot, so
            // xGetList12 does not read the list while it is being extended.
            if (xDef.xClubActivity)
                mLstItem.AddRange(Resources.xGetList12(mLstItem.ToList()).Select(p => p.xID).ToList());


            // For these report types mLstRes stays empty after the clear above.
            if (xDef.xID.Substring(0, 3) == "103" || xDef.xID.Substring(0, 3) == "106")
            {
                mBasePlan = xDef.xRes;
                if (xRepHeader)
                    WS.Rows[3][0].Value = "Phase : ";
                if (xRepHeader)
                    WS.Rows[3][1].Value = Phases.xGetNameFromID(xDef.xRes);
            }
            else if (xDef.xRes == "All")
            {
                mLstRes = Resources.xGetListAll().Select(p => p.xID).ToList();
                if (xRepHeader)
                    WS.Rows[3][0].Value = "Resource : ";
                if (xRepHeader)
                    WS.Rows[3][1].Value = "All";
            }
            else if (xDef.xRes.Substring(0, 2) == "SI")
            {
                mLstRes.Add(xDef.xRes.Substring(2));
                string xResName = Resources.xGetNameFromID(xDef.xRes.Substring(2));
                // The header is written only when the name lookup returns something other than
                // "-".
                if (xResName != "-")
                {
                    if (xRepHeader)
                        WS.Rows[3][0].Value = "Resource : ";
                    if (xRepHeader)
                        WS.Rows[3][1].Value = xResName;
                }
            }
            else
            {
                mLstRes = SSs.xGetLstSSMemberID_BySSID(xDef.xRes.Substring(2));
                if (xDef.xRes != "-")
                {
                    if (xRepHeader)
                        WS.Rows[3][0].Value = "Resource : ";
                    if (xRepHeader)
                        WS.Rows[3][1].Value = SSs.GetNameFromID(xDef.xRes.Substring(2));
                }
            }
            // Keeps only the first resource. An empty list throws here, and PreProcRep has no
            // catch of its own.
            if (xDef.xID.Substring(0, 3) == "113")
            {
                string xResID = mLstRes[0];
                mLstRes.Clear();
                mLstRes.Add(xResID);
            }

            if (mAppProcessorFilter)
            {
                if (mProcessorSS == "All")
                    mLstProcessor = Processors.xGetList6().Select(p => p.xID).ToList();
                else if (mProcessorSS.Substring(0, 2) == "SI")
                    mLstProcessor.Add(Processors.xGetIDFromName(mProcessorSS.Substring(2)));
                else
                    mLstProcessor = SSs.xGetLstSSMemberID_BySSID(mProcessorSS.Substring(2));
            }

            return true;
        }
        #endregion
        #region RAWProd
        /// <summary>
        /// xMonth is passed on as text to xGetItemTotalQtyInDateRange, which parses it as a number
        /// of the form yyyyMM. Any exception is shown in a message box, and the rows written so far
        /// stay on the sheet.
        /// </summary>
        public static void xGenReport(Worksheet WS, StyleCollection xStyles, CQBClasses.ReportDef xDef, string xMonth)
        {
            try
            {
                PreProcRep(xDef, WS, true);
                // The used range includes the header labels PreProcRep just wrote, so they are
                // cleared along with the old report.
                WS.GetUsedRange().Clear();
                // Columns 0 to 8 of row 0 hold the nine column titles; item rows start at row 1.
                CellRange CR = WS.Range.FromLTRB(0, 0, 8, 0);
                CR[0].Value = "Item"; CR[1].Value = "Unit"; CR[2].Value = "Rate"; CR[3].Value = "Total Quantity";
                CR[4].Value = "Previous Quantity"; CR[5].Value = "Current Quantity"; CR[6].Value = "Previous Amount"; CR[7].Value = "Current Amount";CR[8].Value = "Total Amount";
                CR.Style = xStyles["BOLD"];
                WS.FreezeRows(0);
                int R =  0;
                for (int i = 0; i < mLstItem.Count; i++)
                {
                    R += 1;
                    CR = WS.Range.FromLTRB(0, R, 8, R);
                    CQBClasses.Resource xRes = new CQBClasses.Resource();
                    Resources.xGetByID(mLstItem[i], out xRes);
                    // Tasks are fetched for the first phase in the list only, so when several
                    // phases are selected, the others never affect the quantities; an empty phase
                    // list throws and the catch shows the error and ends the report.
                    List<CQBClasses.Task> xItemTasks = MultiTasks.DL_SI_AllWF(null, mLstPhase[0], xRes.xID);
                    CR[0].Value = xRes.xName; CR[1].Value = Units.xGetNameFromID(xRes.xUnitID); CR[2].Value = xRes.xRate;
                    // Total Quantity is left empty when the mode is neither "Q" nor "L".
                    if (xDef.xLorQorAmt == "Q")
                        CR[3].Value = xRes.xQuantityE;
                    else if (xDef.xLorQorAmt == "L")
                    {
                        double xTotalLen = 0;
                        xGetItemTotalLenInDateRange(xRes.xID, out xTotalLen);
                        CR[3].Value = xTotalLen;
                    }
                    double xPrevQty = 0, xCurrentQty = 0, xRate = xRes.xRate;
                    xGetItemTotalQtyInDateRange(xItemTasks.ToList(), xMonth, xDef.xLorQorAmt, out xPrevQty, out xCurrentQty);
                    // Amounts are quantity times rate, passed through Math.Round, which rounds to
                    // the nearest whole number with ties going to the even number (2.5 becomes 2).
                    // Column 8 always uses xQuantityE, whatever the mode.
                    CR[4].Value = xPrevQty; CR[5].Value = xCurrentQty; CR[6].Value = Math.Round(xPrevQty * xRate); CR[7].Value = Math.Round(xCurrentQty * xRate);
                    CR[8].Value = Math.Round(xRes.xQuantityE * xRate);
                }
                WS.GetUsedRange().Borders.SetAllBorders(Color.Gray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                WS.Columns.AutoFit(0, 8);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region GetQty
        /// <summary>
        /// Dates are compared as numbers: for xMonth "202403" the bounds are 20240300 and 20240400.
        /// "Previous" means a task starts before the lower bound. "Current" keeps every task that
        /// does not lie wholly before or wholly after the window. A task from 20240225 to 20240305
        /// therefore counts in both. Any exception is swallowed, and whatever was summed by then is
        /// returned. A mode other than "Q" or "L" returns zero for both values.
        /// </summary>
        static void xGetItemTotalQtyInDateRange(List<CQBClasses.Task> xLstItemTasks, string xMonth, string xLorQ, out double xPrevQty, out double xCurrentQty)
        {
            xPrevQty = 0;xCurrentQty = 0;
            try
            {
                double xDateMin = Convert.ToDouble(xMonth);
                double xDateMax = 0;
                xDateMax = xDateMin + 1;
                xDateMin = xDateMin * 100;
                xDateMax = xDateMax * 100;
                List<CQBClasses.Task> xLstPrevTasks = xLstItemTasks.FindAll(p => Convert.ToInt32(p.xDateFrom) < Convert.ToInt32(xDateMin));
                if (xLorQ == "Q")
                    xPrevQty = xLstPrevTasks.Select(p => p.xQuantity).Sum();
                else if (xLorQ == "L")
                    xPrevQty = xLstPrevTasks.Select(p => p.xRDTo - p.xRDFrom).Sum();
                List<CQBClasses.Task> xLstCurrentTasks = xLstItemTasks.ToList();
                // Only tasks whose start and end both fall below the month start are removed, so a
                // task that spans into the month stays in the list.
                xLstCurrentTasks.RemoveAll(p => Convert.ToDouble(p.xDateFrom) < xDateMin && Convert.ToDouble(p.xDateTo) < xDateMin);
                xLstCurrentTasks.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > xDateMax && Convert.ToDouble(p.xDateTo) > xDateMax);
                if (xLorQ == "Q")
                    xCurrentQty = xLstCurrentTasks.Select(p => p.xQuantity).Sum();
                else if (xLorQ == "L")
                    xCurrentQty = xLstCurrentTasks.Select(p => p.xRDTo - p.xRDFrom).Sum();

            }
            catch
            {

            }
        }
        /// <summary>
        /// Adds RDTo minus RDFrom over every WFCH entry of every workfront that links the item
        /// under gCur.WFID3. Overlapping ranges are added as they are. If an exception occurs, the
        /// partial sum reached so far is returned.
        /// </summary>
        static void xGetItemTotalLenInDateRange(string xItemID, out double xTotalLen)
        {
            xTotalLen = 0;
            try
            {
                List<DrareRel.WFItem> xLstWFItem = WFItems.GetListByItemID9(gCur.WFID3, xItemID);
                List<DrareRel.WFCH> xLstWFCH0 = new List<DrareRel.WFCH>();
                for (int i = 0; i < xLstWFItem.Count; i++)
                {
                    string xWF = WorkFronts.xGetNameFromID(xLstWFItem[i].WFId9);
                    List<DrareRel.WFCH> xLstWFCH = WFCHs.xGetListByWFId9(xLstWFItem[i].WFId9);
                    for (int j = 0; j < xLstWFCH.Count; j++)
                    {
                        // A new WFCH is built from each listed entry, and its xWFId9 is replaced
                        // by the workfront name looked up above.
                        DrareRel.WFCH xWFCH = new DrareRel.WFCH(xLstWFCH[j]);
                        xWFCH.xWFId9 = xWF;
                        xLstWFCH0.Add(xWFCH);
                    }
                }
                // Sorting by RDFrom does not change the sum that follows.
                xLstWFCH0 = xLstWFCH0.OrderBy(p => p.RDFrom).ToList();
                for (int i = 0; i < xLstWFCH0.Count; i++)
                {
                    double xSubLen = xLstWFCH0[i].RDTo - xLstWFCH0[i].RDFrom;
                    xTotalLen += xSubLen;
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
