/*
 * Builds issue-quantity reports on a DevExpress worksheet with the axes of the item report
 * swapped: resources are rows and the items they were issued to are columns. xGenRep turns the
 * template's resource set into a list of sets. xCalculate writes, for each set, a bold header row
 * naming the items that received issues of the set's resources, then one row per resource with
 * rounded quantities per item. xGenRep_Details lists single issue transfers for one item/resource
 * pair, and xGenRep_Monthly writes net monthly quantities per processor. Each generator clears the
 * used range first and reports failure as false.
 */
using System;
using System.Data;


using System.Linq;
using SqlClient = Microsoft.Data.SqlClient;

using MTVar = CQBClasses;

using DevExpress.Spreadsheet;


namespace DaldaDex
{
    public class RTRep42s
    {
        /// <summary>
        /// When xRes1SS starts with "121", its member IDs from SSs.xGetLstSSMemberID_BySSID become
        /// the sets reported block by block; any other ID is reported as one set. An ID that is
        /// null or shorter than three characters throws, and the method returns false.
        /// </summary>
        public static bool xGenRep(MTVar.RTRepDef1 xTemp, SqlClient.SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                System.Collections.Generic.List<string> xLstSSRes = new System.Collections.Generic.List<string>();
                if (xTemp.xRes1SS.Substring(0, 3) == "121")
                {
                    xLstSSRes = SSs.xGetLstSSMemberID_BySSID(xTemp.xRes1SS);
                }
                else
                {
                    xLstSSRes.Add(xTemp.xRes1SS);
                }
                return xCalculate(DBConn, xWS, xStyles, xLstSSRes, xApplyDateRange, xQtyFlag);
            }
            catch { return false; }
        }
        /// <summary>
        /// RowNo carries the next free row from block to block. For example, a set with three
        /// resolvable resources puts its header at row 0 and resources at rows 1 to 3. The two
        /// increments then move RowNo to 5, leaving row 4 empty before the next header.
        /// </summary>
        private static bool xCalculate(SqlClient.SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, System.Collections.Generic.List<string> xLstSSRes, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                int RowNo = 0;
                for (int s=0; s < xLstSSRes.Count; s++)
                {
                    string SSName = SSs.GetNameFromID(xLstSSRes[s]);
                    System.Collections.Generic.List<string> xLstRes = SSs.xGetLstSSMemberID_BySSID(xLstSSRes[s]);
                    // A set with no resource members, or whose resources were issued to no item,
                    // adds no rows and no gap.
                    if (xLstRes.Count > 0)
                    {
                        System.Collections.Generic.List<string> xLstItemIDs = RTCalc.xGetRT_Issue_LstItemID_ByResID(DBConn, xLstRes);
                        if (xLstItemIDs.Count > 0)
                        {
                            System.Collections.Generic.List<MTVar.Resource> xLstItems = Resources.xGetLstFromLstID(xLstItemIDs);
                            xAddHeaders(xWS, xStyles, xLstItems, SSName, RowNo);
                            for (int i = 0; i < xLstRes.Count; i++)
                            {
                                MTVar.Resource xRes = new MTVar.Resource();
                                // Resources that xGetByID cannot resolve are skipped without using
                                // a row, so resource rows stay contiguous.
                                if (Resources.xGetByID(xLstRes[i], out xRes))
                                {
                                    RowNo++;
                                    Row row = xWS.Rows[RowNo];
                                    PopRow(DBConn, row, xStyles, xRes, xLstItems, xApplyDateRange, xQtyFlag);
                                }
                            }
                            RowNo++;
                            RowNo++;
                        }
                    }
                }
                // Column 0 holds IDs and the "Header" marker and is hidden; column 1 carries the
                // names and is made wider.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 600;
                xWS.DefaultColumnWidth = 400;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item names start at column 2, in list order, so column 2 + k belongs to xLstItems[k] in
        /// the rows PopRow writes. Errors are swallowed so the resource rows are still written.
        /// </summary>
        private static void xAddHeaders(Worksheet xWS, StyleCollection xStyles, System.Collections.Generic.List<MTVar.Resource> xLstItems, string xName, int xRowNo)
        {
            try
            {
                Row row = xWS.Rows[xRowNo];
                row.Style = xStyles["BOLD"];
                row[0].Value = "Header";
                row[1].Value = xName;
                int ColNo = 1;
                for (int col = 0; col < xLstItems.Count; col++)
                {
                    ColNo++;
                    row[ColNo].Value = xLstItems[col].xName;
                }
            }
            catch { ;}
        }
        /// <summary>
        /// Runs one xGetRT_Issue_Qty_Item query per item column, passing the item ID first and the
        /// resource second. With two items, columns 2 and 3 are filled, and 7.005 is rounded to two
        /// decimals by Math.Round before it is written.
        /// </summary>
        private static bool PopRow(SqlClient.SqlConnection DBConn, Row xRow, StyleCollection xStyles, MTVar.Resource xRes, System.Collections.Generic.List<MTVar.Resource> xLstItems, bool xApplyDateRange, string xQtyFlag)
        {
            try
            {
                xRow[0].Value = xRes.xID;
                xRow[1].Value = xRes.xName;
                int ColNo = 1;
                System.Collections.Generic.List<MTVar.ResQty> xLstConQtyByMonth = new System.Collections.Generic.List<MTVar.ResQty>();
                for (int r=0; r < xLstItems.Count; r++)
                {
                    ColNo++;
                    double xRT_Issue_Qty = RTCalc.xGetRT_Issue_Qty_Item(DBConn, xLstItems[r].xID, xRes.xID, xApplyDateRange, xQtyFlag);
                    xRow[ColNo].Value = Math.Round(xRT_Issue_Qty, 2);
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Detail rows begin at row 2, below the title and label rows written by
        /// xAddColsForDetails. Each issue transfer adds one row: the DBToDashDate date, the name of
        /// processor xProc1, the quantity in the "Rec Qty" column and the first remark.
        /// </summary>
        public static bool xGenRep_Details(SqlClient.SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, MTVar.Resource xItem, MTVar.Resource xRes, bool xApplyDateRange)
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
        /// Makes columns 0 to 5 visible again, since the summary and monthly layouts hide column 0
        /// on this sheet. Row 0 shows item name, resource name and unit name; row 1 the column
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
        /// One row per processor that has consumption records for this resource, starting at row 1
        /// under the header. The month columns follow CalenderDays.xGetMonthsInSelRange, and
        /// xApplyDateRange is not forwarded.
        /// </summary>
        public static bool xGenRep_Monthly(MTVar.Resource xRes, SqlClient.SqlConnection DBConn, Worksheet xWS, StyleCollection xStyles, bool xApplyDateRange)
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
                for (int p=0; p < xLstProcs.Count; p++)
                {
                    MTVar.Processor xItem = xLstProcs[p];
                    RowNo++;
                    Row row = xWS.Rows[RowNo];
                    PopRow_Monthly(DBConn, row, xStyles, xItem, xRes, xLstMonths);
                }
                xWS.DefaultColumnWidth = 400;
                // Column 0 carries the processor ID and is hidden; the visible label is the name
                // in column 1.
                xWS.Columns[0].Visible = false;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Fetches the consumption, transfer-in and transfer-out records for the pair once, then
        /// sums each list per month in memory. The cell value is consumption plus transfers in
        /// minus transfers out, so 20 + 4 − 6 writes 18, unrounded.
        /// </summary>
        public static bool PopRow_Monthly(SqlClient.SqlConnection DBConn, Row xRow, StyleCollection xStyles, MTVar.Processor xProc, MTVar.Resource xResCon, System.Collections.Generic.List<string> xLstMonths)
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
                for (int m=0; m < xLstMonths.Count; m++)
                {
                    ColNo++;
                    // A record falls into a month when the first six characters of its date match
                    // the first six of the month string. A string shorter than six characters
                    // throws, ending the row with a false result.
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
        /// Month columns start at 2 and follow the same order as the cells filled by
        /// PopRow_Monthly. A month that DBToDashMonth fails to convert still takes its column with
        /// a blank header, so data stays under the right label. The dark-red font applies to the
        /// entire column.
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
                for (int m=0; m < xLstMonths.Count; m++)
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
