/*
 * Builds issue-quantity reports on a DevExpress worksheet from resource-transfer data read through
 * the RTCalc helpers. xGenRep turns the template's item set into a list of sets. xCalculate then
 * writes one block per set: a bold header row naming the resources issued to that set's members,
 * one row per member with rounded quantities per resource, and one empty row before the next
 * block. xGenRep_Details lists the individual issue transfers for one item/resource pair under a
 * two-row header. xGenRep_Monthly writes one row per processor holding a net quantity for each
 * month. Each of the three generators clears the sheet's used range first and returns false
 * instead of throwing when a step fails.
 */
using DevExpress.Spreadsheet;

using Microsoft.Data.SqlClient;
using System;
using System.Data;
using System.Linq;

using MTVar = CQBClasses;

namespace DaldaDex
{
    public class RTRep41s
    {
        /// <summary>
        /// When xItemSS starts with "121", its member IDs from SSs.xGetLstSSMemberID_BySSID become
        /// the sets to report, each as its own block; any other ID is reported as a single set.
        /// </summary>
        public static bool xGenRep(MTVar.RTRepDef1 xTemp, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                System.Collections.Generic.List<string> xLstSSItems = new System.Collections.Generic.List<string>();
                // A null ID, or one shorter than three characters, throws here, and the catch
                // turns that into a false result.
                if (xTemp.xItemSS.Substring(0, 3) == "121")
                {
                    xLstSSItems = SSs.xGetLstSSMemberID_BySSID(xTemp.xItemSS);
                }
                else
                {
                    xLstSSItems.Add(xTemp.xItemSS);
                }
                return xCalculate(DBConn, xWS, xStyles, xLstSSItems, xApplyDateRange, xQtyFlag);
            }
            catch 
            { 
                return false; 
            }
        }
        /// <summary>
        /// RowNo tracks the next free row across blocks. For example, a set with two resolvable
        /// members puts its header at row 0 and members at rows 1 and 2. The two increments after
        /// the loop then move RowNo to 4, so row 3 stays empty and the next header lands on row 4.
        /// </summary>
        private static bool xCalculate(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, System.Collections.Generic.List<string> xLstSSItems, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                int RowNo = 0;
                for (int s = 0; s < xLstSSItems.Count; s++)
                {
                    string SSName = SSs.GetNameFromID(xLstSSItems[s]);
                    System.Collections.Generic.List<string> xLstItems = SSs.xGetLstSSMemberID_BySSID(xLstSSItems[s]);
                    // A set with no members, or whose members have no issued resources, writes
                    // nothing and does not move RowNo, so it leaves no gap.
                    if (xLstItems.Count > 0)
                    {
                        System.Collections.Generic.List<string> xLstResIDs = RTCalc.xGetRT_Issue_LstResID_ByItemID(DBConn, xLstItems);
                        if (xLstResIDs.Count > 0)
                        {
                            System.Collections.Generic.List<MTVar.Resource> xLstRes = Resources.xGetLstByLstID1(xLstResIDs);
                            xAddHeaders(xWS, xStyles, xLstRes, SSName, RowNo);
                            for (int i = 0; i < xLstItems.Count; i++)
                            {
                                MTVar.Resource xItem = new MTVar.Resource();
                                // Members that xGetByID cannot resolve are skipped before RowNo is
                                // incremented, so member rows stay contiguous.
                                if (Resources.xGetByID(xLstItems[i], out xItem))
                                {
                                    RowNo++;
                                    Row row = xWS.Rows[RowNo];
                                    PopRow(DBConn, row, xStyles, xItem, xLstRes, xApplyDateRange, xQtyFlag);
                                }
                            }
                            RowNo++;
                            RowNo++;
                        }
                    }
                }
                // Column 0 holds only IDs and the "Header" marker, so it is hidden; column 1
                // carries the names and gets the wider setting.
                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400;
                xWS.Columns[0].Visible = false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Resource names start at column 2, in list order, so column 2 + k belongs to xLstRes[k].
        /// PopRow relies on this, filling quantities in the same order. Exceptions are swallowed so
        /// the caller still writes the member rows.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, System.Collections.Generic.List<MTVar.Resource> xLstRes, string xName, int RowNo)
        {
            try
            {
                Row row = xWS.Rows[RowNo];
                row.Style = xStyles["BOLD"];
                row[0].Value = "Header";
                row[1].Value = xName;
                int ColNo = 1;
                for (int col = 0; col < xLstRes.Count; col++)
                {
                    ColNo++;
                    row[ColNo].Value = xLstRes[col].xName;
                }
            }
            catch {; }
        }
        /// <summary>
        /// Runs one xGetRT_Issue_Qty_Item query per resource column. With three resources, columns
        /// 2, 3 and 4 are filled, and a quantity of 12.3456 is written as 12.35 after rounding to
        /// two places.
        /// </summary>
        private static bool PopRow(SqlConnection DBConn, Row xRow, StyleCollection xStyles, MTVar.Resource xItem, System.Collections.Generic.List<MTVar.Resource> xLstRes, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xRow[0].Value = xItem.xID;
                xRow[1].Value = xItem.xName;
                int ColNo = 1;
                for (int r = 0; r < xLstRes.Count; r++)
                {
                    ColNo++;
                    double xRT_Issue_Qty = RTCalc.xGetRT_Issue_Qty_Item(DBConn, xItem.xID, xLstRes[r].xID, xApplyDateRange, xQtyFlag);
                    xRow[ColNo].Value = Math.Round(xRT_Issue_Qty, 2);
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Detail rows start at row 2 because xAddColsForDetails uses rows 0 and 1 for the title
        /// and column labels. Each transfer adds one row: the date converted by DBToDashDate, the
        /// processor name for xProc1, the quantity under "Rec Qty" and the first remark.
        /// </summary>
        public static bool xGenRep_Details(SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, MTVar.Resource xItem, MTVar.Resource xRes, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                string xResUnitName = Units.xGetNameFromID(xRes.xUnitID);
                System.Collections.Generic.List<MTVar.ResTransfer> LstRT = RTCalc.xGetRT_Issue(DBConn, xItem.xID, xRes.xID, xApplyDateRange);
                xAddColsForDetails(xWS, xStyles, xItem.xName, xRes.xName, xResUnitName);
                int RowNo = 1;
                for (int r = 0; r < LstRT.Count; r++)
                {
                    RowNo++;
                    Row row = xWS.Rows[RowNo];
                    row[0].Value = CalenderDays.DBToDashDate(LstRT[r].xDate);
                    row[1].Value = Processors.xGetNameFromID(LstRT[r].xProc1);
                    row[2].Value = LstRT[r].xQuantity;
                    row[4].Value = LstRT[r].xRemark1;
                }
                xWS.DefaultColumnWidth = 400;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Unhides columns 0 to 5, because the summary and monthly reports hide column 0 on the
        /// same sheet. Row 0 names the item, the resource and its unit; row 1 holds the column
        /// labels.
        /// </summary>
        private static void xAddColsForDetails(Worksheet xWS, StyleCollection xStyles, string ProcFrom, string xRes, string xUnit)
        {
            try
            {
                xWS.Columns[0].Visible = true;
                xWS.Columns[1].Visible = true;
                xWS.Columns[2].Visible = true;
                xWS.Columns[3].Visible = true;
                xWS.Columns[4].Visible = true;
                xWS.Columns[5].Visible = true;
                Row row = xWS.Rows[0];
                row.Style = xStyles["BOLD"];
                row[0].Value = ProcFrom;
                row[1].Value = xRes;
                row[2].Value = xUnit;
                Row rowH = xWS.Rows[1];
                rowH.Style = xStyles["BOLD"];
                rowH[0].Value = "Date";
                rowH[1].Value = "From";
                rowH[2].Value = "Rec Qty";
                rowH[3].Value = "Issue Qty";
                rowH[4].Value = "Remark";
                xWS.FreezeRows(1);
            }
            catch { ;}
        }
        /// <summary>
        /// Rows are only for processors that RTCalc reports as having consumption records for this
        /// resource, one per processor starting at row 1 under the month header. xApplyDateRange is
        /// not passed on, and the month columns come from CalenderDays.xGetMonthsInSelRange.
        /// </summary>
        public static bool xGenRep_Monthly(MTVar.Resource xRes, SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                System.Collections.Generic.List<string> xLstConProcs = RTCalc.xGetRT_Con_LstProc_ByResID(DBConn, new System.Collections.Generic.List<string>() { xRes.xID });
                System.Collections.Generic.List<MTVar.Processor> xLstProcs = Processors.xGetByLstID(xLstConProcs);
                xRes.xxLstComp = ResCompositions.xGetDistComp(xRes.xID);
                System.Collections.Generic.List<string> xLstMonths = CalenderDays.xGetMonthsInSelRange();
                xAddCols_Monthly(xWS, xStyles, xLstMonths);
                int RowNo = 0;
                for (int p = 0; p < xLstProcs.Count; p++)
                {
                    MTVar.Processor xItem = xLstProcs[p];
                    RowNo++;
                    Row row = xWS.Rows[RowNo];
                    PopRow_Monthly(DBConn, row, xStyles, xItem, xRes, xLstMonths);
                }
                xWS.DefaultColumnWidth = 400;
                // Column 0 holds the processor ID written by PopRow_Monthly and is hidden, leaving
                // the name in column 1 as the visible label.
                xWS.Columns[0].Visible = false;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Loads the consumption, transfer-in and transfer-out records for the processor/resource
        /// pair once, then buckets them by month in memory instead of querying per column. Each
        /// month cell is consumption plus transfers in minus transfers out; for example 10 + 5 − 3
        /// gives 12. Unlike PopRow, the value is not rounded.
        /// </summary>
        public static bool PopRow_Monthly(SqlConnection DBConn, Row xRow, StyleCollection xStyles, MTVar.Processor xProc, MTVar.Resource xResCon, System.Collections.Generic.List<string> xLstMonths)
        {
            try
            {
                xRow[0].Value = xProc.xID;
                xRow[1].Value = xProc.xName;
                int ColNo = 1;
                System.Collections.Generic.List<MTVar.ResQty> xLstConQtyByMonth = new System.Collections.Generic.List<MTVar.ResQty>();
                System.Collections.Generic.List<MTVar.ResTransfer> LstRT_Con = RTCalc.xGetRT_Con(DBConn, xProc.xID, xResCon.xID, false);
                System.Collections.Generic.List<MTVar.ResTransfer> LstRT_In = RTCalc.xGetRT_TraIn(DBConn, xProc.xID, xResCon.xID, false);
                System.Collections.Generic.List<MTVar.ResTransfer> LstRT_Out = RTCalc.xGetRT_TraOut(DBConn, xProc.xID, xResCon.xID, false);
                for (int m = 0; m < xLstMonths.Count; m++)
                {
                    ColNo++;
                    // A record counts toward a month when the first six characters of its date
                    // equal the first six of the month string. A date or month string shorter than
                    // six characters throws, and the method returns false.
                    double ConQty = LstRT_Con.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[m].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    double InQty = LstRT_In.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[m].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    double OutQty = LstRT_Out.FindAll(p => p.xDate.Substring(0, 6) == xLstMonths[m].Substring(0, 6)).Select(p => p.xQuantity).Sum();
                    xRow[ColNo].Value = ConQty + InQty - OutQty;
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Month labels start at column 2, in the same order PopRow_Monthly fills its cells. If
        /// DBToDashMonth cannot convert a month, that header cell stays blank but the column is
        /// still used, so the labels stay aligned with the data. The whole column's font is set to
        /// dark red, not just the header cell.
        /// </summary>
        private static void xAddCols_Monthly(Worksheet xWS, StyleCollection xStyles, System.Collections.Generic.List<string> xLstMonths)
        {
            try
            {
                Row row = xWS.Rows[0];
                row.Style = xStyles["BOLD"];
                row[0].Value = "ProcID";
                row[1].Value = "Processor";
                int ColNo = 1;
                for (int m = 0; m < xLstMonths.Count; m++)
                {
                    ColNo++;
                    string xMonthYY = "";
                    if (CalenderDays.DBToDashMonth(xLstMonths[m], out xMonthYY))
                    {
                        row[ColNo].Value = xMonthYY;
                        xWS.Columns[ColNo].Font.Color = System.Drawing.Color.DarkRed;
                    }
                }
                xWS.FreezeRows(0);
            }
            catch { ;}
        }
    }
}
